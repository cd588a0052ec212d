namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Whether the leaderboard is a public leaderboard or one that
    /// only the player's social circle can see.
    /// </summary>
    public enum LeaderboardCollection
    {
        /// <summary>
        /// Values start at 1 and mirror the native constants noted beside them.
        /// </summary>
        Public = 1, // Google_Leaderboard_COLLECTION_PUBLIC
        Social = 2, // Google_Leaderboard_COLLECTION_SOCIAL
    }
}
