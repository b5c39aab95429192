using UnityEngine;

public class SoundStep : MonoBehaviour {

	public SoundEffect soundeff;
	public float Timesound; //时间间隔 以秒计算
	public ActiveToPlay Item;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void PlaySound()
	{
		soundeff.enabled = true;
		// Timesound is in seconds; Next runs that long after the effect is enabled.
		Invoke("Next",Timesound);
	}

	void Next()
	{
		Item.Active ();
	}
}
