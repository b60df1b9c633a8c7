using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Platform side of a native express ad. Create it at an AdPosition or at x,y before loading,
    /// showing, hiding or destroying. Load results arrive through the events.
    /// </summary>
    public interface INativeExpressAdClient
    {
        // Raised when an ad is loaded into the native express ad view.
        event EventHandler<EventArgs> OnAdLoaded;

        // Raised when an ad fails to load into the native express ad view.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Raised when an ad opens an overlay that covers the screen.
        event EventHandler<EventArgs> OnAdOpening;

        // Raised when the ad is closed.
        event EventHandler<EventArgs> OnAdClosed;

        // Raised when the ad leaves the application.
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Initialize a NativeExpressAdView at a predefined position.
        void CreateNativeExpressAdView(string adUnitId, AdSize adSize, AdPosition position);

        // Initialize a NativeExpressAdView at a custom position.
        void CreateNativeExpressAdView(string adUnitId, AdSize adSize, int x, int y);

        // Loads an AdRequest into the NativeExpressAdView.
        void LoadAd(AdRequest request);

        // Show the NativeExpressAdView.
        void ShowNativeExpressAdView();

        // Hide the NativeExpressAdView.
        void HideNativeExpressAdView();

        // Destroy the NativeExpressAdView.
        void DestroyNativeExpressAdView();
    }
}
