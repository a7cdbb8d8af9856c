namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;
    using System;

    /// <summary>
    /// CreateBannerView fixes the unit id, size and position of the view that LoadAd,
    /// ShowBannerView, HideBannerView and DestroyBannerView then act on. Subscribe to the events
    /// before loading to receive the outcome.
    /// </summary>
    internal interface IBannerClient
    {
        // Triggered when an ad is loaded into the banner view.
        event EventHandler<EventArgs> OnAdLoaded;

        // Triggered when an ad failed to load into the banner view.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Triggered when an ad opens an overlay that covers the screen.
        event EventHandler<EventArgs> OnAdOpening;

        // Triggered when a user is about to return to the application after
        // clicking on an ad.
        event EventHandler<EventArgs> OnAdClosed;

        // Triggered when an ad automatically leaves your application such as
        // when it opens up the store for downloading an app.
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Creates a banner view with the specified ad size and position.
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        // Begins loading the banner view with an ad.
        void LoadAd(AdRequest request);

        // Displays the banner view on the screen.
        void ShowBannerView();

        // Hides the banner view from the screen.
        void HideBannerView();

        // Destroys the banner view.
        void DestroyBannerView();
    }
}
