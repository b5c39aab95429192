/*
 * Hides the banner ad. Once ShowInterStitial is called, it shows an interstitial and loads a play
 * scene chosen by the Scene preference.
 */
using UnityEngine;

public class Loading : MonoBehaviour {
    void Awake()
    {
        MyAdsManager.HideBanner();
    }
	// Use this for initialization
	void Start () {
        MyAdsManager.HideBanner();
	}
    void ShowInterStitial()
    {
        MyAdsManager.ShowInterStitial();
        // Next runs 0.01 seconds later rather than within the same call.
        Invoke("Next", 0.01f);
    }
	// Update is called once per frame
	void Update () {
		
	}
    void Next()
    {
        // Scene values 0 to 8 load Play0 to Play8. An unset key reads as 0 and loads Play0, and
        // any other value loads nothing.
        if (PlayerPrefs.GetInt("Scene") == 0)
            Application.LoadLevel("Play0");
        else if (PlayerPrefs.GetInt("Scene") == 1)
            Application.LoadLevel("Play1");
        else if (PlayerPrefs.GetInt("Scene") == 2)
            Application.LoadLevel("Play2");
        else if (PlayerPrefs.GetInt("Scene") == 3)
            Application.LoadLevel("Play3");
        else if (PlayerPrefs.GetInt("Scene") == 4)
            Application.LoadLevel("Play4");
        else if (PlayerPrefs.GetInt("Scene") == 5)
            Application.LoadLevel("Play5");
        else if (PlayerPrefs.GetInt("Scene") == 6)
            Application.LoadLevel("Play6");
        else if (PlayerPrefs.GetInt("Scene") == 7)
            Application.LoadLevel("Play7");
        else if (PlayerPrefs.GetInt("Scene") == 8)
            Application.LoadLevel("Play8");
    }
    void OnDestroy()
    {
    }
}
