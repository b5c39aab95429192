// Plain stand-in of the Google Mobile Ads service, not the plug-in: its public ad classes get their
// clients from the project's own GoogleMobileAdsClientFactory, and the two device clients keep what
// was created, loaded, shown and hidden. No network: every load succeeds. Compiled into the game's
// assembly, since the factory and the client interfaces are internal.
using System.Collections.Generic;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize();
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() => new AdRequest();
		}
	}

	public class BannerView
	{
		readonly IGoogleMobileAdsBannerClient client = GoogleMobileAdsClientFactory.GetGoogleMobileAdsBannerClient(null);

		public BannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			client.CreateBannerView(adUnitId, adSize, position);
		}

		public void LoadAd(AdRequest request) => client.LoadAd(request);
		public void Show() => client.ShowBannerView();
		public void Hide() => client.HideBannerView();
	}

	public class InterstitialAd
	{
		readonly IGoogleMobileAdsInterstitialClient client = GoogleMobileAdsClientFactory.GetGoogleMobileAdsInterstitialClient(null);

		public InterstitialAd(string adUnitId)
		{
			client.CreateInterstitialAd(adUnitId);
		}

		public void LoadAd(AdRequest request) => client.LoadAd(request);
		public bool IsLoaded() => client.IsLoaded();
		public void Show() => client.ShowInterstitial();
	}
}

namespace GoogleMobileAds.Android
{
	using GoogleMobileAds.Api;

	/// <summary>
	/// Stands in for the device's banner: Created lists every one made in the run.
	/// </summary>
	public class AndroidBannerClient : IGoogleMobileAdsBannerClient
	{
		public static readonly List<AndroidBannerClient> Created = new List<AndroidBannerClient>();
		public string adUnitId;
		public AdPosition position;
		public bool loaded, shown;

		internal AndroidBannerClient(IAdListener listener)
		{
			Created.Add(this);
		}

		public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			this.adUnitId = adUnitId;
			this.position = position;
		}

		public void LoadAd(AdRequest request) => loaded = true;
		public void ShowBannerView() => shown = true;
		public void HideBannerView() => shown = false;
		public void DestroyBannerView() { }
	}

	/// <summary>
	/// Stands in for the device's interstitial: a shown ad is used up until it loads again.
	/// </summary>
	public class AndroidInterstitialClient : IGoogleMobileAdsInterstitialClient
	{
		public static readonly List<AndroidInterstitialClient> Created = new List<AndroidInterstitialClient>();
		public string adUnitId;
		public bool loaded;
		public int shows;

		internal AndroidInterstitialClient(IAdListener listener)
		{
			Created.Add(this);
		}

		public void CreateInterstitialAd(string adUnitId) => this.adUnitId = adUnitId;
		public void LoadAd(AdRequest request) => loaded = true;
		public bool IsLoaded() => loaded;

		public void ShowInterstitial()
		{
			shows++;
			loaded = false;
		}

		public void DestroyInterstitial() { }
	}
}
