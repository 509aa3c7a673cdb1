/*
 * Builds reward pop-ups by copying the template through the base factory, then gives each copy the
 * level-chest factory passed to Create.
 */
using Core.Rewards;

namespace Core.Services
{
    public class ChallengeRewardLevelsPopupFactory : PopupFactory<ChallengeRewardLevelsPopup>
    {
        public ChallengeRewardLevelsPopupFactory(ChallengeRewardLevelsPopup popup,
                                                 MenuNavigationController menuNavigationController,
                                                 SoundController soundController) : base(popup, menuNavigationController, soundController)
        {
        }

        public ChallengeRewardLevelsPopup Create(LevelChestPopupFactory levelChestPopupFactory)
        {
            // The field is set on the new copy, not on the template, so later copies start without
            // it until Create sets it again.
            ChallengeRewardLevelsPopup popup = base.Create();
            popup._levelChestPopupFactory = levelChestPopupFactory;
            return popup;
        }
    }
}
