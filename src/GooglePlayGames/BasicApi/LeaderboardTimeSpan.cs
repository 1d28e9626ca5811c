namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// An enumeration for time span selection.
    /// </summary>
    public enum LeaderboardTimeSpan
    {
        /// <summary>
        /// Values start at 1, so 0 is not a valid time span.
        /// </summary>
        Daily = 1,
        Weekly = 2,
        AllTime = 3
    }
}
