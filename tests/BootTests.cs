/*
 * Checks where the splash ends: Home loaded, BG kept, AdsManager gone, music playing, both ads
 * loaded and the banner hidden.
 */
using GoogleMobileAds.Android;
using UnityEngine;
using Xunit;

public class BootTests : Scene
{
	[Fact]
	public void SplashLoadsHomeWithMusicAndTheAdsReadyWhileTheBannerIsHidden()
	{
		var sound = Boot();

		Assert.Equal("Home", Application.loadedLevelName);
		Assert.True(GameObject.Find("BG") != null);
		Assert.Null(GameObject.Find("AdsManager"));
		Assert.True(sound.audioBG.isPlaying);
		// Created is static and lives across tests, so [^1] takes the banner from this boot.
		var banner = AndroidBannerClient.Created[^1];
		Assert.True(banner.loaded);
		Assert.False(banner.shown);
		Assert.True(AndroidInterstitialClient.Created[^1].IsLoaded());
	}
}
