/*
 * Runs a cooking step for a dragged item. When the item touches Target, it stops the drag, tweens
 * to PosFixToRun, then starts a looping animation and sound. FinishAnimation ends the step: it
 * restores LayerNoi, stops the sound, sets the end state and sends the item back with its collider
 * left off. One second later it spawns eff and activates NextItem.
 */
using UnityEngine;
using Holoville.HOTween;

[RequireComponent( typeof(AudioSource))]
public class ItemCooking : MonoBehaviour {
    public Collider2D Target;
    public Vector3 PosFixToRun;
    public GameObject eff;
    public AudioClip audioeff;
    public GameObject OJShow;
    public ActiveToPlay NextItem;
    public int StateFinish;
    public CharEff chareff;
    public GameObject Particles;
    public GameObject LayerNoi;
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.Equals(Target))
        {
            // The collider is turned off first so the trigger cannot fire again during the tween.
            collider2D.enabled = false;
            GetComponent<DrapItem>().StopMove();
            MoveToPosConfix();
        }
    }
    void MoveToPosConfix()
    {
        TweenParms parms = new TweenParms();
        parms.Prop("position", PosFixToRun);
        // RunAnimation runs only when the 0.6 second tween completes, so the animation starts at
        // PosFixToRun.
        HOTween.To(transform, 0.6f, parms).ApplyCallback(CallbackType.OnComplete,RunAnimation);
    }
    void RunAnimation()
    {
        if(LayerNoi!=null)
        {
            // LayerNoi is raised to order 10 during cooking; FinishAnimation lowers it to 3.
            LayerNoi.renderer.sortingOrder = 10;
        }
         GetComponent<Animator>().SetInteger("state", 1);
        PlayAudioEff();
    }
    public void PlayAudioEff()
    {
        if (PlayerPrefs.GetInt("IsSound") == 0)
        {
            if (audioeff != null)
            {
                audio.clip = audioeff;
                audio.volume = 1;
                audio.loop = true;
                audio.Play();
            }
        }
    }
    void FinishAnimation()
    {
        if (LayerNoi != null)
        {
            LayerNoi.renderer.sortingOrder = 3;
        }
        if (Particles != null)
        {
            GameObject particles = Instantiate(Particles, this.transform.position, Quaternion.identity) as GameObject;
            particles.transform.parent = this.transform;
        }
        // The sound is stopped only when a clip is set, matching the guard in PlayAudioEff.
        if (audioeff != null)
        {
            audio.Stop();
        }
        GetComponent<Animator>().SetInteger("state", StateFinish);
        // Passing false leaves the collider disabled after the item is sent back.
        GetComponent<DrapItem>().SetPosDefault(false);
        Invoke("CreatEff", 1f);
        if (chareff != null)
        {
            chareff.SetSmile();
        }
        GameObject.Find("BGScreen").GetComponent<SoundEffect>().PlayAudioFinishAction();
        
    }
    void CreatEff()
    {
        if (eff != null)
            Instantiate(eff, transform.position, Quaternion.Euler(new Vector3(-62, 107, 176)));
        if (NextItem != null)
        {
            NextItem.Active();
        }
    }
    void ShowOJEff()
    {
        if (OJShow != null)
            OJShow.SetActive(true);
    }
}
