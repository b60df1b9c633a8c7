/*
 * Passes the game's ad calls on to client objects set from outside. Awake keeps the first
 * instance, destroys any later copy and keeps the survivor across scene loads, then creates and
 * requests the interstitial, so interstitial must already be set. A banner or native show creates,
 * loads and shows its view in one call, and its hide goes to the same client. All nine full-screen
 * entry points end in ShowInterstitial, which shows an ad only if one is loaded and then requests
 * the next; showUnityRewarded hands off to VideoAd.instance.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

/// <summary>
/// Kept across scenes. Banners go through banner, the large and medium natives through their native
/// clients at the top right, every full-screen ad through interstitial, and rewarded videos through
/// VideoAd. The host hands the clients in.
/// </summary>
public class AdsManager : MonoBehaviour {
	public static AdsManager Instance;

	public IBannerClient banner;
	public INativeExpressAdClient large_native, medium_native;
	public IInterstitialClient interstitial;

	void Awake () {
		// Scenes.menu calls kept on every menu build, so returning to the menu makes a second
		// AdsManager, which removes itself here before touching its clients.
		if (Instance) {
			Destroy (gameObject);
			return;
		}
		Instance = this;
		DontDestroyOnLoad (gameObject);
		interstitial.CreateInterstitialAd ("interstitial");
		interstitial.LoadAd (new AdRequest ());
	}

	public void showUnityRewarded () {
		VideoAd.instance.show_unityRewardedAd ();
	}

	void show_banner (AdSize size, AdPosition position) {
		banner.CreateBannerView ("banner", size, position);
		banner.LoadAd (new AdRequest ());
		banner.ShowBannerView ();
	}
	public void ShowBannerAtTop_left () { show_banner (AdSize.Banner, AdPosition.TopLeft); }
	public void ShowBannerAtTop_center () { show_banner (AdSize.Banner, AdPosition.Top); }
	public void ShowSmartBannerAtTop () { show_banner (AdSize.SmartBanner, AdPosition.Top); }
	public void HideBanner () { banner.HideBannerView (); }

	void show_native (INativeExpressAdClient native, string unit, AdSize size) {
		native.CreateNativeExpressAdView (unit, size, AdPosition.TopRight);
		native.LoadAd (new AdRequest ());
		native.ShowNativeExpressAdView ();
	}
	public void ShowNativeAdatTop_Right () { show_native (large_native, "large native", new AdSize (360, 320)); }
	public void HideNativeAdatTop_Right () { large_native.HideNativeExpressAdView (); }
	public void HideLargeNative () { large_native.HideNativeExpressAdView (); }
	public void ShowNativeMedium_atTop_right () { show_native (medium_native, "medium native", AdSize.MediumRectangle); }
	public void HideNativeMedium_atTop_right () { medium_native.HideNativeExpressAdView (); }
	public void HideMediumNative () { medium_native.HideNativeExpressAdView (); }

	public void ShowInterstitial () {
		if (interstitial.IsLoaded ()) {
			interstitial.ShowInterstitial ();
		}
		// The request goes out whether or not an ad was shown, so a missed ad is asked for again.
		interstitial.LoadAd (new AdRequest ());
	}
	public void LevelCompleteAD () { ShowInterstitial (); }
	public void LevelFailAd () { ShowInterstitial (); }
	public void PauseAD () { ShowInterstitial (); }
	public void ShowAppLovin () { ShowInterstitial (); }
	public void ShowHeyzappAndUnityAdd () { ShowInterstitial (); }
	public void ShowUnityAddAndApplovinHeyzapp () { ShowInterstitial (); }
	public void ShowUnityHeyzappApplovin () { ShowInterstitial (); }
	public void showHezap_elseAplovin () { ShowInterstitial (); }
	public void showUnity_orApplovin () { ShowInterstitial (); }
}
