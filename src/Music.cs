/*
 * Applies the saved "Music_main_back_ground" setting to this object's audio at Start; Music_On and
 * Music_Off play or stop it directly.
 */
using UnityEngine;


using System;
[Serializable]
public class Music : MonoBehaviour
{
	
	// Use this for initialization
	public virtual void Start ()
	{
		Music_On_Off ();

	}
	

	public virtual void Update ()
	{
	
	}
	
	public  virtual void Music_Off ()
	{
		audio.Stop ();


	}
	
	public  virtual void Music_On ()
	{
		audio.Play ();

	}

	public  virtual void Music_On_Off ()
	{
		
		if (PlayerPrefs.GetInt ("Music_main_back_ground") == 1) {
			
			audio.Play ();

		} else {
			
			// A missing key reads as 0 and stops playback; other values change nothing.
			if (PlayerPrefs.GetInt ("Music_main_back_ground") == 0) {
				
				audio.Stop ();
				
			}
			
			
		}
		
	}

}
