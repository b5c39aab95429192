/*
 * While Target stays inside this trigger, this shows OJShow, keeps a looping effect sound going
 * and shrinks botbanh's height each stay callback. Once the summed overlap reaches five seconds,
 * it stops the sound, ends the parent's drag, sets the parent's animator state to 3, activates
 * NextItem, spawns particles and plays a random finish sound.
 */
using UnityEngine;
[RequireComponent(typeof(AudioSource))]
public class Maydanhtrung: MonoBehaviour {
	public Collider2D Target;
	public GameObject Parent;
	public AudioClip audioeff;
	public GameObject OJShow;
	public ActiveToPlay NextItem;
	public GameObject botbanh;
	public GameObject Particles;


	/// <summary>
	/// Overlap seconds summed over every stay callback; it is only ever added to, so separate
	/// contacts count toward the same 5-second goal.
	/// </summary>
	private float time;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnTriggerStay2D(Collider2D other)
	{
		if(other.Equals(Target))
		{
			OJShow.SetActive(true);
			PlayAudioEff();
			time+=Time.deltaTime;

			// Y drops 0.002 per stay callback. At a 0.02 s physics step, five seconds take 250
			// calls and remove 0.5 from the scale. Z is forced to 1.
			botbanh.transform.localScale = new Vector3(botbanh.transform.localScale.x,botbanh.transform.localScale.y-0.002f,1);
			if(time>=5)
			{
				if(audioeff!=null){
					audio.Stop();
				}
				Parent.GetComponent<DrapItem>().StopMove();
				
				Parent.GetComponent<Animator>().SetInteger("state",3);
				Parent.GetComponent<DrapItem>().SetPosDefault(false);
				NextItem.Active();

				if(Particles!=null){
					GameObject go = Instantiate(Particles,transform.position,Quaternion.identity) as GameObject;
					go.transform.parent = this.transform;
				}

				GameObject.Find("BGScreen").GetComponent<SoundEffect>().PlayAudioFinishAction();
			}
		}
	}

	void OnTriggerExit2D(Collider2D other)
	{
		if(other.Equals(Target))
		{
			if(audioeff!=null){
				audio.Stop();
			}
			
			OJShow.SetActive(false);
		}
	}

	public void PlayAudioEff()
	{
		// The isPlaying check keeps the looping clip from restarting on every callback that asks
		// for it.
		if(PlayerPrefs.GetInt("IsSound")==0 && audioeff!=null&&!audio.isPlaying)
		{
			audio.clip = audioeff;
			audio.volume = 1;
			audio.loop=true;
			audio.Play();
		}
	}
}
