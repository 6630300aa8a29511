/*
 * Holds a pooled object's pool, cached references, id, and in-use and collected flags.
 */
using UnityEngine;

[System.Serializable]
public class PoolObject : MonoBehaviour
{
	public ObjectPool pool;
	public Transform tf;
	public GameObject go;
	public PoolObject script;
	
	public int id; 
	
	public bool inUse;
	
	public bool collected;


	public void  ResetObject ()
	{
	}


}
