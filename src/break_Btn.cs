using UnityEngine;

/// <summary>
/// Brake button; it sets is_break_pressed on the V2DInputController of the object named
/// "MotorCycle" from touch or mouse.
/// </summary>
public class break_Btn : MonoBehaviour {
	
	public GUITexture break_btn_gui_texture;
	public Texture2D break_btn_simple;
	public Texture2D break_btn_onclick;
	int break_btn_finger_id = -1;
	
	void Start () 
	{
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
				if(break_btn_gui_texture.HitTest(touch.position))
				{
				break_btn_gui_texture.texture=break_btn_onclick;
				GameObject bke_cont_break;
            	V2DInputController bke_cont_break_script;
				
						bke_cont_break=GameObject.Find("MotorCycle");
						bke_cont_break_script=bke_cont_break.GetComponent<V2DInputController>();
						bke_cont_break_script.is_break_pressed =true;
						break_btn_finger_id=touch.fingerId;
				
				}
            }
			
					
					// The brake releases when a touch ends over the button or the finger that
					// pressed it ends anywhere; the texture resets either way.
					if (touch.phase == TouchPhase.Ended) 
					{
								if(break_btn_gui_texture.HitTest(touch.position)||touch.fingerId==break_btn_finger_id)
								{
								break_btn_finger_id=-1;
								 GameObject bke_cont_break;
            					V2DInputController bke_cont_break_script;
								bke_cont_break=GameObject.Find("MotorCycle");
								bke_cont_break_script=bke_cont_break.GetComponent<V2DInputController>();
								bke_cont_break_script.is_break_pressed =false;
								}
                	break_btn_gui_texture.texture=break_btn_simple;

					}

        }
		 }
	
	}
	
	bool IsMobile() {
        return Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer;
    }
	void OnMouseEnter()
	{
		break_btn_gui_texture.texture=break_btn_onclick;
		// With a mouse, the brake engages as soon as the pointer is over the button, and OnMouseUp
		// or OnMouseExit releases it.
		if(!IsMobile())
		{
		GameObject bke_cont_break;
            V2DInputController bke_cont_break_script;

			bke_cont_break=GameObject.Find("MotorCycle");
			bke_cont_break_script=bke_cont_break.GetComponent<V2DInputController>();
			bke_cont_break_script.is_break_pressed =true;
		}
	}
	
	void OnMouseExit()
	{
		break_btn_gui_texture.texture=break_btn_simple;
		OnMouseUp();
	}
	
	void OnMouseUp()
	{
		if(!IsMobile())
		{
			GameObject bke_cont_break;
            V2DInputController bke_cont_break_script;

			bke_cont_break=GameObject.Find("MotorCycle");
			bke_cont_break_script=bke_cont_break.GetComponent<V2DInputController>();
			bke_cont_break_script.is_break_pressed =false;
		}
	}

}
