/*
 * Plays a press animation: the scale shrinks to 0.8 over timeEff seconds, grows back to 1 over
 * timeEff, and then MessageCallback is optionally sent to OJCallback. IsPress blocks new presses
 * until the whole sequence ends.
 */
using UnityEngine;
using Holoville.HOTween;
using Holoville.HOTween.Plugins;

public class TweenPress2 : MonoBehaviour
{
		public bool EnableCallback;
		public GameObject OJCallback;
		public string MessageCallback;
		public float timeEff;
		bool IsPress;
		public bool DisableAnimator;
		
		void OnMouseUpAsButton () {
		Press ();
		}

		void FinishTweenPress()
		{
				IsPress = false;
		}
		
		public void Press ()
		{
				if (!IsPress) {
			// Stops the Animator and resets scale and rotation before the tween starts.
			if(DisableAnimator)	{ 
			this.GetComponent<Animator>().enabled = false;
			this.transform.localScale =new Vector3(1,1,1);
			this.transform.localRotation = Quaternion.Euler(Vector3.zero);
			}
			IsPress = true;
						TweenParms parms = new TweenParms ();
						parms.Prop ("localScale", new Vector3 (0.8f, 0.8f, 1f));
						HOTween.To (this.transform, timeEff, parms);
						this.Invoke ("PressUp", timeEff);
				}
		}
		
		void PressUp ()
		{
			TweenParms parms = new TweenParms ();
			parms.Prop ("localScale", new Vector3 (1f, 1f, 1f));
			HOTween.To (this.transform, timeEff, parms);
			this.Invoke ("CallBack", timeEff);
		}

	void CallBack ()
	{
		// IsPress is cleared before the message is sent, so a press triggered by the callback is
		// accepted.
		FinishTweenPress();
		if (EnableCallback)
				OJCallback.SendMessage (MessageCallback, SendMessageOptions.DontRequireReceiver);
		
	}
}
