// The start: does the host's part of the game's first scene, the splash, and no more. It builds the
// objects that the scene holds, runs the engine stand-in's loop until "Home" is loaded and prints what
// came of it.
using GoogleMobileAds.Android;
using UnityEngine;

var bg = new GameObject("BG", typeof(Sound));
var sound = bg.GetComponent<Sound>();
sound.audio_NPT = bg.GetComponent<AudioSource>();
sound.audio_NPT.clip = new AudioClip { name = "logo jingle", length = 2 };
sound.audioBG = bg.AddComponent<AudioSource>();
sound.audioBG.clip = new AudioClip { name = "theme" };
sound.audioBG.loop = true;
sound.audioClick = bg.AddComponent<AudioSource>();
new GameObject("AdsManager", typeof(MyAdsManager));

for (var step = 0; step < 500 && Application.loadedLevelName != "Home"; step++)
	Host.Step();

var banner = AndroidBannerClient.Created[0];
var interstitial = AndroidInterstitialClient.Created[0];
System.Console.WriteLine($"Level loaded: {Application.loadedLevelName}");
System.Console.WriteLine($"Banner {banner.adUnitId} at the {banner.position}: loaded {banner.loaded}, shown {banner.shown}");
System.Console.WriteLine($"Interstitial {interstitial.adUnitId}: loaded {interstitial.loaded}");
System.Console.WriteLine($"BG kept: {GameObject.Find("BG") != null}, music {sound.audioBG.clip.name} playing: {sound.audioBG.isPlaying}");
