/// <summary>
/// Each mouse release sets the screen switcher's game_play_screen_has_to_display to 1, and every
/// third release also sends a show message to another object found by name. The touch loop in
/// Update does nothing.
/// </summary>
public class tap_to_play : global::UnityEngine.MonoBehaviour
{
    public global::UnityEngine.GUITexture tap_to_play_gui_texture;
    public global::UnityEngine.Texture2D tap_to_play_simple;
    public global::UnityEngine.Texture2D tap_to_play_onclick;
    /// <summary>
    /// The counter is static, so the taps count across scene loads, one tap to play per load.
    /// </summary>
    private static int add_num;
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
                if (touch.phase == global::UnityEngine.TouchPhase.Began)
                {
                }
                if (touch.phase == global::UnityEngine.TouchPhase.Ended)
                {
                }
            }
        }
    }
    private void OnMouseEnter()
    {
    }
    private void OnMouseExit()
    {
    }
    private void OnMouseUp()
    {
        tap_to_play.add_num++;
        // The counter returns to 0 after the third release, so releases 3, 6 and 9 each send the
        // message.
        if (tap_to_play.add_num == 3)
        {
            global::UnityEngine.GameObject.Find("ChartBoostAdds").SendMessage("Show_Chart_Boost_Adds");
            tap_to_play.add_num = 0;
        }
        // This runs on every release, including the ones that send the message.
        global::UnityEngine.GameObject.Find("Screen_Switcher_Game_Play").GetComponent<Screen_Switcher_Game_Play>().game_play_screen_has_to_display = 1;
    }
}
