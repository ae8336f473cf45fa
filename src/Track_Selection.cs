/*
 * Every frame, shows the preview texture for the stored track number. The next and back track
 * buttons only write that key, and this script picks the change up on the following frame without
 * being called.
 */
using UnityEngine;

public class Track_Selection : MonoBehaviour {
	
	public GUITexture track_gui_texture;
	public Texture2D track_1;
	public Texture2D track_2;
	public Texture2D track_3;
	public Texture2D track_4;
	
	void Start () 
	{
	

	
	}
	
	// Update is called once per frame
	void Update () 
	{
	   // An unset key reads 0 and matches no branch, as does any value above 4. The texture
	   // assigned in the editor then stays until a button stores a value from 1 to 4.
	   if(PlayerPrefs.GetInt("track_Selected_Number")==1)
	   {
	   track_gui_texture.texture=track_1;
	   }
	   else if(PlayerPrefs.GetInt("track_Selected_Number")==2)
	   {
	   track_gui_texture.texture=track_2;
	   
	   }
	   else if(PlayerPrefs.GetInt("track_Selected_Number")==3)
	   {
	    track_gui_texture.texture=track_3;
	   }
	   else if(PlayerPrefs.GetInt("track_Selected_Number")==4)
	   {
	    track_gui_texture.texture=track_4;
	   }
	
	}
	
	void OnMouseEnter()
	{
	}
	
	void OnMouseExit()
	{
	}
	
	void OnMouseUp()
	{
		
	}
	


}
