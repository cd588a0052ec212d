namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Determines how the UI elements of a leaderboard are presented
    /// when leaderboards are shown through the system UI.
    /// </summary>
    public enum LeaderboardStart
    {
        /// <summary>
        /// Values mirror the native START constants and must stay in sync with them.
        /// </summary>
        TopScores = 1, // Google_Leaderboard_START_TOP_SCORES
        PlayerCentered = 2, // Google_Leaderboard_START_PLAYER_CENTERED
    }
}
