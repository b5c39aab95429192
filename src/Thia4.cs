/*
 * A spoon that pours sauce. Each tap hides the hint, plays animator state 1 and disables the
 * collider, and animation events then grow the sauce and call SetDefault. From a scale below 0.3,
 * the third pour fills the sauce, after which the first NextItem activates and the character
 * smiles. Until then, the spoon is re-enabled for another tap.
 */
using UnityEngine;
using Holoville.HOTween;

public class Thia4 : MonoBehaviour {
	public GameObject nuocsot;
	public GameObject Help;
	public ActiveToPlay[] NextItem;
	public CharEff Char;
	public GameObject Particles;
	private bool Finish;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Animation event; the scale bands make each call step to the next size.
	/// </summary>
	void ShowNuocsot()
	{
		// Example: x 0.1 goes to 0.3, 0.3 goes to 0.6, and 0.6 or more goes to 1 with Finish set.
		// The one-second tween must end before the next call reads the scale, or the same band
		// runs again.
		if(nuocsot.transform.localScale.x<0.3f)
		{
			TweenParms tp = new TweenParms().Prop("localScale",new Vector3(0.3f,0.3f,1));
			HOTween.To(nuocsot.transform,1,tp);
		}
		else if(nuocsot.transform.localScale.x<0.6f && nuocsot.transform.localScale.x>=0.3f)
		{
			TweenParms tp = new TweenParms().Prop("localScale",new Vector3(0.6f,0.6f,1));
			HOTween.To(nuocsot.transform,1,tp);
		}
		else{
			TweenParms tp = new TweenParms().Prop("localScale",new Vector3(1,1,1));
			HOTween.To(nuocsot.transform,1,tp);
			Finish = true;
			if(Particles!=null){
				GameObject go = Instantiate(Particles,transform.position,Quaternion.identity) as GameObject;
				go.transform.parent = this.transform;
			}
			GameObject.Find("BGScreen").GetComponent<SoundEffect>().PlayAudioFinishAction();
		}
	}

	void SetDefault()
	{
		GetComponent<Animator>().SetInteger("state",0);
		if(!Finish)
		{
			GetComponent<Collider2D>().enabled = true;
			Help.SetActive(true);
		}
		else{
			NextItem[0].Active();
			Char.SetSmile();
		}
		// Particles spawn on every return to state 0, whether finished or not.
		Instantiate(Particles,transform.position,Quaternion.identity);
	}

	void OnMouseUpAsButton()
	{
		if(Time.timeScale == 0)
		{
			return;
		}
		Help.SetActive(false);
		GetComponent<Animator>().SetInteger("state",1);
		collider2D.enabled = false;
	}
}
