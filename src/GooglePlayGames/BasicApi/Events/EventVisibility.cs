namespace GooglePlayGames.BasicApi.Events
{
    public enum EventVisibility
    {
        /// <summary>
        /// Values start at 1, so 0 is not a valid visibility.
        /// </summary>
        Hidden = 1,     // event is hidden from the timeline, but can be fetched by the client
        Revealed = 2,   // event is visible on the timeline
    }
}
