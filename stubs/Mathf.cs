// Unity stand-in: Mathf.
namespace UnityEngine;

public static class Mathf
{
	public static float Clamp(float v, float min, float max) => v < min ? min : v > max ? max : v;
	public static float Lerp(float a, float b, float t) => a + (b - a) * Clamp(t, 0, 1);
}
