/*
 * Plays the end-of-screen feedback: a sound, the next-button animator, an effect object and
 * optional particles.
 */
using UnityEngine;

[RequireComponent( typeof(AudioSource))]
public class ControlFinish : MonoBehaviour {
    public Animator btNext;
    public GameObject eff;
    public AudioClip audioeff;
    public GameObject particles;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// eff has no null check and must be assigned. The particles are spawned at the prefab's own
    /// position, with no parent.
    /// </summary>
    public void Show()
    {
        PlayAudioEff();
        if (btNext != null)
            btNext.enabled = true;
        eff.SetActive(true);
        if (particles != null)
            GameObject.Instantiate(particles);
    }
    void PlayAudioEff()
    {
        // The sound is skipped when the scene has no BGScreen object.
        if (GameObject.Find("BGScreen") != null)
        {
            GameObject.Find("BGScreen").GetComponent<SoundEffect> ().PlayAudioFinishScreen ();
        }
    }
}
