/// <summary>
/// Updates the stage display each frame. It shows the current stage's star count and the trophy
/// total from PlayerPrefs, counts the time played and saves it in whole seconds under
/// current_stage_time, which the results screen reads.
/// </summary>
public class time_Stars_trophy_baar : global::UnityEngine.MonoBehaviour
{
    public global::UnityEngine.GUIText Stars_collected;
    public global::UnityEngine.GUIText trophies_collected;
    public global::UnityEngine.GUIText total_time;
    private int stage_number;
    private int star_number;
    private int trophy_number;
    private int temp;
    private float time_played;
    private string minSec;
    private void Start()
    {
        this.stage_number = global::UnityEngine.PlayerPrefs.GetInt("Stage-no");
        // Clearing the time at start keeps a stage that ends before the first Update from
        // reporting a time left over from a previous run.
        global::UnityEngine.PlayerPrefs.SetInt("current_stage_time", 0);
    }
    private void Update()
    {
        this.star_number = global::UnityEngine.PlayerPrefs.GetInt("current_Stars" + this.stage_number);
        this.Stars_collected.text = this.star_number.ToString();
        this.trophy_number = global::UnityEngine.PlayerPrefs.GetInt("total_trophies");
        this.trophies_collected.text = this.trophy_number.ToString();
        // deltaTime follows Time.timeScale, so the clock stops while the time scale is 0. At 83.7
        // seconds the display shows 1:23 and 83 is saved.
        this.time_played += global::UnityEngine.Time.deltaTime;
        this.minSec = string.Format("{0}:{1:00}", (int)this.time_played / 60, (int)this.time_played % 60);
        this.total_time.text = this.minSec;
        global::UnityEngine.PlayerPrefs.SetInt("current_stage_time", (int)this.time_played);
    }
}
