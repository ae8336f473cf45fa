/*
 * Keeps a stored sound flag under "Volume_main_back_ground" in step with the button texture and
 * with an object named "Volume", which receives "Volume_On" or "Volume_Off" messages. Other
 * scripts read the same key to decide whether to play button clicks and what volume to give the
 * bike. Start applies the stored value, and each click flips it.
 */
using UnityEngine;

public class Sound_Btn_Main_Menu : MonoBehaviour {
	
	public GUITexture sound_btn_gui_texture;
	public Texture2D sound_btn_simple;
	public Texture2D sound_btn_onclick;
	public AudioClip btn_pressed_sound;
	
	public bool volume_state;


	void Start () 
	{

		is_Volume_on_Or_off();

		
						
	}
	
	void is_Volume_on_Or_off()
	{

	// An unset key reads as 0, so sound is treated as off until the player turns it on.
	if(PlayerPrefs.GetInt("Volume_main_back_ground")==1)
		{
			GameObject.Find("Volume").SendMessage("Volume_On");
			sound_btn_gui_texture.texture=sound_btn_simple;
		}
		
		else if(PlayerPrefs.GetInt("Volume_main_back_ground")==0)
		{
		GameObject.Find("Volume").SendMessage("Volume_Off");
			sound_btn_gui_texture.texture=sound_btn_onclick;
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
	
		// The flag is checked before it is flipped, so turning sound off still plays the click and
		// turning it on is silent.
		if(PlayerPrefs.GetInt("Volume_main_back_ground")==1)
		{
			play_Audio_Clip();
		}
		Volume_Back_Ground_State(); 

 
	}

/// <summary>
/// Flips 1 to 0 or 0 to 1, and volume_state mirrors the result. Any other stored value is left
/// unchanged.
/// </summary>
void Volume_Back_Ground_State()
	{

	if(PlayerPrefs.GetInt("Volume_main_back_ground")==0)
		{

		PlayerPrefs.SetInt("Volume_main_back_ground",1);
			volume_state=true;
		GameObject.Find("Volume").SendMessage("Volume_On");
			sound_btn_gui_texture.texture=sound_btn_simple;
		}
		else if(PlayerPrefs.GetInt("Volume_main_back_ground")==1)
		{

		PlayerPrefs.SetInt("Volume_main_back_ground",0);
			volume_state=false;
			GameObject.Find("Volume").SendMessage("Volume_Off");
			sound_btn_gui_texture.texture=sound_btn_onclick;
			
		}
	
	}
		
		bool IsMobile() {
        return Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer;
   	 }
		void  play_Audio_Clip(){
	audio.PlayOneShot(btn_pressed_sound);
	}
	
}
