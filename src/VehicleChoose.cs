/*
 * Chooses which vehicle is active from the static string v2D. Because it is static, the value
 * outlives scene reloads. In Awake, each of the five Show names hides every vehicle and then shows
 * one at the spawn point. "Insane" activates four vehicles where they already stand, without
 * hiding any first. OnGUI draws a row of buttons, and each one sets v2D and reloads the current
 * scene, so the choice takes effect in the next Awake.
 */
using UnityEngine;

public class VehicleChoose : MonoBehaviour {

	public GameObject Coupe;
	public GameObject PickUp;
	public GameObject BigFoot;
	public GameObject Moto;
	public GameObject Bike;
	public GameObject spawnPoint;

	/// <summary>
	/// Starts as "ShowBike" on the first load. A value that matches none of the checks leaves every
	/// vehicle as the scene had it.
	/// </summary>
	public static string v2D = "ShowBike";

	private void Awake() {
		if(v2D == "ShowCoupe"){
			ShowCoupe();

		}
		if(v2D == "ShowPickUp"){
			ShowPickUp();
		}
		if(v2D == "ShowBigFoot"){
			ShowBigFoot();
		}
		if(v2D == "ShowMoto"){
			ShowMoto();
		}
		if(v2D == "ShowBike"){
			ShowBike();
		}
		// Leaves Bike and the positions as the scene set them, since disableAll is not called
		// here.
		if (v2D == "Insane") {
			Coupe.SetActive(true);
			PickUp.SetActive(true);
			BigFoot.SetActive(true);
			Moto.SetActive(true);
		}
	}

	void OnGUI(){

		Rect buttonGo = new Rect( 10 , Screen.height - 50 , 110 , 40 );

		// Each button is 110 wide with a 20 gap, so the buttons start at x 10, 140, 270, 400, 530
		// and 660, all 50 pixels above the screen bottom.
		float padding = buttonGo.width+20;
		if( GUI.Button(buttonGo, "Coupe") ) {

			v2D="ShowCoupe";
			Application.LoadLevel( Application.loadedLevelName );
		}


		buttonGo.x += padding;
		if( GUI.Button(buttonGo, "PickUp") ) {

			v2D="ShowPickUp";
			Application.LoadLevel( Application.loadedLevelName );
		}
		
		
		buttonGo.x += padding;
		if( GUI.Button(buttonGo, "Big Foot") ) {

			v2D="ShowBigFoot";
			Application.LoadLevel( Application.loadedLevelName );
		}
		
		
		buttonGo.x += padding;
		if( GUI.Button(buttonGo, "Moto") ) {

			v2D="ShowMoto";
			Application.LoadLevel( Application.loadedLevelName );
		}

		buttonGo.x += padding;
		if( GUI.Button(buttonGo, "Bike") ) {
						v2D="ShowBike";
			Application.LoadLevel( Application.loadedLevelName );
		}

		buttonGo.x += padding;
		if( GUI.Button(buttonGo, "Challenge :)") ) {
			v2D="Insane";
			Application.LoadLevel( Application.loadedLevelName );
		}
		
	}

	/// <summary>
	/// Deactivates all five vehicles. Each Show method calls it first, so exactly one vehicle stays
	/// active.
	/// </summary>
	public void disableAll(){
		Coupe.SetActive(false);
		PickUp.SetActive(false);
		BigFoot.SetActive(false);
		Moto.SetActive(false);
		Bike.SetActive(false);
	}


	private void ShowCoupe(){
		disableAll();
		Coupe.SetActive(true);
		Coupe.transform.position = spawnPoint.transform.position;
	}	
	
	private void ShowPickUp(){
		disableAll();
		PickUp.SetActive(true);
		PickUp.transform.position = spawnPoint.transform.position;
	}	
	
	private void ShowBigFoot(){
		disableAll();
		BigFoot.SetActive(true);
		BigFoot.transform.position = spawnPoint.transform.position;
	}	

		private void ShowBike(){
		disableAll();
		Bike.SetActive(true);
		Bike.transform.position = spawnPoint.transform.position;
	}	
	
	private void ShowMoto(){
		disableAll();
		Moto.SetActive(true);
		Moto.transform.position = spawnPoint.transform.position;
	}

}
