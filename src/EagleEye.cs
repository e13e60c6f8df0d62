/*
 * Pilot-screen tile for the one-point Eagle Eye unlock. SkillTile does the selecting and spending,
 * and this class maps its level onto SkillPoints.UnlockEagleEye and its spent point onto
 * PointsInElite.
 */
using UnityEngine;

/// <summary>
/// Eagle Eye unlocks with a single point, shown as 0/1 or 1/1. The point goes into PointsInElite.
/// </summary>
[System.Serializable]
public class EagleEye : SkillTile
{
	protected override string Skill { get { return "EagleEye"; } }
	protected override int MaxLevel { get { return 1; } }
	/// <summary>
	/// The flag reads as level 0 or 1, and only a level of exactly 1 sets it, so with MaxLevel 1 a
	/// single spent point unlocks the move.
	/// </summary>
	protected override int Level { get { return SkillPoints.UnlockEagleEye ? 1 : 0; } set { SkillPoints.UnlockEagleEye = value == 1; } }
	protected override int RowPoints { get { return SkillPoints.PointsInElite; } set { SkillPoints.PointsInElite = value; } }

	public virtual void SelectEagleEye()
	{
		Select();
	}

	protected override void ShowInformation()
	{
		GameObject.Find("MoveName").guiText.text = "Eagle Eye";
		GameObject.Find("Description").guiText.text = "This new skill slows time down for a few seconds, \ngiving you more time to dodge.";
		ShowControls("Press E or click the Eagle Eye button to perform.",
			"Accelerometer Controls: \nTap the Eagle Eye button to perform.\n\nJoystick Controls:\nTap the Eagle Eye button to perform.",
			"Press X to perform.");
	}
}
