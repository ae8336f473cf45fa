using UnityEngine;

/// <summary>
/// Loads the scene whose build index equals the stored track number, so track N must be scene N in
/// the build settings; an unset key gives 0.
/// </summary>
public class loading_Screen : MonoBehaviour {
	
	// Use this for initialization
	void Start () 
	{
		Application.LoadLevel(PlayerPrefs.GetInt("track_Selected_Number"));
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
