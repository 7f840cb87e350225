namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Leaderboard time span (a filter applied to the scores we want to load).
    /// </summary>
    public enum LeaderboardTimeSpan
    {
        /// <summary>
        /// The relevant time span is "today".
        /// </summary>
        Daily = 1,
        
        /// <summary>
        /// The relevant time span is "this week".
        /// </summary>
        Weekly = 2,

        /// <summary>
        /// The relevant time span is all time.
        /// </summary>
        AllTime = 3
    }
}
