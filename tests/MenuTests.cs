using GoogleMobileAds.Android;
using UnityEngine;
using Xunit;

public class MenuTests : Scene
{
	[Fact]
	public void PressSpawnsTheTouchEffectUnlessPausedAndClickPlaysOnlyWithSoundOn()
	{
		var sound = Boot();
		sound.particlesTouch = Make("Touch");
		// The press is given at z 5 and the effect is expected at (2, 3, 0), so the spawn keeps x
		// and y but flattens z to the 2D plane.
		Host.Press(new Vector3(2, 3, 5));
		Host.Step();
		var touch = GameObject.Find("Touch(Clone)");
		Assert.Equal(new Vector3(2, 3, 0), touch.transform.position);

		Object.Destroy(touch);
		// With the game paused at time scale 0, the same press is expected to spawn no touch
		// effect.
		Time.timeScale = 0;
		Tap(1, 1);
		Assert.Null(GameObject.Find("Touch(Clone)"));

		sound.PlayAudioClick();
		Assert.True(sound.audioClick.isPlaying);
		sound.audioClick.Stop();
		// Setting 1 mutes sound, so the click that played just before must now stay silent.
		PlayerPrefs.SetInt("IsSound", 1);
		sound.PlayAudioClick();
		Assert.False(sound.audioClick.isPlaying);
	}

	[Fact]
	public void MusicTrackIsSetAlwaysAndPlaysOnlyWithSoundOn()
	{
		var sound = Boot();
		sound.soundBG = new[] { Clip("home"), Clip("kitchen") };
		// Index 1 picks the second clip, "kitchen", and with sound on the track starts at once.
		sound.SetMusicBG(1);
		Assert.Equal("kitchen", sound.audioBG.clip.name);
		Assert.True(sound.audioBG.isPlaying);
		sound.TurnoffSoundBG();
		Assert.False(sound.audioBG.isPlaying);

		// When muted, the clip is still swapped so the right track is ready, but nothing starts
		// playing.
		PlayerPrefs.SetInt("IsSound", 1);
		sound.SetMusicBG(0);
		Assert.Equal("home", sound.audioBG.clip.name);
		Assert.False(sound.audioBG.isPlaying);
	}

	[Fact]
	public void SoundButtonTogglesIsSoundIconAndMusicAndGrowsOnHover()
	{
		var sound = Boot();
		var button = Item<SoundSetting>("SoundButton", 5, 5);
		button.gameObject.AddComponent<SpriteRenderer>();
		button.sprite_music = new Sprite();
		button.sprite_nomusic = new Sprite();
		var icon = button.GetComponent<SpriteRenderer>();
		// The first step runs the button's start-up, which shows the music sprite because
		// "IsSound" defaults to 0.
		Host.Step();
		Assert.Same(button.sprite_music, icon.sprite);

		// Hovering over the button grows it to 1.1; dragging the pointer away later returns it to
		// 1.
		DragTo(5, 5);
		Assert.Equal(1.1f, button.transform.localScale.x);
		// Each tap flips the preference between 0 and 1, swaps the icon, and stops or restarts the
		// background music to match.
		Tap(5, 5);
		Assert.Equal(1, PlayerPrefs.GetInt("IsSound"));
		Assert.Same(button.sprite_nomusic, icon.sprite);
		Assert.False(sound.audioBG.isPlaying);
		Tap(5, 5);
		Assert.Equal(0, PlayerPrefs.GetInt("IsSound"));
		Assert.Same(button.sprite_music, icon.sprite);
		Assert.True(sound.audioBG.isPlaying);
		DragTo(0, 9);
		Assert.Equal(1f, button.transform.localScale.x);
	}

	[Fact]
	public void TermsOpenThePublishersPrivacyPageAndOkLoadsHomeLoading()
	{
		var terms = Make("Terms", 0, 0, typeof(TermOfUse)).GetComponent<TermOfUse>();
		// Each publisher value opens its own privacy page, and the expected list shows the two
		// links recorded in the same order as the calls.
		terms.npt = TermOfUse.NPT.COCOS;
		terms.OpenLinkHome();
		terms.npt = TermOfUse.NPT.ROYAL;
		terms.OpenLinkHome();
		Assert.Equal(new[] { "http://publisher-two.example/privacy", "http://publisher-one.example/PrivacyPolicy.php" }, Host.openedURLs);

		terms.PressOK();
		Host.Step();
		Assert.Equal("HomeLoading", Application.loadedLevelName);
	}

