/*
 * Draws an immediate-mode tuning panel for the Vehicle2D on the same GameObject. A toggle button
 * opens a three-tab toolbar: one tab shows live speed, torque and per-wheel data, and the other
 * two hold sliders that write straight into the vehicle and its wheels. OnGUI runs on every GUI
 * event, so each slider reads its current value and writes the result back every time. Layout runs
 * through startY, which each tab resets to 70 and advances by 25 or more per row.
 */
using UnityEngine;

public class V2DGameSettingPanel : MonoBehaviour {

	/// <summary>
	/// Holds the color saved by the last SetGUIColor call. Because it is static, all instances
	/// share it, so SetGUIColor and RestoreGUIColor must be called in pairs without nesting, or the
	/// outer color is lost.
	/// </summary>
	private static Color GUI_COLOR = Color.white;

	private bool settingsMode;
	private int toolbarIndex;

	private float startY;

	void OnGUI() {

		//------------- SETTINGS CLOSE BUTTON --------------

		string buttonText = 	this.settingsMode ? "Close Settings" : "Open Settings";

		// When closed, the button sits at the top left. When open it moves to x 325, just past the
		// toolbar, which ends at x 310.
		Rect buttonPosition = new Rect(10, 10, 110, 40);
		if ( this.settingsMode )
			buttonPosition = new Rect(325, 10, 110, 40);

		if ( GUI.Button( buttonPosition, buttonText) ) 
			this.settingsMode = !this.settingsMode;

		//-------------- TOOLBAR -----------------
		if ( this.settingsMode ) {
			string[] toolbarTitles = new string[] {"General","Wheels","Info"};
			// GUI.Toolbar returns the clicked index, or the index passed in when nothing is
			// clicked, so the chosen tab persists in toolbarIndex from frame to frame.
			this.toolbarIndex = GUI.Toolbar (new Rect(10, 10, 300, 40), this.toolbarIndex, toolbarTitles);

			switch (this.toolbarIndex) {
			case 0:
				GeneralSettings ();
				break;
			case 1:
				WheelsSettings ();
				break;
			case 2:
				Info ();
				break;
			}
		}
	
	}

	/// <summary>
	/// A fixed layout frame whose width of 300 is the only part used. It gives a background box 330
	/// wide and a half-width column of 150.
	/// </summary>
	private Rect position {
		get {
			return new Rect(10,0,300,20);
		}
	} 

	/// <summary>
	/// Always 0, so it takes nothing off any width.
	/// </summary>
	private float RIGHT_MARGIN {
		get {
			return 0;
		}
	}
	private Vehicle2D vehicle {
		get {
			return this.GetComponent<Vehicle2D>();
		}
	}

	/// <summary>
	/// The first wheel serves as the template in the Wheels tab: its slider values are copied to
	/// every wheel.
	/// </summary>
	private Wheel2D wheel {
		get {
			return this.vehicle.parts.wheels[0];
		}
	}

	//------------------------- INFO ------------------------

