using UnityEngine;

/// <summary>
/// Hands the play on to its object: shows it, lets its collider take taps again and plays
/// audio_active as the step's prompt.
/// </summary>
public class ActiveToPlay : MonoBehaviour {
	public AudioClip audio_active;

	public void Active()
	{
		gameObject.SetActive(true);
		if(collider2D!=null)
		{
			collider2D.enabled = true;
		}
		if(PlayerPrefs.GetInt("IsSound")==0 && audio_active!=null)
		{
			GameObject.Find("BGScreen").GetComponent<SoundEffect>().PlayAudioStep(audio_active,false);
		}
	}
}
