using UnityEngine;

/// <summary>
/// The character: SetSmile plays the smile (state 1), and it returns to state 0 a second later.
/// </summary>
public class CharEff : MonoBehaviour {

	public void SetSmile()
	{
		GetComponent<Animator>().SetInteger("state",1);
		Invoke("SetNormal",1f);
	}

	void SetNormal()
	{
		GetComponent<Animator>().SetInteger("state",0);
	}
}
