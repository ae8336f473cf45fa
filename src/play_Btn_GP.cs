/// <summary>
/// Sets the screen switcher's game_play_screen_has_to_display to 1 when the button is released
/// over, with a click sound. Update handles touch releases. The mouse handlers highlight the button
/// on hover and act on release only when not on mobile.
/// </summary>
public class play_Btn_GP : global::UnityEngine.MonoBehaviour
{
    public global::UnityEngine.GUITexture play_btn_gui_texture;
    public global::UnityEngine.Texture2D play_btn_simple;
    public global::UnityEngine.Texture2D play_btn_onclick;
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
                if (touch.phase == global::UnityEngine.TouchPhase.Began && this.play_btn_gui_texture.HitTest(touch.position))
                {
                    this.play_btn_gui_texture.texture = this.play_btn_onclick;
                }
                if (touch.phase == global::UnityEngine.TouchPhase.Ended)
                {
                    if (this.play_btn_gui_texture.HitTest(touch.position))
                    {
                        this.play_Audio_Clip();
                        // This is the same value 1 that the tap-to-play handler writes, so both
                        // paths lead to the same switcher state.
                        global::UnityEngine.GameObject.Find("Screen_Switcher_Game_Play").GetComponent<Screen_Switcher_Game_Play>().game_play_screen_has_to_display = 1;
                    }
                    // Every ended touch resets the texture, including touches that were not over
                    // the button.
                    this.play_btn_gui_texture.texture = this.play_btn_simple;
                }
            }
        }
    }
    private void OnMouseEnter()
    {
        this.play_btn_gui_texture.texture = this.play_btn_onclick;
    }
    private void OnMouseExit()
    {
        this.play_btn_gui_texture.texture = this.play_btn_simple;
    }
    /// <summary>
    /// With a mouse, a release over the button switches the screen and plays the sound; mobile
    /// builds skip it.
    /// </summary>
    private void OnMouseUp()
    {
        this.play_btn_gui_texture.texture = this.play_btn_simple;
        if (!this.IsMobile())
        {
            this.play_Audio_Clip();
            global::UnityEngine.GameObject.Find("Screen_Switcher_Game_Play").GetComponent<Screen_Switcher_Game_Play>().game_play_screen_has_to_display = 1;
        }
    }
    /// <summary>
    /// True on Android and iPhone, where the mouse release only resets the texture.
    /// </summary>
    private bool IsMobile()
    {
        return global::UnityEngine.Application.platform == global::UnityEngine.RuntimePlatform.Android || global::UnityEngine.Application.platform == global::UnityEngine.RuntimePlatform.IPhonePlayer;
    }
    /// <summary>
    /// Needs an AudioSource on this object for PlayOneShot.
    /// </summary>
    private void play_Audio_Clip()
    {
        base.audio.PlayOneShot(this.btn_pressed_sound);
    }
}
