// MOGA plug-in stand-in: Moga; no pad is connected unless the host sets hasMoga.
using UnityEngine;

public class Moga
{
	public static Moga_Input Input = new();
	public static bool hasMoga;
	public static KeyCode aButtonKeyCode = KeyCode.JoystickButton0, xButtonKeyCode = KeyCode.JoystickButton2,
		l1ButtonKeyCode = KeyCode.JoystickButton4, l2ButtonKeyCode = KeyCode.JoystickButton6,
		r1ButtonKeyCode = KeyCode.JoystickButton5, r2ButtonKeyCode = KeyCode.JoystickButton7;
}
