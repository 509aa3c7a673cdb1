/// <summary>
/// Holds no state or behaviour; each Player creates one.
/// </summary>
public class ChallengeController
{
}