	private void Info() {

		this.startY = 70.0f;
		float stepY = 25.0f;
		// A background box 330 wide and 400 tall from y 70. The rows are then drawn over it.
		Rect boxRect = new Rect(0, this.startY, this.position.width - this.RIGHT_MARGIN + 30, 400); 
		GUI.Box (boxRect, string.Empty);
		Rect position = this.position;
		// (300 - 0) / 2 = 150, so the speed value starts at x 165 and the other values at x 155.
		float leftFieldWidth = (position.width - this.RIGHT_MARGIN) / 2;

		string speed = System.Math.Round(this.vehicle.speed, 2).ToString();
		this.startY += stepY;
		GUI.Label (new Rect(15 , this.startY, leftFieldWidth, 30), "Speed:");
		GUI.Label (new Rect(leftFieldWidth + 15, this.startY, leftFieldWidth, 30), speed);

		this.startY += stepY;
		string torgue = System.Math.Round(this.vehicle.currentTorgue, 2).ToString();
		GUI.Label (new Rect(15 , this.startY, leftFieldWidth, 30), "Torgue:");
		GUI.Label (new Rect(leftFieldWidth + 5, this.startY, leftFieldWidth, 30), torgue);

		this.startY += stepY + 5;

		boxRect = new Rect(15, this.startY, this.position.width - this.RIGHT_MARGIN, 30);
		GUI.Label (boxRect, "Wheels:");

		foreach (Wheel2D wheel in this.vehicle.parts.wheels) {
			// A destroyed wheel compares equal to null in Unity. The parts list is rebuilt and
			// drawing stops for this pass, so the remaining wheels reappear on a later GUI event.
			if (wheel == null) {
				this.vehicle.parts.Refresh();
				return;
			}
			
			this.startY += stepY;

			GUI.Label (new Rect(15 , this.startY, leftFieldWidth, 30), wheel.name);

			this.startY += stepY;
			// The sign is dropped, so reverse spin reads the same as forward spin.
			string angSpeed = System.Math.Abs(System.Math.Round(wheel.angularSpeed, 2)).ToString();
			GUI.Label (new Rect(15 , this.startY, leftFieldWidth, 30), "Angular Speed:");
			GUI.Label (new Rect(leftFieldWidth + 5, this.startY, leftFieldWidth, 30), angSpeed);

			this.startY += stepY;
			GUI.Label (new Rect(15 , this.startY, leftFieldWidth, 30), "Suspension Comp:");

			// The color depends on compression as a share of Stroke. With a Stroke of 0.2, a
			// compression of 0.18 or more is red, 0.1 up to 0.18 is yellow, and less than 0.1 is
			// green.
			if ( wheel.suspensionCompressionDistance >= wheel.suspension.Stroke * 0.9 ) 
				SetGUIColor (Color.red);
			else
			if ( wheel.suspensionCompressionDistance >= wheel.suspension.Stroke * 0.5 ) 
				SetGUIColor (Color.yellow);
			else
				SetGUIColor (Color.green);

			// Only this value label takes the warning color, because RestoreGUIColor right after
			// puts back the color saved by SetGUIColor.
			GUI.Label (new Rect(leftFieldWidth + 5, this.startY, leftFieldWidth, 30), wheel.suspensionCompressionPercentage.ToString() +"%");
			RestoreGUIColor ();

			// An extra 10 pixels separate one wheel's block from the next.
			this.startY += 10;
		}
	}

