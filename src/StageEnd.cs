/*
 * When this object stays inside a trigger tagged "StageEnd", it sets the in-stage screen state to
 * 4 on the object named "Screen_Switcher_Game_Play". That state shows the level-completed panel
 * and stops time.
 */
using UnityEngine;

public class StageEnd : MonoBehaviour {
	
	// Use this for initialization
	void Start () 
	{
	
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	void OnTriggerStay(Collider other) 
	{
	    // OnTriggerStay fires on every physics step of the overlap, so the state is written
	    // repeatedly, and writing 4 again has no further effect.
	    if(other.gameObject.tag=="StageEnd")
	     {
			GameObject Screen_Switcher_Game_Play_obj;
			Screen_Switcher_Game_Play Screen_Switcher_Game_Play_script;

			// GameObject.Find returns null when no active object has this name, and the
			// GetComponent call on the next line then throws.
			Screen_Switcher_Game_Play_obj=GameObject.Find("Screen_Switcher_Game_Play");
			Screen_Switcher_Game_Play_script=Screen_Switcher_Game_Play_obj.GetComponent<Screen_Switcher_Game_Play>();
			Screen_Switcher_Game_Play_script.game_play_screen_has_to_display=4;
				   
		 }
	}
}
