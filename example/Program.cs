// The start: plays the Unity host's part, loading the scene, then runs the chests' jobs and prints
// what each does.
using Core.Rewards;
using Core.Services;
using Core.VO;
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Wires the objects up as the loaded scene would. The pop-up built here is only a template
    /// that the factory copies, and both factories share one navigation controller.
    /// </summary>
    public static LevelChestPopupFactory LoadScene(Player player)
    {
        var soundController = new SoundController();
        Set(soundController, "_audioSource", new AudioSource());
        // The index of this clip, 0, is the one PlaySound reads for ButtonClick.
        Set(soundController, "_audioClips", new[] { new AudioClip { name = nameof(AudioClipType.ButtonClick) } });
        // Awake stores the static instance that PlaySound uses; a sound played before this line
        // would hit a null instance.
        soundController.SendMessage("Awake");

        var popup = new LevelChestPopup();
        Set(popup, "_closeButton", new Button());
        Set(popup, "_solveChallengesButton", new Button());
        foreach (string text in Texts)
        {
            Set(popup, text, new Text());
        }
        var navigation = new MenuNavigationController();
        var rewardFactory = new ChallengeRewardLevelsPopupFactory(new ChallengeRewardLevelsPopup(), navigation, soundController);
        return new LevelChestPopupFactory(popup, navigation, new GeneralMessagePopupFactory(), rewardFactory, player, soundController);
    }

    private static readonly string[] Texts = { "_levelChestTitle", "_levelChestInfo", "_levelChestButtonText" };

    // The serialized fields, set as the inspector sets them.
    private static void Set(object target, string field, object value)
    {
        // GetField returns null when no non-public instance field has this name, so a misspelled
        // name throws here.
        Field(target, field).SetValue(target, value);
    }

    public static T Get<T>(object target, string field)
    {
        return (T)Field(target, field).GetValue(target);
    }

    private static FieldInfo Field(object target, string field)
    {
        return target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic);
    }

    public static void Main(string[] args)
    {
        var player = new Player();
        var bucketsChest = new BucketsChestController(player);
        // Each argument must parse as an int. For example, 7 then 14 prints 7/false, then 21/true.
        foreach (string buckets in args)
        {
            bool activated = bucketsChest.addBuckets(int.Parse(buckets));
            Console.WriteLine($"Buckets: {bucketsChest.getCurrentBuckets()}, chest activated: {activated}");
        }

        LevelChestPopupFactory factory = LoadScene(player);
        var mapScreen = new MapScreen();
        LevelChestPopup popup = Open(factory, mapScreen);
        foreach (string text in Texts)
        {
            Console.WriteLine(Get<Text>(popup, text).text);
        }
        Get<Button>(popup, "_closeButton").onClick.Invoke();
        // The first copy is closed, so a new one opens. Its solve button either closes it or, for
        // an active chest, opens the reward pop-up.
        Get<Button>(Open(factory, mapScreen), "_solveChallengesButton").onClick.Invoke();
        Console.WriteLine("Open pop-up: " + (MenuNavigationController.OpenPopup?.GetType().Name ?? "none"));

        var bucket = new MoveBucketAnimation { startingPoint = new Transform(), endPoint = new Transform(), speed = 2 };
        bucket.endPoint.position.y = -4;
        bucket.SetActive();
        // Each step stands for a frame half a second later: seven updates, from 0 to 3. The tests
        // expect y to be -2 one second after SetActive and -4 by three seconds.
        for (; Time.time <= 3; Time.time += 0.5f)
        {
            bucket.SendMessage("Update");
            Console.WriteLine($"{Time.time} s: y = {bucket.transform.position.y}");
        }
    }

    // As the map screen opens it.
    private static LevelChestPopup Open(LevelChestPopupFactory factory, MapScreen mapScreen)
    {
        // The fresh copy starts hidden by Popup.Awake. HidePopupAndOpen then hides the previous
        // pop-up and shows this one.
        LevelChestPopup popup = factory.Create(mapScreen);
        popup.Closed += closed => Console.WriteLine("Level chest pop-up closed");
        MenuNavigationController.HidePopupAndOpen(popup);
        return popup;
    }
}
