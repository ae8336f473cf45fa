/*
 * The main-menu start button presses on a touch that begins over it and acts on a touch that ends
 * over it, or on a mouse release on desktop. Acting plays the click if sound is on, shows the
 * loading panel and loads the bike-selection scene. On Android the back key quits the application.
 */
using UnityEngine;

public class Start_Btn_Main_Menu : MonoBehaviour {
	
	public GUITexture start_btn_gui_texture;
	public Texture2D start_btn_simple;
	public Texture2D start_btn_onclick;
	public GameObject loading_screen_gui;
	public AudioClip strat_btn_pressed;


	void Start () 
	{
	// Resets the stored stage number to 1 each time the main menu opens.
	PlayerPrefs.SetInt("Stage-no",1);
	}
	
	// Update is called once per frame
	void Update () 
	{

		

		 // A touch that begins over the button shows the pressed texture. A touch that ends
		 // anywhere restores the plain texture, but only one that ends over the button starts the
		 // scene load.
		 if(Input.touchCount > 0)
		 {
        foreach(var touch in Input.touches) 
		{
            if (touch.phase == TouchPhase.Began) 
			{
				if(start_btn_gui_texture.HitTest(touch.position))
                start_btn_gui_texture.texture=start_btn_onclick;

            }
			
					
					if (touch.phase == TouchPhase.Ended) 
					{
								if(start_btn_gui_texture.HitTest(touch.position))
								{
								 play_Audio_Clip();
								}
                start_btn_gui_texture.texture=start_btn_simple;

					}

        }
		 }
		 
		 if(Application.platform==RuntimePlatform.Android)
		 {
		 if(Input.GetKey(KeyCode.Escape))
		 {
		 Application.Quit();
                
		 }
		 
		 }
	}
	void OnMouseEnter()
	{
			start_btn_gui_texture.texture=start_btn_onclick;
	}
	
	void OnMouseExit()
	{
	start_btn_gui_texture.texture=start_btn_simple;
	}
	
	/// <summary>
	/// The touch path in Update handles presses on mobile, so the mouse path acts only on other
	/// platforms.
	/// </summary>
	void OnMouseUp()
	{
		if(!IsMobile())
		{
			play_Audio_Clip();
		}
	}
	
    bool IsMobile() {
        return Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer;
    }
    
    /// <summary>
    /// Sound depends on the stored flag, but the scene load below always happens.
    /// </summary>
    void  play_Audio_Clip()
	{
		
	   if(PlayerPrefs.GetInt("Volume_main_back_ground")==1)
		 audio.PlayOneShot(strat_btn_pressed);
		 
		// The loading panel is enabled before LoadLevel so that it is visible while the next scene
		// loads.
		loading_screen_gui.SetActive(true);
		Application.LoadLevel("Select-Bike-Level");
		
	}
}
