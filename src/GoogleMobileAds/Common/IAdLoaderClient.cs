namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;
    using System;

    /// <summary>
    /// Results arrive only through these events, so subscribe before calling LoadAd.
    /// </summary>
    internal interface IAdLoaderClient
    {
        // Triggered when AdLoader failed to load an ad.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Triggered when AdLoader has obtained a custom native ad template.
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        // Loads an ad.
        void LoadAd(AdRequest request);
    }
}
