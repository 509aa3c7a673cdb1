/*
 * Tracks progress toward a buckets chest in PlayerPrefs: addBuckets sums a stored count until it
 * reaches 20, then sets an active flag that blocks further adding until chestCollected clears both
 * flag and count.
 */
using UnityEngine;

public class BucketsChestController
{
    private readonly Player _player;
    public BucketsChestController(Player player)
    {
        _player = player;
    }
    public int getNextBucketsChestNumber()
    {
        return PlayerPrefs.GetInt("NextBucketsChest");
    }
    public void activateChest()
    {
        
        PlayerPrefs.SetInt("BucketsChestActive",1);
    }
    public void chestCollected()
    {
        
        PlayerPrefs.SetInt("BucketsChestActive",0);
        PlayerPrefs.SetInt("currentBucketsForChest",0);
    }
    public int getCurrentBuckets()
    {
        return PlayerPrefs.GetInt("currentBucketsForChest");
    }
    
    public bool  addBuckets(int value)
    {
        // While the chest waits to be collected, added buckets are dropped.
        if(chestIsActive())
        {
            return false;
        }
        PlayerPrefs.SetInt("currentBucketsForChest",getCurrentBuckets()+value);
        // Example: 18 stored plus 5 gives 23, which activates the chest and returns true.
        if(getCurrentBuckets() >= 20)
        {
            activateChest();
            return true;
        }
        return false;
    }
    public bool chestIsActive()
    {
        if(PlayerPrefs.GetInt("BucketsChestActive") ==1)
        {
            return true;
        }
        return false;
    }
}
