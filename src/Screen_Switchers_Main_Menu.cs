/*
 * Shows one of four main-menu panels, chosen by the public screen_has_to_display field and
 * reapplied every frame. Other scripts switch panels by writing the field;
 * play_Btn_Track_selection writes 4 to show the loading panel. Start begins on panel 1.
 */
using UnityEngine;

public class Screen_Switchers_Main_Menu : MonoBehaviour {

	public GameObject main_menu_screen ;
	public GameObject bike_selection_screen ;
	public GameObject track_selection_screen ;
		public GameObject loading_screen ;

	public int screen_has_to_display;
	
	
	void Start () 
	{
	screen_has_to_display=1;
		// Time.timeScale persists across scene loads, so this undoes a freeze carried over from a
		// paused or finished stage.
		Time.timeScale=1;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Values outside 1 to 4 match no branch and leave the panels as they were last set.
		if(screen_has_to_display==1)
		{
			
			main_menu_screen.SetActive(true);
			bike_selection_screen.SetActive(false);
			track_selection_screen.SetActive(false);
			loading_screen.SetActive(false);
		}
		
		if(screen_has_to_display==2)
		{
		
			main_menu_screen.SetActive(false);
			bike_selection_screen.SetActive(true);
			track_selection_screen.SetActive(false);
			loading_screen.SetActive(false);
		}
		
		if(screen_has_to_display==3)
		{
				
			main_menu_screen.SetActive(false);
			bike_selection_screen.SetActive(false);
			track_selection_screen.SetActive(true);
			loading_screen.SetActive(false);
		}
		
		if(screen_has_to_display==4)
		{
				
			main_menu_screen.SetActive(false);
			bike_selection_screen.SetActive(false);
			track_selection_screen.SetActive(false);
			loading_screen.SetActive(true);
		}
		
		
		
	}
}