	//------------------------ WHEELS -------------------
	private void WheelsSettings() {

		
		// As in the Info tab, a destroyed wheel rebuilds the parts list before any slider reads it.
		foreach (Wheel2D wh in this.vehicle.parts.wheels) 
			if (wh == null) 
				this.vehicle.parts.Refresh();
		this.startY = 70.0f;
		float stepY = 25.0f;
		Rect boxRect = new Rect(0, this.startY, this.position.width - this.RIGHT_MARGIN + 30, 400); 
		GUI.Box (boxRect, string.Empty);

		boxRect = new Rect(15, this.startY, this.position.width - this.RIGHT_MARGIN, 30);
		GUI.Label (boxRect, "Size:");
		this.startY += stepY;
		// The slider starts from the first wheel's size, and its result then goes to every wheel.
		// Sizes set differently elsewhere therefore all become the first wheel's size once this
		// tab is drawn. The range is 0.1 to 2.
		this.wheel.size = GUI.HorizontalSlider (new Rect (5, this.startY, this.position.width - this.RIGHT_MARGIN, 16), 
		                                        this.wheel.size, 0.1f, 2.0f);

		foreach (Wheel2D wh in this.vehicle.parts.wheels) 
			wh.size = this.wheel.size;

		this.startY += stepY;
		boxRect = new Rect(15, this.startY, this.position.width - this.RIGHT_MARGIN, 30);
		GUI.Label (boxRect, "Weight:");
		this.startY += stepY;

		this.wheel.mass = GUI.HorizontalSlider (new Rect (5, this.startY, this.position.width - this.RIGHT_MARGIN, 16), this.wheel.mass, 1.0f, 100.0f);

		foreach (Wheel2D wh in this.vehicle.parts.wheels) 
			wh.mass = this.wheel.mass;

		this.startY += stepY;
		boxRect = new Rect(15, this.startY, this.position.width - this.RIGHT_MARGIN, 30);
		GUI.Label (boxRect, "Wheel Tenacity:");
		this.startY += stepY;

		this.wheel.tenacity = GUI.HorizontalSlider (new Rect (5, this.startY, this.position.width - this.RIGHT_MARGIN, 16), this.wheel.tenacity, 0, 100.0f);

		foreach (Wheel2D wh in this.vehicle.parts.wheels) 
			wh.tenacity = this.wheel.tenacity;

		this.startY += stepY;
		boxRect = new Rect(15, this.startY, this.position.width - this.RIGHT_MARGIN, 30);
		GUI.Label (boxRect, "Joint Max Force:");
		this.startY += stepY;
		// Joint Max Force and Suspension Damper allow -100 to 100, while the other wheel sliders
		// start at 0 or above.
		this.wheel.suspension.maximumForce = GUI.HorizontalSlider (new Rect (5, this.startY, this.position.width - this.RIGHT_MARGIN, 16), this.wheel.suspension.maximumForce, -100, 100.0f);
		
		foreach (Wheel2D wh in this.vehicle.parts.wheels) 
			wh.suspension.maximumForce = this.wheel.suspension.maximumForce;

		this.startY += stepY;
		boxRect = new Rect(15, this.startY, this.position.width - this.RIGHT_MARGIN, 30);
		GUI.Label (boxRect, "Suspension Limit:");
		this.startY += stepY;
		// Limit is read into a local before the slider, and the result is then written to every
		// wheel's suspension, the first wheel included.
		float limit = this.wheel.suspension.Limit;
		limit = GUI.HorizontalSlider (new Rect (5, this.startY, this.position.width - this.RIGHT_MARGIN, 16), limit, 0, 2.0f);
		
		foreach (Wheel2D wh in this.vehicle.parts.wheels) 
			wh.suspension.Limit = limit;

		this.startY += stepY;
		boxRect = new Rect(15, this.startY, this.position.width - this.RIGHT_MARGIN, 30);
		GUI.Label (boxRect, "Suspension Spring:");
		this.startY += stepY;
		this.wheel.suspension.Spring = GUI.HorizontalSlider (new Rect (5, this.startY, this.position.width - this.RIGHT_MARGIN, 16), this.wheel.suspension.Spring, 0, 100.0f);

		foreach (Wheel2D wh in this.vehicle.parts.wheels) 
			wh.suspension.Spring = this.wheel.suspension.Spring;

		this.startY += stepY;
		boxRect = new Rect(15, this.startY, this.position.width - this.RIGHT_MARGIN, 30);
		GUI.Label (boxRect, "Suspension Damper:");
		this.startY += stepY;
		this.wheel.suspension.Damper = GUI.HorizontalSlider (new Rect (5, this.startY, this.position.width - this.RIGHT_MARGIN, 16), this.wheel.suspension.Damper, -100, 100.0f);
		
		foreach (Wheel2D wh in this.vehicle.parts.wheels) 
			wh.suspension.Damper = this.wheel.suspension.Damper;

	}


	//------------------------- GENERAL ------------------------

