namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// The collection from which to query scores. Currently, all leaderboards only
    /// have the public collection.
    /// </summary>
    public enum LeaderboardCollection
    {
        /// <summary>
        /// Values start at 1, so 0 is not a valid collection.
        /// </summary>
        Public = 1,
        Social = 2
    }
}
