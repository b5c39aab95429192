/*
 * A sound object that persists across scene loads. It plays an intro clip, then three seconds
 * later starts background music and loads Home. Each mouse press spawns touch particles at the
 * click point. Other scripts find it as BG to play click sounds or switch tracks, and these sounds
 * respect the IsSound preference, where 0 means on.
 */
using UnityEngine;
[RequireComponent(typeof(AudioSource))]
public class Sound : MonoBehaviour {
	public AudioSource audioBG;
	public AudioClip[] soundBG;
	public AudioSource audioClick;
	public AudioSource audio_NPT;
	public AudioSource audio_beatuful;
	public GameObject particlesTouch;
	void Awake()
	{
		DontDestroyOnLoad(this.gameObject);
	}
	void Start () {
		if(PlayerPrefs.GetInt("IsSound")==0 && audio_NPT!=null)
		{
			audio_NPT.Play();
		}
		Invoke("NextScreen",3);

	}
	private void NextScreen()
	{
		PlayAudioBG();
		Application.LoadLevel("Home");
	}
	// Update is called once per frame
	void Update () {
		if(Time.timeScale == 0)
		{
			return;
		}
		if(Input.GetMouseButtonDown(0))
		{
			Vector3 point=Camera.main.ScreenToWorldPoint(Input.mousePosition);
			if(particlesTouch!=null){
				// Z is flattened to 0 so particles sit on the 2D plane rather than at the camera's
				// depth.
				Instantiate(particlesTouch,new Vector3(point.x,point.y,0),Quaternion.identity);
			}
		}

	}
	public void PlayAudioClick()
	{
		if(PlayerPrefs.GetInt("IsSound")==0 && audioClick!=null)
		{
			audioClick.Play();
		}
	}

	public void PlayAudioBeautyful()
	{
		if(PlayerPrefs.GetInt("IsSound")==0)
		{
			if(!audio_beatuful.isPlaying){
				audio_beatuful.Play();
			}
		}
	}
	public void PlayAudioBG()
	{
		if(PlayerPrefs.GetInt("IsSound")==0 && audioBG!=null)
		{
			audioBG.Play();
		}
	}
	public void SetMusicBG(int index)
	{
		// index must lie within soundBG. The clip is swapped even when sound is off, so it plays
		// on the next PlayAudioBG.
		audioBG.clip = soundBG[index];
		if(PlayerPrefs.GetInt("IsSound")==0 && audioBG!=null)
		{
			audioBG.Play();
		}
	}
	public void TurnoffSoundBG()
	{
		if(audioBG!=null)
		{
			audioBG.Stop();
		}
	}
}
