/// <summary>
/// Restarts the current stage. A release over the button plays the click sound, sets the screen
/// switcher's game_play_screen_has_to_display to 5 and reloads the scene that is running now.
/// Update handles touch releases, and the mouse release does the same when not on mobile.
/// </summary>
public class replay_Btn : global::UnityEngine.MonoBehaviour
{
    public global::UnityEngine.GUITexture replay_btn_gui_texture;
    public global::UnityEngine.Texture2D replay_btn_simple;
    public global::UnityEngine.Texture2D replay_btn_onclick;
    public global::UnityEngine.AudioClip btn_pressed_sound;
    private int add_when_to_show;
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
                if (touch.phase == global::UnityEngine.TouchPhase.Began && this.replay_btn_gui_texture.HitTest(touch.position))
                {
                    this.replay_btn_gui_texture.texture = this.replay_btn_onclick;
                }
                if (touch.phase == global::UnityEngine.TouchPhase.Ended)
                {
                    if (this.replay_btn_gui_texture.HitTest(touch.position))
                    {
                        this.play_Audio_Clip();
                        global::UnityEngine.GameObject.Find("Screen_Switcher_Game_Play").GetComponent<Screen_Switcher_Game_Play>().game_play_screen_has_to_display = 5;
                        // Application.loadedLevel is the build index of the scene running now, so
                        // the same stage loads again and its Start methods run once more.
                        global::UnityEngine.Application.LoadLevel(global::UnityEngine.Application.loadedLevel);
                    }
                    // Every ended touch resets the texture, whether or not it triggered the
                    // replay.
                    this.replay_btn_gui_texture.texture = this.replay_btn_simple;
                }
            }
        }
    }
    private void OnMouseEnter()
    {
        this.replay_btn_gui_texture.texture = this.replay_btn_onclick;
    }
    private void OnMouseExit()
    {
        this.replay_btn_gui_texture.texture = this.replay_btn_simple;
    }
    /// <summary>
    /// With a mouse, a release over the button triggers the replay; on mobile only the texture
    /// changes.
    /// </summary>
    private void OnMouseUp()
    {
        // The texture resets on every mouse release, mobile included, before the platform check.
        this.replay_btn_gui_texture.texture = this.replay_btn_simple;
        if (!this.IsMobile())
        {
            this.play_Audio_Clip();
            global::UnityEngine.GameObject.Find("Screen_Switcher_Game_Play").GetComponent<Screen_Switcher_Game_Play>().game_play_screen_has_to_display = 5;
            global::UnityEngine.Application.LoadLevel(global::UnityEngine.Application.loadedLevel);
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
