// Unity stand-in: AudioSource (nothing is heard).
namespace UnityEngine;

public class AudioSource : Component
{
	public bool isPlaying;
	public void Play() => isPlaying = true;
}
