// Stand-in for the Google Mobile Ads platform client: one ad view or interstitial that prints what it
// shows and hides. The host hands one to AdsManager for each view.
using System;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;
using UnityEngine;

public class AdClient : IBannerClient, INativeExpressAdClient, IInterstitialClient {
	public event EventHandler<EventArgs> OnAdLoaded, OnAdOpening, OnAdClosed, OnAdLeavingApplication;
	public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
	string unit = "";
	string place = "";
	bool loaded, shown;

	void create (string ad_unit, string position) {
		unit = ad_unit;
		place = position;
	}
	public void CreateBannerView (string adUnitId, AdSize adSize, AdPosition position) { create (adUnitId, " at " + position); }
	public void CreateBannerView (string adUnitId, AdSize adSize, int x, int y) { create (adUnitId, " at " + x + "," + y); }
	public void CreateNativeExpressAdView (string adUnitId, AdSize adSize, AdPosition position) { create (adUnitId, " at " + position); }
	public void CreateNativeExpressAdView (string adUnitId, AdSize adSize, int x, int y) { create (adUnitId, " at " + x + "," + y); }
	public void CreateInterstitialAd (string adUnitId) { create (adUnitId, ""); }

	/// <summary>
	/// Every load succeeds at once and raises OnAdLoaded before returning, unlike the Google Mobile
	/// Ads SDK, which loads over the network and reports later; OnAdFailedToLoad is never raised.
	/// </summary>
	public void LoadAd (AdRequest request) {
		loaded = true;
		OnAdLoaded?.Invoke (this, EventArgs.Empty);
	}
	public bool IsLoaded () { return loaded; }

	void show () {
		if (!shown) Debug.Log ("ad: " + unit + " shown" + place);
		shown = true;
	}
	void hide () {
		if (shown) Debug.Log ("ad: " + unit + " hidden");
		shown = false;
	}
	public void ShowBannerView () { show (); }
	public void HideBannerView () { hide (); }
	public void DestroyBannerView () { hide (); }
	public void ShowNativeExpressAdView () { show (); }
	public void HideNativeExpressAdView () { hide (); }
	public void DestroyNativeExpressAdView () { hide (); }
	public void ShowInterstitial () {
		Debug.Log ("ad: " + unit + " shown");
		loaded = false;
	}
	public void DestroyInterstitial () { loaded = false; }
}
