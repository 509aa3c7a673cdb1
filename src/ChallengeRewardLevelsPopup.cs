/*
 * A pop-up that holds the map screen and the level-chest factory it was opened for.
 */
using Assets.Scripts.Menu;

namespace Core.Rewards
{
    public class ChallengeRewardLevelsPopup : Popup
    {
        public MapScreen _mapScreen;
        public LevelChestPopupFactory _levelChestPopupFactory;
    }
}
