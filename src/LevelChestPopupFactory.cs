/*
 * Creates `LevelChestPopup` instances through the base popup factory and then injects the
 * collaborators this factory received at construction. It passes itself as well, so the popup can
 * hand a level chest factory on to the reward popup it opens. Create also records the map screen
 * on the factory and sets it on the popup after Init.
 */
using Core;
using Core.Services;
using Entitas;
using UnityEngine;

public class LevelChestPopupFactory : PopupFactory<LevelChestPopup>
{
    private readonly GeneralMessagePopupFactory _generalMessagePopupFactory;
    private readonly ChallengeRewardLevelsPopupFactory _challengeRewardPopupFactory;
    private readonly Player _player;
    private readonly EraConfigs _eraConfigs;

    public LevelChestPopupFactory(LevelChestPopup levelChestPopup,
                          MenuNavigationController menuNavigationController,
                          GeneralMessagePopupFactory generalMessagePopupFactory,
                          ChallengeRewardLevelsPopupFactory challengeRewardPopupFactory,
                          Player player,
                          SoundController soundController) : base(levelChestPopup, menuNavigationController, soundController)
    {
        _generalMessagePopupFactory = generalMessagePopupFactory;
        _challengeRewardPopupFactory = challengeRewardPopupFactory;
        _player = player;
    }

    private MapScreen _mapScreen;

    public LevelChestPopup Create(MapScreen mapScreen)
    {
        // The map screen is kept on the factory and replaced on every Create call.
        _mapScreen = mapScreen; 

        LevelChestPopup levelChestPopup = base.Create();
        // Init runs right after base creation, so the popup has its player and factories before it
        // is returned.
        levelChestPopup.Init(_generalMessagePopupFactory, _challengeRewardPopupFactory, _player, this);
        // The map screen is set after Init, which does not read it.
        levelChestPopup._mapScreen = mapScreen;
        return levelChestPopup;
    }
}
