/*
 * Clicking sends the method named in mess to OJReceive; no error occurs if nothing handles it.
 */
using UnityEngine;

public class PressButtonInDialogQuit : MonoBehaviour
{
		public string mess;
		public GameObject OJReceive;

		void Start ()
		{
		}
	
		void Update ()
		{
		}

	private void OnMouseDown ()
		{
				OJReceive.SendMessage (mess, SendMessageOptions.DontRequireReceiver);
		}

}
