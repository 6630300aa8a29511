// MOGA plug-in stand-in: Moga_Input answers from the keys, axes and tilt the host sets.
using UnityEngine;

public class Moga_Input
{
	public static HashSet<KeyCode> keys = new();
	public static Dictionary<string, float> axes = new();
	public static Vector3 acceleration;
	public static bool GetKey(KeyCode k) => keys.Contains(k);
	public static float GetAxis(string n) => axes.GetValueOrDefault(n);
}
