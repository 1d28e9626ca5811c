namespace GooglePlayGames.BasicApi.Quests {
  /**
   * Status codes for mutations (i.e. quest claim);
   */
  public enum QuestClaimMilestoneStatus {
    // Operation succeeded
    Success = 0,

    // Invalid input (bad argument)
    BadInput = 1,

    // Internal error.
    InternalError = 2,

    // Caller is not authorized to mutate this type of resource.
    NotAuthorized = 3,

    // The operation timed out
    Timeout = 4,

    // The milestone has already been claimed (or is currently being
    // claimed).
    MilestoneAlreadyClaimed = 5,

    /// <summary>
    /// Every code from 1 up, including this one, means the claim did not succeed.
    /// </summary>
    MilestoneClaimFailed = 6,
  }
}
