/// <summary>
/// Lean right button, the mirror of the left one: h is 2 while held and 0 on release.
/// </summary>
public class right_balance_Btn : global::UnityEngine.MonoBehaviour
{
    public global::UnityEngine.GUITexture right_btn_gui_texture;
    public global::UnityEngine.Texture2D right_btn_simple;
    public global::UnityEngine.Texture2D right_btn_onclick;
    private int right_btn_finger_id = -1;
    private void Start()
    {
    }
    private void Update()
    {
        if (global::UnityEngine.Input.touchCount > 0)
        {
            global::UnityEngine.Touch[] touches = global::UnityEngine.Input.touches;
            for (int i = 0; i < touches.Length; i++)
            {
                global::UnityEngine.Touch touch = touches[i];
                if (touch.phase == global::UnityEngine.TouchPhase.Began && this.right_btn_gui_texture.HitTest(touch.position))
                {
                    this.right_btn_gui_texture.texture = this.right_btn_onclick;
                    // The bike must be named exactly MotorCycle; if the lookup returns null, the
                    // next line throws.
                    global::UnityEngine.GameObject.Find("MotorCycle").GetComponent<V2DInputController>().h = 2f;
                    this.right_btn_finger_id = touch.fingerId;
                }
                // The finger that pressed the button stops the lean wherever it ends.
                if (touch.phase == global::UnityEngine.TouchPhase.Ended)
                {
                    if (this.right_btn_gui_texture.HitTest(touch.position) || touch.fingerId == this.right_btn_finger_id)
                    {
                        this.right_btn_finger_id = -1;
                        global::UnityEngine.GameObject.Find("MotorCycle").GetComponent<V2DInputController>().h = 0f;
                    }
                    this.right_btn_gui_texture.texture = this.right_btn_simple;
                }
            }
        }
    }
    private bool IsMobile()
    {
        return global::UnityEngine.Application.platform == global::UnityEngine.RuntimePlatform.Android || global::UnityEngine.Application.platform == global::UnityEngine.RuntimePlatform.IPhonePlayer;
    }
    /// <summary>
    /// With a mouse, hovering starts the lean, and releasing the mouse button or leaving stops it.
    /// </summary>
    private void OnMouseEnter()
    {
        this.right_btn_gui_texture.texture = this.right_btn_onclick;
        if (!this.IsMobile())
        {
            global::UnityEngine.GameObject.Find("MotorCycle").GetComponent<V2DInputController>().h = 2f;
        }
    }
    private void OnMouseExit()
    {
        this.right_btn_gui_texture.texture = this.right_btn_simple;
        this.OnMouseUp();
    }
    private void OnMouseUp()
    {
        if (!this.IsMobile())
        {
            global::UnityEngine.GameObject.Find("MotorCycle").GetComponent<V2DInputController>().h = 0f;
        }
    }
}
