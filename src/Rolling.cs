/*
 * Pilot-screen tile for the one-point Rolling unlock. SkillTile selects the tile and spends the
 * point, while this class keeps the level in SkillPoints.UnlockRolling and the point in
 * PointsInTechnical.
 */
using UnityEngine;

/// <summary>
/// Rolling unlocks with a single point, shown as 0/1 or 1/1. The point goes into PointsInTechnical.
/// </summary>
[System.Serializable]
public class Rolling : SkillTile
{
	protected override string Skill { get { return "Rolling"; } }
	protected override int MaxLevel { get { return 1; } }
	/// <summary>
	/// Level is the flag read as 0 or 1, and writing anything but 1 clears it, so SkillTile.Start's
	/// write-back keeps a saved unlock.
	/// </summary>
	protected override int Level { get { return SkillPoints.UnlockRolling ? 1 : 0; } set { SkillPoints.UnlockRolling = value == 1; } }
	protected override int RowPoints { get { return SkillPoints.PointsInTechnical; } set { SkillPoints.PointsInTechnical = value; } }

	public virtual void SelectRolling()
	{
		Select();
	}

	protected override void ShowInformation()
	{
		GameObject.Find("MoveName").guiText.text = "Rolling";
		GameObject.Find("Description").guiText.text = "This new skill lets you barrel roll to the left or right, \nmoving sideways 50% faster while the roll lasts.";
		// The web player gets the first text and other builds the second, with the third added
		// when a Moga controller is in use.
		ShowControls("Hold A or D and click the middle mouse button to perform.",
			"Accelerometer Controls: \nSwipe quickly left or right on the screen to perform.\n\nJoystick Controls:\nPush the left joystick left or right and double tap \nthe right joystick.",
			"Press L2 or R2, or double tap L1 or R1, to perform.");
	}
}
