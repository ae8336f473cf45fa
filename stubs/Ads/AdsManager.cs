// Stand-in for the ad plug-in, not the real service: no ad network is reached; an interstitial shown is counted and printed.
using UnityEngine;

/// <summary>
/// One shared ad manager; an empty ID turns that ad off.
/// </summary>
public class AdsManager {

	private static AdsManager shared;

	public string admobBannerID = "";
	public string admobIntertitialID = "";
	public string LeadboltApiKey = "";
	public string HeyzapPublisherID = "";
	public bool showBannerAtTop;

	private bool initialized;

	public int interstitialsShown { get; private set; }

	public static AdsManager SharedObject() {
		if ( shared == null )
			shared = new AdsManager();
		return shared;
	}

	public void Initialize() {
		this.initialized = true;
	}

	/// <summary>
	/// Shows one only after Initialize and while its ID is not empty.
	/// </summary>
	public void ShowAdmobInterstitial() {
		if ( !this.initialized || this.admobIntertitialID == "" )
			return;
		this.interstitialsShown++;
		MonoBehaviour.print( "Interstitial ad shown (" + this.interstitialsShown + ")" );
	}
}
