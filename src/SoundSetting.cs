/*
 * A sound toggle button whose sprite reflects the IsSound preference, where 0 means sound on. Each
 * tap flips the stored value and stops or restarts the persistent BG music. The button grows to
 * 1.1 scale while hovered.
 */
using UnityEngine;

public class SoundSetting : MonoBehaviour {
	public Sprite sprite_music;
	public Sprite sprite_nomusic;
	private SpriteRenderer render;
	// Use this for initialization
	void Start () {
		render = GetComponent<SpriteRenderer>();
		if(PlayerPrefs.GetInt("IsSound")==0)
		{
			render.sprite = sprite_music;
		}
		else{
			render.sprite= sprite_nomusic;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseExit()
	{
		transform.localScale = new Vector3(1,1,1);
	}
	void OnMouseEnter()
	{
		transform.localScale = new Vector3(1.1f,1.1f,1);
	}
	void OnMouseUpAsButton()
	{
		if(Time.timeScale == 0)
		{
			return;
		}
		Setting();
	}

	void Setting()
	{
		if(PlayerPrefs.GetInt("IsSound")==0)
		{
			// The click plays before the preference flips, because PlayAudioClick checks IsSound
			// and would be silent afterward.
			if(GameObject.Find("BG")!=null)
			{
				GameObject.Find("BG").GetComponent<Sound>().PlayAudioClick();
			}
			render.sprite = sprite_nomusic;
			PlayerPrefs.SetInt("IsSound",1);

			if(GameObject.Find("BG")!=null)
			{
				GameObject.Find("BG").GetComponent<Sound>().TurnoffSoundBG();
			}
		}
		else{
			render.sprite = sprite_music;
			// Stored before PlayAudioBG runs, because that method checks IsSound.
			PlayerPrefs.SetInt("IsSound",0);

			if(GameObject.Find("BG")!=null)
			{
				GameObject.Find("BG").GetComponent<Sound>().PlayAudioBG();
			}
		}
	}
}
