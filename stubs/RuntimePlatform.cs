// Unity stand-in: RuntimePlatform.
namespace UnityEngine;

public enum RuntimePlatform { OSXPlayer, Android }
