/*
 * Keeps a stored background-music flag under the "Music_main_back_ground" key in step with the
 * button texture and with an object named "Music", which receives "Music_On" or "Music_Off"
 * messages. Start applies the stored value once, and each click flips it. The simple texture
 * stands for music on and the onclick texture for off.
 */
using UnityEngine;

public class Music_Btn_Main_Menu : MonoBehaviour {
	
	public GUITexture music_btn_gui_texture;
	public Texture2D music_btn_simple;
	public Texture2D music_btn_onclick;
	public AudioClip btn_pressed_sound;
	
	public bool music_state;
	void Start () 
	{
	 // PlayerPrefs.GetInt returns 0 for an unset key, so on a first run the music is switched off
	 // and the off texture is shown.
	 if(PlayerPrefs.GetInt("Music_main_back_ground")==1)
			{
				GameObject.Find("Music").SendMessage("Music_On");
				music_btn_gui_texture.texture=music_btn_simple;
			}
	
			else if(PlayerPrefs.GetInt("Music_main_back_ground")==0)
			{
			GameObject.Find("Music").SendMessage("Music_Off");
				music_btn_gui_texture.texture=music_btn_onclick;
			}
					
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	void OnMouseEnter()
	{
	}
	
	void OnMouseExit()
	{
	}
	
	void OnMouseUp()
	{
	
		// The click sound depends on the separate sound flag, not on the music flag, and it plays
		// before the toggle.
		if(PlayerPrefs.GetInt("Volume_main_back_ground")==1)
		{
		play_Audio_Clip();
		}
		
	Music_Back_Ground_State(); 
	}

/// <summary>
/// Flips the flag 1 to 0 or 0 to 1, and music_state mirrors the new value. A stored value other
/// than 0 or 1 matches neither branch, so nothing changes.
/// </summary>
void Music_Back_Ground_State()
	{

	if(PlayerPrefs.GetInt("Music_main_back_ground")==0)
		{

		PlayerPrefs.SetInt("Music_main_back_ground",1);
			music_state=true;
		GameObject.Find("Music").SendMessage("Music_On");
			music_btn_gui_texture.texture=music_btn_simple;
		}
		else if(PlayerPrefs.GetInt("Music_main_back_ground")==1)
		{

		PlayerPrefs.SetInt("Music_main_back_ground",0);
			music_state=false;
			GameObject.Find("Music").SendMessage("Music_Off");
			music_btn_gui_texture.texture=music_btn_onclick;
			
		}
	
	}	
		bool IsMobile() {
        return Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer;
   	 }
    
	void  play_Audio_Clip(){
	audio.PlayOneShot(btn_pressed_sound);
	}
	
}
