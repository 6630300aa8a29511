// Unity stand-in: Quaternion, kept as Euler angles.
namespace UnityEngine;

public struct Quaternion
{
	Vector3 e;

	public Vector3 eulerAngles
	{
		get => new(A(e.x), A(e.y), A(e.z));
		set => e = value;
	}

	static float A(float a) => (a % 360 + 360) % 360;
}
