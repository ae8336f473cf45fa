/*
 * Runs the in-stage screen state machine. game_play_screen_has_to_display picks one of six panels,
 * and every frame Update turns that panel on and the rest off, sets the bike's audio volume, and
 * sets Time.timeScale. Other scripts change the screen only by writing the public field; StageEnd,
 * for example, writes 4. Only state 1 lets time run; every other state freezes it and mutes the
 * bike.
 */
using UnityEngine;

public class Screen_Switcher_Game_Play : MonoBehaviour {
	
	public GameObject tap_to_play_screen ;
	public GameObject game_play_btns_screen;
	public GameObject pause_menu_screen;
	public GameObject level_failed_screen;
	public GameObject level_completed_screen;
	public GameObject loading_screen;
	
	public GameObject motor_bike;

	/// <summary>
	/// Read every frame in Update. Values 0 to 5 each select a panel, and any other value leaves
	/// the panels, volume and time scale as they were last set.
	/// </summary>
	public int game_play_screen_has_to_display;
	
	int stage_number;
	

	void Start () 
	{
	
	// Resets the star count for the stage read from "Stage-no" to 0 each time the stage starts.
	stage_number=PlayerPrefs.GetInt("Stage-no");


	 game_play_screen_has_to_display=0;
	 PlayerPrefs.SetInt("current_Stars"+stage_number,0);

    if(PlayerPrefs.GetInt("Volume_main_back_ground")==1)
		{
			motor_bike.audio.volume=0;
		}
		
				
	}
	
	// Update is called once per frame
	void Update () 
	{
	
		
		// With Time.timeScale at 0, physics and deltaTime-based motion stop until another script
		// moves the state to 1.
		if(game_play_screen_has_to_display==0)
			{
				tap_to_play_screen.SetActive(true);
				game_play_btns_screen.SetActive(false);
					pause_menu_screen.SetActive(false);
					level_failed_screen.SetActive(false);
					level_completed_screen.SetActive(false);
					loading_screen.SetActive(false);
					
					motor_bike.audio.volume=0;
					Time.timeScale=0;
					


			}
			else if(game_play_screen_has_to_display==1)
			{
					tap_to_play_screen.SetActive(false);
					game_play_btns_screen.SetActive(true);
					pause_menu_screen.SetActive(false);					
					level_failed_screen.SetActive(false);
					level_completed_screen.SetActive(false);
						loading_screen.SetActive(false);
					
					
					 // Any positive sound flag gives full bike volume and 0 mutes it. A negative
					 // stored value leaves the volume unchanged.
					 if(PlayerPrefs.GetInt("Volume_main_back_ground")>0)
									{
										motor_bike.audio.volume=1;
									}
									if(PlayerPrefs.GetInt("Volume_main_back_ground")==0)
									{
										motor_bike.audio.volume=0;
									}
					Time.timeScale=1;

			}
			else if(game_play_screen_has_to_display==2)
			{
				tap_to_play_screen.SetActive(false);
				game_play_btns_screen.SetActive(false);
					pause_menu_screen.SetActive(true);
					level_failed_screen.SetActive(false);
					level_completed_screen.SetActive(false);
						loading_screen.SetActive(false);
					motor_bike.audio.volume=0;
					Time.timeScale=0;
					
			}
			else if(game_play_screen_has_to_display==3)
			{
					tap_to_play_screen.SetActive(false);
					game_play_btns_screen.SetActive(false);
					pause_menu_screen.SetActive(false);
					level_failed_screen.SetActive(true);
					level_completed_screen.SetActive(false);
						loading_screen.SetActive(false);
					motor_bike.audio.volume=0;
					Time.timeScale=0;
			}
			else if(game_play_screen_has_to_display==4)
			{
					tap_to_play_screen.SetActive(false);
					game_play_btns_screen.SetActive(false);
					pause_menu_screen.SetActive(false);
					level_failed_screen.SetActive(false);
					level_completed_screen.SetActive(true);
						loading_screen.SetActive(false);
					motor_bike.audio.volume=0;
					Time.timeScale=0;
			}
			else if(game_play_screen_has_to_display==5)
			{
					tap_to_play_screen.SetActive(false);
					game_play_btns_screen.SetActive(false);
					pause_menu_screen.SetActive(false);
					level_failed_screen.SetActive(false);
					level_completed_screen.SetActive(false);
						loading_screen.SetActive(true);
					motor_bike.audio.volume=0;
					Time.timeScale=0;
			}
			
			// On Android, Escape is the back key. It shows the loading panel and loads the main
			// menu. Time.timeScale is left as the current state set it, and that value carries
			// over into the loaded scene.
			if(Application.platform==RuntimePlatform.Android)
		 {
		 if(Input.GetKey(KeyCode.Escape))
		 {
		 loading_screen.SetActive(true);
			Application.LoadLevel("Main_Menu_Final");
                
		 }
		 
		 }
			
	}
}