	private void GeneralSettings() {

		
		this.startY = 70.0f;
		float stepY = 25.0f;
		// The same 330 by 400 box as the other tabs.
		Rect boxRect = new Rect(0, this.startY, this.position.width - this.RIGHT_MARGIN + 30, 400); 
		GUI.Box (boxRect, string.Empty);


		boxRect = new Rect(15, this.startY, this.position.width - this.RIGHT_MARGIN, 30);
		GUI.Label (boxRect, "Weight:");
		this.startY += stepY;
		// This slider and the ones below write straight into the Vehicle2D on every GUI event
		// while this tab is open, not only when dragged.
		this.vehicle.mass = GUI.HorizontalSlider (new Rect (15, this.startY, this.position.width - this.RIGHT_MARGIN, 16), 
		                                                    this.vehicle.mass, 1.0f, 100.0f);
		this.startY += stepY;
		boxRect = new Rect(15, this.startY, this.position.width - this.RIGHT_MARGIN, 30);
		GUI.Label (boxRect, "Drag:");
		this.startY += stepY;
		this.vehicle.drag = GUI.HorizontalSlider (new Rect (15, this.startY, this.position.width - this.RIGHT_MARGIN, 16), 
		                                                   this.vehicle.drag, 0.0f, 2.0f);
		this.startY += stepY;
		boxRect = new Rect(15, this.startY, this.position.width - this.RIGHT_MARGIN, 30);
		GUI.Label (boxRect, "Angular Drag:");
		this.startY += stepY;
		this.vehicle.angularDrag = GUI.HorizontalSlider (new Rect (15, this.startY, this.position.width - this.RIGHT_MARGIN, 16), 
		                                        this.vehicle.angularDrag, 0.0f, 2.0f);

		this.startY += stepY;
		boxRect = new Rect(5, this.startY, this.position.width - this.RIGHT_MARGIN, 30);
		GUI.Label (boxRect, "Tilt Power:");
		this.startY += stepY;
		this.vehicle.tiltPower = GUI.HorizontalSlider (new Rect (15, this.startY, this.position.width - this.RIGHT_MARGIN, 16), 
		                                                     this.vehicle.tiltPower, 0.0f, 100.0f);	

		
		this.startY += stepY;
		boxRect = new Rect(15, this.startY, this.position.width - this.RIGHT_MARGIN, 30);
		GUI.Label (boxRect, "Torque:");
		// The Torque and Max Speed rows add 5 extra pixels before their sliders.
		this.startY += stepY + 5;
		this.vehicle.torque = GUI.HorizontalSlider (new Rect (15, this.startY, this.position.width - this.RIGHT_MARGIN, 16), 
		                                                    this.vehicle.torque, 0.0f, 100.0f);

		this.startY += stepY;
		boxRect = new Rect(15, this.startY, this.position.width - this.RIGHT_MARGIN, 30);
		GUI.Label (boxRect, "Max Speed:");
		this.startY += stepY + 5;
		this.vehicle.maxSpeed = GUI.HorizontalSlider (new Rect (15, this.startY, this.position.width - this.RIGHT_MARGIN, 16), 
		                                                    this.vehicle.maxSpeed, 0.5f, 100.0f);
		
		this.startY += stepY;
		boxRect = new Rect(15, this.startY, this.position.width - this.RIGHT_MARGIN, 30);
		GUI.Label (boxRect, "Max Wheels Rotation Speed:");
		this.startY += stepY;
		this.vehicle.maxWheelsRotationSpeed = GUI.HorizontalSlider (new Rect (5, this.startY, this.position.width - this.RIGHT_MARGIN, 16), 
		                                                            this.vehicle.maxWheelsRotationSpeed, 0.0f, 100.0f);		
	}
	
	
	/// <summary>
	/// Saves the current GUI.color before replacing it, so that RestoreGUIColor can put it back.
	/// </summary>
	public static void SetGUIColor(Color c) {
		V2DGameSettingPanel.GUI_COLOR = GUI.color;
		GUI.color = c;
	}

	public static void RestoreGUIColor() {
		GUI.color = V2DGameSettingPanel.GUI_COLOR;
	}
	
}
