using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Platform side of a banner. A view is created first, either at an AdPosition or at x,y, and
    /// then loaded, shown, hidden or destroyed. Results arrive through the events.
    /// </summary>
    public interface IBannerClient
    {
        // Raised when an ad is loaded into the banner view.
        event EventHandler<EventArgs> OnAdLoaded;

        // Raised when an ad fails to load into the banner view.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Raised when an ad opens an overlay that covers the screen.
        event EventHandler<EventArgs> OnAdOpening;

        // Raised when the ad is closed.
        event EventHandler<EventArgs> OnAdClosed;

        // Raised when the ad leaves the application.
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Initialize an AdSize.Banner or AdSize.MediumRectangle BannerView.
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        // Initialize a custom AdSize BannerView.
        void CreateBannerView(string adUnitId, AdSize adSize, int x, int y);

        // Loads an AdRequest into the BannerView.
        void LoadAd(AdRequest request);

        // Show the BannerView.
        void ShowBannerView();

        // Hide the BannerView.
        void HideBannerView();

        // Destroy the BannerView.
        void DestroyBannerView();
    }
}
