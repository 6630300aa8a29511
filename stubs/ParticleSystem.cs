// Unity stand-in: ParticleSystem (nothing is drawn).
namespace UnityEngine;

public class ParticleSystem : Component
{
	public bool isPlaying;
	public void Play() => isPlaying = true;
}
