using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    /// <summary>
    ///  Determines the type of native ad to load.
    /// </summary>
    public enum NativeAdType {

        /// <summary>
        /// Custom template ad format.
        /// </summary>
        CustomTemplate
    }
}
