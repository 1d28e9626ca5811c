namespace GooglePlayGames.BasicApi.Quests {
  /// <summary>
  /// Values rise with progress, from NotStarted at 1 to Claimed at 4. 0 is not a valid state.
  /// </summary>
  public enum MilestoneState {
    /**
     * The player has not started working towards this milestone.
     */
    NotStarted = 1,

    /**
     * The player has started this milestone, but has not yet finished it.
     */
    NotCompleted = 2,

    /**
     * The player has finished this milestone but has not yet been awarded the
     * reward.
     */
    CompletedNotClaimed = 3,

    /**
     * The player has finished this milestone and has been awarded its reward.
     */
    Claimed = 4
  }
}
