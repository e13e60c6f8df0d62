/*
 * Fits the stealth unlock flag into SkillTile's level and row-point overrides. It also writes the
 * skill's name, description and control instructions into GUIText objects found by name.
 */
using UnityEngine;

/// <summary>
/// Stealth unlocks with a single point, shown as 0/1 or 1/1. The point goes into PointsInExpert.
/// </summary>
[System.Serializable]
public class Stealth : SkillTile
{
	protected override string Skill { get { return "Stealth"; } }
	protected override int MaxLevel { get { return 1; } }
	/// <summary>
	/// Only a value of exactly 1 sets the flag; 0 or any other value clears it.
	/// </summary>
	protected override int Level { get { return SkillPoints.UnlockStealth ? 1 : 0; } set { SkillPoints.UnlockStealth = value == 1; } }
	protected override int RowPoints { get { return SkillPoints.PointsInExpert; } set { SkillPoints.PointsInExpert = value; } }

	public virtual void SelectStealth()
	{
		Select();
	}

	protected override void ShowInformation()
	{
		// The scene must hold objects named MoveName and Description, because each Find result is
		// dereferenced at once.
		GameObject.Find("MoveName").guiText.text = "Stealth";
		GameObject.Find("Description").guiText.text = "This new skill cloaks the aircraft for 5 seconds: obstacles, \nvehicles and fire lines cannot hurt it.";
		ShowControls("Press Q or click the Stealth button to perform.",
			"Accelerometer Controls: \nTap the Stealth button to perform.\n\nJoystick Controls:\nTap the Stealth button to perform.",
			"Press B to perform.");
	}
}
