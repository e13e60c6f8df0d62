using UnityEngine;

/// <summary>
/// Stealth Time upgrade in five levels, each adding 0.05 to the multiplier: 0/5 is 1.0 and 5/5 is 1.25.
/// Stealth lasts 5 seconds times it. The points go into PointsInExpert.
/// </summary>
[System.Serializable]
public class StealthTime : SkillTile
{
	protected override string Skill { get { return "StealthTime"; } }
	protected override int MaxLevel { get { return 5; } }
	protected override int Level { get { return LevelOf(SkillPoints.StealthTime); } set { SkillPoints.StealthTime = Multipliers[value]; } }
	protected override int RowPoints { get { return SkillPoints.PointsInExpert; } set { SkillPoints.PointsInExpert = value; } }

	public virtual void SelectStealthTime()
	{
		Select();
	}

	protected override void ShowInformation()
	{
		GameObject.Find("MoveName").guiText.text = "Stealth Time";
		GameObject.Find("Description").guiText.text = "Stealth lasts longer: 5 seconds without points, \nup to 6.25 seconds at 5/5.";
		GameObject.Find("Controls").guiText.text = "5% upgrade each point.";
	}
}
