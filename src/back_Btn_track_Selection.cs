/*
 * On a mouse release, this back button on the track-selection screen steps the stored
 * "track_Selected_Number" backward through 1 to 4 and wraps from 1 to 4. Track_Selection reads the
 * key every frame to update the preview. The touch handling in Update only swaps textures. No
 * click sound is played.
 */
using UnityEngine;

public class back_Btn_track_Selection : MonoBehaviour {
	
	public GUITexture back_btn_gui_texture;
	public Texture2D back_btn_simple;
	public Texture2D back_btn_onclick;
	
	public int track_number;
	
	void Start () 
	{
	
	// An unset key reads 0, which is mapped to 1 so that the first click has a valid starting
	// track.
	track_number=PlayerPrefs.GetInt("track_Selected_Number");
	
	if(track_number==0)
	{
	
	track_number=1;
	}
	
	}
	
	// Update is called once per frame
	void Update () 
	{

		 // Touch only changes the button's look here: pressed on a touch that begins over it,
		 // plain on any touch that ends.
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
	/// Trace: 4 gives 3, 3 gives 2, 2 gives 1, and 1 wraps to 4. Stored values outside 1 to 4 match
	/// no branch and are written back unchanged.
	/// </summary>
	void track_has_to_Display()
	{
	// Starts from the stored number, which the other button may have changed since Start.
	track_number=PlayerPrefs.GetInt("track_Selected_Number",track_number);
			if(track_number==4)
			{
				track_number--;
			}
			
			else if(track_number==3)
			{
				track_number-=1;
			}

				else if(track_number==2)
			{
				track_number-=1;
			}
				else if(track_number==1)
			{
				track_number=4;
			}

		
	PlayerPrefs.SetInt("track_Selected_Number",track_number);
	
	}
	
	void OnMouseEnter()
	{
		back_btn_gui_texture.texture=back_btn_onclick;
	}
	
	void OnMouseExit()
	{
		back_btn_gui_texture.texture=back_btn_simple;
	}
	
	void OnMouseUp()
	{
		
		
		track_has_to_Display();
	}
	
}
