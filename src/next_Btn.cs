/// <summary>
/// Moves on to the next stage. On a release over the button it plays the click sound, increments
/// Stage-no in PlayerPrefs and loads the new stage. The results screen enables this button only
/// after three stars. The touch and mouse paths pick the scene in different ways.
/// </summary>
public class next_Btn : global::UnityEngine.MonoBehaviour
{
    public global::UnityEngine.GUITexture next_btn_gui_texture;
    public global::UnityEngine.Texture2D next_btn_simple;
    public global::UnityEngine.Texture2D next_btn_onclick;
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
                if (touch.phase == global::UnityEngine.TouchPhase.Began && this.next_btn_gui_texture.HitTest(touch.position))
                {
                    this.next_btn_gui_texture.texture = this.next_btn_onclick;
                }
                if (touch.phase == global::UnityEngine.TouchPhase.Ended)
                {
                    if (this.next_btn_gui_texture.HitTest(touch.position))
                    {
                        this.play_Audio_Clip();
                        this.next_btn_gui_texture.texture = this.next_btn_simple;
                        int stage_no = global::UnityEngine.PlayerPrefs.GetInt("Stage-no");
                        // The incremented number is saved before loading, so the stage that opens
                        // reads it as its own Stage-no when it starts.
                        stage_no++;
                        global::UnityEngine.PlayerPrefs.SetInt("Stage-no", stage_no);
                        // The touch path loads the scene by name: a Stage-no of 3 becomes 4, and
                        // the scene called Stage4 loads.
                        global::UnityEngine.Application.LoadLevel("Stage" + global::UnityEngine.PlayerPrefs.GetInt("Stage-no"));
                    }
                    // Any ended touch restores the normal texture, whether or not it was over the
                    // button.
                    this.next_btn_gui_texture.texture = this.next_btn_simple;
                }
            }
        }
    }
    private void OnMouseEnter()
    {
        this.next_btn_gui_texture.texture = this.next_btn_onclick;
    }
    private void OnMouseExit()
    {
        this.next_btn_gui_texture.texture = this.next_btn_simple;
    }
    private void OnMouseUp()
    {
        if (!this.IsMobile())
        {
            this.play_Audio_Clip();
            this.next_btn_gui_texture.texture = this.next_btn_simple;
            int stage_no = global::UnityEngine.PlayerPrefs.GetInt("Stage-no");
            stage_no++;
            global::UnityEngine.PlayerPrefs.SetInt("Stage-no", stage_no);
            // The mouse path passes the number itself, which LoadLevel treats as a build index, so
            // a new Stage-no of 4 loads the fifth scene in the build list.
            global::UnityEngine.Application.LoadLevel(global::UnityEngine.PlayerPrefs.GetInt("Stage-no"));
        }
    }
    private bool IsMobile()
    {
        // True on Android and iPhone, where the mouse release above does nothing.
        return global::UnityEngine.Application.platform == global::UnityEngine.RuntimePlatform.Android || global::UnityEngine.Application.platform == global::UnityEngine.RuntimePlatform.IPhonePlayer;
    }
    private void play_Audio_Clip()
    {
        // Needs an AudioSource on this object for PlayOneShot.
        base.audio.PlayOneShot(this.btn_pressed_sound);
    }
}
