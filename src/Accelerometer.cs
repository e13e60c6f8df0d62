/*
 * Switches the controls between accelerometer and on-screen joysticks and updates the HUD to
 * match. Awake applies the current static Controls.IsAccelerometer setting once, and each click
 * flips the setting and applies it again, so the flag and the display stay paired.
 * ToggleAccelerometer first sets the two On/Off labels. Outside the web player it then shows
 * either the joystick textures or the Acceleration button and moves the Moves object sideways. In
 * the web player it hides all of them.
 */
using System;
using UnityEngine;

[Serializable]
public class Accelerometer : MonoBehaviour
{
    /// <summary>
    /// Index 0 is the material for an "Off" label and index 1 for an "On" label, so the array needs
    /// at least two entries.
    /// </summary>
    public Material[] MatColor;

    public virtual void Awake()
    {
        ToggleAccelerometer();
    }

    public virtual void OnMouseDown()
    {
        // The flag is flipped before the redraw, so ToggleAccelerometer shows the new state.
        Controls.IsAccelerometer = !Controls.IsAccelerometer;

        ToggleAccelerometer();
    }

    public virtual void ToggleAccelerometer()
    {
        if (Controls.IsAccelerometer == false)
        {
            GameObject.Find("AccelerometerOnOff").guiText.text = "Off";
            GameObject.Find("AccelerometerOnOff").guiText.material = MatColor[0];
            GameObject.Find("JoystickOnOff").guiText.text = "On";
            GameObject.Find("JoystickOnOff").guiText.material = MatColor[1];
        }
        else
        {
            GameObject.Find("AccelerometerOnOff").guiText.text = "On";
            GameObject.Find("AccelerometerOnOff").guiText.material = MatColor[1];
            GameObject.Find("JoystickOnOff").guiText.text = "Off";
            GameObject.Find("JoystickOnOff").guiText.material = MatColor[0];
        }

        // Moves gets x 0.5 when the joysticks are shown and 0.85 otherwise, including the web
        // player, where neither the joysticks nor the Acceleration button appear.
        if (!Splash.IsWebPlayer)
            if (Controls.IsAccelerometer == false)
            {
                GameObject.Find("LeftJoystick").guiTexture.enabled = true;
                GameObject.Find("RightJoystick").guiTexture.enabled = true;
                GameObject.Find("LeftJoyStickContainer").guiTexture.enabled = true;
                GameObject.Find("RightJoyStickContainer").guiTexture.enabled = true;
                GameObject.Find("Acceleration").guiTexture.enabled = false;
                var x = 0.5F;
                var vec = GameObject.Find("Moves").transform.position;
                vec.x = x;
                GameObject.Find("Moves").transform.position = vec;
            }
            else
            {
                GameObject.Find("LeftJoystick").guiTexture.enabled = false;
                GameObject.Find("RightJoystick").guiTexture.enabled = false;
                GameObject.Find("LeftJoyStickContainer").guiTexture.enabled = false;
                GameObject.Find("RightJoyStickContainer").guiTexture.enabled = false;
                GameObject.Find("Acceleration").guiTexture.enabled = true;
                var x = 0.85F;
                var vec = GameObject.Find("Moves").transform.position;
                vec.x = x;
                GameObject.Find("Moves").transform.position = vec;
            }
        else
        {
            GameObject.Find("LeftJoystick").guiTexture.enabled = false;
            GameObject.Find("RightJoystick").guiTexture.enabled = false;
            GameObject.Find("LeftJoyStickContainer").guiTexture.enabled = false;
            GameObject.Find("RightJoyStickContainer").guiTexture.enabled = false;
            GameObject.Find("Acceleration").guiTexture.enabled = false;
            var x = 0.85F;
            var vec = GameObject.Find("Moves").transform.position;
            vec.x = x;
            GameObject.Find("Moves").transform.position = vec;
        }
    }
}
