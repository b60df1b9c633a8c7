/*
 * Contract for a platform ad loader: it takes an AdRequest and reports the result through two
 * events.
 */
using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    public interface IAdLoaderClient
    {
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        // Loads an AdRequest into the AdLoader.
        void LoadAd(AdRequest request);
    }
}
