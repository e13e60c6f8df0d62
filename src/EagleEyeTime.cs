using UnityEngine;

/// <summary>
/// Eagle Eye Time upgrade in five levels, each adding 0.05 to the multiplier: 0/5 is 1.0 and 5/5 is 1.25.
/// Slow motion lasts 2 seconds times it. The points go into PointsInElite.
/// </summary>
[System.Serializable]
public class EagleEyeTime : SkillTile
{
	protected override string Skill { get { return "EagleEyeTime"; } }
	protected override int MaxLevel { get { return 5; } }
	protected override int Level { get { return LevelOf(SkillPoints.EagleEyeTime); } set { SkillPoints.EagleEyeTime = Multipliers[value]; } }
	protected override int RowPoints { get { return SkillPoints.PointsInElite; } set { SkillPoints.PointsInElite = value; } }

	public virtual void SelectEagleEyeTime()
	{
		Select();
	}

	protected override void ShowInformation()
	{
		GameObject.Find("MoveName").guiText.text = "Eagle Eye Time";
		GameObject.Find("Description").guiText.text = "Slow motion lasts longer: 2 seconds of game time without \npoints, up to 2.5 seconds at 5/5.";
		GameObject.Find("Controls").guiText.text = "5% upgrade each point.";
	}
}
