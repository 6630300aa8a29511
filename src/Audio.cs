/*
 * Holds three sound sources and publishes the instance as sfx when it wakes.
 */
using UnityEngine;

public class Audio : MonoBehaviour
{
	public static Audio sfx;

	public AudioSource gotPup;
	public AudioSource whoosh;
	public AudioSource ching;

	public void Awake()
	{
		sfx = this;
	}
}
