namespace GoogleMobileAds.iOS
{
    /// <summary>
    /// Represents the types of native ads an AdLoader should
    /// load from the Google Mobile Ads backend.
    /// </summary>
    public struct NativeAdTypes {
        /// <summary>
        /// Custom template ad format.
        /// </summary>
        public bool CustomTemplateAd;

        /// <summary>
        /// App Install ad format.
        /// </summary>
        public bool AppInstallAd;

        /// <summary>
        /// Standard news content ad format.
        /// </summary>
        public bool ContentAd;
    }
}
