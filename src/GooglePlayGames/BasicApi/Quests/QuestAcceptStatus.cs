namespace GooglePlayGames.BasicApi.Quests {
  /// <summary>
  /// Only 0 means success, and every other code gives a reason for failure. QuestNotStarted is also
  /// non-zero.
  /// </summary>
  public enum QuestAcceptStatus {
    /**
     * Operation succeeded.
     */
    Success = 0,

    /**
     * Null input.
     */
    BadInput = 1,

    /**
     * Internal error during server operation.
     */
    InternalError = 2,

    /**
     * Logged in user is not authorized to accept quests (e.g. if logged in
     * with a Play Games Child account).
     */
    NotAuthorized = 3,

    /**
     * Operation timed out.
     */
    Timeout = 4,

    /**
     * Quest isn't available anymore (perhaps it has expired or been
     * withdrawn).
     */
    QuestNoLongerAvailable = 5,

    /**
     * Quests are still open for acceptance for the logged in user.
     */
    QuestNotStarted = 6
  }
}
