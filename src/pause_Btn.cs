/// <summary>
/// Shows the pause button with the same texture in every state. On a mouse release over it, it
/// prints a log line and sets the screen switcher's game_play_screen_has_to_display to 2. Touches
/// in Update only reset the texture and switch nothing.
/// </summary>
public class pause_Btn : global::UnityEngine.MonoBehaviour
{
    public global::UnityEngine.GUITexture pause_btn_gui_texture;
    public global::UnityEngine.Texture2D pause_btn_simple;
    private void Start()
    {
        this.pause_btn_gui_texture.texture = this.pause_btn_simple;
    }
    private void Update()
    {
        if (global::UnityEngine.Input.touchCount > 0)
        {
            global::UnityEngine.Touch[] touches = global::UnityEngine.Input.touches;
            for (int i = 0; i < touches.Length; i++)
            {
                global::UnityEngine.Touch touch = touches[i];
                if (touch.phase == global::UnityEngine.TouchPhase.Began && this.pause_btn_gui_texture.HitTest(touch.position))
                {
                    this.pause_btn_gui_texture.texture = this.pause_btn_simple;
                }
                if (touch.phase == global::UnityEngine.TouchPhase.Ended)
                {
                    if (this.pause_btn_gui_texture.HitTest(touch.position))
                    {
                    }
                    this.pause_btn_gui_texture.texture = this.pause_btn_simple;
                }
            }
        }
    }
    private void OnMouseEnter()
    {
        this.pause_btn_gui_texture.texture = this.pause_btn_simple;
    }
    private void OnMouseExit()
    {
        this.pause_btn_gui_texture.texture = this.pause_btn_simple;
    }
    private void OnMouseUp()
    {
        global::UnityEngine.MonoBehaviour.print("Calling Chartboost");
        // The switcher is found by the object name Screen_Switcher_Game_Play, which must exist in
        // the scene with that component. This handler has no IsMobile check, so it runs on every
        // platform.
        global::UnityEngine.GameObject.Find("Screen_Switcher_Game_Play").GetComponent<Screen_Switcher_Game_Play>().game_play_screen_has_to_display = 2;
    }
}
