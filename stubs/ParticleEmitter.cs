// Unity stand-in: ParticleEmitter (nothing is drawn).
namespace UnityEngine;

public class ParticleEmitter : Component
{
	public bool emit;
	public void Emit() { }
}
