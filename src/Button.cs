/*
 * Records its pressed state from OnPress, and on a click sends message to every component on
 * target.
 */
using UnityEngine;

public class Button : MonoBehaviour
{
	public bool down;

	public GameObject target;
	public string message;

	public Vector3 pos;

	public void OnPress(bool _down)
	{
		down = _down;
	}

	public void OnClick()
	{
		target.SendMessage(message);
	}

	public void SetPos()
	{
		transform.localPosition = pos;
	}
}
