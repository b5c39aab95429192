/*
 * Declares banner operations: create a view from an ad unit id, size and screen position, load a
 * request into it, show or hide it, and destroy it.
 */
namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;

    internal interface IGoogleMobileAdsBannerClient
    {
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        void LoadAd(AdRequest request);

        void ShowBannerView();

        void HideBannerView();

        void DestroyBannerView();
    }
}
