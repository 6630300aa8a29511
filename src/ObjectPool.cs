/*
 * Reuses a fixed set of objects: Awake links each to the pool, caches its parts, numbers it and
 * hides it. Get hands out the first free one, and Return frees and resets it.
 */
using UnityEngine;

public class ObjectPool : MonoBehaviour
{
	public PoolObject[] objects;

	public void Awake()
	{
		for(int i = 0; i < objects.Length; i++)
		{
			PoolObject obj = objects[i];
			obj.pool = this;
			obj.tf = obj.transform;
			obj.go = obj.gameObject;
			obj.script = obj;
			obj.id = i;
			obj.go.SetActive(false);
		}
	}

	public PoolObject Get()
	{
		foreach(PoolObject obj in objects)
		{
			if(!obj.inUse)
			{
				obj.inUse = true;
				obj.collected = false;
				obj.go.SetActive(true);
				return obj;
			}
		}
		// When every object is in use this gives null; the pool never grows.
		return null;
	}

	public void Return(PoolObject obj)
	{
		obj.inUse = false;
		obj.go.SetActive(false);
		obj.ResetObject();
	}
}
