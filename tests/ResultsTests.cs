/*
 * Drives the results screen through the test engine. ResultsScene loads level 5 and builds the
 * named objects that the XP, Earnings, NextButton and LevelManager scripts read and write. Each
 * test then sets static counters, steps frames or seconds, and checks texts, statics, service
 * calls and the loaded level. Because XP, Earnings and SkillPoints keep their state in statics,
 * every test sets what it relies on before stepping the engine.
 */
using UnityEngine;
using Xunit;

// The results screen (level 5): XP and money counting, level-ups, Next and Retry.
public class ResultsTests : GameTest
{
	/// <summary>
	/// Runs one frame after loading level 5, so the objects created afterwards belong to the
	/// results level. The XP component goes on last, after the texts, animations and sounds exist,
	/// and is returned.
	/// </summary>
	static XP ResultsScene()
	{
		Application.LoadLevel(5);
		Engine.Frame();
		foreach (string name in new[] { "Level", "Title", "SkillPointsText", "ExperiencePointsText" }) Text(name);
		foreach (string name in new[] { "LevelUp", "NewSkillPoint", "NewTitle" }) Obj(name, typeof(Animation));
		foreach (string name in new[] { "LevelUpSFX", "Scoreboard", "NextButton" }) Obj(name, typeof(AudioSource));
		// The scoreboard sound is started here so the tests can see it stop once counting ends.
		GameObject.Find("Scoreboard").audio.Play();
		return Obj("XPBar", typeof(GUITexture), typeof(XP)).GetComponent<XP>();
	}

	[Fact]
	public void Awarded_XP_fills_the_bar_and_a_full_bar_raises_the_level_rank_and_skill_points()
	{
		ResultsScene();
		XP.PlayerLevel = 4;
		// 400 * 1111 + 3000 is 447400 points. The 400/60 second run below fills the bar once from
		// level 4 and leaves 3000 points over.
		XP.ExperiencePoints = 400 * 1111 + 3000;
		Engine.Frame();
		Assert.Equal("4", GameObject.Find("Level").guiText.text);
		Engine.Run(400 / 60f);
		Assert.Equal(5, XP.PlayerLevel);
		Assert.Equal("First Lieutenant", GameObject.Find("Title").guiText.text);
		Assert.Equal(1, SkillPoints.AvailableSkillPoints);
		Assert.Equal("1", GameObject.Find("SkillPointsText").guiText.text);
		Assert.Contains(("YOUR_ACHIEVEMENT_ID_FIRST_LIEUTENANT", true), PlayGameServices.Unlocked);
		Assert.Contains(("YOUR_LEADERBOARD_ID_HIGHEST_RANK", 5L), PlayGameServices.Scores);

		// The leftover 3000 points drain within a tenth of a second. That leaves 0 points, a bar
		// as wide as XP.XPBarWidth and a silent scoreboard.
		Engine.Run(0.1f);
		Assert.Equal(0, XP.ExperiencePoints);
		Assert.Equal(XP.XPBarWidth, GameObject.Find("XPBar").guiTexture.pixelInset.width);
		Assert.False(GameObject.Find("Scoreboard").audio.isPlaying);
	}

	[Fact]
	public void No_skill_point_is_given_past_the_cap_of_24()
	{
		ResultsScene();
		// Six points in each of the four rows, with a total of 24, mean the cap is already
		// reached.
		SkillPoints.PointsInBasic = 6; SkillPoints.PointsInTechnical = 6; SkillPoints.PointsInExpert = 6; SkillPoints.PointsInElite = 6;
		SkillPoints.TotalSkillPoints = 24;
		XP.ExperiencePoints = 400 * 1111;
		// The level still rises to 2, but no available skill point is added.
		Engine.Run(402 / 60f);
		Assert.Equal(2, XP.PlayerLevel);
		Assert.Equal(0, SkillPoints.AvailableSkillPoints);
	}

