/*
 * On the track-selection screen, a touch that ends over this play button, or a mouse release, sets
 * the menu screen switcher to state 4. That state shows its loading panel. This script loads no
 * scene and plays no sound itself; it only switches the panel.
 */
using UnityEngine;

public class play_Btn_Track_selection : MonoBehaviour {
	
	public GUITexture start_btn_gui_texture;
	public Texture2D start_btn_simple;
	public Texture2D start_btn_onclick;
	void Start () 
	{
	
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		 if(Input.touchCount > 0)
		 {
			foreach(var touch in Input.touches) 
			{
					// A touch that begins over the button shows the pressed texture, and any ended
					// touch restores the plain one.
					if (touch.phase == TouchPhase.Began) 
					{
						if(start_btn_gui_texture.HitTest(touch.position))
							start_btn_gui_texture.texture=start_btn_onclick;


					}
					
					
					if (touch.phase == TouchPhase.Ended) 
					{
						if(start_btn_gui_texture.HitTest(touch.position))
						{
										GameObject Screen_Switchers_Main_Menu_obj;
							Screen_Switchers_Main_Menu Screen_Switchers_Main_Menu_script;

							// The switcher is found by object name on every release. Find returns
							// null if the name is absent, and GetComponent on the next line then
							// throws.
							Screen_Switchers_Main_Menu_obj=GameObject.Find("Screen_Switchers_Main_Menu");
							Screen_Switchers_Main_Menu_script=Screen_Switchers_Main_Menu_obj.GetComponent<Screen_Switchers_Main_Menu>();
							Screen_Switchers_Main_Menu_script.screen_has_to_display=4;

						}
					start_btn_gui_texture.texture=start_btn_simple;

					}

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
	/// Unlike the start button, this has no platform check, so it acts wherever Unity sends
	/// OnMouseUp.
	/// </summary>
	void OnMouseUp()
	{
	GameObject Screen_Switchers_Main_Menu_obj;
							Screen_Switchers_Main_Menu Screen_Switchers_Main_Menu_script;

							Screen_Switchers_Main_Menu_obj=GameObject.Find("Screen_Switchers_Main_Menu");
							Screen_Switchers_Main_Menu_script=Screen_Switchers_Main_Menu_obj.GetComponent<Screen_Switchers_Main_Menu>();
							Screen_Switchers_Main_Menu_script.screen_has_to_display=4;
	}
}
