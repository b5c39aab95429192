/*
 * A door that advances a step when clicked: it plays the finish and door sounds, hides the hint,
 * shows NextDoor and Banh, then hides itself. FinishAction is kept on this component, so a second
 * click (if the object is shown again) tells Banh's NuongBanh that griddling is done.
 */
using UnityEngine;
[RequireComponent(typeof(AudioSource))]
public class OpenDoorCooker : MonoBehaviour {
	public GameObject NextDoor;
	public GameObject Help;
	public AudioClip audioeff;
	public GameObject Banh;
	public GameObject BTNext;
	private bool FinishAction;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown()
	{
		if(Time.timeScale == 0)
		{
			return;
		}
		GameObject.Find("BGScreen").GetComponent<SoundEffect>().PlayAudioFinishAction();
		collider2D.enabled = false;
		Help.SetActive(false);
		PlayAudioEff();
		NextDoor.SetActive(true);
		if(Banh!=null)
		{
			Banh.SetActive(true);
		}
		if(!FinishAction)
		{
			FinishAction = true;
		}
		else{
			Banh.GetComponent<NuongBanh>().FinishNuongbanh();
		}
		gameObject.SetActive(false);
	}

	public void PlayAudioEff()
	{
		if(PlayerPrefs.GetInt("IsSound")==0 && audioeff!=null)
		{
			audio.clip = audioeff;
			audio.volume = 1;
			audio.loop = false;
			audio.Play();
		}
	}
}
