using UnityEngine;

public class EnableAdd : MonoBehaviour {
    
	// Use this for initialization
	void Start () {
	
	}

    // Each time the object is Enable on the scene it will be fire.
    void OnEnable()
    {
        AdsManager AdsObj = AdsManager.SharedObject();
        AdsObj.ShowAdmobInterstitial();
    }




	
	// Update is called once per frame
	void Update () {
	
	}
}
