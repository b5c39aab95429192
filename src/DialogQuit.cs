/*
 * Handles a dialog's two choices: quit the application, or restore audio and normal time, re-show
 * the banner if ShowBanner is set, and hide itself.
 */
using UnityEngine;


public class DialogQuit : MonoBehaviour
{
    public bool ShowBanner;

	void Start ()
	{
		
	}
	
	void Update ()
	{
		
	}
	
	public void QuitGame ()
	{
		AudioListener.pause = false;
		Time.timeScale = 1;
		Application.Quit ();
	}

	public void ContinueGame ()
	{
		AudioListener.pause = false;
		Time.timeScale = 1;
		if (ShowBanner)
						MyAdsManager.ShowBanner ();
		gameObject.SetActive (false);
	}
}
