// Unity stand-in: Vector3.
namespace UnityEngine;

/// <summary>
/// Equality is exact here; Unity's == allows a tiny difference.
/// </summary>
public record struct Vector3(float x, float y, float z)
{
	public static Vector3 zero => new();
	public float sqrMagnitude => x * x + y * y + z * z;
	public float magnitude => MathF.Sqrt(sqrMagnitude);
	public void Normalize() => this *= 1 / magnitude;
	public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
	public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.x - b.x, a.y - b.y, a.z - b.z);
	public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
}
