namespace GooglePlayGames.BasicApi {
 /**
  * The video quality levels specified by the Play Games service.
  */
 public enum VideoQualityLevel {
    /// <summary>
    /// Unknown is -1, so default(VideoQualityLevel) is SD rather than Unknown.
    /// </summary>
    Unknown = -1,

    SD = 0,

    HD = 1,

    XHD = 2,
    
    FullHD = 3
 }
}
