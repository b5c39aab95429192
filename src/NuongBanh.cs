/*
 * Runs the griddle step. When the dragged item reaches Target, it stops dragging, tweens onto the
 * target at 0.8 scale and, a second later, spawns an effect and activates NextDoor. After
 * OpenDoorCooker calls FinishNuongbanh, a tap tweens it to a fixed spot at full scale, and after
 * 1.5 seconds the next button shows and the done sound plays.
 */
using UnityEngine;
using Holoville.HOTween;

public class NuongBanh : MonoBehaviour {
	public Collider2D Target;
	public ActiveToPlay NextDoor;
	public GameObject eff;
	public bool FinishGriddle;
	public AudioClip audio_GriddleDone;
	public GameObject BTNext;
	public GameObject myHelp;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter2D(Collider2D other)
	{
		if(other.Equals(Target))
		{
			// Both colliders are turned off so the entry fires once and the item can't be tapped
			// while it travels.
			other.enabled = false;
			GetComponent<DrapItem>().StopMove();
			collider2D.enabled = false;
			TweenParms tp = new TweenParms().Prop("position",other.transform.position).Prop("localScale",new Vector3(0.8f,0.8f,1));
			HOTween.To(transform,1,tp);

			// Waits out the one-second tween before spawning the effect and opening the next step.
			Invoke("CloseDoor",1);
		}
	}
	void CloseDoor()
	{
		Instantiate(eff,transform.position,Quaternion.identity);
		NextDoor.Active();
	}
	
	public void FinishNuongbanh()
	{
		// Dragging is switched off and the collider switched back on, so from here the item
		// answers taps instead.
		GetComponent<DrapItem>().enabled = false;
		myHelp.SetActive(true);
		collider2D.enabled = true;
		FinishGriddle = true;
	}
	void OnMouseUpAsButton()
	{
		if(Time.timeScale == 0)
		{
			return;
		}
		if(FinishGriddle)
		{
			myHelp.SetActive(false);
			// Cleared first, so a second tap during the tween does nothing.
			FinishGriddle = false;
			collider2D.enabled = false;
			TweenParms tp = new TweenParms().Prop("position",new Vector3(-0.55f,-1.81f,0)).Prop("localScale",new Vector3(1,1,1));
			HOTween.To(transform,1.5f,tp);
			Invoke("PlayAudioEff",1.5f);
		}
	}
	public void PlayAudioEff()
	{
		BTNext.SetActive(true);
		if(PlayerPrefs.GetInt("IsSound")==0 && audio_GriddleDone!=null)
		{
			audio.clip = audio_GriddleDone;
			audio.volume = 1;
			audio.loop = false;
			audio.Play();
		}
	}
}
