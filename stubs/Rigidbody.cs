// Unity stand-in: Rigidbody; Host moves it by velocity.
namespace UnityEngine;

public class Rigidbody : Component
{
	public Vector3 velocity;
	public RigidbodyConstraints constraints;
	public bool useGravity;
}
