/*
 * Turns drag into a steer value from -1 to 1, shown as up to 90 degrees of roll; when not pressed,
 * the value eases back to 0.
 */
using UnityEngine;

public class SteeringWheel : MonoBehaviour
{
	public float steerInput;

	public float dragScale = 0.01f;

	bool pressed;

	public void OnPress(bool _pressed)
	{
		pressed = _pressed;
	}

	public void OnDrag(Vector2 delta)
	{
		steerInput = Mathf.Clamp(steerInput + delta.x*dragScale, -1, 1);
		Turn();
	}

	public void Update()
	{
		if(!pressed)
		{
			// Example: at 60 frames a second each frame keeps 1 - 8/60 of the value, so 1 drops to
			// about 0.87.
			steerInput = Mathf.Lerp(steerInput, 0, 8 * Time.deltaTime);
			Turn();
		}
	}

	void Turn()
	{
		Vector3 angles = transform.localEulerAngles;
		angles.z = -steerInput*90;
		transform.localEulerAngles = angles;
	}
}
