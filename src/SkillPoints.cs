using UnityEngine;

/*
 * The pilot's skill points and what they bought. Nothing but statics:
 * the pilot screen (level 4) spends the points, XP gives them, Controls
 * reads the unlocks and the multipliers, and SaveGame/LoadGame keep them.
 */
[System.Serializable]
public class SkillPoints : MonoBehaviour {

	//Unspent points, shown on "SkillPointsText"
	[System.NonSerialized] public static int AvailableSkillPoints = 0;

	//Unspent plus every point spent in the four rows; no point is given past 24
	[System.NonSerialized] public static int TotalSkillPoints = 0;

	//Points spent in each row of the pilot screen
	[System.NonSerialized] public static int PointsInBasic = 0;
	[System.NonSerialized] public static int PointsInTechnical = 0;
	[System.NonSerialized] public static int PointsInExpert = 0;
	[System.NonSerialized] public static int PointsInElite = 0;

	//Multipliers, 1 until a point is spent in them
	[System.NonSerialized] public static float Agility = 1;
	[System.NonSerialized] public static float Dexterity = 1;
	[System.NonSerialized] public static float StealthTime = 1;
	[System.NonSerialized] public static float EagleEyeTime = 1;

	//Moves unlocked with one point each
	[System.NonSerialized] public static bool UnlockHalfFlip = false;
	[System.NonSerialized] public static bool UnlockRolling = false;
	[System.NonSerialized] public static bool UnlockStealth = false;
	[System.NonSerialized] public static bool UnlockEagleEye = false;
}
