/*
 * Toggles the shared Controls.InvertY setting on click and mirrors it onto the On/Off labels under
 * both the Touch and Web menus. Start calls InvertAxis once, so the labels match the stored
 * setting before any click.
 */
using System;
using UnityEngine;

[Serializable]
public class InvertYOption : MonoBehaviour
{
	/// <summary>
	/// Needs at least two entries: index 0 colours the Off label and index 1 colours the On label.
	/// </summary>
	public Material[] MatColor;

	public virtual void Start()
	{
		this.InvertAxis();
	}

	public virtual void OnMouseDown()
	{
		// The flag is flipped before InvertAxis runs, so the labels show the new value.
		Controls.InvertY = !Controls.InvertY;
		this.InvertAxis();
	}

	/// <summary>
	/// Both branches of the name check write the same labels in the same way, so the result depends
	/// only on Controls.InvertY. Either branch requires all four label paths to exist in the scene.
	/// </summary>
	public virtual void InvertAxis()
	{
		if (base.gameObject.name == "Invert Y Axis")
		{
			if (!Controls.InvertY)
			{
				GameObject.Find("Touch/Invert Y Axis/InvertAxisOnOff").guiText.text = "Off";
				GameObject.Find("Touch/Invert Y Axis/InvertAxisOnOff").guiText.material = this.MatColor[0];
				GameObject.Find("Web/Invert Y Axis/InvertAxisOnOff").guiText.text = "Off";
				GameObject.Find("Web/Invert Y Axis/InvertAxisOnOff").guiText.material = this.MatColor[0];
			}
			else
			{
				GameObject.Find("Touch/Invert Y Axis/InvertAxisOnOff").guiText.text = "On";
				GameObject.Find("Touch/Invert Y Axis/InvertAxisOnOff").guiText.material = this.MatColor[1];
				GameObject.Find("Web/Invert Y Axis/InvertAxisOnOff").guiText.text = "On";
				GameObject.Find("Web/Invert Y Axis/InvertAxisOnOff").guiText.material = this.MatColor[1];
			}
		}
		else if (!Controls.InvertY)
		{
			GameObject.Find("Touch/Invert Y Axis/InvertAxisOnOff").guiText.text = "Off";
			GameObject.Find("Touch/Invert Y Axis/InvertAxisOnOff").guiText.material = this.MatColor[0];
			GameObject.Find("Web/Invert Y Axis/InvertAxisOnOff").guiText.text = "Off";
			GameObject.Find("Web/Invert Y Axis/InvertAxisOnOff").guiText.material = this.MatColor[0];
		}
		else
		{
			GameObject.Find("Touch/Invert Y Axis/InvertAxisOnOff").guiText.text = "On";
			GameObject.Find("Touch/Invert Y Axis/InvertAxisOnOff").guiText.material = this.MatColor[1];
			GameObject.Find("Web/Invert Y Axis/InvertAxisOnOff").guiText.text = "On";
			GameObject.Find("Web/Invert Y Axis/InvertAxisOnOff").guiText.material = this.MatColor[1];
		}
	}
}
