using UnityEngine;
using Holoville.HOTween;

/// <summary>
/// On tap, shows the next group and destroys the current one.
/// </summary>
public class NextGr : MonoBehaviour {
	public GameObject NextGrp;
	public GameObject CurrentGrp;


	// Use this for initialization
	void Start () 
	{

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown()
	{
		// A timeScale of 0 means paused; taps are ignored.
		if(Time.timeScale == 0)
		{
			return;
		}
		if(GameObject.Find("BG")!=null)
		{
			GameObject.Find("BG").GetComponent<Sound>().PlayAudioClick();
		}

		NextGrp.SetActive(true);
		Destroy(CurrentGrp);
	}
}
