/*
 * Holds one control scheme's buttons; ResetPress clears the pressed flag of each assigned button
 * and skips null ones.
 */
using UnityEngine;

public class ControlType : MonoBehaviour
{
	public Button up;
	public Button down;
	public Button left;
	public Button right;
	public Button action1;
	public Button action2;

	public void ResetPress()
	{
		foreach(Button but in new Button[] {up, down, left, right, action1, action2})
			if(but)
				but.down = false;
	}
}
