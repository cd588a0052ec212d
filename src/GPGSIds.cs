/// <summary>
/// Holds a leaderboard identifier as a compile-time constant string.
/// </summary>
public static class GPGSIds
{
    public const string leaderboard_most_sticks = "LEADERBOARD_ID_PLACEHOLDER";
}
