/// <summary>
/// Opens a fixed store-page address when the rate button is released over. It first plays a click
/// sound if the Volume_main_back_ground setting is 1. Update handles touch releases, and the mouse
/// release does the same when not on mobile.
/// </summary>
public class rate_btn : global::UnityEngine.MonoBehaviour
{
    public global::UnityEngine.GUITexture rate_btn_gui_texture;
    public global::UnityEngine.Texture2D rate_btn_simple;
    public global::UnityEngine.Texture2D rate_btn_onclick;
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
                if (touch.phase == global::UnityEngine.TouchPhase.Began && this.rate_btn_gui_texture.HitTest(touch.position))
                {
                    this.rate_btn_gui_texture.texture = this.rate_btn_onclick;
                }
                if (touch.phase == global::UnityEngine.TouchPhase.Ended)
                {
                    if (this.rate_btn_gui_texture.HitTest(touch.position))
                    {
                        // The sound plays only when the stored volume setting is exactly 1, the
                        // default the reset script writes on first run.
                        if (global::UnityEngine.PlayerPrefs.GetInt("Volume_main_back_ground") == 1)
                        {
                            this.play_Audio_Clip();
                        }
                        global::UnityEngine.Application.OpenURL("https://play.google.com/store/apps/details?id=com.moto.stunt.race.extreme.biker");
                    }
                    // Every ended touch restores the normal texture.
                    this.rate_btn_gui_texture.texture = this.rate_btn_simple;
                }
            }
        }
    }
    private void OnMouseEnter()
    {
        this.rate_btn_gui_texture.texture = this.rate_btn_onclick;
    }
    /// <summary>
    /// Leaving the button leaves the texture as it is, so after a hover the pressed look stays
    /// until a release resets it.
    /// </summary>
    private void OnMouseExit()
    {
    }
    private void OnMouseUp()
    {
        if (!this.IsMobile())
        {
            if (global::UnityEngine.PlayerPrefs.GetInt("Volume_main_back_ground") == 1)
            {
                this.play_Audio_Clip();
            }
            this.rate_btn_gui_texture.texture = this.rate_btn_simple;
            global::UnityEngine.Application.OpenURL("https://play.google.com/store/apps/details?id=com.moto.stunt.race.extreme.biker");
        }
    }
    /// <summary>
    /// True on Android and iPhone, where the mouse release does nothing.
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
