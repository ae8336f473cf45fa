/*
 * Drives a GUITexture button that shows its pressed texture on touch-down or mouse hover. On
 * release over the button it plays a click sound when the "Volume_main_back_ground" preference is
 * 1, and then opens a fixed web address. Update handles touches, and OnMouseUp handles mouse
 * releases only off Android and iPhone, so a tap on those platforms goes through the touch path
 * alone.
 */
using UnityEngine;

public class About_Btn_Main_Menu : MonoBehaviour {

	public GUITexture about_btn_gui_texture;
	public Texture2D about_btn_simple;
	public Texture2D about_btn_onclick;
	public AudioClip btn_pressed_sound;

	// Use this for initialization
	void Start () {
	
	}

	void Update ()
	{
		
		if (Input.touchCount > 0) {
			foreach(Touch touch in Input.touches) {
				
				if (touch.phase == TouchPhase.Began)
				{
					if(about_btn_gui_texture.HitTest (touch.position))
					{
						about_btn_gui_texture.texture = about_btn_onclick;
					}
				}
				
				else if(touch.phase==TouchPhase.Ended)
				{
					if(about_btn_gui_texture.HitTest (touch.position))
					{
						if(PlayerPrefs.GetInt ("Volume_main_back_ground") == 1)
						{
							play_Audio_Clip();
						}
						
						Application.OpenURL("https://play.google.com/store/apps/developer?id=ralbetro");

						
					}
					
					// Any touch ending resets the texture, even one released outside the button,
					// so dragging off the button cancels the press.
					about_btn_gui_texture.texture = about_btn_simple;
				}
			}			
		}
		
		
		
	}

	void OnMouseEnter()
		{
		about_btn_gui_texture.texture = about_btn_onclick;
		}
	
	/// <summary>
	/// With this empty, the hover texture stays until the mouse is released.
	/// </summary>
	void OnMouseExit()
		{

		}

	void OnMouseUp()
		{
			if (!(this.IsMobile()))
				{

				if(PlayerPrefs.GetInt ("Volume_main_back_ground") == 1)
				{
					play_Audio_Clip();
				}
					 
					about_btn_gui_texture.texture = about_btn_simple;
				Application.OpenURL("https://play.google.com/store/apps/developer?id=ralbetro");
				}
		}

	private bool IsMobile()
	{
		return ((Application.platform == RuntimePlatform.Android) || (Application.platform == RuntimePlatform.IPhonePlayer));
	}

	void play_Audio_Clip()
	{
		GetComponent<AudioSource>().PlayOneShot (btn_pressed_sound);
	}
}
