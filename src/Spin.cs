/*
 * Rotates the object in world space each frame by spinSpeed degrees per second around y and/or z:
 * 250 over a 0.02 s frame gives 5 degrees. startDisabled keeps it off until something enables it,
 * and SetOrigState restores the rotation captured in Awake.
 */
using UnityEngine;

[System.Serializable]
public class Spin : MonoBehaviour
{
	public float spinSpeed = 250;

	public bool startDisabled;
	
	public bool X;
	public bool Y = true;
	public bool Z;
	
	Quaternion origRot;
	
	Transform tf;
	
	public void Awake()
	{
		tf = transform;
		origRot = transform.rotation;
		
		if(startDisabled)
			enabled = false;
	}
	
	public void Update()
	{
		if(Y) 
		{
			Quaternion rot = tf.rotation;
			Vector3 euler = rot.eulerAngles;
			euler.y += spinSpeed * Time.deltaTime;
			rot.eulerAngles = euler;
			tf.rotation = rot;
		}

		if(Z)
		{
			Quaternion rot = tf.rotation;
			Vector3 euler = rot.eulerAngles;
			euler.z += spinSpeed * Time.deltaTime;
			rot.eulerAngles = euler;
			tf.rotation = rot;
		}
	}

	public void SetOrigState ()
	{
		transform.rotation = origRot;
	}


}
