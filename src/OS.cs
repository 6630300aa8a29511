/*
 * Reports Android when running there and Mac on every other platform.
 */
using UnityEngine;

public class OS
{
	public static PLATFORM platform
	{
		get { return Application.platform == RuntimePlatform.Android ? PLATFORM.Android : PLATFORM.Mac; }
	}
}
