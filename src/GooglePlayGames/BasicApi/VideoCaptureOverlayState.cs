namespace GooglePlayGames.BasicApi {
  /**
   * Describes the video capture overlay states.
   */
  public enum VideoCaptureOverlayState {
      /**
       * No video capturing has taken place, or the overlay has been dismissed.
       */
      Unknown = -1,

      /**
       * The overlay has been displayed.
       */
      Shown = 1,

      /**
       * Video capturing has started.
       */
      Started = 2,

      /**
       * Video capturing has stopped.
       */
      Stopped = 3,

      /**
       * The overlay has been dismissed.
       */
      Dismissed = 4
  }
}
