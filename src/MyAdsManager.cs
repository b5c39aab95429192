/*
 * Creates a top smart banner and an interstitial once, keeping them in static fields so any scene
 * can reach them through static methods, then loads Home three seconds after start. Interstitials
 * are attempted at most four times per run, and each one shown is replaced by a freshly loaded
 * one.
 */
using UnityEngine;
using GoogleMobileAds.Api;
public class MyAdsManager : MonoBehaviour {

	private static BannerView bannerView;
	private static AdRequest request;

	private static string BANNERID = "ca-app-pub-0000000000000000/0000000000";
	private static int numAdsShow;
	public static string myURL = "market://search?q=pub:Example+Games";

	private static string INTERSTITIALID = "ca-app-pub-0000000000000000/1111111111";
	private static InterstitialAd interstitial;

	public static int GetNumAdsShow()
	{
		return numAdsShow;
	}
	public static void ShowMoreGame()
	{
		Application.OpenURL(myURL);
	}

	public static bool firstPlay;
	private static bool created;
	// Use this for initialization
	void Awake () {
		// The statics outlive the scene, so a later instance of this component skips building a
		// second banner and interstitial.
		if (bannerView != null) { return;}
		bannerView = new BannerView(BANNERID, AdSize.SmartBanner, AdPosition.Top);
		request = new AdRequest.Builder ().Build ();
		bannerView.LoadAd (request);

		interstitial = new InterstitialAd(INTERSTITIALID);
		AdRequest interstitialRequest = new AdRequest.Builder().Build();
		interstitial.LoadAd(interstitialRequest);
	}

	void Start () {
		// Keeps the banner hidden on this start screen; scenes show it again through ShowBanner.
		HideBanner();
		Invoke("NextScreen",3);
	}
	private void NextScreen()
	{
		Application.LoadLevel("Home");
	}
	// Update is called once per frame
	void Update () {
	
	}
	public static void ShowBanner()
	{
		if (Application.isEditor) {return;}
		if (bannerView != null)
		{
			bannerView.Show();
		}
	}
	public static void HideBanner()
	{
		if (Application.isEditor) {return;}
		bannerView.Hide();
	}
	public static void ShowInterStitial()
	{
		if (Application.isEditor) {return;}
		// The counter rises on every call under four, even when no ad is loaded, so from the fifth
		// call on nothing happens.
		if (numAdsShow < 4) {
			numAdsShow++;
			if (interstitial.IsLoaded ()) {
				interstitial.Show ();
				// An interstitial that has been shown can't be reused, so a new one is requested
				// at once for the next call.
				interstitial = new InterstitialAd (INTERSTITIALID);
				AdRequest request = new AdRequest.Builder ().Build ();
				interstitial.LoadAd (request);			
			}
		}
	}
	void OnDestroy ()
	{
		if (Application.isEditor) {return;}
	}
}
