/*
 * On a mouse release, this next button on the bike-selection screen cycles the stored
 * "Bike_Selected_Number" between 1 and 2, playing a click first if sound is on. With two bikes,
 * next and back produce the same result. The touch handling in Update only swaps the pressed and
 * plain textures.
 */
using UnityEngine;

public class next_Btn_Bike_Selection : MonoBehaviour {
	
	public GUITexture next_btn_gui_texture;
	public Texture2D next_btn_simple;
	public Texture2D next_btn_onclick;
	/// <summary>
	/// Loaded in Start, with an unset or zero key mapped to 1. It is used as the fallback when the
	/// key is still unset at click time.
	/// </summary>
	public int bike_number;
	
	public AudioClip next_btn_pressed;
	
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
							if(next_btn_gui_texture.HitTest(touch.position))
								next_btn_gui_texture.texture=next_btn_onclick;


						}
						
						
						if (touch.phase == TouchPhase.Ended) 
						{
							if(next_btn_gui_texture.HitTest(touch.position))
							{
								
							}
						next_btn_gui_texture.texture=next_btn_simple;

						}

				}
			}



		
	}
	
	/// <summary>
	/// Trace: stored 1 gives 2 and 2 gives 1, and an unset key falls back to 1 and becomes 2. A
	/// stored 0 or a value above 2 is written back as it was.
	/// </summary>
	void Bike_has_to_Display()
	{
	// Starts from the stored number, which the other button may have changed since Start.
	bike_number=PlayerPrefs.GetInt("Bike_Selected_Number",bike_number);
		 if(bike_number==2)
			{
				bike_number=1;

			}
			
			else if(bike_number==1)
			{
				bike_number=2;

			}

		
	PlayerPrefs.SetInt("Bike_Selected_Number",bike_number);
	
	}
	
	void OnMouseEnter()
	{
		next_btn_gui_texture.texture=next_btn_onclick;
	}
	
	void OnMouseExit()
	{
		next_btn_gui_texture.texture=next_btn_simple;
	}
	
	/// <summary>
	/// The sound check reads the shared flag at click time, so a change made on the main menu
	/// applies here.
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
	audio.PlayOneShot(next_btn_pressed);
	}
}
