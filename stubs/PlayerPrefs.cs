// Unity stand-in: PlayerPrefs, kept in memory.
namespace UnityEngine;

public static class PlayerPrefs
{
	static Dictionary<string, int> ints = new();
	public static int GetInt(string k) => ints.GetValueOrDefault(k);
	public static void SetInt(string k, int v) => ints[k] = v;
}
