using UnityEngine;

/// <summary>
/// Dexterity upgrade in five levels, each adding 0.05 to the multiplier: 0/5 is 1.0 and 5/5 is 1.25.
/// During a roll the aircraft moves sideways at 1.5 times it. The points go into PointsInTechnical.
/// </summary>
[System.Serializable]
public class Dexterity : SkillTile
{
	protected override string Skill { get { return "Dexterity"; } }
	protected override int MaxLevel { get { return 5; } }
	protected override int Level { get { return LevelOf(SkillPoints.Dexterity); } set { SkillPoints.Dexterity = Multipliers[value]; } }
	protected override int RowPoints { get { return SkillPoints.PointsInTechnical; } set { SkillPoints.PointsInTechnical = value; } }

	public virtual void SelectDexterity()
	{
		Select();
	}

	protected override void ShowInformation()
	{
		GameObject.Find("MoveName").guiText.text = "Dexterity";
		GameObject.Find("Description").guiText.text = "Lighter controls make your rolls faster, so each roll \ncarries you further sideways.";
		GameObject.Find("Controls").guiText.text = "5% upgrade each point.";
	}
}