	[Fact]
	public void ButtonShrinksGrowsBackThenCallsBackOnceIgnoringPressesMeanwhile()
	{
		var button = Item<TweenPress2>("OK", 0, 0);
		var animator = button.gameObject.AddComponent<Animator>();
		var receiver = Make("Receiver", 4, 4, typeof(TweenManager));
		button.timeEff = 0.2f;
		button.DisableAnimator = true;
		button.EnableCallback = true;
		button.OJCallback = receiver;
		button.MessageCallback = "SetPositionDefault";
		// A 30 degree tilt is set so the press can be seen to reset the rotation to zero.
		button.transform.localRotation = Quaternion.Euler(0, 0, 30);
		Host.Step();
		receiver.transform.position = new Vector3(7, 7);

		Tap(0, 0);
		Assert.False(animator.enabled);
		Assert.Equal(Vector3.zero, button.transform.localRotation.eulerAngles);
		// After the 0.2 s shrink the scale is 0.8; the second tap during the animation must be
		// ignored.
		Host.Run(0.2f);
		Assert.Equal(0.8f, button.transform.localScale.x);
		Tap(0, 0);
		// A further 0.18 s brings the scale back to 1, and the callback has already moved the
		// receiver to its spawn point (4, 4).
		Host.Run(0.18f);
		Assert.Equal(new Vector3(1, 1, 1), button.transform.localScale);
		Assert.Equal(new Vector3(4, 4), receiver.transform.position);

		// Moving the receiver again and running 0.5 s checks that the callback fires only once per
		// press.
		receiver.transform.position = new Vector3(7, 7);
		Host.Run(0.5f);
		Assert.Equal(new Vector3(7, 7), receiver.transform.position);
	}

	[Fact]
	public void LoadingHidesTheBannerShowsTheInterstitialAndOpensTheSavedScene()
	{
		Boot();
		MyAdsManager.ShowBanner();
		var loading = Make("Loading", 0, 0, typeof(Loading));
		// Starting the loading object hides any banner shown before it.
		Host.Step();
		Assert.False(AndroidBannerClient.Created[^1].shown);

		var interstitial = AndroidInterstitialClient.Created[^1];
		loading.SendMessage("ShowInterStitial");
		// After 0.04 s the interstitial has been shown once and, with no "Scene" preference saved,
		// Play0 is loaded.
		Host.Run(0.04f);
		Assert.Equal(1, interstitial.shows);
		Assert.Equal("Play0", Application.loadedLevelName);

		// Scene 8 loads Play8, and scene 9 is expected to load Play8 as well.
		foreach (var (scene, level) in new[] { (8, "Play8"), (9, "Play8") })
		{
			PlayerPrefs.SetInt("Scene", scene);
			Make("Loading", 0, 0, typeof(Loading)).SendMessage("ShowInterStitial");
			Host.Run(0.06f);
			Assert.Equal(level, Application.loadedLevelName);
		}
	}

	[Fact]
	public void AdsShowAndHideTheBannerMakeFourInterstitialTriesAndOpenTheStore()
	{
		Boot();
		var banner = AndroidBannerClient.Created[^1];
		MyAdsManager.ShowBanner();
		Assert.True(banner.shown);
		MyAdsManager.HideBanner();
		Assert.False(banner.shown);

		var interstitials = AndroidInterstitialClient.Created;
		// The first call is made with the ad not loaded, and the counter is still expected to read
		// 1.
		interstitials[0].loaded = false;
		MyAdsManager.ShowInterStitial();
		Assert.Equal(1, MyAdsManager.GetNumAdsShow());
		interstitials[0].loaded = true;
		// After the four further calls the counter is expected to read 4, the first three clients
		// are each shown once, and the fourth stays loaded without being shown.
		for (var i = 0; i < 4; i++)
			MyAdsManager.ShowInterStitial();
		Assert.Equal(4, MyAdsManager.GetNumAdsShow());
		Assert.Equal(new[] { 1, 1, 1, 0 }, interstitials.ConvertAll(ad => ad.shows));
		Assert.True(interstitials[^1].loaded);

		MyAdsManager.ShowMoreGame();
		Assert.Equal(MyAdsManager.myURL, Host.openedURLs[^1]);
	}

