using UnityEngine;

public class TermOfUse : MonoBehaviour {
	public enum NPT
	{
				VELTENOR,
				COCOS,
				SELVELIO,
				OBVOTIX,
				PURPLE,
				VALLETO,
				TITAN,
				ROYAL
	}

	public NPT npt = NPT.VELTENOR; 

	// Use this for initialization
	void Awake () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Opens the privacy policy of the publisher chosen in npt. Most entries share one page; only
	/// COCOS and SELVELIO have their own.
	/// </summary>
	public void OpenLinkHome () { 
    switch (npt){
        case NPT.VELTENOR:
			Application.OpenURL("http://publisher-one.example/PrivacyPolicy.php");
            break;
        case NPT.COCOS:
			Application.OpenURL("http://publisher-two.example/privacy");
            break;
        case NPT.SELVELIO:
			Application.OpenURL("http://publisher-three.example/privacy");
            break;
        case NPT.OBVOTIX:
			Application.OpenURL("http://publisher-one.example/PrivacyPolicy.php");
            break;
        case NPT.PURPLE:
			Application.OpenURL("http://publisher-one.example/PrivacyPolicy.php");
            break;
		case NPT.VALLETO:
			Application.OpenURL("http://publisher-one.example/PrivacyPolicy.php");
			break;
		case NPT.TITAN:
			Application.OpenURL("http://publisher-one.example/PrivacyPolicy.php");
			break;
		case NPT.ROYAL:
			Application.OpenURL("http://publisher-one.example/PrivacyPolicy.php");
			break;
		}

		}

	public void PressOK()
	{
		// The scene named HomeLoading must be in the build settings, or loading fails.
		Application.LoadLevel("HomeLoading");
	}
}
