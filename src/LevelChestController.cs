/*
 * Reads the level chest's state from PlayerPrefs: the next chest's number and whether the chest is
 * active.
 */
using UnityEngine;

public class LevelChestController
{
    private readonly Player _player;
    public LevelChestController(Player player)
    {
        _player = player;
    }
    public int getNextLevelChestNumber()
    {
        return PlayerPrefs.GetInt("NextLevelChest");
    }
    public bool chestIsActive()
    {
        // An unset key reads as 0, so the chest counts as inactive.
        return PlayerPrefs.GetInt("LevelChestActive") == 1;
    }
}
