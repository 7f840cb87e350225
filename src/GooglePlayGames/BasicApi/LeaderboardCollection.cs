namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Leaderboard collection (the filter applied to scores we want to load).
    /// </summary>
    public enum LeaderboardCollection
    {
        /// <summary>
        /// The "public" set of scores (the global set).
        /// </summary>
        Public = 1,

        /// <summary>
        /// The "social" set of scores (players on the user's social circles).
        /// </summary>
        Social = 2
    }
}
