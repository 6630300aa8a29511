/*
 * Static counters for one run, cleared by ResetScore.
 */
using UnityEngine;

[System.Serializable]
public class Score : MonoBehaviour 
{
	public static int total; 
	
	public static int dist;
	
	public static int timer;
	
	public static  int coins;

	public static void  ResetScore ()
	{
		total = 0;
		// dist starts at -9, so nine waypoint passes bring it to 0.
		dist = 0 -9;
		timer = 0;
		coins = 0;
	}
}
