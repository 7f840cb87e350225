namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Where to start loading a leaderboard.
    /// </summary>
    public enum LeaderboardStart
    {
        /// <summary>
        /// Force loading the leaderboard to start at the top scores.
        /// </summary>
        TopScores = 1,

        /// <summary>
        /// Force loading the leaderboard to center around the player's score.
        /// </summary>
        PlayerCentered = 2
    }
}
