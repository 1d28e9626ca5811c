namespace GooglePlayGames.BasicApi.Multiplayer
{
    /// <summary>
    /// Delegate representing a Multiplayer invitation received event
    /// fired by the plugin.
    /// </summary>
    /// <param name="invitation">The Multiplayer invitation.</param>
    /// <param name="shouldAutoAccept">
    /// If <c>true</c> the invitation should be auto accepted (e.g. when another
    /// user directly invites you to play).
    /// </param>
    public delegate void InvitationReceivedDelegate(Invitation invitation,
        bool shouldAutoAccept);

    /// <summary>
    /// Delegate representing a turn based match event.
    /// </summary>
    /// <param name="match">The turn-based match the event refers to.</param>
    /// <param name="shouldAutoLaunch">If <c>true</c> the match should be auto-launched.</param>
    public delegate void MatchDelegate(TurnBasedMatch match, bool shouldAutoLaunch);
}
