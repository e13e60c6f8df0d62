/*
 * Shows and cycles the accelerometer sensitivity stored in Controls.AccSensitivity, which takes
 * the values 2 to 6 and is displayed as 1 to 5. Start writes the current value into the child
 * label of the "Sensitivity" object. A click on that object or on its "SensitivityNumb" label
 * advances the value by one, wrapping from 6 back to 2.
 */
using System;
using UnityEngine;

[Serializable]
public class Sensitivity : MonoBehaviour
{
	public virtual void Start()
	{
		if (base.gameObject.name == "Sensitivity")
		{
			// Only the label changes here. The displayed number is the stored value minus one, so
			// 4 shows "3". A value outside 2 to 6 leaves the label untouched.
			if (Controls.AccSensitivity == 2)
			{
				Controls.AccSensitivity = 2;
				base.transform.Find("SensitivityNumb").guiText.text = "1";
			}
			else if (Controls.AccSensitivity == 3)
			{
				Controls.AccSensitivity = 3;
				base.transform.Find("SensitivityNumb").guiText.text = "2";
			}
			else if (Controls.AccSensitivity == 4)
			{
				Controls.AccSensitivity = 4;
				base.transform.Find("SensitivityNumb").guiText.text = "3";
			}
			else if (Controls.AccSensitivity == 5)
			{
				Controls.AccSensitivity = 5;
				base.transform.Find("SensitivityNumb").guiText.text = "4";
			}
			else if (Controls.AccSensitivity == 6)
			{
				Controls.AccSensitivity = 6;
				base.transform.Find("SensitivityNumb").guiText.text = "5";
			}
		}
	}

	public virtual void OnMouseDown()
	{
		if (base.gameObject.name == "Sensitivity")
		{
			// Each step returns at once, so the next test cannot match the value just written and
			// one click advances only one step. For example, 5 becomes 6 and shows "5", and 6
			// wraps to 2 and shows "1".
			if (Controls.AccSensitivity == 2)
			{
				Controls.AccSensitivity = 3;
				base.transform.Find("SensitivityNumb").guiText.text = "2";
				return;
			}
			if (Controls.AccSensitivity == 3)
			{
				Controls.AccSensitivity = 4;
				base.transform.Find("SensitivityNumb").guiText.text = "3";
				return;
			}
			if (Controls.AccSensitivity == 4)
			{
				Controls.AccSensitivity = 5;
				base.transform.Find("SensitivityNumb").guiText.text = "4";
				return;
			}
			if (Controls.AccSensitivity == 5)
			{
				Controls.AccSensitivity = 6;
				base.transform.Find("SensitivityNumb").guiText.text = "5";
				return;
			}
			if (Controls.AccSensitivity == 6)
			{
				Controls.AccSensitivity = 2;
				base.transform.Find("SensitivityNumb").guiText.text = "1";
				return;
			}
		}
		// When the label itself is clicked it writes its own text instead of a child's. The
		// else-if chain gives the same single step as the returns above, and neither path changes
		// a value outside 2 to 6.
		if (base.gameObject.name == "SensitivityNumb")
		{
			if (Controls.AccSensitivity == 2)
			{
				Controls.AccSensitivity = 3;
				base.guiText.text = "2";
			}
			else if (Controls.AccSensitivity == 3)
			{
				Controls.AccSensitivity = 4;
				base.guiText.text = "3";
			}
			else if (Controls.AccSensitivity == 4)
			{
				Controls.AccSensitivity = 5;
				base.guiText.text = "4";
			}
			else if (Controls.AccSensitivity == 5)
			{
				Controls.AccSensitivity = 6;
				base.guiText.text = "5";
			}
			else if (Controls.AccSensitivity == 6)
			{
				Controls.AccSensitivity = 2;
				base.guiText.text = "1";
			}
		}
	}
}
