/// <summary>
/// Writes first-run defaults to PlayerPrefs on Start. Music and volume are set to 1, and
/// total_trophies and add_when_to_display to 0, each only when its key is missing, so existing
/// values are never overwritten.
/// </summary>
public class reseting_all_prefabs_value : global::UnityEngine.MonoBehaviour
{
    private int total_unlock;
    private void Start()
    {
        if (!global::UnityEngine.PlayerPrefs.HasKey("Music_main_back_ground"))
        {
            global::UnityEngine.PlayerPrefs.SetInt("Music_main_back_ground", 1);
        }
        if (!global::UnityEngine.PlayerPrefs.HasKey("Volume_main_back_ground"))
        {
            global::UnityEngine.PlayerPrefs.SetInt("Volume_main_back_ground", 1);
        }
        if (!global::UnityEngine.PlayerPrefs.HasKey("total_trophies"))
        {
            global::UnityEngine.PlayerPrefs.SetInt("total_trophies", 0);
        }
        this.total_unlock = global::UnityEngine.PlayerPrefs.GetInt("total-unlock");
        // GetInt returns 0 for a missing key, so on a fresh install total-unlock becomes 1; a
        // value of 1 or more is left as it is.
        if (this.total_unlock < 1)
        {
            this.total_unlock++;
            global::UnityEngine.PlayerPrefs.SetInt("total-unlock", this.total_unlock);
        }
        if (!global::UnityEngine.PlayerPrefs.HasKey("add_when_to_display"))
        {
            global::UnityEngine.PlayerPrefs.SetInt("add_when_to_display", 0);
        }
    }
    private void Update()
    {
    }
}
