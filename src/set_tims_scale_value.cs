/// <summary>
/// Sets the time scale back to 1 when the scene starts. On Android, the back key shows the loading
/// overlay and loads the Select-Bike-Level scene.
/// </summary>
public class set_tims_scale_value : global::UnityEngine.MonoBehaviour
{
    public global::UnityEngine.GameObject loading_screen_gui;
    private void Start()
    {
        global::UnityEngine.Time.timeScale = 1f;
    }
    private void Update()
    {
        if (global::UnityEngine.Application.platform == global::UnityEngine.RuntimePlatform.Android && global::UnityEngine.Input.GetKey(global::UnityEngine.KeyCode.Escape))
        {
            this.loading_screen_gui.SetActive(true);
            global::UnityEngine.Application.LoadLevel("Select-Bike-Level");
        }
    }
}
