// Unity stand-in: KeyCode.
namespace UnityEngine;

/// <summary>
/// Twelve of Unity's many key names, numbered differently.
/// </summary>
public enum KeyCode { UpArrow, DownArrow, LeftArrow, RightArrow, JoystickButton0, JoystickButton1, JoystickButton2, JoystickButton3, JoystickButton4, JoystickButton5, JoystickButton6, JoystickButton7 }
