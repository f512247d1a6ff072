namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Sort order for leaderboards (public or social). Ignored in the iOS version.
    /// </summary>
    public enum LeaderboardCollection
    {
        /// <summary>
        /// The values start at 1, so a zero or default value matches no member. The explicit
        /// numbers keep the mapping fixed even if members are reordered.
        /// </summary>
        Public = 1,
        Social = 2
    }

    /// <summary>
    /// Leaderboard period (i.e. daily, weekly, or all-time).
    /// </summary>
    public enum LeaderboardTimeSpan
    {
        /// <summary>
        /// These also start at 1, so a default of 0 matches none of the periods.
        /// </summary>
        Daily = 1,
        Weekly = 2,
        AllTime = 3
    }

    /// <summary>
    /// Determines where in the leaderboard to start displaying scores.
    /// </summary>
    public enum LeaderboardStart
    {
        /// <summary>
        /// Gets the page of scores that begins with the top scores on the leaderboard. (First page would have ranks 1-25, for example).
        /// </summary>
        TopScores = 1,

        /// <summary>
        /// Gets the page whose scores include the player's score and surrounding scores. 
        /// This will be a page with ranks somewhere in the middle of the leaderboard.
        /// If using the PlayerCentered option, please make sure your "view leaderboard" UI features a "scroll down" option that will move
        /// the display to showing the rest of the scores.
        /// </summary>
        PlayerCentered = 2
    }
}
