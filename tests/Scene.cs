// Test helpers: each test begins from an empty world and builds the objects that a scene would hold,
// then steps the engine stand-in's loop, pressing and moving the pointer as a player does.
using System.Reflection;
using GoogleMobileAds.Android;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Scene
{
	protected Scene()
	{
		Host.Reset();
		AndroidBannerClient.Created.Clear();
		AndroidInterstitialClient.Created.Clear();
		// MyAdsManager's static ads outlive a scene, as in the game; each test is a new run.
		foreach (var field in new[] { "bannerView", "interstitial", "numAdsShow" })
			typeof(MyAdsManager).GetField(field, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
	}

	protected static GameObject Make(string name, float x = 0, float y = 0, params System.Type[] components)
	{
		var made = new GameObject(name, components);
		made.transform.position = new Vector3(x, y);
		return made;
	}

	protected static T Item<T>(string name, float x = 0, float y = 0) where T : Component => Make(name, x, y, typeof(T), typeof(BoxCollider2D)).GetComponent<T>();

	protected static GameObject Hidden(string name, params System.Type[] components)
	{
		var made = Make(name, 0, 0, components);
		made.SetActive(false);
		return made;
	}

	protected static AudioClip Clip(string name) => new AudioClip { name = name };

	protected static void Press(float x, float y)
	{
		Host.Press(new Vector3(x, y));
		Host.Step();
	}

	protected static void DragTo(float x, float y)
	{
		Host.Move(new Vector3(x, y));
		Host.Step();
	}

	protected static void Release(float x, float y)
	{
		Host.Release(new Vector3(x, y));
		Host.Step();
	}

	protected static void Tap(float x, float y)
	{
		Press(x, y);
		Release(x, y);
	}

	/// <summary>
	/// The splash scene, as the game boots: BG with Sound, and MyAdsManager, until Home is loaded.
	/// </summary>
	protected static Sound Boot()
	{
		var sound = Make("BG", 0, 0, typeof(Sound)).GetComponent<Sound>();
		sound.audioBG = sound.audio;
		sound.audioBG.clip = Clip("music");
		sound.audioBG.loop = true;
		sound.audioClick = sound.gameObject.AddComponent<AudioSource>();
		sound.audioClick.clip = Clip("click");
		new GameObject("AdsManager", typeof(MyAdsManager));
		Host.Run(3.1f);
		return sound;
	}

	/// <summary>
	/// The scene's "BGScreen" sounds, which the kitchen steps look up.
	/// </summary>
	protected static SoundEffect BGScreen()
	{
		var screen = Make("BGScreen", 0, 0, typeof(SoundEffect)).GetComponent<SoundEffect>();
		screen.audio_DoneAction = new[] { Clip("done") };
		screen.audio_Finish = Clip("finish");
		return screen;
	}

	protected static Animator Character() => Make("Char", 0, 9, typeof(CharEff), typeof(Animator)).GetComponent<Animator>();

	protected static ControlFinish Finish()
	{
		var finish = Make("Finish", 9, 9, typeof(ControlFinish)).GetComponent<ControlFinish>();
		finish.eff = Hidden("FinishScreen");
		finish.eff.transform.parent = finish.transform;
		return finish;
	}
}
