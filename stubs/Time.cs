// Unity stand-in: Time; Host sets it.
namespace UnityEngine;

public static class Time
{
	public static float deltaTime, time;
}
