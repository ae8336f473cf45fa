/// <summary>
/// Leans the bike left while the left button is held. It sets h on the V2DInputController of the
/// object named MotorCycle to -2, and back to 0 on release. Update tracks touches by finger id, and
/// mouse hover and release do the same when not on mobile. The texture shows the pressed state.
/// </summary>
public class left_balance_Btn : global::UnityEngine.MonoBehaviour
{
    public global::UnityEngine.GUITexture left_btn_gui_texture;
    public global::UnityEngine.Texture2D left_btn_simple;
    public global::UnityEngine.Texture2D left_btn_onclick;
    /// <summary>
    /// Finger id of the touch holding the button, or -1 when none is held.
    /// </summary>
    private int left_btn_finger_id = -1;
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
                if (touch.phase == global::UnityEngine.TouchPhase.Began && this.left_btn_gui_texture.HitTest(touch.position))
                {
                    this.left_btn_gui_texture.texture = this.left_btn_onclick;
                    // GameObject.Find looks the object up by name on every press, so the scene
                    // needs an object named MotorCycle that carries a V2DInputController;
                    // otherwise GetComponent is called on null and throws.
                    global::UnityEngine.GameObject.Find("MotorCycle").GetComponent<V2DInputController>().h = -2f;
                    this.left_btn_finger_id = touch.fingerId;
                }
                // The finger that pressed the button stops the lean wherever it ends.
                if (touch.phase == global::UnityEngine.TouchPhase.Ended)
                {
                    if (this.left_btn_gui_texture.HitTest(touch.position) || touch.fingerId == this.left_btn_finger_id)
                    {
                        this.left_btn_finger_id = -1;
                        global::UnityEngine.GameObject.Find("MotorCycle").GetComponent<V2DInputController>().h = 0f;
                    }
                    // Every ended touch resets the texture, even one that did not stop the lean.
                    this.left_btn_gui_texture.texture = this.left_btn_simple;
                }
            }
        }
    }
    /// <summary>
    /// True only on Android and iPhone, where the mouse handlers below change only the texture.
    /// </summary>
    private bool IsMobile()
    {
        return global::UnityEngine.Application.platform == global::UnityEngine.RuntimePlatform.Android || global::UnityEngine.Application.platform == global::UnityEngine.RuntimePlatform.IPhonePlayer;
    }
    /// <summary>
    /// With a mouse, hovering starts the lean, and releasing the mouse button over it or leaving
    /// it stops the lean.
    /// </summary>
    private void OnMouseEnter()
    {
        this.left_btn_gui_texture.texture = this.left_btn_onclick;
        if (!this.IsMobile())
        {
            global::UnityEngine.GameObject.Find("MotorCycle").GetComponent<V2DInputController>().h = -2f;
        }
    }
    private void OnMouseExit()
    {
        this.left_btn_gui_texture.texture = this.left_btn_simple;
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
