/*
 * Clicking the object shrinks it to nothing over one second, then either activates the next item
 * and plays a finish sound, or, when IsFinish is set, shows Gr4 and destroys Gr3.
 */
using UnityEngine;
using Holoville.HOTween;
using Holoville.HOTween.Plugins;

public class EatPizza : MonoBehaviour {
	public ActiveToPlay Nextitem;
	public GameObject Help;
		

	// Use this for initialization
	void Start () {
		
	}
		public GameObject Gr3;
		public GameObject Gr4;
	// Update is called once per frame
	void Update () {
		
	}
	public bool IsFinish;
	void OnMouseDown()
	{		
	// Ignores clicks while time is stopped.
	if(Time.timeScale==0) return;
		collider2D.enabled = false;
		Help.SetActive(false);
		TweenParms parms = new TweenParms ();	
		parms.Prop("localScale",Vector3.zero);
		
		HOTween.To(this.transform,1,parms);
		this.Invoke("Next",1);
	}

	void Next()
	{
		if(!IsFinish){
		Nextitem.Active();
		GameObject.Find("BGScreen").GetComponent<SoundEffect>().PlayAudioFinishAction();
		}
		else
		{
		Gr4.SetActive(true);
		Destroy(Gr3);
		}
	}
}
