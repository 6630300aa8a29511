/*
 * Puts the car on its start waypoint's position and rotation, read from Map.wayPoints, which
 * Map.Awake must fill first.
 */
using UnityEngine;

public class Car : MonoBehaviour
{
	public int startWP;

	public void ResetCar()
	{
		transform.position = Map.wayPoints[startWP].position;
		transform.rotation = Map.wayPoints[startWP].rotation;
	}
}
