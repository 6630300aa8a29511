/*
 * Base component that gives Player overridable Awake and Start hooks, which are empty here.
 */
using UnityEngine;

[System.Serializable]
public class PlayerControls : MonoBehaviour
{
	public virtual void  Awake ()
	{
	
	}

	public virtual void  Start ()
	{
	
	}


}
