namespace AppodealAds.Unity.Common {
    /// <summary>
    /// <para>A set of methods for callbacks of banners.</para>
    /// </summary>
    public interface IBannerAdListener {
        /// <summary>
        /// 'onBannerLoaded' event fires when banner has been loaded and can be displayed.
        /// </summary>
        /// <param name="isPrecache">Flag for finding out whether banner is precached or not</param>
        void onBannerLoaded(bool isPrecache);

        /// <summary>
        /// 'onBannerFailedToLoad' event fires when loading banner has failed.
        /// </summary>
        void onBannerFailedToLoad();

        /// <summary>
        /// 'onBannerShown' event is called when banner has shown.
        /// </summary>
        void onBannerShown();

        /// <summary>
        /// 'onBannerClicked' event is called the user clicks on the banner.
        /// </summary>
        void onBannerClicked();
    }

}
