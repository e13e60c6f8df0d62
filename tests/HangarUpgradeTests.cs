/*
 * The tests build each upgrade's objects from a name pattern and load its scripts from the Game
 * assembly by name. They click through dynamic calls to OnMouseDown and read each plane's level
 * and multiplier statics by reflection. Money comes from Earnings.TotalEarnings, and the plane
 * shown is the one whose "(Clone)" object exists.
 */
using System;
using UnityEngine;
using Xunit;

// The hangar's three plane upgrades (top speed, acceleration, handling): the bar opening the
// dialog, the buy button raising the shown plane's level, and Controls taking the multipliers.
public class HangarUpgradeTests : GameTest
{
	/// <summary>
	/// Each name forms the object names and the "&lt;name&gt;Bar, Game" and "&lt;name&gt;Buy, Game"
	/// type names.
	/// </summary>
	static readonly string[] Upgrades = { "TopSpeed", "Acceleration", "Handling" };

	/// <summary>The hangar with the given plane shown: each upgrade's texts, bar, line and buy button, and the (hidden) dialogs.</summary>
	static void Hangar(string plane)
	{
		// Only the name matters: the level statics for this plane, such as A10TopSpeedLevel, are
		// the ones the buys change.
		new GameObject(plane + "(Clone)");
		foreach (string u in Upgrades)
		{
			Text(u + "Cost"); Text(u + "Levels"); Gui(u + "UpgradeLine");
			Obj(u + "Bar", typeof(GUITexture), Type.GetType(u + "Bar, Game"));
			Obj(u + "Buy", typeof(GUITexture), Type.GetType(u + "Buy, Game")).guiTexture.enabled = false;
		}
		foreach (string g in new[] { "UpgradeConfirmation", "Cancel", "DimBackGround", "MoneyBuy", "Box" }) Gui(g).guiTexture.enabled = false;
		foreach (string t in new[] { "UpgradeAircraft", "BuyUpgradeFor", "UpgradeCost", "BoxText" }) Text(t).guiText.enabled = false;
		foreach (string a in new[] { "Buy", "AccessDenied", "TitleHit" }) Obj(a, typeof(AudioSource));
	}

	/// <summary>
	/// dynamic lets a test call OnMouseDown on whichever script type the name resolves to.
	/// </summary>
	static dynamic Script(string name) { return GameObject.Find(name).GetComponent(Type.GetType(name + ", Game")); }
	static object Static(string upgrade, string field) { return Type.GetType(upgrade + "Buy, Game").GetField(field).GetValue(null); }
	static string Label(string name) { return GameObject.Find(name).guiText.text; }
	static bool Shown(string name) { return GameObject.Find(name).guiTexture.enabled; }

	[Theory, InlineData("TopSpeed"), InlineData("Acceleration"), InlineData("Handling")]
	public void Buy_raises_the_shown_plane_a_level_at_the_price_shown_until_Max_Level(string upgrade)
	{
		Engine.SetScreen(1366, 768);
		Hangar("A10");
		NextButton.IsA10Locked = false;
		Earnings.TotalEarnings = 900000;
		int[] costs = { 132560, 250950, 510160 };
		float[] multipliers = { 1.111f, 1.222f, 1.333f, 1.444f };
		// 1366/8 divides as ints; the line stays put at max level
		float[] bars = { 170, 1366 / 6.4f, 1366 / 5.333f, 1366 / 4.571f }, lines = { 1366 / 3.4532f, 1366 / 3.1168f, 1366 / 2.8402f, 1366 / 2.8402f };
		dynamic bar = Script(upgrade + "Bar"), buy = Script(upgrade + "Buy");

		// The loop has no end condition. It breaks after the bar click at level 4, so it checks
		// four levels across three buys.
		for (int level = 1; ; level++)
		{
			Engine.Frame();
			Assert.Equal(level, Static(upgrade, "A10" + upgrade + "Level"));
			Assert.Equal(level < 4 ? "Level " + level : "Max Level", Label(upgrade + "Levels"));
			Assert.Equal(multipliers[level - 1], Static(upgrade, upgrade + "Upgrade"));
			Assert.Equal(bars[level - 1], GameObject.Find(upgrade + "Bar").guiTexture.pixelInset.width, 3);
			Assert.Equal(lines[level - 1], GameObject.Find(upgrade + "UpgradeLine").guiTexture.pixelInset.x, 3);
			bar.OnMouseDown();
			if (level == 4) break;
			Assert.True(Shown("UpgradeConfirmation") && Shown(upgrade + "Buy"));
			// Formatted as currency with no decimals, in the current culture.
			Assert.Equal(costs[level - 1].ToString("C0"), Label("UpgradeCost"));

			int money = Earnings.TotalEarnings;
			buy.OnMouseDown();
			Assert.Equal(money - costs[level - 1], Earnings.TotalEarnings);
			Assert.Equal(level < 3 ? "Level " + (level + 1) : "Max Level", Label(upgrade + "Levels"));
			Assert.False(Shown("UpgradeConfirmation"));
			Assert.True(GameObject.Find("Buy").audio.isPlaying);
		}
		// at Max Level the bar opens nothing and a buy charges nothing
		Assert.False(Shown("UpgradeConfirmation"));
		buy.OnMouseDown();
		Assert.Equal(4, Static(upgrade, "A10" + upgrade + "Level"));
		// 893670 is the three costs summed: 132560 + 250950 + 510160.
		Assert.Equal(900000 - 893670, Earnings.TotalEarnings);
	}

