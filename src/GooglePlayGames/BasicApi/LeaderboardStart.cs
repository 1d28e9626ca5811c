namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// An enumeration of player score display options.
    /// </summary>
    public enum LeaderboardStart
    {
        /// <summary>
        /// Values start at 1, so 0 is not a valid start option.
        /// </summary>
        TopScores = 1,
        PlayerCentered = 2
    }
}
