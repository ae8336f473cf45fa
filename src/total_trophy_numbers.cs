/// <summary>
/// Shows the stored trophy total once, when the scene starts; later changes to the stored value do
/// not update the text.
/// </summary>
public class total_trophy_numbers : global::UnityEngine.MonoBehaviour
{
    private int total_trophy;
    public global::UnityEngine.GUIText trophy_number_gui;
    private void Start()
    {
        this.total_trophy = global::UnityEngine.PlayerPrefs.GetInt("total_trophies");
        this.trophy_number_gui.text = this.total_trophy.ToString();
    }
    private void Update()
    {
    }
}
