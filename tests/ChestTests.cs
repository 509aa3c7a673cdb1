/*
 * Checks the buckets chest, the level-chest pop-up in its inactive and active states, and the
 * bucket animation. Pop-ups are built by Program.LoadScene and opened as the map screen opens
 * them. A counter records Closed events, so a test can tell closing apart from switching pop-ups.
 */
using Core.Rewards;
using Core.Services;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// PlayerPrefs and the open pop-up are static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ChestTests
{
    /// <summary>
    /// xUnit makes a new instance for each test, so every test gets a fresh player and map screen
    /// and a close count of zero.
    /// </summary>
    private readonly Player _player = new Player();
    private readonly MapScreen _mapScreen = new MapScreen();
    private int _closedCount;

    public ChestTests()
    {
        // Runs before each test: stored prefs would otherwise carry over from earlier tests and
        // runs through the file.
        PlayerPrefs.DeleteAll();
    }

    private LevelChestPopup Open(LevelChestPopupFactory factory)
    {
        LevelChestPopup popup = factory.Create(_mapScreen);
        popup.Closed += closed => _closedCount++;
        MenuNavigationController.HidePopupAndOpen(popup);
        return popup;
    }

    [Fact]
    public void BucketsActivateTheChestAtTwentyAndAreIgnoredUntilCollected()
    {
        // 7 leaves the chest inactive. Adding 14 reaches 21, at least 20, and activates it. The 5
        // added while it is active is ignored, so the total stays 21. Collecting resets it to 0.
        var chest = new BucketsChestController(_player);
        Assert.False(chest.addBuckets(7));
        Assert.True(chest.addBuckets(14));
        Assert.True(chest.chestIsActive());
        Assert.False(chest.addBuckets(5));
        Assert.Equal(21, chest.getCurrentBuckets());
        chest.chestCollected();
        Assert.False(chest.chestIsActive());
        Assert.Equal(0, chest.getCurrentBuckets());
    }

    [Theory]
    [InlineData("_closeButton")]
    [InlineData("_solveChallengesButton")]
    public void InactiveChestShowsCollectMoreAndEitherButtonClosesOnce(string button)
    {
        // LevelChestActive is unset and reads 0, so the chest is inactive and the info text should
        // name chest 12.
        PlayerPrefs.SetInt("NextLevelChest", 12);
        LevelChestPopupFactory factory = Program.LoadScene(_player);
        // Opening twice checks that being replaced is not closing. Each copy has its own buttons,
        // so only the clicked copy raises Closed, and the count must be exactly 1.
        Open(factory);
        LevelChestPopup popup = Open(factory);
        Assert.Contains("12", Program.Get<Text>(popup, "_levelChestInfo").text);

        Program.Get<Button>(popup, button).onClick.Invoke();

        Assert.False(popup.gameObject.activeSelf);
        Assert.Null(MenuNavigationController.OpenPopup);
        Assert.Equal(1, _closedCount);
    }

    [Fact]
    public void ActiveChestOpensTheRewardPopupWithoutClosing()
    {
        // For an active chest, the solve button switches to the reward pop-up. It hides the
        // level-chest pop-up without raising Closed.
        PlayerPrefs.SetInt("LevelChestActive", 1);
        LevelChestPopupFactory factory = Program.LoadScene(_player);
        LevelChestPopup popup = Open(factory);
        Assert.Equal("Open", Program.Get<Text>(popup, "_levelChestButtonText").text);

        Program.Get<Button>(popup, "_solveChallengesButton").onClick.Invoke();

        var reward = Assert.IsType<ChallengeRewardLevelsPopup>(MenuNavigationController.OpenPopup);
        Assert.True(reward.gameObject.activeSelf);
        Assert.Same(_mapScreen, reward._mapScreen);
        Assert.Same(factory, reward._levelChestPopupFactory);
        Assert.False(popup.gameObject.activeSelf);
        Assert.Equal(0, _closedCount);
    }

    [Fact]
    public void BucketSlidesAtItsSpeedAndStopsAtTheEnd()
    {
        // Starting the clock at 10 checks that movement is measured from SetActive. One second at
        // speed 2 gives -2. Three seconds would be 6 units, but the path is 4 long, so y stops at
        // -4.
        Time.time = 10;
        var bucket = new MoveBucketAnimation { startingPoint = new Transform(), endPoint = new Transform(), speed = 2 };
        bucket.endPoint.position.y = -4;
        bucket.SetActive();
        Time.time = 11;
        bucket.SendMessage("Update");
        Assert.Equal(-2, bucket.transform.position.y);
        Time.time = 13;
        bucket.SendMessage("Update");
        Assert.Equal(-4, bucket.transform.position.y);
    }
}
