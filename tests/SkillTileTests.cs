/*
 * Exercises the pilot screen's skill tiles. Screen builds each tile's frame, contour and label
 * plus the shared dialog objects. The helpers press a tile by calling its script's OnMouseDown
 * through dynamic, and read SkillPoints fields by name through reflection. A tile's first press
 * selects it. A later press spends a point, or, with no points left, opens either the buy offer or
 * a timed notice.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SkillTileTests : GameTest
{
	// The pilot screen's grid: each row's unlock tile, its five-level tile, and the row counter both spend into.
	static readonly string[][] Rows = {
		new[] { "HalfFlip", "Agility", "PointsInBasic" }, new[] { "Rolling", "Dexterity", "PointsInTechnical" },
		new[] { "Stealth", "StealthTime", "PointsInExpert" }, new[] { "EagleEye", "EagleEyeTime", "PointsInElite" } };
	/// <summary>
	/// Names interleaves the tiles, so even indexes hold the unlock tiles and odd ones the
	/// five-level tiles; Five relies on this.
	/// </summary>
	static readonly string[] Names = Rows.SelectMany(r => r.Take(2)).ToArray();

	static bool Five(string n) { return System.Array.IndexOf(Names, n) % 2 == 1; }
	static string Row(string n) { return Rows.First(r => r.Contains(n))[2]; }
	static object Stat(string f) { return typeof(SkillPoints).GetField(f).GetValue(null); }
	/// <summary>
	/// A five-level tile stores its multiplier in a field named after the tile. An unlock tile
	/// stores a flag in "Unlock" plus its name, for example UnlockHalfFlip.
	/// </summary>
	static object Value(string n) { return Stat(Five(n) ? n : "Unlock" + n); }
	static string Label(string n) { return GameObject.Find(n + "Text").guiText.text; }
	static bool On(string n) { return GameObject.Find(n).GetComponent<GUIElement>().enabled; }
	/// <summary>
	/// Each tile's script type is looked up by the tile's name in the assembly that holds HalfFlip.
	/// </summary>
	static void Press(string n) { ((dynamic)GameObject.Find(n + "Frame").GetComponent(typeof(HalfFlip).Assembly.GetType(n))).OnMouseDown(); }

	static void Screen()
	{
		foreach (string n in Names)
		{
			Obj(n + "Frame", typeof(HalfFlip).Assembly.GetType(n));
			// Contours start hidden and tagged, so a test can list which one a press turned on.
			GameObject c = Gui(n + "Contour"); c.tag = "Contour"; c.guiTexture.enabled = false;
			Text(n + "Text").guiText.text = Five(n) ? "0/5" : "0/1";
		}
		foreach (string t in new[] { "MoveName", "Description", "Controls", "Requirements", "BoxText", "UpgradeAircraft", "BuyUpgradeFor" }) Text(t);
		foreach (string g in new[] { "DimBackGround", "WarningBox", "UpgradeConfirmation", "MoneyBuy", "Cancel" }) Gui(g).guiTexture.enabled = false;
		Obj("SkillPointSFX", typeof(AudioSource)); Obj("AccessDenied", typeof(AudioSource));
		// This frame runs the tiles' start code, which rewrites the starting labels from the
		// stored values.
		Engine.Frame();
	}

	[Fact]
	public void EachTileSelectsThenOffersPointsThenSpendsIntoItsRow()
	{
		Screen();
		foreach (string n in Names)
		{
			// The row counter is read before spending, so the check below can expect exactly one
			// more.
			int row = (int)Stat(Row(n));
			Press(n);
			Assert.Equal(new[] { n + "Contour" }, GameObject.FindGameObjectsWithTag("Contour").Where(c => c.guiTexture.enabled).Select(c => c.name));
			Assert.Equal(n, GameObject.Find("MoveName").guiText.text.Replace(" ", ""));
			Press(n);   // no points: the offer to buy some
			Assert.True(On("UpgradeConfirmation") && On("MoneyBuy") && !On("WarningBox"));
			GameObject.Find("UpgradeConfirmation").guiTexture.enabled = false;
			SkillPoints.AvailableSkillPoints = 1;
			Press(n);
			Assert.Equal(0, SkillPoints.AvailableSkillPoints);
			Assert.Equal(row + 1, Stat(Row(n)));
			Assert.Equal(Five(n) ? "1/5" : "1/1", Label(n));
			Assert.Equal(Five(n) ? 1.05f : (object)true, Value(n));
		}
	}

	[Fact]
	public void FillingTheGridStepsEachMultiplierAndSpendsTheCapOf24SixPerRow()
	{
		Screen();
		SkillPoints.AvailableSkillPoints = 25;
		foreach (string n in Names)
		{
			// The first press only selects the tile. Of the six presses after it, a five-level
			// tile steps by 0.05 up to 1.25 and the sixth leaves it there, while an unlock tile
			// takes one point and ignores the rest. Four rows of one unlock and five levels spend
			// 24 of the 25 points, leaving 1.
			Press(n);
			var steps = Enumerable.Range(0, 6).Select(i => { Press(n); return Value(n); }).ToList();
			if (Five(n)) Assert.Equal(new object[] { 1.05f, 1.1f, 1.15f, 1.2f, 1.25f, 1.25f }, steps);
			Assert.Equal(Five(n) ? "5/5" : "1/1", Label(n));
		}
		Assert.Equal(1, SkillPoints.AvailableSkillPoints);
		Assert.All(Rows, r => Assert.Equal(6, Stat(r[2])));
	}

	[Fact]
	public void WithoutPointsTheWebPlayerOrThirdPartyShowsTheNoticeForOneAndAHalfSeconds()
	{
		Screen();
		foreach (string n in Names)
		{
			// Unlock tiles run as the web player and five-level tiles as a third-party build. Both
			// show the notice instead of the buy offer.
			Splash.IsWebPlayer = !Five(n); Splash.IsThirdParty = Five(n);
			Press(n); Press(n);
			Assert.True(On("BoxText") && On("WarningBox") && !On("UpgradeConfirmation"));
			Assert.Equal("Not enough Skill Points.", GameObject.Find("BoxText").guiText.text);
			// The notice is still up at 1.4 seconds and gone by 1.6, together with its box and the
			// dim background.
			Engine.Run(1.4f);
			Assert.True(On("BoxText"));
			Engine.Run(0.2f);
			Assert.False(On("BoxText") || On("WarningBox") || On("DimBackGround"));
		}
	}

	[Fact]
	public void StartShowsTheStoredLevel()
	{
		SkillPoints.UnlockRolling = SkillPoints.UnlockStealth = SkillPoints.UnlockEagleEye = true;
		// A stored 1.15 reads as level 3 of 5 and 1.25 as 5 of 5.
		SkillPoints.Dexterity = 1.15f; SkillPoints.StealthTime = 1.25f; SkillPoints.EagleEyeTime = 1.07f;
		Screen();
		Assert.Equal(new[] { "0/1", "0/5", "1/1", "3/5", "1/1", "5/5", "1/1", "0/5" }, Names.Select(Label));
		// 1.07 is not one of the 0.05 steps, so its label reads 0/5 and the stored value is reset
		// to 1.
		Assert.Equal(1f, SkillPoints.EagleEyeTime);   // a value no level stores counts as none
	}
}