	[Fact]
	public void Mission_earnings_move_into_the_total_and_the_scoreboard_stops_after_both_counters()
	{
		ResultsScene();
		GameObject money = Obj("MissionMoney", typeof(GUIText), typeof(Earnings));
		GameObject total = Obj("Total", typeof(GUIText), typeof(Total));
		// Each frame moves 1200 from mission to total money: 3000/500 becomes 1800/1700, then
		// 600/2900, then 0/3500. The last step moves only the 600 that is left.
		Earnings.TotalEarnings = 500;
		Earnings.MissionEarnings = 3000;
		Engine.Frame();
		Assert.Equal(1800, Earnings.MissionEarnings);
		Assert.Equal(1700, Earnings.TotalEarnings);
		// The texts use the "C0" format of the current culture, so the expected strings are built
		// the same way.
		Assert.Equal(1800.ToString("C0"), money.guiText.text);
		Assert.Equal(1700.ToString("C0"), total.guiText.text);
		Engine.Frame();
		Engine.Frame();
		Assert.Equal(0, Earnings.MissionEarnings);
		Assert.Equal(3500, Earnings.TotalEarnings);
		Assert.False(GameObject.Find("Scoreboard").audio.isPlaying);
	}

	[Fact]
	public void Next_waits_for_both_counters_then_advances_the_completed_stage_and_goes_to_the_hangar()
	{
		ResultsScene();
		GameObject next = Obj("Next", typeof(GUITexture), typeof(NextButton));
		next.guiTexture.pixelInset = new Rect(0, 0, 100, 100);
		Obj("MissionMoney", typeof(GUIText), typeof(Earnings));
		Earnings.MissionEarnings = 1000;
		NextButton.isStageCompleted = true;
		Dialog.CurrentStage = 30;
		// With 1000 mission money still counting, the Next button stays hidden, and a direct
		// Next() call leaves level 5 loaded.
		Engine.Frame();
		Assert.False(next.guiTexture.enabled);
		next.GetComponent<NextButton>().Next();
		Engine.Frame();
		Assert.Equal(5, Application.loadedLevel);

		// One more frame shows the button. A touch ending inside its 100 by 100 inset then loads
		// level 3, turns stage 30 into 20 and clears the completed flag.
		Engine.Frame();
		Assert.True(next.guiTexture.enabled);
		Engine.Touches(TouchAt(50, 50, TouchPhase.Ended));
		Engine.Frame();
		Assert.Equal(3, Application.loadedLevel);
		Assert.Equal(20, Dialog.CurrentStage);
		Assert.False(NextButton.isStageCompleted);
	}

	[Fact]
	public void Retry_replays_the_mission_on_a_touch_and_the_mouse_only_in_the_web_player()
	{
		ResultsScene();
		LevelManager.RetryLevel = 7;
		GameObject retry = Obj("Retry", typeof(GUITexture), typeof(LevelManager));
		retry.guiTexture.pixelInset = new Rect(0, 0, 100, 100);
		// Outside the web player a mouse-up does nothing, so level 5 stays loaded. The touch
		// inside the inset then loads RetryLevel and turns the activity indicator on.
		retry.GetComponent<LevelManager>().OnMouseUp();
		Engine.Frame();
		Assert.Equal(5, Application.loadedLevel);

		Engine.Touches(TouchAt(50, 50, TouchPhase.Ended));
		Engine.Frame();
		Assert.Equal(7, Application.loadedLevel);
		Assert.True(Engine.ActivityIndicator);
	}

	[Fact]
	public void Retry_after_a_completed_stage_replays_it_as_not_completed()
	{
		ResultsScene();
		LevelManager.RetryLevel = 6;
		NextButton.isStageCompleted = true;
		// Calling Retry() directly loads RetryLevel 6 and clears the completed flag, so the replay
		// counts as not completed.
		Obj("Retry", typeof(GUITexture), typeof(LevelManager)).GetComponent<LevelManager>().Retry();
		Engine.Frame();
		Assert.Equal(6, Application.loadedLevel);
		Assert.False(NextButton.isStageCompleted);
	}
}
