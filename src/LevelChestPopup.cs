/*
 * Shows the level chest status as a popup and routes its main button to one of two outcomes. Awake
 * wires both buttons. Init must run before the buttons are used, because the handlers read
 * `_player`. Init fills the texts according to whether the player's level chest controller reports
 * an active chest. When the main button is clicked, an active chest hands over to the challenge
 * reward levels popup, and an inactive one closes the popup just like the close button.
 */
using Assets.Scripts.Menu;
using Core;
using Core.Rewards;
using Core.Services;
using Core.VO;
using I2.Loc;
using System;
using UnityEngine;
using UnityEngine.UI;

public class LevelChestPopup : Popup, IClosed
{
    /// <summary>
    /// Starting with an empty handler lets `Closed(this)` run without a null check when nobody has
    /// subscribed.
    /// </summary>
    public event Action<IClosed> Closed = closed => { };

    [SerializeField] private Button _closeButton;
    [SerializeField] private Button _solveChallengesButton;
    [SerializeField] private Transform _challengeItemsParent;
    [SerializeField] private Text _levelChestTitle;
    [SerializeField] private Text _levelChestInfo;
    [SerializeField] private Text _levelChestButtonText;
    

    private ChallengeRewardLevelsPopupFactory _challengeRewardPopupFactory;
    private LevelChestPopupFactory _levelChestPopupFactory;
    private ChallengeController _challengeController;
    private Player _player;
    /// <summary>
    /// This is public so the factory can assign it after Init, and the click handler passes it on
    /// to the reward popup.
    /// </summary>
    public MapScreen _mapScreen;

    private void Awake()
    {
        base.Awake();
        _closeButton.onClick.AddListener(OnCloseButtonClicked);
        _solveChallengesButton.onClick.AddListener(OnSolveChallengesButtonClicked);
    }

    public void Init(GeneralMessagePopupFactory generalMessagePopupFactory,
                     ChallengeRewardLevelsPopupFactory challengeRewardPopupFactory,
                     Player player,
                     LevelChestPopupFactory levelChestPopupFactory)
    {
        _player = player;
        _challengeController = _player.ChallengeController;
        _challengeRewardPopupFactory = challengeRewardPopupFactory;
        _levelChestPopupFactory = levelChestPopupFactory;
        _levelChestTitle.text = ScriptLocalization.Get("level_chest");

        // The active-chest check picks which texts to show: "ready" texts with an open label, or
        // "collect more" texts with a continue label.
        if (_player.LevelChestController.chestIsActive())
        {
            InitGetReward();
        }
        else
        {
            InitCollectMore();
        }
    }

    private void InitCollectMore()
    {
        string levelText = ScriptLocalization.Get("level_info_collect_more");
        // The localized template gets the next chest number from the controller as its format
        // argument.
        levelText = string.Format(levelText, _player.LevelChestController.getNextLevelChestNumber());
        _levelChestInfo.text = levelText;        
        _levelChestButtonText.text = ScriptLocalization.Get("continue");
    }

    private void InitGetReward()
    {                
        _levelChestInfo.text = ScriptLocalization.Get("buckets_info_ready");
        _levelChestButtonText.text = ScriptLocalization.Get("open");
    }

    private void OnCloseButtonClicked()
    {
        SoundController.PlaySound(AudioClipType.ButtonClick);
        MenuNavigationController.HidePopup();
        Closed(this);
    }

    private void OnSolveChallengesButtonClicked()
    {
        // The chest state is checked again at click time instead of reusing the branch Init chose,
        // so the button follows the current state.
        if (_player.LevelChestController.chestIsActive())
        {
          
            SoundController.PlaySound(AudioClipType.ButtonClick);
            // This popup's own factory is passed on to the reward popup.
            ChallengeRewardLevelsPopup popup = _challengeRewardPopupFactory.Create(_levelChestPopupFactory);
            popup._mapScreen = _mapScreen;
            // On this path the popup is replaced rather than closed, so `Closed` is not raised.
            MenuNavigationController.HidePopupAndOpen(popup);
        }
        else
        {            
            SoundController.PlaySound(AudioClipType.ButtonClick);
            MenuNavigationController.HidePopup();
            Closed(this);
        }

    }

    private void OnDestroy()
    {
    }
}
