/*
 * Polls the "Bike_Selected_Number" preference every frame. A value of 1 shows bike 1 with the play
 * button, and 2 shows bike 2 with both buttons hidden. Any other value leaves the textures and
 * buttons unchanged.
 */
using UnityEngine;

public class Bike_Selection : MonoBehaviour {

	public GUITexture bike_gui_texture;
	public Texture2D bike_1;
	public Texture2D bike_2;

	public GameObject play_Btn;
	public GameObject buy_Btn;

	public GameObject loading_screen_gui;
	// Use this for initialization
	
	void  Start()
	{
		play_Btn.SetActive (true);
		buy_Btn.SetActive (false);
	}
	

	
	// Update is called once per frame
	void Update () {
		if (PlayerPrefs.GetInt ("Bike_Selected_Number") == 1) {
			bike_gui_texture.texture=bike_1;
			play_Btn.SetActive (true);
			buy_Btn.SetActive (false);
		} else if (PlayerPrefs.GetInt ("Bike_Selected_Number") == 2) {
			bike_gui_texture.texture=bike_2;
			play_Btn.SetActive (false);
			buy_Btn.SetActive (false);
		}
		// On Android the Escape key, which is the back button, shows the loading screen and loads
		// the main menu scene.
		if (Application.platform == RuntimePlatform.Android && Input.GetKey(KeyCode.Escape))
		   {
					loading_screen_gui.SetActive (true);
					Application.LoadLevel("Main_Menu_Final");
		   }


	}
}
