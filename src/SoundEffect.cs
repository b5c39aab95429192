/*
 * Plays a scene's sound effects through one AudioSource, so each new clip replaces whatever was
 * playing. Other scripts find it as BGScreen. On wake it shows or hides the ad banner for this
 * scene, and on start it plays the intro clip. The play methods respect the IsSound preference,
 * except PlayAudioStep. Star, Launguoi and FinishAction start only when the source is idle, so
 * they never cut off another effect.
 */
using UnityEngine;
[RequireComponent(typeof(AudioSource))]
public class SoundEffect : MonoBehaviour {
	public AudioClip audio_start;
	public AudioClip audio_Finish;
	public AudioClip audio_xanuoc;
	public AudioClip audio_launguoi;
	public AudioClip audio_Drink;
	public AudioClip audio_Eat;
	public AudioClip audio_star;
	public AudioClip[] audio_DoneAction;

	public bool ShowBanner;

	void Awake()
	{
		if(ShowBanner)
		{
			MyAdsManager.ShowBanner();
		}
		else{
			MyAdsManager.HideBanner();
		}
	}
	/// <summary>
	/// Ignores the IsSound preference, unlike the other play methods, and the caller picks whether
	/// the clip loops.
	/// </summary>
	public void PlayAudioStep(AudioClip clip,bool loop)
	{
		audio.clip = clip;
		audio.volume = 1;
		audio.loop = loop;
		audio.Play();
	}

	// Use this for initialization
	void Start () {
		PlayAudioStart();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void PlayAudioStart()
	{
		if(PlayerPrefs.GetInt("IsSound")==0 && audio_start!=null)
		{
			audio.clip = audio_start;
			audio.volume = 1;
			audio.loop = false;
			audio.Play();
		}
	}
	
	public void PlayAudioDrink()
	{
		if(PlayerPrefs.GetInt("IsSound")==0 && audio_Drink!=null)
		{
			audio.clip = audio_Drink;
			audio.volume = 1;
			audio.loop = true;
			audio.Play();
		}
	}
	public void PlayAudioStar()
	{
		// Skips while any clip is playing, so the star chime never interrupts another effect.
		if(PlayerPrefs.GetInt("IsSound")==0 && audio_star!=null && !audio.isPlaying)
		{
			audio.clip = audio_star;
			audio.volume = 1;
			audio.loop = false;
			audio.Play();
		}
	}
	public void PlayAudioEat()
	{
		if(PlayerPrefs.GetInt("IsSound")==0 && audio_Eat!=null)
		{
			audio.clip = audio_Eat;
			audio.volume = 1;
			audio.loop = true;
			audio.Play();
		}
	}
	public void PlayAudioXanuoc()
	{
		if(PlayerPrefs.GetInt("IsSound")==0 && audio_xanuoc!=null)
		{
			audio.clip = audio_xanuoc;
			audio.volume = 1;
			audio.loop = true;
			audio.Play();
		}
	}

	public void PlayAudioLaunguoi()
	{
		if(PlayerPrefs.GetInt("IsSound")==0 && audio_launguoi!=null && !audio.isPlaying)
		{
			
			audio.clip = audio_launguoi;
			audio.volume = 1;
			audio.loop = false;
			audio.Play();
		}
	}
	public void PlayAudioFinishScreen()
	{
		if(PlayerPrefs.GetInt("IsSound")==0 && audio_Finish!=null)
		{
			audio.clip = audio_Finish;
			audio.volume = 1;
			audio.loop = false;
			audio.Play();
		}
	}
	public void PlayAudioFinishAction()
	{
		// Random.Range with int bounds excludes the upper bound, so with three clips the index is
		// 0, 1 or 2. audio_DoneAction must hold at least one entry.
		int index = Random.Range(0,audio_DoneAction.Length);
		if(PlayerPrefs.GetInt("IsSound")==0 && audio_DoneAction[index]!=null && !audio.isPlaying)
		{
			
			audio.clip = audio_DoneAction[index];
			audio.volume = 1;
			audio.loop = false;
			audio.Play();
		}
	}
	public void StopAudioEffect()
	{
		audio.Stop();
	}
}
