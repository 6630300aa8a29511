/*
 * Each frame sets the camera distance behind and height above the player's transform, then turns
 * it to face the player.
 */
using UnityEngine;

public class CameraScript : MonoBehaviour
{
	public float distance = 10;
	public float height = 5;

	public void Update()
	{
		transform.position = Player.tf.position - Player.tf.forward*distance + new Vector3(0, height, 0);
		transform.LookAt(Player.tf);
	}
}
