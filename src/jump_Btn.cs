/// <summary>
/// Turns presses on the jump button into the is_jump_pressed flag in PlayerPrefs, which the ground
/// checker reads to push the bike up. Update follows touches and remembers the finger that pressed
/// the button. Mouse hover and release do the same when not on mobile, and the texture shows the
/// pressed state.
/// </summary>
public class jump_Btn : global::UnityEngine.MonoBehaviour
{
    public global::UnityEngine.GUITexture jump_btn_gui_texture;
    public global::UnityEngine.Texture2D jump_btn_simple;
    public global::UnityEngine.Texture2D jump_btn_onclick;
    /// <summary>
    /// Finger id of the touch holding the button, or -1 when none is held.
    /// </summary>
    private int jump_btn_finger_id = -1;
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
                if (touch.phase == global::UnityEngine.TouchPhase.Began && this.jump_btn_gui_texture.HitTest(touch.position))
                {
                    this.jump_btn_gui_texture.texture = this.jump_btn_onclick;
                    // Flag stays 1 until a touch ends over the button or the finger that pressed it
                    // ends anywhere.
                    global::UnityEngine.PlayerPrefs.SetInt("is_jump_pressed", 1);
                    this.jump_btn_finger_id = touch.fingerId;
                }
                if (touch.phase == global::UnityEngine.TouchPhase.Ended)
                {
                    // Matching the stored finger id lets a finger that slid off the button still
                    // clear the flag. Any other ended touch only resets the texture.
                    if (this.jump_btn_gui_texture.HitTest(touch.position) || touch.fingerId == this.jump_btn_finger_id)
                    {
                        this.jump_btn_finger_id = -1;
                        global::UnityEngine.PlayerPrefs.SetInt("is_jump_pressed", 0);
                    }
                    this.jump_btn_gui_texture.texture = this.jump_btn_simple;
                }
            }
        }
    }
    /// <summary>
    /// True on Android and iPhone, where the mouse handlers leave the flag to the touch loop.
    /// </summary>
    private bool IsMobile()
    {
        return global::UnityEngine.Application.platform == global::UnityEngine.RuntimePlatform.Android || global::UnityEngine.Application.platform == global::UnityEngine.RuntimePlatform.IPhonePlayer;
    }
    /// <summary>
    /// With a mouse, hovering sets the jump flag, and releasing the mouse button or leaving clears it.
    /// </summary>
    private void OnMouseEnter()
    {
        this.jump_btn_gui_texture.texture = this.jump_btn_onclick;
        if (!this.IsMobile())
        {
            global::UnityEngine.PlayerPrefs.SetInt("is_jump_pressed", 1);
        }
    }
    private void OnMouseExit()
    {
        this.jump_btn_gui_texture.texture = this.jump_btn_simple;
        // Leaving goes through the release path, so the flag does not stay 1 once the mouse moves
        // away.
        this.OnMouseUp();
    }
    private void OnMouseUp()
    {
        if (!this.IsMobile())
        {
            global::UnityEngine.PlayerPrefs.SetInt("is_jump_pressed", 0);
        }
    }
}
