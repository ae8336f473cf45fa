using UnityEngine;

/// <summary>
/// Loads the scene whose build index equals the stored track number, so track N must be scene N in
/// the build settings; an unset key counts as track 1, as on the track buttons. The stage scripts
/// read the stage they are in from "Stage-no", so the track number is stored there too.
/// </summary>
public class loading_Screen : MonoBehaviour {
	
	// Use this for initialization
	void Start () 
	{
		PlayerPrefs.SetInt("Stage-no",PlayerPrefs.GetInt("track_Selected_Number",1));
		Application.LoadLevel(PlayerPrefs.GetInt("track_Selected_Number",1));
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
