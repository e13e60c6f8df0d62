/*
 * Switches between joystick and accelerometer input by flipping the shared
 * Controls.IsAccelerometer flag on click, then updates the two On/Off labels and which on-screen
 * control textures are shown. On the web player every joystick and accelerometer texture is
 * hidden, whatever the flag says. On other platforms the joysticks show in joystick mode and the
 * accelerometer texture shows in accelerometer mode. The "Moves" object is shifted horizontally to
 * fit the chosen layout, and Awake applies the current setting once at load.
 */
using System;
using UnityEngine;

[Serializable]
public class JoyStick : MonoBehaviour
{
	/// <summary>
	/// Index 0 is the Off material and index 1 is the On material.
	/// </summary>
	public Material[] MatColor;

	public virtual void Awake()
	{
		this.ToggleJoystick();
	}

	public virtual void OnMouseDown()
	{
		Controls.IsAccelerometer = !Controls.IsAccelerometer;
		this.ToggleJoystick();
	}

	public virtual void ToggleJoystick()
	{
		// The labels are updated on every platform, including the web player, even though its
		// control textures are hidden below.
		if (!Controls.IsAccelerometer)
		{
			GameObject.Find("JoystickOnOff").guiText.text = "On";
			GameObject.Find("JoystickOnOff").guiText.material = this.MatColor[1];
			GameObject.Find("AccelerometerOnOff").guiText.text = "Off";
			GameObject.Find("AccelerometerOnOff").guiText.material = this.MatColor[0];
		}
		else
		{
			GameObject.Find("JoystickOnOff").guiText.text = "Off";
			GameObject.Find("JoystickOnOff").guiText.material = this.MatColor[0];
			GameObject.Find("AccelerometerOnOff").guiText.text = "On";
			GameObject.Find("AccelerometerOnOff").guiText.material = this.MatColor[1];
		}
		if (Splash.IsWebPlayer)
		{
			GameObject.Find("LeftJoystick").guiTexture.enabled = false;
			GameObject.Find("RightJoystick").guiTexture.enabled = false;
			GameObject.Find("LeftJoyStickContainer").guiTexture.enabled = false;
			GameObject.Find("RightJoyStickContainer").guiTexture.enabled = false;
			GameObject.Find("Acceleration").guiTexture.enabled = false;
			// Only x is changed, so y and z of "Moves" keep their values. It goes to 0.85 whenever
			// the joysticks are hidden and to 0.5 when they are shown.
			Vector3 position = GameObject.Find("Moves").transform.position;
			position.x = 0.85f;
			GameObject.Find("Moves").transform.position = position;
		}
		else
		{
			if (!Controls.IsAccelerometer)
			{
				GameObject.Find("LeftJoystick").guiTexture.enabled = true;
				GameObject.Find("RightJoystick").guiTexture.enabled = true;
				GameObject.Find("LeftJoyStickContainer").guiTexture.enabled = true;
				GameObject.Find("RightJoyStickContainer").guiTexture.enabled = true;
				GameObject.Find("Acceleration").guiTexture.enabled = false;
				Vector3 position = GameObject.Find("Moves").transform.position;
				position.x = 0.5f;
				GameObject.Find("Moves").transform.position = position;
			}
			else
			{
				GameObject.Find("LeftJoystick").guiTexture.enabled = false;
				GameObject.Find("RightJoystick").guiTexture.enabled = false;
				GameObject.Find("LeftJoyStickContainer").guiTexture.enabled = false;
				GameObject.Find("RightJoyStickContainer").guiTexture.enabled = false;
				GameObject.Find("Acceleration").guiTexture.enabled = true;
				Vector3 position = GameObject.Find("Moves").transform.position;
				position.x = 0.85f;
				GameObject.Find("Moves").transform.position = position;
			}
		}
	}
}
