/*
 * Local-space variant of the spin for the siren: it rotates around local y and/or z, and
 * SetOrigState restores the local rotation captured in Awake.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class SpinSiren : MonoBehaviour
{
	public float spinSpeed = 250;
	
	public bool startDisabled;
	
	public float delayTime;
	
	public bool X;
	public bool Y = true;
	public bool Z;
	
	Quaternion origRot;
	
	Transform tf;
	
	public void Awake()
	{
		tf = transform;
		origRot = transform.localRotation;
		
		if(startDisabled)
			enabled = false;
		
		
		
		// Coroutines keep running on a disabled component, so this still re-enables the spin after
		// delayTime seconds. startDisabled therefore only holds for that delay.
		StartCoroutine(StartDelay());
	}
	
	public IEnumerator StartDelay() 
	{
		yield return new WaitForSeconds(delayTime);
		
		enabled = true;
		
	}
	
	public void Update()
	{
		if(Y) 
		{
			Quaternion rot = tf.localRotation;
			Vector3 euler = rot.eulerAngles;
			euler.y += spinSpeed * Time.deltaTime;
			rot.eulerAngles = euler;
			tf.localRotation = rot;
		}

		if(Z)
		{
			Quaternion rot = tf.localRotation;
			Vector3 euler = rot.eulerAngles;
			euler.z += spinSpeed * Time.deltaTime;
			rot.eulerAngles = euler;
			tf.localRotation = rot;
		}
	}

	public void SetOrigState ()
	{
		transform.localRotation = origRot;
	}


}
