/*
 * On a mouse release, this back button on the bike-selection screen cycles the stored
 * "Bike_Selected_Number" between 1 and 2, playing a click first if sound is on. The touch handling
 * in Update only swaps the pressed and plain textures. The next button writes the same key, so
 * both read it fresh on each click.
 */
using UnityEngine;

public class back_Btn_Bike_Selection : MonoBehaviour {
	
	public GUITexture back_btn_gui_texture;
	public Texture2D back_btn_simple;
	public Texture2D back_btn_onclick;
	
	/// <summary>
	/// Start sets this from the stored key, with an unset key mapped to 1. It then serves as the
	/// default when the key is still unset at click time.
	/// </summary>
	public int bike_number;
	public AudioClip back_btn_pressed;
	
	void Start () 
	{
	
	
	bike_number=PlayerPrefs.GetInt("Bike_Selected_Number");
	
	if(bike_number==0)
	{
	
	bike_number=1;
	}
	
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
						if(back_btn_gui_texture.HitTest(touch.position))
							back_btn_gui_texture.texture=back_btn_onclick;


					}
					
					
					if (touch.phase == TouchPhase.Ended) 
					{
						if(back_btn_gui_texture.HitTest(touch.position))
						{
							
						}
					back_btn_gui_texture.texture=back_btn_simple;

					}

			}
		 }
	
	}
	
	/// <summary>
	/// Trace: stored 2 gives 1 and 1 gives 2. With an unset key the default of 1 gives 2. A stored
	/// 0 or a value above 2 matches no branch and is written back unchanged.
	/// </summary>
	void Bike_has_to_Display()
	{
	// Starts from the stored number, which the other button may have changed since Start.
	bike_number=PlayerPrefs.GetInt("Bike_Selected_Number",bike_number);
			if(bike_number==2)
			{
				bike_number--;
			}
				else if(bike_number==1)
			{
				bike_number=2;
			}

		
	PlayerPrefs.SetInt("Bike_Selected_Number",bike_number);
	
	}
	
	void OnMouseEnter()
	{
		back_btn_gui_texture.texture=back_btn_onclick;
	}
	
	void OnMouseExit()
	{
		back_btn_gui_texture.texture=back_btn_simple;
	}
	
	/// <summary>
	/// The click is played before the selection changes and depends only on the sound flag.
	/// </summary>
	void OnMouseUp()
	{
			if(PlayerPrefs.GetInt("Volume_main_back_ground")==1)
		{
		play_Audio_Clip();
		}
		Bike_has_to_Display();
	}
	void  play_Audio_Clip(){
	audio.PlayOneShot(back_btn_pressed);
	
	
	}
}