	[Fact]
	public void DialogButtonsQuitOrContinueAndUnknownMessagesAreIgnored()
	{
		Boot();
		var dialog = Make("Dialog", 0, 0, typeof(DialogQuit));
		dialog.GetComponent<DialogQuit>().ShowBanner = true;
		foreach (var (mess, x) in new[] { ("ContinueGame", 0), ("QuitGame", 2), ("Nothing", 4) })
		{
			var button = Item<PressButtonInDialogQuit>(mess, x, 0);
			button.mess = mess;
			button.OJReceive = dialog;
			button.transform.parent = dialog.transform;
		}
		Time.timeScale = 0;
		AudioListener.pause = true;

		// A button whose message matches no dialog action must leave the game paused and the
		// dialog open.
		Tap(4, 0);
		Assert.Equal(0, Time.timeScale);
		Assert.True(dialog.activeSelf);
		// Continue resets the time scale to 1, unpauses audio, shows the banner because ShowBanner
		// is set, and closes the dialog without quitting.
		Tap(0, 0);
		Assert.Equal(1, Time.timeScale);
		Assert.False(AudioListener.pause);
		Assert.True(AndroidBannerClient.Created[^1].shown);
		Assert.False(dialog.activeSelf);
		Assert.False(Host.quit);

		dialog.SetActive(true);
		Time.timeScale = 0;
		// Quit also restores the time scale to 1 before the host records the quit.
		Tap(2, 0);
		Assert.Equal(1, Time.timeScale);
		Assert.True(Host.quit);
	}

	[Fact]
	public void SceneSoundsSetTheBannerPlayTheirClipsAndKeepQuietWithSoundOff()
	{
		Boot();
		var screen = BGScreen();
		screen.ShowBanner = true;
		screen.audio_start = Clip("start");
		screen.audio_xanuoc = Clip("water");
		screen.audio_star = Clip("star");
		var audio = screen.audio;
		Host.Step();
		Assert.True(AndroidBannerClient.Created[^1].shown);
		Assert.Equal("start", audio.clip.name);
		Assert.True(audio.isPlaying);

		// While the start clip plays, a finish-action request leaves the clip unchanged; the star
		// request likewise leaves the looping water clip in place.
		screen.PlayAudioFinishAction();
		Assert.Equal("start", audio.clip.name);
		screen.PlayAudioXanuoc();
		Assert.True(audio.loop);
		screen.PlayAudioStar();
		Assert.Equal("water", audio.clip.name);
		screen.StopAudioEffect();
		// Once the effect is stopped, the same request plays the "done" clip.
		screen.PlayAudioFinishAction();
		Assert.Equal("done", audio.clip.name);
		screen.PlayAudioStep(Clip("step"), false);
		Assert.Equal("step", audio.clip.name);

		audio.Stop();
		PlayerPrefs.SetInt("IsSound", 1);
		screen.PlayAudioFinishScreen();
		Assert.False(audio.isPlaying);
		// A second screen without ShowBanner hides the banner when it starts.
		Make("BGScreen", 0, 0, typeof(SoundEffect));
		Host.Step();
		Assert.False(AndroidBannerClient.Created[^1].shown);
	}

	[Fact]
	public void SoundStepEnablesItsSoundsThenActivatesTheItemAfterTimesound()
	{
		Boot();
		var screen = BGScreen();
		screen.audio_start = Clip("start");
		screen.enabled = false;
		var item = Hidden("Item", typeof(ActiveToPlay), typeof(BoxCollider2D));
		item.GetComponent<BoxCollider2D>().enabled = false;
		item.GetComponent<ActiveToPlay>().audio_active = Clip("prompt");
		var step = Make("Step", 0, 0, typeof(SoundStep)).GetComponent<SoundStep>();
		step.soundeff = screen;
		step.Item = item.GetComponent<ActiveToPlay>();
		step.Timesound = 1;
		Host.Step();
		Assert.False(screen.audio.isPlaying);

		step.gameObject.SendMessage("PlaySound");
		Host.Step();
		Assert.Equal("start", screen.audio.clip.name);
		// With Timesound 1, the item is still hidden at 0.9 s and becomes active, with its
		// collider on and its prompt clip playing, at 1.0 s.
		Host.Run(0.9f);
		Assert.False(item.activeSelf);
		Host.Run(0.1f);
		Assert.True(item.activeSelf);
		Assert.True(item.GetComponent<BoxCollider2D>().enabled);
		Assert.Equal("prompt", screen.audio.clip.name);
	}
}
