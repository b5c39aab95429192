/*
 * Swaps a target renderer to its found-state sprite and plays a one-shot sound.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class FindItem : MonoBehaviour {
    public SpriteRenderer render;
    public Sprite img;
    public AudioClip audioeff;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void FindFinish()
    {
        render.sprite = img;
        PlayAudioEff();
    }
    void PlayAudioEff()
    {
        // The sound plays only when the IsSound preference is 0, which is also what GetInt returns
        // when the key is unset.
        if (PlayerPrefs.GetInt("IsSound") == 0)
        {
            if (audioeff != null)
            {
                audio.clip = audioeff;
                audio.volume = 1;
                audio.loop = false;
                audio.Play();
            }
        }
    }
}
