/*
 * Drives the game's Moga pad screens through a scripted engine. Each test sets static game state,
 * loads one level whose scene builder creates the named GUI objects and one pad controller
 * component, then feeds taps, stick pushes and touches frame by frame. It then checks which tagged
 * item is lit, which overlay is enabled and which level loaded. The helpers share the static
 * MogaPad and Engine state, so Level must run before any Tap, Walk or Lit, and the names the
 * builders create are the names the asserts look up. Lit reads the highlight from alpha values,
 * which G sets to 0.25, so only the pad's own choice shows as lit.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The Moga pad on every screen: the highlight it walks, what A, B and Start do, pad flight and the
// disconnect overlay. Each scene is built as its level loads, so the back key finds its objects.
public class MogaTests : GameTest
{
	/// <summary>
	/// The D-pad directions U, D, L, R are JoystickButton12 to 15 in that order, which Walk relies
	/// on when it adds an index into "UDLR" to JoystickButton12; D here (13) and Walk's "D" step
	/// are the same key.
	/// </summary>
	const KeyCode A = KeyCode.JoystickButton0, B = KeyCode.JoystickButton1, X = KeyCode.JoystickButton2, Y = KeyCode.JoystickButton3,
		R1 = KeyCode.JoystickButton5, St = KeyCode.JoystickButton7, L2 = KeyCode.JoystickButton10, R2 = KeyCode.JoystickButton11,
		D = KeyCode.JoystickButton13, L = KeyCode.JoystickButton14, R = KeyCode.JoystickButton15;

	/// <summary>
	/// The key is down for one frame; the release is only observed on whatever frame runs next,
	/// from a later call.
	/// </summary>
	static void Tap(KeyCode k) { MogaPad.Press(k); Engine.Frame(); MogaPad.Release(k); }
	/// <summary>
	/// One began touch at (1, 1) and one frame; the tests use it to leave pad mode, as the
	/// IsMogaController asserts after it show.
	/// </summary>
	static void Touch() { Engine.Touches(TouchAt(1, 1, TouchPhase.Began)); Engine.Frame(); }
	/// <summary>
	/// GameObject.Find returns null for a missing or inactive object, so a misspelled name fails
	/// with an exception rather than returning false.
	/// </summary>
	static bool On(string n) { return GameObject.Find(n).GetComponent<GUIElement>().enabled; }
	static float Alpha(string n) { return GameObject.Find(n).guiTexture.color.a; }
	static string Said(string n) { return GameObject.Find(n).guiText.text; }

	// The tagged items that are lit: a texture at 0.5, a pause-menu text at 1.
	static string Lit(string tag = "UnselectedGui")
	{
		// The names join in the order FindGameObjectsWithTag returns them, so a two-item highlight
		// such as "Start,Continue" also depends on that order; with nothing lit the result is an
		// empty string.
		return string.Join(",", GameObject.FindGameObjectsWithTag(tag)
			.Where(g => g.guiTexture != null ? g.guiTexture.color.a == .5f : g.guiText.color.a == 1).Select(g => g.name));
	}

	// Steps like "D Next": an upper-case U/D/L/R is the D-pad, a lower-case one the left stick
	// (pushed, then centred); then the lit items.
	static void Walk(string tag, params string[] steps)
	{
		foreach (string s in steps)
		{
			// U is 0, D 1, L 2, R 3. For a stick step, an index below 2 picks the vertical axis,
			// and an even index (U or L) pushes -1. For example, "l Start,Continue" holds Moga
			// Horizontal at -1 for one frame, then at 0 for one frame.
			int i = "UDLR".IndexOf(char.ToUpper(s[0]));
			if (char.IsUpper(s[0])) Tap(KeyCode.JoystickButton12 + i);
			else
			{
				string axis = i < 2 ? "Moga Vertical" : "Moga Horizontal";
				MogaPad.SetAxis(axis, i % 2 == 0 ? -1 : 1); Engine.Frame();
				MogaPad.SetAxis(axis, 0); Engine.Frame();
			}
			// Everything from the third character on is the expected list, so "d " expects nothing
			// lit. The ?? is needed because an explicit null would not take Lit's default tag.
			Assert.Equal(s.Substring(2), Lit(tag ?? "UnselectedGui"));
		}
	}

	// A screen texture, dimmed to 0.25 so that no item starts lit.
	static GameObject G(string name, string tag, params Type[] types)
	{
		// GUITexture comes first, then any extra component types; the colour is grey with alpha
		// 0.25, below both lit levels that Lit tests.
		GameObject g = Obj(name, new[] { typeof(GUITexture) }.Concat(types).ToArray());
		if (tag != null) g.tag = tag;
		g.guiTexture.color = new Color(.5f, .5f, .5f, .25f);
		return g;
	}
	/// <summary>
	/// Untagged and hidden, so these textures never take part in Lit.
	/// </summary>
	static void Off(params string[] names) { foreach (string n in names) G(n, null).guiTexture.enabled = false; }
	static void Texts(params string[] names) { foreach (string n in names) Text(n); }
	static void Sounds(params string[] names) { foreach (string n in names) Obj(n, typeof(AudioSource)); }
	/// <summary>
	/// Returns the child so calls can nest, as Flight does to build Touch, then an item, then its
	/// label.
	/// </summary>
	static GameObject Under(GameObject parent, GameObject child) { child.transform.parent = parent.transform; return child; }

	// A connected Pro pad; level n is built by build as it loads (with the plug-in's manager and the
	// back key), other levels get the objects the back key looks up.
	static void Level(int n, Action build)
	{
		MogaPad.Connected = MogaPad.Pro = true;
		// The builder runs for each level loaded. Levels other than n get only Cancel, CloseCross
		// and Next, so the back key finds them when a test's input loads another level, such as A
		// on the menu loading level 2.
		Engine.SceneBuilder = l =>
		{
			if (l != n) { Obj("Cancel"); Obj("CloseCross"); Obj("Next"); return; }
			Add<Moga_ControllerManager>("MogaControllerManager");
			Add<AndroidBackKey>("AndroidBackKey");
			build();
		};
		Application.LoadLevel(n);
		// Two frames run before the test acts, so the first input arrives after the loaded scene
		// has updated twice.
		Engine.Frame();
		Engine.Frame();
	}

	/// <summary>
	/// Both components sit on one object named "Pad", so the screen controller and Moga_Input share
	/// a GameObject.
	/// </summary>
	static void Pad<T>() { Obj("Pad", typeof(Moga_Input), typeof(T)); }

	static readonly string[] Badges = { "Title", "Available on Android", "Available on Blackberry", "Available on iOS", "Available on Windows Store" };

	static void Menu()
	{
		Sounds("Musik(Clone)");
		foreach (string n in Badges) G(n, null);
		Texts("TitleVersion", "AboutText");
		G("Start", "UnselectedGui", typeof(Animation), typeof(StartGame));
		G("Continue", "UnselectedGui", typeof(Animation));
		G("MoreGames", "UnselectedGui", typeof(MoreGames));
		// The Sound component gets a two-slot texture array with null entries.
		G("Sound", "UnselectedGui", typeof(Sound)).GetComponent<Sound>().SoundTex = new Texture[2];
		G("AboutButton", "UnselectedGui", typeof(About));
		G("LikeButton", "UnselectedGui", typeof(LikeButton));
		G("Leaderboards", "UnselectedGui", typeof(Leaderboards));
		Pad<MainMenuMogaControls>();
	}

	[Fact]
	public void Main_menu_first_press_enters_pad_mode_then_the_pad_walks_and_acts()
	{
		// Level does not set IsMogaController, so the menu opens in touch mode.
		Level(1, Menu);
		Tap(D);   // in touch mode the press only readies the pad and reloads the menu
		Engine.Frame();
		Assert.True(Controls.IsMogaController);
		// Entering pad mode lights Start and Continue together as one item.
		Assert.Equal("Start,Continue", Lit());
		// The highlight moves on a grid. From Start,Continue, R gives LikeButton, D gives
		// AboutButton and d gives Sound. Going back, U gives AboutButton and l gives
		// Start,Continue. L gives MoreGames, r returns to Start,Continue, R gives LikeButton and u
		// gives Leaderboards.
		Walk(null, "R LikeButton", "D AboutButton", "d Sound", "U AboutButton", "l Start,Continue", "L MoreGames",
			"r Start,Continue", "R LikeButton", "u Leaderboards");
		// A on Leaderboards asks Play Game Services to sign in once.
		Tap(A);
		Assert.Equal(1, PlayGameServices.AuthenticateCalls);
		Walk(null, "D LikeButton");
		Tap(A);
		Assert.True(Splash.IsAlreadyShared);
		Walk(null, "D AboutButton");
		Tap(A);
		Assert.True(GameObject.Find("AboutText").guiText.enabled);
		Walk(null, "D AboutButton");   // held while About is open
		Tap(B);
		Assert.False(GameObject.Find("AboutText").guiText.enabled);
		// B closing About does not also request quit.
		Assert.False(Engine.QuitRequested);
		Walk(null, "D Sound");
		Tap(A);
		// One A on Sound turns both music and sound effects off.
		Assert.False(Music.IsMusicOn || SoundFX.IsSoundFXOn);
		Walk(null, "L Start,Continue", "L MoreGames");
		Tap(A);
		// A on MoreGames opens a page; the assert checks the last URL opened.
		Assert.Equal("http://studio.example/mobile/moregames1", Engine.OpenedUrls.Last());
		Touch();
		Assert.False(Controls.IsMogaController);
		Tap(D);
		Engine.Frame();
		Assert.Equal("Start,Continue", Lit());
		// With nothing open and the pad ready, B requests quit.
		Tap(B);
		Assert.True(Engine.QuitRequested);
		// A on Start loads level 2.
		Tap(A);
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void Briefing_A_advances_the_dialog_and_B_goes_back()
	{
		// Level 2 gets the briefing portraits, a loading text and the Dialog text that the pad
		// controller advances.
		Level(2, () => { G("General", null); G("Pilot", null); Text("Loading"); Obj("Dialog", typeof(GUIText), typeof(Dialog)); Pad<MissionBriefingMogaControls>(); });
		Touch();
		Assert.False(Controls.IsMogaController);
		// From touch mode, this A both advances the dialog and turns pad mode on.
		Tap(A);
		Assert.StartsWith("I heard a lot", Said("Dialog"));
		Assert.True(Controls.IsMogaController);
		Tap(B);
		// B leaves the briefing for level 4.
		Assert.Equal(4, Application.loadedLevel);
	}

	static void Results()
	{
		G("Achievements", "UnselectedGui");
		G("Leaderboards", "UnselectedGui", typeof(Leaderboards));
		G("LikeButton", "UnselectedGui", typeof(LikeButton));
		// Retry carries LevelManager, whose static RetryLevel is the level that A on Retry loads.
		G("Retry", "UnselectedGui", typeof(LevelManager));
		G("Next", "UnselectedGui", typeof(Animation), typeof(NextButton));
		Sounds("NextButton");
		Pad<ResultsMogaControls>();
	}

	[Fact]
	public void Results_pad_walks_the_five_buttons_and_A_acts_on_the_lit_one()
	{
		// Pad mode is set before the level loads, so the results screen opens with Next lit.
		Controls.IsMogaController = true;
		LevelManager.RetryLevel = 6;
		Level(5, Results);
		Assert.Equal("Next", Lit());
		// A two-by-three walk. From Next, U gives Leaderboards, l Achievements, D LikeButton, R
		// Retry, r Next, L Retry, U Achievements and R Leaderboards.
		Walk(null, "U Leaderboards", "l Achievements", "D LikeButton", "R Retry", "r Next", "L Retry", "U Achievements", "R Leaderboards");
		Tap(A);
		Tap(A);   // signed in by the first press, the second opens the board
		// The list holds one board id, so the first A only signed in.
		Assert.Equal(new[] { "YOUR_LEADERBOARD_ID_HIGHEST_RANK" }, PlayGameServices.LeaderboardsShown);
		Walk(null, "L Achievements");
		Tap(A);
		Assert.Equal(1, PlayGameServices.AchievementsShown);
		Walk(null, "d LikeButton");
		Tap(A);
		Assert.True(Splash.IsAlreadyShared);
		Touch();
		Assert.False(Controls.IsMogaController);
		Tap(R);   // only lights Next again
		Walk(null, "L Retry");
		Tap(A);
		// A on Retry loads RetryLevel, 6 here.
		Assert.Equal(6, Application.loadedLevel);
	}

	[Fact]
	public void Results_moves_skip_a_hidden_Retry_and_Like()
	{
		Controls.IsMogaController = true;
		Level(5, Results);
		// With Retry hidden, L from Next passes over it to LikeButton.
		GameObject.Find("Retry").guiTexture.enabled = false;
		Walk(null, "L LikeButton", "R Next");
		GameObject.Find("LikeButton").guiTexture.enabled = false;
		// With LikeButton also hidden, L reaches Achievements, and D from there comes back to
		// Next.
		Walk(null, "L Achievements", "D Next");
	}

	[Fact]
	public void Template_first_move_dims_the_items_and_enters_pad_mode_and_Start_calls_Next()
	{
		// Item starts white (alpha 1), which is neither lit nor dimmed. Cancel, CloseCross and
		// Next are built for the back key, and NextButton is what Start triggers.
		Level(4, () => { G("Item", "UnselectedGui").guiTexture.color = Color.white; Obj("Cancel"); Obj("CloseCross"); G("Next", null, typeof(NextButton)); Sounds("NextButton"); Pad<DefaultMogaControls>(); });
		// Pro is cleared after Level, so only the stick moves this screen.
		MogaPad.Pro = false;
		Tap(D);   // the D-pad is read on a Pro only
		Assert.False(Controls.IsMogaController);
		// A stick push down dims every tagged item and leaves none lit.
		Walk(null, "d ");
		Assert.Equal(.25f, Alpha("Item"));
		Assert.True(Controls.IsMogaController);
		Tap(St);
		// Start triggers Next, which loads level 2.
		Assert.Equal(2, Application.loadedLevel);
	}

	// The mission: the pause menu ("Web", its texts tagged PMWebText), the player, the plane, the
	// bomb prompt, the tilt poses and the Controls whose skill coroutines the pad starts.
	static void Flight()
	{
		GameObject web = G("Web", "PMWebTextures"), touch = G("Touch", "PMTouchTextures");
		string[] items = { "Music", "SoundFX", "Invert Y Axis", "Quit" }, labels = { "MusicOnOff", "SoundFXOnOff", "InvertAxisOnOff" };
		Type[] types = { typeof(Music), typeof(SoundFX), typeof(InvertYOption), typeof(QuitButton) };
		// Music, SoundFX, Invert Y Axis and Quit go under Web, tagged PMWebText. The first three
		// get an on/off label child, and matching copies under Touch, so paths like
		// Web/Music/MusicOnOff resolve.
		for (int i = 0; i < 4; i++)
		{
			GameObject item = Under(web, Obj(items[i], typeof(GUIText), types[i]));
			item.tag = "PMWebText";
			if (i < 3) { Under(item, Text(labels[i])); Under(Under(touch, Text(items[i])), Text(labels[i])); }
		}
		// Each toggle gets a two-slot material array with null entries.
		GameObject.Find("Web/Music").GetComponent<Music>().MatColor = new Material[2];
		GameObject.Find("Web/SoundFX").GetComponent<SoundFX>().MatColor = new Material[2];
		GameObject.Find("Web/Invert Y Axis").GetComponent<InvertYOption>().MatColor = new Material[2];
		Text("Moga Controls").tag = "PMWebText";
		foreach (string n in new[] { "MogaPocketTuto", "MogaProTuto", "QuitConfirmation", "Cancel", "QuitConf", "Acceleration", "Stealth", "EagleEye", "OuterCircle", "StageClear", "MissionFailed" }) G(n, null);
		Texts("AreYouSure", "QuitLevel", "Q", "E", "Letter");
		Sounds("Musik(Clone)", "BarrelRoll", "TitleHit");
		G("PauseMenu", null, typeof(PauseButton)).GetComponent<PauseButton>().ChangeIcon = new Texture[2];
		Obj("ThePlayer", typeof(AudioSource)).tag = "ThePlayer";
		GameObject plane = Obj("AirPlane", typeof(Animation), typeof(Renderer), typeof(PlaneTexture));
		plane.tag = "AirPlane";
		plane.GetComponent<PlaneTexture>().CustomTexture = new Texture2D[3];
		Obj("EndingCamera", typeof(Camera)).camera.enabled = false;
		Under(Obj("Prompt"), G("Button", null, typeof(DropTheBomb)));
		// Each pose is an Euler rotation with x for pitch and z for roll: Left rolls +30, Up
		// pitches -20, and the vertical poses roll ±90.
		foreach (var pose in new[] { ("Left", 0f, 30f), ("Right", 0f, -30f), ("Up", -20f, 0f), ("Down", 20f, 0f), ("Steady", 0f, 0f), ("VerticalLeft", 0f, 90f), ("VerticalRight", 0f, -90f) })
			Obj(pose.Item1).transform.rotation = Quaternion.Euler(pose.Item2, 0, pose.Item3);
		foreach (string n in new[] { "Accelerometer", "LeftJoystick", "RightJoystick" }) Obj(n);
		Obj("InGameMogaControls", typeof(Moga_Input), typeof(InGameMogaControls));
		// Tagged Tilt so the flight test can read its rotation; StealthMat gets two fresh
		// materials.
		Placed<Controls>("Tilt", c => { c.enabled = false; c.StealthMat = new[] { new Material(), new Material() }; }).tag = "Tilt";
	}

	[Fact]
	public void Flight_sticks_steer_and_pitch_A_boosts_and_buttons_fire_the_unlocked_skills_and_the_bomb()
	{
		Controls.IsMogaController = true;
		Level(6, Flight);
		InGameMogaControls pad = GameObject.Find("InGameMogaControls").GetComponent<InGameMogaControls>();
		// Start and minimum speed 120, top 180; the asserts below compare against these numbers.
		Controls.RegularSpeed = Controls.MinSpeed = 120; Controls.TopSpeed = 180; Controls.Acceleration = 20;
		Controls.Handling = 15; Controls.UpDownSpeed = 7.5f; Controls.TiltMultiplier = 2.5f; Controls.TopHeight = 20;
		Transform player = GameObject.FindWithTag("ThePlayer").transform, tilt = GameObject.FindWithTag("Tilt").transform;
		Animation rolls = GameObject.FindWithTag("AirPlane").animation;
		// Each frame starts a new Moga coroutine on the pad before running it, so fly(n) gives n
		// pad reads.
		Action<int> fly = frames => { for (int i = 0; i < frames; i++) { pad.StartCoroutine(pad.Moga()); Engine.Frame(); } };

		MogaPad.SetAxis("Moga Horizontal", -1);
		// Ten frames of full left stick move the player to negative x while it still advances in
		// z, and roll Tilt toward the Left pose's +30.
		fly(10);
		Assert.True(player.position.x < 0 && player.position.z > 0);
		Assert.True(tilt.rotation.z > 0.05f);   // toward "Left"
		MogaPad.SetAxis("Moga Horizontal", 0);
		MogaPad.SetAxis("Moga Vertical", -1);   // stick up dives
		float y = player.position.y;
		fly(5);
		Assert.True(player.position.y < y);
		// The follow camera sits at height 3 while pitching and returns to 2 one frame after the
		// stick centres.
		Assert.Equal(3, SmoothFollow.height);
		MogaPad.SetAxis("Moga Vertical", 0);
		fly(1);
		Assert.Equal(2, SmoothFollow.height);

		MogaPad.Press(A);
		// Holding A for 30 frames raises RegularSpeed above 120, and one frame without A lowers it
		// again.
		fly(30);
		Assert.True(Controls.RegularSpeed > 120);
		MogaPad.Release(A);
		float boosted = Controls.RegularSpeed;
		fly(1);
		Assert.True(Controls.RegularSpeed < boosted);

		MogaPad.Press(R2);
		fly(1);
		// With the roll skill locked, R2 plays no animation.
		Assert.False(rolls.isPlaying);   // rolls are locked
		MogaPad.Release(R2);
		SkillPoints.UnlockHalfFlip = SkillPoints.UnlockRolling = SkillPoints.UnlockStealth = SkillPoints.UnlockEagleEye = true;
		MogaPad.Press(R2);
		fly(1);
		Assert.True(rolls["RightRoll"].enabled);
		Assert.True(GameObject.Find("BarrelRoll").audio.isPlaying);
		// A roll plays RightRoll and the BarrelRoll sound, and sets RollingSpeed to 1.5 times
		// Dexterity.
		Assert.Equal(1.5f * SkillPoints.Dexterity, Controls.RollingSpeed);
		MogaPad.Release(R2);
		// Ninety frames pass before R1 is tested.
		fly(90);
		MogaPad.Press(R1);   // held: the half flip
		fly(30);
		Assert.True(tilt.rotation.z < -0.3f);
		MogaPad.Release(R1);
		foreach (int frames in new[] { 14, 3, 0 })   // a lone R1 lapses after 0.2 s, then two make a roll
		{
			// The first tap is followed by 14 idle frames and lapses. The next two taps are four
			// frames apart, inside the window, and make a roll.
			MogaPad.Press(R1); fly(1); MogaPad.Release(R1); fly(frames);
		}
		Assert.True(rolls["RightRoll"].enabled);

		MogaPad.Press(B);
		fly(1);
		// B turns stealth on and hides its prompt texture; X below slows time to 0.4 and hides the
		// EagleEye prompt.
		Assert.True(Controls.IsStealth);
		Assert.False(On("Stealth"));
		MogaPad.Release(B);
		MogaPad.Press(X);
		fly(1);
		Assert.Equal(.4f, Time.timeScale);
		Assert.False(On("EagleEye"));
		MogaPad.Release(X);

		GameObject.Find("EndingCamera").camera.enabled = true;   // the bomb prompt arms
		GameObject.Find("OuterCircle").guiTexture.enabled = false;
		Engine.Frame();
		Tap(Y);
		// Y on the armed prompt completes the stage and clears DropTheBomb.OnlyOnce.
		Assert.True(NextButton.isStageCompleted);
		Assert.False(DropTheBomb.OnlyOnce);
	}

	[Fact]
	public void Start_pauses_and_the_pad_walks_and_toggles_the_pause_menu_and_the_quit_confirmation()
	{
		// No pad mode is preset here, so the mission starts in touch mode.
		Level(6, Flight);
		Tap(St);   // after touch, Start only readies the pad
		Assert.True(Controls.IsMogaController);
		Assert.False(PauseButton.IsPauseMenu);
		Assert.Equal("Music", Lit("PMWebText"));
		Tap(St);
		// The second Start pauses, showing the Web menu with the Moga Controls entry.
		Assert.True(PauseButton.IsPauseMenu && On("Web") && GameObject.Find("Moga Controls").guiText.enabled);
		Tap(A);
		// A on the lit Music toggles its label to "Off".
		Assert.Equal("Off", Said("Web/Music/MusicOnOff"));
		// The pause menu order is Music, SoundFX, Moga Controls, Invert Y Axis, Quit, and D from
		// Quit wraps round to Music.
		Walk("PMWebText", "d SoundFX", "D Moga Controls");
		Tap(A);
		// Level sets Pro, so the Pro tutorial shows rather than the Pocket one.
		Assert.True(On("MogaProTuto"));
		Walk("PMWebText", "D Moga Controls");   // held while the help shows
		Tap(B);
		Assert.False(On("MogaProTuto"));
		Walk("PMWebText", "D Invert Y Axis");
		Tap(A);
		Assert.True(Controls.InvertY);
		Walk("PMWebText", "D Quit", "D Music", "U Quit");
		Tap(A);
		Assert.True(On("QuitConfirmation"));
		// The confirmation opens with Cancel lit; R lights QuitConf and dims Cancel.
		Assert.Equal(.5f, Alpha("Cancel"));
		Tap(R);
		Assert.Equal(new[] { .5f, .25f }, new[] { Alpha("QuitConf"), Alpha("Cancel") });
		Tap(L);
		// L and A choose Cancel, which closes the confirmation but stays paused.
		Tap(A);
		Assert.False(On("QuitConfirmation"));
		Assert.True(PauseButton.IsPauseMenu);
		Tap(A);
		Tap(R);
		// Quit again, R to QuitConf, then A: back to level 1 with time running at normal speed.
		Tap(A);
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(1f, Time.timeScale);
	}

	// Flight with the hidden disconnect overlay.
	static void FlightWithOverlay()
	{
		Flight();
		GameObject overlay = G("Disconnected", null, typeof(MogaDisconnected));
		overlay.guiTexture.enabled = false;
		Under(overlay, Text("DisconnectedText")).guiText.enabled = false;
	}

	[Fact]
	public void Disconnect_in_pad_mode_shows_the_overlay_and_pauses_until_reconnect_or_a_touch()
	{
		Controls.IsMogaController = true;
		Level(6, FlightWithOverlay);
		// A disconnect while in pad mode shows the overlay and its text and opens the pause menu.
		MogaPad.Connected = false;
		Engine.Frame();
		Assert.True(On("Disconnected") && On("DisconnectedText") && PauseButton.IsPauseMenu && On("Web"));
		MogaPad.Connected = true;
		Engine.Frame();
		// Reconnecting hides both parts of the overlay.
		Assert.False(On("Disconnected") || On("DisconnectedText"));
		MogaPad.Connected = false;
		Engine.Frame();
		Assert.True(On("Disconnected"));
		Touch();
		// A touch hides the overlay and leaves pad mode, and the next frame, still disconnected,
		// does not bring it back.
		Assert.False(On("Disconnected") || On("DisconnectedText") || Controls.IsMogaController);
		Engine.Frame();
		Assert.False(On("Disconnected"));
	}

	[Fact]
	public void A_pad_dropped_while_paused_leaves_the_game_paused()
	{
		Controls.IsMogaController = true;
		Level(6, FlightWithOverlay);
		// Pad mode is preset, so one Start pauses directly.
		Tap(St);
		Assert.True(PauseButton.IsPauseMenu);
		foreach (bool connected in new[] { false, true, false })
		{
			MogaPad.Connected = connected;
			Engine.Frame();
			// Through drop, reconnect and drop, the menu stays up and time stays slowed.
			Assert.True(PauseButton.IsPauseMenu && On("Web") && Time.timeScale < 1);
		}
	}

	/// <summary>
	/// The pack names pair by index with PackTypes.
	/// </summary>
	static readonly string[] Packs = { "1MDollars", "4MDollars", "10MDollars", "2SP", "6SP", "10SP", "20MDollars10SP", "30MDollars15SP", "50MDollars24SP" };
	static readonly Type[] PackTypes = { typeof(OneMDollars), typeof(FourMDollars), typeof(TenMDollars), typeof(TwoSP), typeof(SixSP), typeof(TenSP),
		typeof(TwentyMDollarsTenSP), typeof(ThirtyMDollarsFifteenSP), typeof(FiftyMDollarsTwentyFourSP) };

	// The store box, the upgrade confirmation and Next, shared by the hangar and the pilot screen.
	static void Shop()
	{
		// The nine packs and CloseCross share the InApps tag, which the store walk uses as its Lit
		// tag.
		for (int i = 0; i < 9; i++) G(Packs[i], "InApps", PackTypes[i]).guiTexture.enabled = false;
		G("CloseCross", "InApps", typeof(CloseCross)).guiTexture.enabled = false;
		G("Cancel", null, typeof(Cancel));
		G("MoneyBuy", null, typeof(MoneyBuy));
		Off("InAppsBox", "UpgradeConfirmation", "AccelerationBuy", "AirCraftBuy", "TopSpeedBuy", "HandlingBuy", "DimBackGround", "Box", "WarningBox");
		Texts("BuyUpgradeFor", "UpgradeAircraft", "UpgradeCost", "BoxText");
		Sounds("Select", "TitleHit", "AccessDenied", "Buy", "SkillPointSFX", "Arrows", "NextButton");
		G("Store", "UnselectedGui", typeof(Store));
		G("Next", "UnselectedGui", typeof(Animation), typeof(NextButton));
	}

	static void Hangar()
	{
		Shop();
		// Nine prefabs, each tagged ThePlayer, go to InstPlayer in this order, so plane index 1 is
		// P38.
		Transform[] planes = new[] { "SpitFire", "P38", "A10", "Harrier", "F14", "F16", "F22", "S37", "StealthFighter" }
			.Select(n => { GameObject p = Engine.Prefab(n); p.tag = "ThePlayer"; return p.transform; }).ToArray();
		Placed<InstPlayer>("InstPlayer", c => c.Planes = planes);
		Obj("ColorSelected");
		G("RightArrow", null, typeof(RightArrow));
		G("LeftArrow", null, typeof(LeftArrow));
		G("Army", null, typeof(SelectColor)); G("Black", null); G("Grey", null);
		G("TopSpeedBar", "UnselectedGui", typeof(TopSpeedBar));
		G("AccelerationBar", "UnselectedGui", typeof(AccelerationBar));
		G("HandlingBar", "UnselectedGui", typeof(HandlingBar));
		Texts("TopSpeedLevels", "AccelerationLevels", "HandlingLevels", "AirCraftsCost");
		G("Purchase", null, typeof(Purchase));
		GameObject.Find("TopSpeedBuy").AddComponent<TopSpeedBuy>().enabled = false;   // its price is set by the test
		GameObject.Find("AirCraftBuy").AddComponent<AirCraftBuy>();
		Pad<PlaneUpgradesMogaControls>();
	}

	[Fact]
	public void Hangar_pad_changes_plane_and_colour_opens_upgrades_buys_in_the_store_and_B_closes_then_leaves()
	{
		Controls.IsMogaController = true;
		// The upgrade cost is set before the level loads.
		TopSpeedBuy.UpgradeTopSpeedCost = 125650;
		Level(3, Hangar);
		// R moves to plane 1, spawning a P38 clone in place of the SpitFire and showing the left
		// arrow.
		Tap(R);
		Assert.Equal(1, InstPlayer.SelectedPlane);
		Assert.True(GameObject.Find("P38(Clone)") != null && GameObject.Find("SpitFire(Clone)") == null && On("LeftArrow"));
		Tap(A);   // a locked plane: the purchase, its buy button lit
		Assert.True(On("UpgradeConfirmation"));
		Assert.Equal(.5f, Alpha("AirCraftBuy"));
		// L moves the highlight from AirCraftBuy to Cancel, and A then closes the purchase.
		Tap(L);
		Assert.Equal(new[] { .5f, .25f }, new[] { Alpha("Cancel"), Alpha("AirCraftBuy") });
		Tap(A);
		Assert.False(On("UpgradeConfirmation"));
		// L returns to plane 0, where the left arrow hides.
		Tap(L);
		Assert.Equal(0, InstPlayer.SelectedPlane);
		Assert.False(On("LeftArrow"));
		Tap(A);   // the first plane is free: its colour
		Assert.False(On("RightArrow"));
		Assert.Equal("Army", PlaneTexture.SelectedColor);
		Assert.Equal(.5f, Alpha("Army"));
		Tap(B); Tap(L);   // back to the planes: Left at the first one leaves the paint alone
		Assert.Equal((0, "Army"), (InstPlayer.SelectedPlane, PlaneTexture.SelectedColor));
		// A enters colours again, and L moves from Army to Black.
		Tap(A);
		Tap(L);
		Assert.Equal("Black", PlaneTexture.SelectedColor);
		Assert.Equal(.5f, Alpha("Black"));
		Tap(A);
		// A from colours moves to the upgrade column, with TopSpeedBar lit.
		Assert.Equal("TopSpeedBar", Lit());
		// The column runs TopSpeedBar, AccelerationBar, HandlingBar, Next, Store and wraps round
		// to TopSpeedBar.
		Walk(null, "D AccelerationBar", "d HandlingBar", "D Next", "D Store", "D TopSpeedBar", "U Store");
		Walk(null, "D TopSpeedBar");
		Tap(A);
		Assert.True(On("UpgradeConfirmation"));
		Assert.Equal(.5f, Alpha("TopSpeedBuy"));
		Tap(A);   // not enough money: the offer to buy some, lit
		Assert.Equal(.5f, Alpha("MoneyBuy"));
		Tap(A);
		Assert.True(On("InAppsBox"));
		Assert.Equal("1MDollars", Lit("InApps"));
		// R moves along the pack row from 1MDollars to 4MDollars.
		Walk("InApps", "R 4MDollars");
		Tap(A);
		Assert.Equal(new[] { "four_million_dollars2" }, GoogleIAB.Purchases);
		Tap(B);
		Assert.False(On("InAppsBox"));
		// B closes the store box, and a second B steps back to plane choice, where the right arrow
		// shows.
		Tap(B);
		Assert.True(On("RightArrow"));
		Touch();
		Assert.False(Controls.IsMogaController);
		Tap(B);   // in touch mode the press only readies the pad
		Assert.True(Controls.IsMogaController);
		Tap(B);
		// Once the pad is ready, B leaves the hangar for level 1.
		Assert.Equal(1, Application.loadedLevel);
	}

	static readonly string[] Tiles = { "HalfFlip", "Agility", "Rolling", "Dexterity", "Stealth", "StealthTime", "EagleEye", "EagleEyeTime" };

	static void Pilot()
	{
		Shop();
		foreach (string n in Tiles)
		{
			// The component type is looked up by the tile's name in the assembly holding HalfFlip.
			// Each tile also gets a hidden Contour texture and a "0/5" level text.
			G(n + "Frame", "UnselectedGui", typeof(HalfFlip).Assembly.GetType(n));
			G(n + "Contour", "Contour").guiTexture.enabled = false;
			Text(n + "Text").guiText.text = "0/5";
		}
		Texts("MoveName", "Description", "Controls", "Requirements");
		G("Back", "UnselectedGui");
		Pad<PilotUpgradesMogaControls>();
	}

	[Fact]
	public void Pilot_pad_walks_and_selects_the_tiles_store_back_and_next_spends_a_point_and_buys_packs()
	{
		// No pad mode is preset, so the first D only starts the pad.
		Level(4, Pilot);
		Tap(D);   // the first press lights and selects Half Flip
		Assert.Equal("HalfFlipFrame", Lit());
		Assert.Equal("Half Flip", Said("MoveName"));
		// The tiles sit in two columns of four, with Store, Back and Next in a row below. Moves
		// wrap vertically within a column and reach the bottom row from DexterityFrame and the
		// lower tiles.
		Walk(null, "D RollingFrame", "d StealthFrame", "D EagleEyeFrame", "D HalfFlipFrame", "U EagleEyeFrame", "R EagleEyeTimeFrame",
			"D AgilityFrame", "U EagleEyeTimeFrame", "L EagleEyeFrame", "U StealthFrame", "R StealthTimeFrame", "U DexterityFrame",
			"r Store", "D Back", "R Next", "U Store", "L AgilityFrame", "L HalfFlipFrame", "u EagleEyeFrame", "r EagleEyeTimeFrame", "R Back", "L EagleEyeTimeFrame");
		// Only the lit tile's contour is shown.
		Assert.Equal(new[] { "EagleEyeTimeContour" }, GameObject.FindGameObjectsWithTag("Contour").Where(c => c.guiTexture.enabled).Select(c => c.name));
		SkillPoints.AvailableSkillPoints = 1;
		Tap(A);
		// A spends the single point on Eagle Eye Time, which counts as a point in Elite.
		Assert.Equal(0, SkillPoints.AvailableSkillPoints);
		Assert.Equal(1, SkillPoints.PointsInElite);
		Tap(A);   // no point left: the offer to buy some, lit
		Assert.Equal(.5f, Alpha("MoneyBuy"));
		Tap(A);
		Assert.Equal("1MDollars", Lit("InApps"));
		// D from 1MDollars drops to the skill-point row at 2SP, and l from there wraps to 10SP.
		Walk("InApps", "D 2SP", "l 10SP");
		Tap(A);
		Assert.Equal(new[] { "10_skill_points2" }, GoogleIAB.Purchases);
		Touch();
		Assert.False(Controls.IsMogaController);
	}
}
