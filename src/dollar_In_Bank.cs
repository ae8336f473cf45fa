/*
 * Shows the stored "dollar_amount_in_bank" value in a GUIText. The value is read once in Start, so
 * changes stored during the scene do not appear until it reloads.
 */
using UnityEngine;

public class dollar_In_Bank : MonoBehaviour {
	
	public GUIText dollar_amount;
	float dollar_total;
	void Start () 
	{
		dollar_total=PlayerPrefs.GetInt("dollar_amount_in_bank");
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	/// <summary>
	/// OnGUI can run several times per frame, and each run rewrites the same text from the cached
	/// total.
	/// </summary>
	void OnGUI()

    {
	dollar_amount.text=  "" + dollar_total;


	}
}
