using UnityEngine;

/// <summary>
/// One star pickup; all stars in the scene share the static counter, so the count covers the whole
/// stage.
/// </summary>
public class Stars_Collect : MonoBehaviour {
	
	int stage_number;
	
	static int star_count;
	bool collected;
	void Start () 
	{	
		 stage_number=PlayerPrefs.GetInt("Stage-no");
		PlayerPrefs.SetInt("current_Stars"+stage_number,0);
		// Every star resets the shared counter at Start, so it starts at 0 each time the level
		// loads.
		star_count=0;
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	void OnTriggerStay(Collider other) 
	{
		// Bike and rider can both touch the star in one step, and Destroy waits for the frame's
		// end, so a star counts only once.
		if(!collected&&(other.gameObject.tag=="Player"||other.gameObject.tag=="Biker_Boy"))
	   {
			collected=true;
	
			star_count++;
			print(star_count);
			// Destroy takes effect at the end of the frame, so the code below still runs once for
			// this pickup.
			Destroy(gameObject);
			
			PlayerPrefs.SetInt("current_Stars"+stage_number,star_count);
			// A third star in the stage adds one trophy to the lifetime total.
			if(star_count==3)
			{
			int total_trophies=PlayerPrefs.GetInt("total_trophies");
			total_trophies++;
			PlayerPrefs.SetInt("total_trophies",total_trophies);
			}
		}
	}

}
