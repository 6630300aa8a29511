/*
 * Reads the control scheme and coin total from PlayerPrefs once, before the class is first used;
 * SetCoins changes the total and saves it.
 */
using UnityEngine;

public class PlayerData
{
	public static int controlType = PlayerPrefs.GetInt("controlType");
	public static int coinTotal = PlayerPrefs.GetInt("coinTotal");
	public static int[] curUpgrade = new int[5];

	public static void SetCoins(int _coins)
	{
		coinTotal = _coins;
		PlayerPrefs.SetInt("coinTotal", coinTotal);
	}
}
