/// <summary>
/// Drives the value v on the MotorCycle object's V2DInputController from the race button. While the
/// button is held, v ramps up by 0.2 per frame toward 2; once it is released, v ramps down by 0.2
/// per frame to 0. Update tracks touch presses by finger id, and mouse hover or leaving sets the
/// same held flag when not on mobile. The ramp runs once per frame, so its speed depends on the
/// frame rate.
/// </summary>
public class race_Btn : global::UnityEngine.MonoBehaviour
{
    public global::UnityEngine.GUITexture race_btn_gui_texture;
    public global::UnityEngine.Texture2D race_btn_simple;
    public global::UnityEngine.Texture2D race_btn_onclick;
    public global::UnityEngine.GameObject bike_idle_sound;
    public global::UnityEngine.GameObject bike_run_sound;
    /// <summary>
    /// Held state shared by the touch loop and the mouse handlers; Update reads it after processing
    /// touches.
    /// </summary>
    private bool is_race_btn_pressed;
    private int race_btn_finger_id = -1;
    private float volume_current_value;
    private void Start()
    {
        this.volume_current_value = global::UnityEngine.PlayerPrefs.GetInt("Volume_main_back_ground");
    }
    private void Update()
    {
        // Looked up by name every frame, so the scene needs an object named MotorCycle with a
        // V2DInputController.
        V2DInputController input_controller = global::UnityEngine.GameObject.Find("MotorCycle").GetComponent<V2DInputController>();
        if (global::UnityEngine.Input.touchCount > 0)
        {
            global::UnityEngine.Touch[] touches = global::UnityEngine.Input.touches;
            for (int i = 0; i < touches.Length; i++)
            {
                global::UnityEngine.Touch touch = touches[i];
                if (touch.phase == global::UnityEngine.TouchPhase.Began && this.race_btn_gui_texture.HitTest(touch.position))
                {
                    this.race_btn_gui_texture.texture = this.race_btn_onclick;
                    this.is_race_btn_pressed = true;
                    this.race_btn_finger_id = touch.fingerId;
                }
                if (touch.phase == global::UnityEngine.TouchPhase.Ended)
                {
                    // A release over the button, or of the finger that pressed it wherever it ends,
                    // clears the held state.
                    if (this.race_btn_gui_texture.HitTest(touch.position) || touch.fingerId == this.race_btn_finger_id)
                    {
                        this.is_race_btn_pressed = false;
                        this.race_btn_finger_id = -1;
                    }
                    this.race_btn_gui_texture.texture = this.race_btn_simple;
                }
            }
        }
        if (this.is_race_btn_pressed)
        {
            // While held, v grows by 0.2 each frame as long as it is at or below 2, and is set to
            // 2 once it is above it. From 0 it reaches about 2 in ten frames.
            if (input_controller.v <= 2f)
            {
                input_controller.v += 0.2f;
            }
            else
            {
                input_controller.v = 2f;
            }
        }
        else
        {
            if (!this.is_race_btn_pressed)
            {
                // Once released, v drops by 0.2 per frame and is snapped to 0 when it is below
                // 0.2. From 2 it reaches 0 in about ten frames and never goes negative.
                if (input_controller.v >= 0.2)
                {
                    input_controller.v -= 0.2f;
                }
                else
                {
                    input_controller.v = 0f;
                }
            }
        }
    }
    private bool IsMobile()
    {
        return global::UnityEngine.Application.platform == global::UnityEngine.RuntimePlatform.Android || global::UnityEngine.Application.platform == global::UnityEngine.RuntimePlatform.IPhonePlayer;
    }
    private void OnMouseEnter()
    {
        this.race_btn_gui_texture.texture = this.race_btn_onclick;
        if (!this.IsMobile())
        {
            this.is_race_btn_pressed = true;
        }
    }
    private void OnMouseExit()
    {
        this.race_btn_gui_texture.texture = this.race_btn_simple;
        // Leaving the button clears the held flag even on mobile, while entering sets it only when
        // not on mobile.
        this.is_race_btn_pressed = false;
    }
    private void OnMouseUp()
    {
        if (!this.IsMobile())
        {
        }
    }
}
