/*
 * On Awake, sets the render queue of the shared material to the inspector value, which changes it
 * for every object that shares that material.
 */
using UnityEngine;

public class SetRenderQueue : MonoBehaviour
{
	public int queue;
	
	public void Awake()
	{
		renderer.sharedMaterial.renderQueue = queue;
	}
}
