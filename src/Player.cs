/// <summary>
/// Holds the player's controllers and passes itself to the level-chest controller.
/// </summary>
public class Player
{
    public ChallengeController ChallengeController { get; } = new ChallengeController();
    public LevelChestController LevelChestController { get; }

    public Player()
    {
        LevelChestController = new LevelChestController(this);
    }
}
