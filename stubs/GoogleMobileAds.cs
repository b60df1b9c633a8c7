// Stand-in for the Google Mobile Ads types that the game's GoogleMobileAds/Common interfaces name.
using System;

namespace GoogleMobileAds.Api {
	public class AdRequest { }

	public class AdSize {
		public int width, height;
		public AdSize (int width, int height) { this.width = width; this.height = height; }
		public static readonly AdSize Banner = new AdSize (320, 50);
		public static readonly AdSize SmartBanner = new AdSize (-1, -2);
		public static readonly AdSize MediumRectangle = new AdSize (300, 250);
	}

	public class AdFailedToLoadEventArgs : EventArgs { }

	public class CustomNativeEventArgs : EventArgs { }
}