	[Theory, InlineData("TopSpeed"), InlineData("Acceleration"), InlineData("Handling")]
	public void A_locked_plane_gets_the_notice_and_a_short_balance_the_money_offer(string upgrade)
	{
		Hangar("P38");
		Earnings.TotalEarnings = 1000000;
		Engine.Frame();
		dynamic buy = Script(upgrade + "Buy");

		buy.OnMouseDown();
		Assert.Equal("This aircraft is locked.", Label("BoxText"));
		Assert.True(Shown("Box") && GameObject.Find("AccessDenied").audio.isPlaying);
		Assert.Equal(1000000, Earnings.TotalEarnings);
		// The locked notice hides again within 1.6 seconds.
		Engine.Run(1.6f);
		Assert.False(Shown("Box"));

		NextButton.IsP38Locked = false;
		// One short of the 124540 price, so the money offer shows instead and the level stays at
		// 1.
		Earnings.TotalEarnings = 124539;
		buy.OnMouseDown();
		Assert.Equal("Not enough money", Label("UpgradeAircraft"));
		Assert.True(Shown("MoneyBuy") && Shown("Cancel"));
		Assert.Equal(1, Static(upgrade, "P38" + upgrade + "Level"));

		// the exact price is enough
		Earnings.TotalEarnings = 124540;
		buy.OnMouseDown();
		Assert.Equal(2, Static(upgrade, "P38" + upgrade + "Level"));
		Assert.Equal(0, Earnings.TotalEarnings);
		Assert.False(Shown("UpgradeConfirmation"));
	}

	[Fact]
	public void Controls_take_the_shown_planes_multipliers()
	{
		Hangar("F16");
		// Levels 4, 2 and 3 give multipliers of 1.61, 1.388 and 1.499, as the assertions below
		// use.
		TopSpeedBuy.F16TopSpeedLevel = 4; AccelerationBuy.F16AccelerationLevel = 2; HandlingBuy.F16HandlingLevel = 3;
		SkillPoints.Agility = 1.2f;
		Engine.Frame();
		foreach (string o in new[] { "BarrelRoll", "LeftJoystick", "RightJoystick", "InGameMogaControls", "IntroAnimation" }) Obj(o);
		Obj("Player").tag = "ThePlayer"; Obj("Plane").tag = "AirPlane";
		// Controls is added after the first frame, so the upgrade scripts have already set the
		// multipliers it reads when it wakes.
		Add<Controls>("Controls");
		Engine.Frame();

		Assert.Equal(180 * 1.61f, Controls.TopSpeed, 3);
		Assert.Equal(20 * 1.388f, Controls.Acceleration, 3);
		// Agility scales handling only, on top of the base of 15 and its upgrade multiplier.
		Assert.Equal(15 * 1.499f * 1.2f, Controls.Handling, 3);
	}
}
