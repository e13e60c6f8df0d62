// Stand-in for the Moga game pad plug-in's controller manager (class Moga_ControllerManager). Not a
// copy of the maker's code; written from the game's uses in src/. The key codes and axis names
// say which MogaPad keys and axes each pad control is; the pad's state is in MogaPad (Moga_Input.cs).
using UnityEngine;

public class Moga_ControllerManager : MonoBehaviour
{
	public KeyCode p1ButtonA = KeyCode.JoystickButton0;
	public KeyCode p1ButtonB = KeyCode.JoystickButton1;
	public KeyCode p1ButtonX = KeyCode.JoystickButton2;
	public KeyCode p1ButtonY = KeyCode.JoystickButton3;
	public KeyCode p1ButtonL1 = KeyCode.JoystickButton4;
	public KeyCode p1ButtonR1 = KeyCode.JoystickButton5;
	public KeyCode p1ButtonSelect = KeyCode.JoystickButton6;
	public KeyCode p1ButtonStart = KeyCode.JoystickButton7;
	public KeyCode p1ButtonL3 = KeyCode.JoystickButton8;
	public KeyCode p1ButtonR3 = KeyCode.JoystickButton9;
	public KeyCode p1ButtonL2 = KeyCode.JoystickButton10;
	public KeyCode p1ButtonR2 = KeyCode.JoystickButton11;
	public KeyCode p1ButtonDPadUp = KeyCode.JoystickButton12;
	public KeyCode p1ButtonDPadDown = KeyCode.JoystickButton13;
	public KeyCode p1ButtonDPadLeft = KeyCode.JoystickButton14;
	public KeyCode p1ButtonDPadRight = KeyCode.JoystickButton15;

	public string p1AxisHorizontal = "Moga Horizontal";
	public string p1AxisVertical = "Moga Vertical";
	public string p1AxisLookHorizontal = "Moga Look Horizontal";
	public string p1AxisLookVertical = "Moga Look Vertical";
	public string p1AxisL2 = "Moga L2";
	public string p1AxisR2 = "Moga R2";

	public bool isControllerConnected()
	{
		return MogaPad.Connected;
	}

	// A pad that is not connected is not reported as a Pro.
	public bool isControllerMogaPro()
	{
		return MogaPad.Connected && MogaPad.Pro;
	}
}
