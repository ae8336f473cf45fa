using UnityEngine;

public class Is_Music_On_Off : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// A missing key reads as 0, so music stays off and silent until each key is stored as 1.
		if (PlayerPrefs.GetInt ("Music_main_back_ground") == 1) {
						GameObject.Find ("Music").audio.Play ();
				} else {
			GameObject.Find("Music").audio.Stop();
				}

		if (PlayerPrefs.GetInt ("Volume_main_back_ground") == 1) {
						GameObject.Find ("Music").audio.volume = 0.6f;
				} else {
						GameObject.Find ("Music").audio.volume = 0;
				}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
