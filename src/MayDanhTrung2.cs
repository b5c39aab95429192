/*
 * Mixes ingredients while Target stays inside this trigger. Each physics step fades cachua1, sugar
 * and fomat out and cachua2 in, with a looping sound and an effect that both stop when Target
 * leaves. When cachua2 becomes opaque, it ends the parent's drag, sets the parent's animator state
 * to 3, sends the parent back with its collider off and shows the finish.
 */
using UnityEngine;

[RequireComponent( typeof(AudioSource))]
public class MayDanhTrung2 : MonoBehaviour {
    public Collider2D Target;
    public GameObject Parent;
    public AudioClip audioeff;
    public SpriteRenderer cachua1;
    public SpriteRenderer sugar;
    public SpriteRenderer fomat;
    public SpriteRenderer cachua2;
    public GameObject eff;
    public ControlFinish effFinish;
    public GameObject Particles;
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnTriggerStay2D(Collider2D other)
    {
        if (other.Equals(Target))
        {
            eff.SetActive(true);
            PlayAudioEff();
            Color color1 = cachua1.color;
            // Alpha falls by 0.004 per step, so starting from 1 it reaches 0 after 250 steps.
            color1 = new Color(color1.r, color1.g, color1.b, color1.a - 0.004f);
            cachua1.color = color1;
            // sugar and fomat take cachua1's full color, not just its alpha.
            sugar.color = color1;
            fomat.color = color1; 
            Color color2 = cachua2.color;
            // cachua2 rises by 0.002 per step and needs 500 steps to go from 0 to 1, so the other
            // three vanish halfway through.
            color2 = new Color(color2.r, color2.g, color2.b, color2.a + 0.002f);
            cachua2.color = color2;
            if (color2.a >= 1)
            {
                Parent.GetComponent<DrapItem>().StopMove();
                if (audioeff != null)
                {
                    audio.Stop();
                }
                Parent.GetComponent<Animator>().SetInteger("state", 3);
                Parent.GetComponent<DrapItem>().SetPosDefault(false);
                effFinish.Show();
                if (Particles != null)
                {
                    GameObject particles = Instantiate(Particles, this.transform.position, Quaternion.identity) as GameObject;
                    particles.transform.parent = this.transform;
                }
            }
        }
    }
    void OnTriggerExit2D(Collider2D other)
    {
        if (other.Equals(Target))
        {
            if (audioeff != null)
            {
                audio.Stop();
            }
            eff.SetActive(false);
        }
    }
    public void PlayAudioEff()
    {
        if (PlayerPrefs.GetInt("IsSound") == 0)
        {
            if (audioeff != null)
            {
                // The isPlaying check stops the clip from restarting on every step.
                if (!audio.isPlaying)
                {
                    audio.clip = audioeff;
                    audio.volume = 1;
                    audio.loop = true;
                    audio.Play();
                }
            }
        }
    }
}
