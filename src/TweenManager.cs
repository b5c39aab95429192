/*
 * Slides the object over one second between its starting position, taken in Awake, and posNew.
 * Each move call sets destroy, which decides whether Kill removes the object when the tween
 * completes.
 */
using UnityEngine;
using Holoville.HOTween;

public class TweenManager : MonoBehaviour {
	public Vector3 posNew;
	Vector3 posDf;
	bool destroy;

	void Awake()
	{
		posDf = transform.position;
	}
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void MoveToNewPosition(bool des)
	{
		// The flag is shared by both moves, so if a second move starts before the first finishes,
		// the first tween's Kill reads this newer value.
		destroy = des;
		TweenParms tp=new TweenParms().Prop("position",posNew);
		HOTween.To (transform, 1f, tp).ApplyCallback(CallbackType.OnComplete,Kill);
	}

	public void MoveToPositionDefault(bool des)
	{
		destroy = des;
		TweenParms tp=new TweenParms().Prop("position",posDf);
		HOTween.To (transform, 1f, tp).ApplyCallback(CallbackType.OnComplete,Kill);
	}

	void Kill()
	{
		if (destroy) 
		{
			Destroy(this.gameObject);
		}
	}

	public void SetPositionDefault()
	{
		transform.position = posDf;
	}
}
