using UnityEngine;

public class ADSintializer : MonoBehaviour {

	/// <summary>
	/// The ad IDs must be set before Initialize; an empty ID turns that ad network off.
	/// </summary>
	void Awake(){
		AdsManager AdsObj = AdsManager.SharedObject();
		AdsObj.admobBannerID = ""; // banner id if it is "" banner ads was't appear here
		AdsObj.showBannerAtTop = true;
		AdsObj.admobIntertitialID = "YOUR_ADMOB_INTERSTITIAL_ID";  // Full Screen id if it is "" full screen ads was't appear here
		AdsObj.LeadboltApiKey = ""; // if it is "" leadbolt ads was't appear here
		AdsObj.HeyzapPublisherID = ""; // if it is "" heyzap ads was't appear here
		AdsObj.Initialize();
	}
	// Use this for initialization
	void Start () {

		AdsManager AdsObj = AdsManager.SharedObject();
		// Asks for an interstitial at Start, which comes after every Awake in the scene.
		AdsObj.ShowAdmobInterstitial();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
