/// <summary>
/// Runs once when the results screen opens. It reads the stage number and the stars just earned
/// from PlayerPrefs, shows the matching star texture and the trophy total, and enables the next
/// button only for three stars. It then writes back the stage's best star count, the unlocked stage
/// count and the best time, so later screens see the updated progress. The time it reads is the
/// value the stage timer saves each frame under current_stage_time.
/// </summary>
public class congrats_Screen_display : global::UnityEngine.MonoBehaviour
{
    public global::UnityEngine.GUIText current_time;
    public global::UnityEngine.GUIText best_time;
    public global::UnityEngine.GameObject nextBtn_On_Off;
    public global::UnityEngine.GUIText trophies_total;
    public global::UnityEngine.GUITexture current_stars;
    public global::UnityEngine.GameObject bike_sound_off;
    public global::UnityEngine.Texture2D[] stars;
    private int best_time_val;
    private int current_time_val;
    private int star_number;
    private int stage_number;
    private int star_max_in_level;
    private void Start()
    {
        global::UnityEngine.MonoBehaviour.print("Calling Heyzap");
        this.trophies_total.text = global::UnityEngine.PlayerPrefs.GetInt("total_trophies").ToString();
        this.stage_number = global::UnityEngine.PlayerPrefs.GetInt("Stage-no");
        this.star_number = global::UnityEngine.PlayerPrefs.GetInt("current_Stars" + this.stage_number);
        // The star count indexes the stars array directly, so the array needs an entry for every
        // count that can be stored, for example four textures for 0 to 3 stars.
        this.current_stars.texture = this.stars[this.star_number];
        // Three stars enables the next button and raises the unlocked stage count by one, the first
        // time this stage gets three stars.
        if (this.star_number == 3)
        {
            this.nextBtn_On_Off.SetActive(true);
            int total_unlock = global::UnityEngine.PlayerPrefs.GetInt("total-unlock");
            if (global::UnityEngine.PlayerPrefs.GetInt("Stars" + this.stage_number) < 3)
            {
                total_unlock++;
            }
            global::UnityEngine.PlayerPrefs.SetInt("total-unlock", total_unlock);
            global::UnityEngine.PlayerPrefs.SetInt("Stars" + this.stage_number, this.star_number);
        }
        else
        {
            this.nextBtn_On_Off.SetActive(false);
            this.star_max_in_level = global::UnityEngine.PlayerPrefs.GetInt("Stars" + this.stage_number);
            // Below three stars the stored best only rises: a stored 2 with a new 1 keeps 2, and a
            // new 2 over a stored 1 writes 2.
            if (this.star_max_in_level < this.star_number)
            {
                global::UnityEngine.PlayerPrefs.SetInt("Stars" + this.stage_number, this.star_number);
            }
        }
        this.current_time_val = global::UnityEngine.PlayerPrefs.GetInt("current_stage_time");
        // Seconds become minutes and zero-padded seconds, so 125 shows as 2:05.
        string current_time_text = string.Format("{0}:{1:00}", this.current_time_val / 60, this.current_time_val % 60);
        this.current_time.text = current_time_text;
        this.best_time_val = global::UnityEngine.PlayerPrefs.GetInt("best_time" + this.stage_number);
        string best_time_text = string.Format("{0}:{1:00}", this.best_time_val / 60, this.best_time_val % 60);
        // A stored best of 0 counts as no best yet, so the current time becomes the best.
        // Otherwise a lower current time replaces it: a stored 90 with a current 75 saves 75.
        if (this.best_time_val > 0)
        {
            if (this.best_time_val > this.current_time_val)
            {
                global::UnityEngine.PlayerPrefs.SetInt("best_time" + this.stage_number, this.current_time_val);
                this.best_time.text = current_time_text;
            }
            else
            {
                this.best_time.text = best_time_text;
            }
        }
        else
        {
            this.best_time.text = current_time_text;
            global::UnityEngine.PlayerPrefs.SetInt("best_time" + this.stage_number, this.current_time_val);
        }
    }
    private void Update()
    {
    }
}
