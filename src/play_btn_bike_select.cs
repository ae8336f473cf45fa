/*
 * On the bike-selection screen, a mouse release on this play button plays a click if sound is on,
 * shows the loading panel and loads the track-selection scene. A touch that ends over it plays the
 * click and restores the texture, but does not load a scene.
 */
using UnityEngine;

public class play_btn_bike_select : MonoBehaviour {
	
	public GUITexture play_btn_gui_texture;
	public Texture2D play_btn_simple;
	public Texture2D play_btn_onclick;
	public GameObject loading_screen_gui;
	public AudioClip btn_pressed_sound;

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
					if (touch.phase == TouchPhase.Began) 
					{
						if(play_btn_gui_texture.HitTest(touch.position))
							play_btn_gui_texture.texture=play_btn_onclick;


					}
					
					
					if (touch.phase == TouchPhase.Ended) 
					{
						if(play_btn_gui_texture.HitTest(touch.position))
						{
							if(PlayerPrefs.GetInt("Volume_main_back_ground")==1)
							{
							
								play_Audio_Clip();
							}
									
						}
					play_btn_gui_texture.texture=play_btn_simple;

					}

			}
		 }
	
	}
	/// <summary>
	/// Hovering does not change the texture, while leaving the button or releasing on it restores
	/// the plain texture.
	/// </summary>
	void OnMouseEnter()
	{
	}
	
	void OnMouseExit()
	{
		play_btn_gui_texture.texture=play_btn_simple;
	}
	
	void OnMouseUp()
	{
		if(PlayerPrefs.GetInt("Volume_main_back_ground")==1)
		{
		play_Audio_Clip();
		}
		// The texture is reset before the load, so the button does not stay pressed while the
		// loading panel shows.
		play_btn_gui_texture.texture=play_btn_simple;
		// Enabled before LoadLevel so the loading panel covers the screen during the scene change.
		loading_screen_gui.SetActive(true);
		Application.LoadLevel("Select-Track-Level");
	}
	
	bool IsMobile() {
        return Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer;
   	 }
	
	void  play_Audio_Clip(){
	audio.PlayOneShot(btn_pressed_sound);
	
	}
}
