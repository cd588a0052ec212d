namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Time span of the leaderboard. Determines the time over which participating
    /// scores on this leaderboard were submitted.
    /// </summary>
    public enum LeaderboardTimeSpan
    {
        /// <summary>
        /// Values 1–3 mirror native constants. No member is 0, so default(LeaderboardTimeSpan)
        /// names no member.
        /// </summary>
        Daily = 1, // Google_Leaderboard_TIME_SPAN_DAILY
        Weekly = 2, // Google_Leaderboard_TIME_SPAN_WEEKLY
        AllTime = 3, // Google_Leaderboard_TIME_SPAN_ALL_TIME
    }
}
