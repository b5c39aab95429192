namespace GoogleMobileAds.Api
{
	using System;
    using GoogleMobileAds.Api;

    /// <summary>
    /// Holds the failure message for an ad that did not load.
    /// </summary>
    public class AdFailedToLoadEventArgs : System.EventArgs
    {
        public AdFailedToLoadEventArgs()
        {

        }

        public string Message { get; set; }
    }
}
namespace GoogleMobileAds
{
	using System;
    using GoogleMobileAds.Api;
    using GoogleMobileAds.Common;

    /// <summary>
    /// Always creates the Android banner and interstitial clients, whatever platform the game runs
    /// on.
    /// </summary>
    internal class GoogleMobileAdsClientFactory
    {
        internal static GoogleMobileAds.Common.IGoogleMobileAdsBannerClient GetGoogleMobileAdsBannerClient(GoogleMobileAds.Common.IAdListener listener)
        {
        	return new GoogleMobileAds.Android.AndroidBannerClient(listener);
        }
        internal static GoogleMobileAds.Common.IGoogleMobileAdsInterstitialClient GetGoogleMobileAdsInterstitialClient(GoogleMobileAds.Common.IAdListener listener)
        {
        	return new GoogleMobileAds.Android.AndroidInterstitialClient(listener);
        }
    }
}
