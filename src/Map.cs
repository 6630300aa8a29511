/*
 * Lays coins and the power-up along the waypoints ahead of the player and clears them behind.
 * UpdateCoins fills waypoints coinWP through lastWP with pooled coins and sets looping once lastWP
 * passes the end, which lets ResetLoop zero both counters. ClearCoins collects or returns each
 * coin by its distance from the player.
 */
using UnityEngine;

public class Map : MonoBehaviour
{
	public static Transform[] wayPoints;
	public static bool showHealth;

	public Transform[] _wayPoints;

	public Car car1;
	public PowerUp pup;
	public ObjectPool coins;

	public int lastWP;
	public bool looping;

	public float reach = 3;
	public float magReach = 15;

	int coinWP;

	public void Awake()
	{
		wayPoints = _wayPoints;
	}

	public void UpdateCoins()
	{
		int firstWP = coinWP;

		for(; coinWP <= lastWP && coinWP < wayPoints.Length; coinWP++)
			coins.Get().tf.position = wayPoints[coinWP].position;

		if(lastWP >= wayPoints.Length)
			looping = true;

		if(!pup.inUse)
		{
			showHealth = pup.healthBar.localScale.y > 0.5f;

			// Example: filling waypoints 4 to 9 leaves firstWP 4 and coinWP 10, so the power-up
			// goes on waypoint 7.
			pup.wp = (firstWP + coinWP)/2;
			pup.inUse = true;
			pup.tf.position = wayPoints[pup.wp].position;
			pup.GetPup();
		}
	}

	public void ClearCoins()
	{
		foreach(PoolObject coin in coins.objects)
		{
			if(coin.inUse)
			{
				Vector3 relativePos = Player.tf.InverseTransformPoint(coin.tf.position);

				// Distance is measured from the player; the magnet raises the reach from 3 to 15.
				if(relativePos.magnitude < (PowerUp.magOn ? magReach : reach))
				{
					coin.collected = true;
					Score.coins += PowerUp.multOn ? 2 : 1;
					coins.Return(coin);
				}
				else if(relativePos.z < -reach)
					coins.Return(coin);
			}
		}

		if(pup.inUse && (pup.collected || Player.tf.InverseTransformPoint(pup.tf.position).z < -reach))
			pup.inUse = pup.collected = false;
	}

	public void ResetLoop()
	{
		if(looping)
		{
			looping = false;
			lastWP = coinWP = 0;
		}
	}
}
