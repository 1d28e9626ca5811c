namespace GooglePlayGames.BasicApi.Nearby
{
    public enum InitializationStatus
    {
        /// <summary>
        /// Success is the first member, so an unset value reads as Success.
        /// </summary>
        Success,                    // initialization succeeded
        VersionUpdateRequired,      // initialization failed: a version update is required
        InternalError               // initialization failed: internal error
    }
}
