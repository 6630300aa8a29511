/*
 * Moves the car each frame from its control flags and steer value, and counts collision damage.
 * Update reads the forward speed from the rigidbody, applies throttle or coasting, brake, boost
 * and drag, then clamps it. It turns the car by the steer value and writes the velocity back along
 * the new heading.
 */
using UnityEngine;

public class VehicleParent : MonoBehaviour
{
	public bool up;
	public bool down;
	public bool left;
	public bool right;
	public bool action1;
	public bool action2;

	public float steerInput;
	public float brakeInput;
	public float boost;

	public float topSpeed = 60;
	public float accel = 20;
	public float turnSpeed = 60;
	public float damage = 0.25f;

	public Transform healthBar;

	Rigidbody rb;

	public void Awake()
	{
		rb = GetComponent<Rigidbody>();
	}

	public void ClearControls()
	{
		up = down = left = right = action1 = action2 = false;
	}

	public void ResetVehicle()
	{
		rb.velocity = Vector3.zero;
		rb.constraints = RigidbodyConstraints.FreezeAll;
		rb.useGravity = false;
		boost = 0;

		Vector3 barScale = healthBar.localScale;
		barScale.y = 0;
		healthBar.localScale = barScale;
	}

	public void Update()
	{
		// Input only drives during play, so the car rolls to a stop once a run ends.
		if(!Director.inGame)
			ClearControls();

		brakeInput = down ? 1 : 0;

		float speed = transform.InverseTransformDirection(rb.velocity).z;
		// Example: holding up at 60 frames a second adds 20/60, about 0.33, per frame. Without it
		// the car loses 4/60, and the brake takes 40/60 more.
		speed += ((up ? accel : -accel*0.2f) - brakeInput*accel*2) * Time.deltaTime;

		if(action1)
			speed += (accel + boost) * Time.deltaTime;

		if(action2)
			speed = Mathf.Lerp(speed, 0, 3 * Time.deltaTime);

		// Speed never goes below 0, so braking stops the car rather than reversing it; boost lifts
		// the cap from 60 to 90.
		speed = Mathf.Clamp(speed, 0, topSpeed * (action1 ? 1.5f : 1));

		// A non-zero analog steer overrides the buttons; left and right held together cancel to 0.
		float steer = Mathf.Clamp(steerInput != 0 ? steerInput : (right ? 1 : 0) - (left ? 1 : 0), -1, 1);

		Vector3 angles = transform.localEulerAngles;
		angles.y += steer * turnSpeed * Time.deltaTime;
		transform.localEulerAngles = angles;

		rb.velocity = transform.forward * speed;
	}

	public void OnCollisionEnter()
	{
		if(Director.inGame)
		{
			Vector3 barScale = healthBar.localScale;
			barScale.y += damage;
			healthBar.localScale = barScale;

			// From an empty bar, at 0.25 a hit, the fourth hit reaches 1.
			if(barScale.y >= 1)
			{
				Player player = GetComponent<Player>();
				player.StartCoroutine(player.Die());
			}
		}
	}
}
