namespace GooglePlayGames.BasicApi
{
    /**
  * The different modes used for capturing a video.
  */
    public enum VideoCaptureMode
    {
        /// <summary>
        /// Unknown is -1, so default(VideoCaptureMode) is File.
        /// </summary>
        Unknown = -1,

        File = 0,

        Stream = 1
    }
}
