/*
 * Sets the audio volume on the object named "Music" to 1 or 0 from the saved
 * "Volume_main_back_ground" setting at Start, muting without stopping; Volume_On and Volume_Off
 * set it directly.
 */
using UnityEngine;

using System;
[Serializable]
public class Volume : MonoBehaviour
{


	// Use this for initialization
	public virtual void Start ()
	{
		Volume_On_Off ();
		

	}
	

	public virtual void Update ()
	{
	
	}
	
	public  virtual void Volume_Off ()
	{
		GameObject.Find ("Music").audio.volume = 0;

		
	}
	
	public  virtual void Volume_On ()
	{
		GameObject.Find ("Music").audio.volume = 1;

	}

	public  virtual void Volume_On_Off ()
	{
		
		if (PlayerPrefs.GetInt ("Volume_main_back_ground") == 1) {
			
			GameObject.Find ("Music").audio.volume = 1;
		} else {
			
			// A missing key reads as 0 and mutes; other values leave the volume unchanged.
			if (PlayerPrefs.GetInt ("Volume_main_back_ground") == 0) {
				
				GameObject.Find ("Music").audio.volume = 0;
				
			}
			
			
		}
		
	}

}
