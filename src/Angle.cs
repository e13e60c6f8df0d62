/*
 * Cycles the static Controls.AccUpDownAngle through 0.4, 0.5 and 0.6 and shows each value as 36°,
 * 45° or 54°. It works on either of two objects: the Angle parent writes its AngleNumb child's
 * text, and AngleNumb writes its own. Start only shows the current value. Each click advances it
 * one step and wraps from 0.6 back to 0.4.
 */
using System;
using UnityEngine;

[Serializable]
public class Angle : MonoBehaviour
{
    public virtual void Start()
    {
        // Only the Angle object sets a label on start, and a value outside the three steps leaves
        // the text unchanged.
        if (gameObject.name == "Angle")
            if (Controls.AccUpDownAngle == 0.4F)
            {
                Controls.AccUpDownAngle = 0.4F;
                transform.Find("AngleNumb").guiText.text = "36°";
            }
            else if (Controls.AccUpDownAngle == 0.5F)
            {
                Controls.AccUpDownAngle = 0.5F;
                transform.Find("AngleNumb").guiText.text = "45°";
            }
            else if (Controls.AccUpDownAngle == 0.6F)
            {
                Controls.AccUpDownAngle = 0.6F;
                transform.Find("AngleNumb").guiText.text = "54°";
            }
    }
    public virtual void OnMouseDown()
    {
        if (gameObject.name == "Angle")
        {
            if (Controls.AccUpDownAngle == 0.4F)
            {
                Controls.AccUpDownAngle = 0.5F;
                transform.Find("AngleNumb").guiText.text = "45°";
                // Each branch returns, so one click moves one step instead of falling into the
                // next test.
                return;
            }

            if (Controls.AccUpDownAngle == 0.5F)
            {
                Controls.AccUpDownAngle = 0.6F;
                transform.Find("AngleNumb").guiText.text = "54°";
                return;
            }

            if (Controls.AccUpDownAngle == 0.6F)
            {
                Controls.AccUpDownAngle = 0.4F;
                transform.Find("AngleNumb").guiText.text = "36°";
                return;
            }
        }

        if (gameObject.name == "AngleNumb")
            if (Controls.AccUpDownAngle == 0.4F)
            {
                Controls.AccUpDownAngle = 0.5F;
                guiText.text = "45°";
            }
            else if (Controls.AccUpDownAngle == 0.5F)
            {
                Controls.AccUpDownAngle = 0.6F;
                guiText.text = "54°";
            }
            else if (Controls.AccUpDownAngle == 0.6F)
            {
                Controls.AccUpDownAngle = 0.4F;
                guiText.text = "36°";
            }
    }
}
