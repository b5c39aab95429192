/*
 * Declares interstitial operations: create one for an ad unit id, load a request, ask whether it
 * has loaded, show it and destroy it.
 */
namespace GoogleMobileAds.Common
{
    using Api;

    internal interface IGoogleMobileAdsInterstitialClient
    {
        void CreateInterstitialAd(string adUnitId);

        void LoadAd(AdRequest request);

        bool IsLoaded();

        void ShowInterstitial();

        void DestroyInterstitial();
    }
}
