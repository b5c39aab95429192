/*
 * Picks the device clients behind the public ad classes: both methods return the Android banner or
 * interstitial client, passing the listener on, with no platform check.
 */
namespace GoogleMobileAds
{
    using GoogleMobileAds.Common;

    internal class GoogleMobileAdsClientFactory
    {
        internal static IGoogleMobileAdsBannerClient GetGoogleMobileAdsBannerClient(IAdListener listener)
        {
        	return new GoogleMobileAds.Android.AndroidBannerClient(listener);
        }
        internal static IGoogleMobileAdsInterstitialClient GetGoogleMobileAdsInterstitialClient(IAdListener listener)
        {
        	return new GoogleMobileAds.Android.AndroidInterstitialClient(listener);
        }
    }
}
