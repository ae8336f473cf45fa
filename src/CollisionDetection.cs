using UnityEngine;

public class CollisionDetection : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		
	
	}

	void OnTriggerStay(Collider other) {
		// While the biker stays in the trigger, switches the gameplay screen to state 3 on every
		// physics step; an object named "Screen_Switcher_Game_Play" has to exist.
		if (other.gameObject.tag == "Biker_Boy") {
			GameObject search_script=GameObject.Find("Screen_Switcher_Game_Play");
			Screen_Switcher_Game_Play control_script=search_script.GetComponent<Screen_Switcher_Game_Play>();
			control_script.game_play_screen_has_to_display=3;
		}
	}
}
