// Stand-in for the Chartboost receiver, not the real service: an ad shown is counted and printed.
using UnityEngine;

public class ChartBoostAdds : MonoBehaviour {

	public static int adsShown;

	void Show_Chart_Boost_Adds() {
		adsShown++;
		print( "Chartboost ad shown (" + adsShown + ")" );
	}
}
