/// <summary>
/// Handles the home button. It swaps between a normal and a pressed texture. On a release over the
/// button it plays a click sound, sets the time scale back to 1 and loads the Main_Menu_Final
/// scene. Update handles touches each frame, and the mouse callbacks give the same result when not
/// on a mobile build.
/// </summary>
public class home_Btn : global::UnityEngine.MonoBehaviour
{
    public global::UnityEngine.GUITexture home_btn_gui_texture;
    public global::UnityEngine.Texture2D home_btn_simple;
    public global::UnityEngine.Texture2D home_btn_onclick;
    public global::UnityEngine.AudioClip btn_pressed_sound;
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
                if (touch.phase == global::UnityEngine.TouchPhase.Began && this.home_btn_gui_texture.HitTest(touch.position))
                {
                    this.home_btn_gui_texture.texture = this.home_btn_onclick;
                }
                // Any touch that ends, over the button or not, restores the normal texture, so a
                // press dragged off the button ends without loading anything.
                if (touch.phase == global::UnityEngine.TouchPhase.Ended)
                {
                    if (this.home_btn_gui_texture.HitTest(touch.position))
                    {
                        this.play_Audio_Clip();
                        this.home_btn_gui_texture.texture = this.home_btn_simple;
                        // Time.timeScale is global and outlasts the scene load, so it is set back
                        // to 1 first in case play was slowed or stopped.
                        global::UnityEngine.Time.timeScale = 1f;
                        global::UnityEngine.Application.LoadLevel("Main_Menu_Final");
                    }
                    this.home_btn_gui_texture.texture = this.home_btn_simple;
                }
            }
        }
    }
    private void OnMouseEnter()
    {
        this.home_btn_gui_texture.texture = this.home_btn_onclick;
        if (!this.IsMobile())
        {
        }
    }
    private void OnMouseExit()
    {
        this.home_btn_gui_texture.texture = this.home_btn_simple;
    }
    /// <summary>
    /// With a mouse, a release over the button loads the menu; a mobile build never reaches it.
    /// </summary>
    private void OnMouseUp()
    {
        if (!this.IsMobile())
        {
            this.play_Audio_Clip();
            this.home_btn_gui_texture.texture = this.home_btn_simple;
            global::UnityEngine.Time.timeScale = 1f;
            global::UnityEngine.Application.LoadLevel("Main_Menu_Final");
        }
    }
    /// <summary>
    /// True only on Android and iPhone builds, where the touch loop in Update handles presses and
    /// the mouse handlers skip their actions.
    /// </summary>
    private bool IsMobile()
    {
        return global::UnityEngine.Application.platform == global::UnityEngine.RuntimePlatform.Android || global::UnityEngine.Application.platform == global::UnityEngine.RuntimePlatform.IPhonePlayer;
    }
    /// <summary>
    /// PlayOneShot plays through an AudioSource on this same object, so one must be attached.
    /// </summary>
    private void play_Audio_Clip()
    {
        base.audio.PlayOneShot(this.btn_pressed_sound);
    }
}
