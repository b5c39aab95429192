/*
 * A tapped plate hides its hint, plays a click and sets animator state StateActionPress.
 * ActiveComponentOther shows the hint, sets state 3, enables dragging and cooking, and removes
 * this component so later taps go to those scripts.
 */
using UnityEngine;

public class Thiabot : MonoBehaviour {
	
	public int StateActionPress;
	public int StateActionFinish;
	public GameObject Help;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseUpAsButton()
	{
		if(Time.timeScale == 0)
		{
			return;
		}
		if(Help!=null)
		{
			Help.SetActive(false);
		}
		if(GameObject.Find("BG")!=null)
		{
			GameObject.Find("BG").GetComponent<Sound>().PlayAudioClick();
		}
		GetComponent<Animator>().SetInteger("state",StateActionPress);
	}

	public void ActiveComponentOther()
	{
		Help.SetActive(true);
		GetComponent<Animator>().SetInteger("state",3);
		GetComponent<DrapItem>().enabled = true;
		GetComponent<ItemCooking>().enabled = true;
		Destroy(GetComponent<Thiabot>());
	}
}
