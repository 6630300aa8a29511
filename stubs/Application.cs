// Unity stand-in: Application.
namespace UnityEngine;

public static class Application
{
	public static RuntimePlatform platform;
}
