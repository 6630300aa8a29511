/*
 * Shake sets a size and a duration on the instance that Awake published. Until that time runs out,
 * each frame adds a random x and y offset within that size.
 */
using UnityEngine;

public class CameraShake : MonoBehaviour
{
	public static CameraShake cam;

	float amount;
	float timeLeft;

	public void Awake()
	{
		cam = this;
	}

	public static void Shake(float _amount, float _time)
	{
		cam.amount = _amount;
		cam.timeLeft = _time;
	}

	public void Update()
	{
		if(timeLeft > 0)
		{
			timeLeft -= Time.deltaTime;
			transform.position += new Vector3(Random.Range(-amount, amount), Random.Range(-amount, amount), 0);
		}
	}
}
