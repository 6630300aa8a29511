// Unity stand-in: Transform, with no parents; it turns about the y axis only.
namespace UnityEngine;

public class Transform : Component
{
	public Vector3 position, localScale = new(1, 1, 1);
	public Quaternion rotation;
	public Vector3 localPosition { get => position; set => position = value; }
	public Quaternion localRotation { get => rotation; set => rotation = value; }
	public Vector3 localEulerAngles { get => rotation.eulerAngles; set => rotation.eulerAngles = value; }

	public Vector3 forward
	{
		get
		{
			double a = rotation.eulerAngles.y * Math.PI / 180;
			return new((float)Math.Sin(a), 0, (float)Math.Cos(a));
		}
	}

	public Vector3 InverseTransformDirection(Vector3 d)
	{
		Vector3 f = forward;
		return new(d.x * f.z - d.z * f.x, d.y, d.x * f.x + d.z * f.z);
	}

	/// <summary>
	/// Ignores localScale, which Unity's InverseTransformPoint divides out.
	/// </summary>
	public Vector3 InverseTransformPoint(Vector3 p) => InverseTransformDirection(p - position);

	public void LookAt(Transform t)
	{
		Vector3 d = t.position - position;
		rotation.eulerAngles = new(0, (float)(Math.Atan2(d.x, d.z) * 180 / Math.PI), 0);
	}
}
