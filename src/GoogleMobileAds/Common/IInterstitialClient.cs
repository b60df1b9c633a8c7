using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Platform side of an interstitial. Create it with the ad unit id, load a request, and show it
    /// once IsLoaded is true. Destroy releases it.
    /// </summary>
    public interface IInterstitialClient
    {
        // Raised when an ad is loaded into the interstitial.
        event EventHandler<EventArgs> OnAdLoaded;

        // Raised when an ad fails to load into the interstitial.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        // Raised when an ad opens an overlay that covers the screen.
        event EventHandler<EventArgs> OnAdOpening;

        // Raised when the ad is closed.
        event EventHandler<EventArgs> OnAdClosed;

        // Raised when the ad leaves the application.
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Initialize an interstitial ad.
        void CreateInterstitialAd(string adUnitId);

        // Loads an AdRequest into the interstitial.
        void LoadAd(AdRequest request);

        // Checks if the interstitial has loaded.
        bool IsLoaded();

        // Show the interstitial on the screen.
        void ShowInterstitial();

        // Destroy the interstitial.
        void DestroyInterstitial();
    }
}
