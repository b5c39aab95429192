/*
 * A two-stage switch for baking. The first tap spins it a full turn over four seconds. It then
 * plays the wait sound, shows the baking effect and stretches Line to (2, 0.75) over five seconds.
 * When that ends, particles spawn, a finish sound plays and NextItem activates. A later tap, once
 * the collider is enabled again, snaps it to 300 degrees and activates NextItem2.
 */
using UnityEngine;
using Holoville.HOTween;
public class TemPower : MonoBehaviour {
	public GameObject Help;
	public AudioClip audioeff_open;
	public AudioClip audioeff_finish;
	public AudioClip audio_wait;
	public GameObject Line;
	public ActiveToPlay NextItem;
	public ActiveToPlay NextItem2;
	public GameObject effNuongbanh;
	public GameObject Particles;
	
	private bool FinishAction1;
	// Use this for initialization
	void Start () {
	
	}
	void OnMouseDown()
	{
		if(Time.timeScale == 0)
		{
			return;
		}
		// Each tap turns the collider off, so taps are ignored until something enables it again.
		if(!collider2D.enabled)
		{
			return;
		}
		collider2D.enabled = false;
		Help.SetActive(false);
		PlayAudioEff();
		if(!FinishAction1)
		{
			FinishAction1 = true;
			TweenParms tp = new TweenParms().Prop("rotation",new Vector3(0,0,360));
			// ShowEff is chained to the end of the spin, so the baking stage starts only after the
			// rotation finishes.
			HOTween.To(transform,4,tp).ApplyCallback(CallbackType.OnComplete,ShowEff);
		}
		else{
			transform.rotation = Quaternion.Euler(0,0,300);
			NextItem2.Active();
			Instantiate(Particles);
			GameObject.Find("BGScreen").GetComponent<SoundEffect>().PlayAudioFinishAction();
		}


	}

	public void PlayAudioEff()
	{
		if(PlayerPrefs.GetInt("IsSound")==0 && audioeff_open!=null)
		{
			audio.clip = audioeff_open;
			audio.volume = 1;
			audio.loop = false;
			audio.Play();
		}
	}
	public void PlayAudioWait()
	{
		if(PlayerPrefs.GetInt("IsSound")==0 && audio_wait!=null)
		{
			audio.clip = audio_wait;
			audio.volume = 1;
			audio.loop = false;
			audio.Play();
		}
	}
	public void PlayAudioFinish()
	{
		if(PlayerPrefs.GetInt("IsSound")==0 && audioeff_finish!=null)
		{
			audio.clip = audioeff_finish;
			audio.volume = 1;
			audio.loop = false;
			audio.Play();
		}
	}

	private void ShowEff()
	{
		PlayAudioWait();
		if(effNuongbanh!=null){
			effNuongbanh.SetActive(true);
		}
		TweenParms tp = new TweenParms().Prop("localScale",new Vector3(2,0.75f,1));
		// FinishNuongbanh runs when this tween ends, 4 + 5 = 9 seconds after the first tap.
		HOTween.To(Line.transform,5,tp).ApplyCallback(CallbackType.OnComplete,FinishNuongbanh);
	
	}
	private void FinishNuongbanh()
	{
		Instantiate(Particles);
		PlayAudioFinish();
		NextItem.Active();
	}
}
