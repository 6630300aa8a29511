// Unity stand-in: Random.
namespace UnityEngine;

public static class Random
{
	static System.Random r = new();
	public static int Range(int min, int max) => r.Next(min, max);
	/// <summary>
	/// Never returns max, where Unity's float Range may.
	/// </summary>
	public static float Range(float min, float max) => min + r.NextSingle() * (max - min);
}
