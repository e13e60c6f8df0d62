/*
 * Drives the menus between missions through the test engine. Each test creates, by name, the
 * objects a scene needs. It then sends frames, key presses, touches or direct handler calls, and
 * asserts on what is visible, on static game state and on Application.loadedLevel. The static
 * helpers share fixed tables of plane names, paints and pause icons. Several tests give
 * Engine.SceneBuilder a lambda, so each level load rebuilds that level's objects. Scene objects
 * and statics such as IsWebPlayer or SelectedPlane are set up before the frame that runs the
 * scripts under test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The menus between missions: saving, briefing, pause and quit, back key, hangar choice and aircraft purchase.
public class MenuTests : GameTest
{
	/// <summary>
	/// Order matters: an index into this array is the InstPlayer.SelectedPlane value the tests use,
	/// so 1 is P38, 5 is F16 and 8 is StealthFighter. Saved also builds per-plane save keys from
	/// these names.
	/// </summary>
	static readonly string[] Planes = "SpitFire P38 A10 Harrier F14 F16 F22 S37 StealthFighter".Split(' ');
	/// <summary>
	/// Shared by every spawned plane's PlaneTexture and compared by reference: the hangar's default
	/// paint for SpitFire is Paints[2], Grey gives Paints[1] and Black gives Paints[0].
	/// </summary>
	static readonly Texture2D[] Paints = { new Texture2D(), new Texture2D(), new Texture2D() };
	/// <summary>
	/// Compared by reference: the running mission shows Icons[1] on the pause button and the paused
	/// state shows Icons[0].
	/// </summary>
	static readonly Texture[] Icons = { new Texture(), new Texture() };

	/// <summary>
	/// The frame after the load lets the new level's objects start before the test sends input to
	/// them.
	/// </summary>
	static void Load(int level) { Application.LoadLevel(level); Engine.Frame(); }
	/// <summary>
	/// One back-key press: Escape held for a single frame, which is how the tests drive
	/// AndroidBackKey.
	/// </summary>
	static void Key() { Engine.Press(KeyCode.Escape); Engine.Frame(); }
	static T Get<T>(string name) where T : Component { return GameObject.Find(name).GetComponent<T>(); }
	/// <summary>
	/// Reads the GUITexture's enabled flag if the object has one, else its GUIText's; an object
	/// with neither makes guiText null and throws, so pass only GUI objects.
	/// </summary>
	static bool On(string name) { GameObject g = GameObject.Find(name); return g.guiTexture ? g.guiTexture.enabled : g.guiText.enabled; }
	/// <summary>
	/// Opens overlays directly, without going through the buttons that would normally show them, so
	/// back-key and close handling can be tested alone.
	/// </summary>
	static void Show(params string[] names) { foreach (string n in names) GameObject.Find(n).guiTexture.enabled = true; }
	/// <summary>
	/// For objects the game finds by tag rather than by name, such as the player plane or the
	/// InApps package.
	/// </summary>
	static GameObject Tagged(string name, string tag, params Type[] types) { GameObject go = Obj(name, types); go.tag = tag; return go; }

	/// <summary>A 10-pixel button at x (a screen fraction) on the bottom edge; Tap(x) releases a touch on it for a frame.</summary>
	static GameObject Button<T>(string name, float x) where T : Component
	{
		GameObject go = Obj(name, typeof(GUITexture), typeof(T));
		go.transform.position = new Vector3(x, 0, 0);
		go.guiTexture.pixelInset = new Rect(0, 0, 10, 10);
		return go;
	}
	/// <summary>
	/// Sends an Ended touch at the centre of a Button placed at x: on a screen 1000 pixels wide,
	/// Tap(0.9f) touches (905, 5), inside the 10-pixel inset. The frame lets the button react to
	/// the release.
	/// </summary>
	static void Tap(float x) { Engine.Touches(TouchAt(x * Screen.width + 5, 5, TouchPhase.Ended)); Engine.Frame(); }

	/// <summary>The hangar's plane spawner (the nine planes as prefabs, with their paints), arrows, paint marker and name label.</summary>
	static void Hangar()
	{
		// Each plane is a prefab tagged ThePlayer with a Renderer and the shared Paints, so tests
		// find the spawned clone by tag and check its paint by reference.
		Transform[] planes = Planes.Select(n =>
		{
			GameObject p = Engine.Prefab(n);
			p.tag = "ThePlayer";
			p.AddComponent<Renderer>();
			p.AddComponent<PlaneTexture>().CustomTexture = Paints;
			return p.transform;
		}).ToArray();
		// The array keeps the order of Planes, so SelectedPlane indexes the same plane in both.
		Placed<InstPlayer>("InstPlayer", i => i.Planes = planes);
		// These names are the ones the arrow, marker and label tests look up with GameObject.Find.
		Obj("Arrows", typeof(AudioSource));
		Gui("ColorSelected");
		Obj("LeftArrow", typeof(GUITexture), typeof(LeftArrow));
		Obj("RightArrow", typeof(GUITexture), typeof(RightArrow));
		Obj("AirCraftsName", typeof(GUIText), typeof(AirCraftsName));
	}

	/// <summary>The hangar and pilot screens' dialog, notice and store overlay, all closed.</summary>
	static void Dialogs()
	{
		// Every overlay starts hidden, so each assertion that one is on shows that a handler
		// opened it.
		foreach (string n in "UpgradeConfirmation AccelerationBuy HandlingBuy TopSpeedBuy DimBackGround MoneyBuy Box InAppsBox".Split(' ')) Gui(n).guiTexture.enabled = false;
		foreach (string n in "BuyUpgradeFor UpgradeAircraft UpgradeCost BoxText HandlingLevels".Split(' ')) Text(n).guiText.enabled = false;
		// Sound holders only; Buy and AccessDenied are later asserted to be playing.
		foreach (string n in "Select Buy AccessDenied NextButton".Split(' ')) Obj(n, typeof(AudioSource));
		Obj("Cancel", typeof(GUITexture), typeof(Cancel)).guiTexture.enabled = false;
		Obj("AirCraftBuy", typeof(GUITexture), typeof(AirCraftBuy)).guiTexture.enabled = false;
		Obj("CloseCross", typeof(GUITexture), typeof(CloseCross));
		// Package is tagged InApps, and the back-key test expects it to close together with
		// InAppsBox.
		Tagged("Package", "InApps", typeof(GUITexture)).guiTexture.enabled = false;
	}

	/// <summary>A mission's pause button and menu (touch items "Resume", web items "WebResume"), sounds and quit confirmation.</summary>
	static PauseButton Mission()
	{
		// Plane, Musik(Clone) and Engine are the three sounds that pause mutes; Engine's pitch
		// drops to 0 while paused.
		Tagged("Plane", "ThePlayer", typeof(AudioSource));
		Obj("Musik(Clone)", typeof(AudioSource));
		Tagged("Engine", "2DSoundFX", typeof(AudioSource));
		// Touch and web menu items carry separate tags. The normal build shows the touch set
		// (Resume); the web player or a Moga controller shows the web set (WebResume).
		Tagged("Resume", "PMTouchTextures", typeof(GUITexture)); Tagged("ResumeText", "PMTouchText", typeof(GUIText));
		Tagged("WebResume", "PMWebTextures", typeof(GUITexture)); Tagged("WebResumeText", "PMWebText", typeof(GUIText));
		Text("Moga Controls"); Gui("MogaPocketTuto"); Gui("MogaProTuto");
		Gui("QuitConfirmation"); Text("AreYouSure"); Text("QuitLevel");
		// Cancel and QuitConf share the QuitButton script. The test expects the object's name to
		// decide the result: Cancel closes the confirmation and QuitConf loads level 1.
		foreach (string n in new[] { "Cancel", "QuitConf" }) Obj(n, typeof(GUITexture), typeof(QuitButton));
		// Parented under Web, so it is found by the path Web/Quit.
		Obj("Quit", typeof(GUITexture), typeof(QuitButton)).transform.parent = new GameObject("Web").transform;
		// Placed at 0.9 of the screen width, which is where the pause tests tap.
		PauseButton pause = Button<PauseButton>("PauseMenu", 0.9f).GetComponent<PauseButton>();
		pause.ChangeIcon = Icons;
		return pause;
	}

	/// <summary>Every static SaveGame writes, with the key names' classes.</summary>
	static FieldInfo[] Saved()
	{
		// Entries are Class.Field pairs, 33 fixed ones. The Planes loop adds 8 lock flags and 27
		// upgrade levels, for 68 fields in all.
		List<string> names = ("StartGame.IsFirstLaunch Music.IsMusicOn SoundFX.IsSoundFXOn Controls.IsAccelerometer Controls.InvertY NextButton.isStageCompleted " +
			"SkillPoints.UnlockHalfFlip SkillPoints.UnlockRolling SkillPoints.UnlockStealth SkillPoints.UnlockEagleEye Splash.IsAlreadyShared Splash.IsAdvertisingRemoved " +
			"InstPlayer.SelectedPlane Dialog.CurrentStage Earnings.TotalEarnings LevelManager.RetryLevel XP.PlayerLevel XP.ExperiencePoints SkillPoints.TotalSkillPoints " +
			"SkillPoints.AvailableSkillPoints SkillPoints.PointsInBasic SkillPoints.PointsInTechnical SkillPoints.PointsInExpert SkillPoints.PointsInElite " +
			"Controls.AccSensitivity Controls.AccUpDownAngle SkillPoints.Agility SkillPoints.Dexterity SkillPoints.StealthTime SkillPoints.EagleEyeTime XP.XPBarWidth " +
			"PlaneTexture.SelectedColor XP.CurrentTitle").Split(' ').ToList();
		foreach (string plane in Planes)
		{
			// SpitFire has no lock flag; the others give keys such as NextButton.IsP38Locked.
			if (plane != "SpitFire") names.Add("NextButton.Is" + plane + "Locked");
			// Three levels per plane, for example AccelerationBuy.F16AccelerationLevel.
			foreach (string kind in new[] { "Acceleration", "Handling", "TopSpeed" }) names.Add(kind + "Buy." + plane + kind + "Level");
		}
		// The text before the dot is resolved as a type in SaveGame's assembly and the rest as its
		// public static field. A wrong class name throws here; a wrong field name gives null and
		// throws once the values are read.
		return names.Select(n => typeof(SaveGame).Assembly.GetType(n.Split('.')[0]).GetField(n.Split('.')[1])).ToArray();
	}

	/// <summary>
	/// Static fields, so the target is null. Values are boxed in field order, so two snapshots
	/// compare element by element with Assert.Equal.
	/// </summary>
	static object[] Values(FieldInfo[] fields) { return fields.Select(f => f.GetValue(null)).ToArray(); }

	/// <summary>Gives each field a value of its own from seed (flags are flipped); returns the values.</summary>
	static object[] SetAll(FieldInfo[] fields, int seed)
	{
		for (int i = 0; i < fields.Length; i++)
		{
			object v = fields[i].GetValue(null);
			// Bools flip, ints become seed + i, floats seed + i + 0.5, and anything else becomes
			// the string "v" + (seed + i). With seed 100, an int at index 4 becomes 104. Two calls
			// in a row flip a bool back, so a loaded bool still differs from the value the
			// scrambling call left.
			fields[i].SetValue(null, v is bool ? !(bool)v : v is int ? seed + i : v is float ? seed + i + 0.5f : (object)("v" + (seed + i)));
		}
		return Values(fields);
	}

	[Fact]
	public void Saved_values_come_back_at_load_also_in_a_new_run_and_nothing_loads_before_a_first_save()
	{
		FieldInfo[] fields = Saved();
		object[] initial = Values(fields);
		// No SaveGame exists yet, so loading must leave every field at its starting value.
		Add<LoadGame>("LoadGame");
		Engine.Frame();
		Assert.Equal(initial, Values(fields));

		Add<SaveGame>("SaveGame");
		// Values are set only after SaveGame is added; the pause broadcast must save exactly
		// these.
		object[] paused = SetAll(fields, 100);
		Engine.Broadcast("OnApplicationPause", true);
		// Scrambles memory with seed -500, so the load can pass only by reading the saved values
		// back.
		SetAll(fields, -500);
		Add<LoadGame>("LoadGame");
		Engine.Frame();
		Assert.Equal(paused, Values(fields));

		object[] quit = SetAll(fields, 300);
		Engine.Broadcast("OnApplicationQuit");
		SetAll(fields, -900);
		// The quit save must still load after the engine's preferences are reloaded, as in a new
		// run.
		Engine.ReloadPrefs();
		Add<LoadGame>("LoadGame");
		Engine.Frame();
		Assert.Equal(quit, Values(fields));
	}

	[Fact]
	public void Briefing_taps_advance_the_lines_tint_the_speaker_and_the_step_after_the_last_loads_the_mission()
	{
		// Stage 3 selects the briefing whose first line starts "Sir, what is". The two portraits
		// take 0.25 and 0.5 grey and swap on each tap.
		Dialog.CurrentStage = 3;
		GUITexture general = Gui("General").guiTexture, pilot = Gui("Pilot").guiTexture;
		GUIText loading = Text("Loading").guiText;
		// Loading stays hidden through the last line and must appear only on the tap after it.
		loading.enabled = false;
		GUIText line = Obj("Dialog", typeof(GUIText), typeof(Dialog)).guiText;
		Engine.Frame();
		Assert.StartsWith("Sir, what is", line.text);
		Assert.Equal(new Color(0.25f, 0.25f, 0.25f, 0.5f), general.color);
		Assert.Equal(new Color(0.5f, 0.5f, 0.5f, 0.5f), pilot.color);

		Engine.Release(KeyCode.Mouse0);
		Engine.Frame();
		Assert.StartsWith("P.a.i.n was created", line.text);
		Assert.Equal(new Color(0.5f, 0.5f, 0.5f, 0.5f), general.color);
		Assert.Equal(new Color(0.25f, 0.25f, 0.25f, 0.5f), pilot.color);

		// Taps 3 to 8 reach the final line while the level is still 0.
		for (int tap = 3; tap <= 8; tap++) { Engine.Release(KeyCode.Mouse0); Engine.Frame(); }
		Assert.Equal("Roger that, heading out.", line.text);
		Assert.False(loading.enabled);
		Assert.Equal(0, Application.loadedLevel);

		// One tap past the last line shows Loading and the activity indicator and loads level 7;
		// for stage 3, RetryLevel is also 7.
		Engine.Release(KeyCode.Mouse0);
		Engine.Frame();
		Assert.True(loading.enabled);
		Assert.True(Engine.ActivityIndicator);
		Assert.Equal(7, LevelManager.RetryLevel);
		Assert.Equal(7, Application.loadedLevel);
	}

	[Fact]
	public void Pause_press_freezes_and_mutes_a_second_resumes_by_the_sound_settings_and_quit_asks_first()
	{
		PauseButton pause = Mission();
		Engine.Frame();
		// Before any tap the running icon shows and neither menu is open.
		Assert.Same(Icons[1], pause.guiTexture.texture);
		Assert.False(On("Resume") || On("QuitConfirmation"));

		// The first tap pauses with timeScale 1e-6, not 0. It shows only the touch items, mutes
		// all three sounds and sets the engine pitch to 0.
		Tap(0.9f);
		Assert.True(PauseButton.IsPauseMenu);
		Assert.Equal(1e-6f, Time.timeScale);
		Assert.Same(Icons[0], pause.guiTexture.texture);
		Assert.True(On("Resume") && On("ResumeText"));
		Assert.False(On("WebResume") || On("Moga Controls"));
		Assert.True(Get<AudioSource>("Musik(Clone)").mute && Get<AudioSource>("Plane").mute && Get<AudioSource>("Engine").mute);
		Assert.Equal(0f, Get<AudioSource>("Engine").pitch);

		// With effects off, resuming unmutes only the music. Plane and Engine stay muted, yet the
		// engine pitch is back at 1.
		SoundFX.IsSoundFXOn = false;
		Tap(0.9f);
		Assert.False(PauseButton.IsPauseMenu);
		Assert.Equal(1f, Time.timeScale);
		Assert.False(On("Resume"));
		Assert.False(Get<AudioSource>("Musik(Clone)").mute);
		Assert.True(Get<AudioSource>("Engine").mute && Get<AudioSource>("Plane").mute);
		Assert.Equal(1f, Get<AudioSource>("Engine").pitch);

		// Pause again, then Quit opens the five confirmation items, and Cancel hides all of them.
		Tap(0.9f);
		Get<QuitButton>("Web/Quit").OnMouseDown();
		Assert.True(On("QuitConfirmation") && On("AreYouSure") && On("Cancel") && On("QuitConf") && On("QuitLevel"));
		Get<QuitButton>("Cancel").OnMouseDown();
		Assert.False(On("QuitConfirmation") || On("AreYouSure") || On("Cancel") || On("QuitConf") || On("QuitLevel"));
		Get<QuitButton>("Web/Quit").OnMouseDown();
		// Confirming restores time and pitch and raises the activity indicator at once; level 1
		// arrives only after the next frame.
		Get<QuitButton>("QuitConf").OnMouseDown();
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(1f, Get<AudioSource>("Engine").pitch);
		Assert.True(Engine.ActivityIndicator);
		Engine.Frame();
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void Pause_menu_of_the_web_player_answers_the_mouse_only_and_the_pad_layout_adds_its_help()
	{
		// In the web player a touch tap does not pause; only OnMouseUp toggles, and it shows the
		// web items.
		Splash.IsWebPlayer = true;
		PauseButton pause = Mission();
		Engine.Frame();
		Tap(0.9f);
		Assert.False(PauseButton.IsPauseMenu);
		pause.OnMouseUp();
		Assert.True(On("WebResume") && On("WebResumeText"));
		pause.OnMouseUp();
		Assert.False(On("WebResume"));

		// In the normal build with a Moga controller, taps open the web items plus the Moga help.
		// Closing also hides both tutorials, which were opened by hand.
		Splash.IsWebPlayer = false;
		Controls.IsMogaController = true;
		Tap(0.9f);
		Assert.True(On("WebResume") && On("Moga Controls"));
		Assert.False(On("Resume"));
		Show("MogaPocketTuto", "MogaProTuto");
		Tap(0.9f);
		Assert.False(On("WebResume") || On("Moga Controls") || On("MogaPocketTuto") || On("MogaProTuto"));
	}

	[Fact]
	public void Back_key_quits_the_splash_and_menu_and_steps_back_through_the_hangar_screens_closing_overlays_first()
	{
		// Only levels 3 and 4 get the dialogs the back key closes.
		Engine.SceneBuilder = level => { if (level == 3 || level == 4) Dialogs(); };
		Add<AndroidBackKey>("AndroidBackKey");
		// On the splash screen the back key requests quit and sets sleepTimeout to -1, Unity's
		// SleepTimeout.NeverSleep. Level 1 quits as well.
		Key();
		Assert.True(Engine.QuitRequested);
		Assert.Equal(-1, Screen.sleepTimeout);
		Engine.QuitRequested = false;
		Load(1);
		Key();
		Assert.True(Engine.QuitRequested);

		// From level 2 the back key goes to 4. There an open store closes first, and the next
		// press goes back to 3.
		Load(2);
		Key();
		Assert.Equal(4, Application.loadedLevel);
		Show("InAppsBox", "Package");
		Key();
		Assert.False(On("InAppsBox") || On("Package"));
		Key();
		Assert.Equal(3, Application.loadedLevel);

		// On level 3 the store closes first, then the upgrade confirmation with Cancel. Only the
		// third press loads level 1, with the activity indicator.
		Show("InAppsBox", "UpgradeConfirmation", "Cancel");
		Key();
		Assert.False(On("InAppsBox"));
		Assert.True(On("UpgradeConfirmation"));
		Key();
		Assert.False(On("UpgradeConfirmation") || On("Cancel"));
		Assert.Equal(3, Application.loadedLevel);
		Key();
		Assert.True(Engine.ActivityIndicator);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void Back_key_on_the_pilot_screen_reached_from_the_briefing_closes_the_open_confirmation()
	{
		Engine.SceneBuilder = level => Dialogs();
		Add<AndroidBackKey>("AndroidBackKey");
		Load(2);
		// Level 2's back key leads to level 4, where an open confirmation is closed without
		// leaving; the next press goes to 3.
		Key();
		Show("UpgradeConfirmation", "HandlingBuy", "Cancel");
		Key();
		Assert.False(On("UpgradeConfirmation") || On("HandlingBuy") || On("Cancel"));
		Assert.Equal(4, Application.loadedLevel);
		Key();
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void Back_key_on_the_results_screen_goes_Next_only_while_Next_is_shown()
	{
		// Level 5 is the results screen, with its Next button at the left edge.
		Engine.SceneBuilder = level => { if (level == 3) Dialogs(); else { Obj("NextButton", typeof(AudioSource)); Button<NextButton>("Next", 0); } };
		Add<AndroidBackKey>("AndroidBackKey");
		// With earnings of 300, Next stays hidden and the back key does nothing; with 0 and one
		// frame, the back key loads 3.
		Earnings.MissionEarnings = 300;
		Load(5);
		Key();
		Assert.False(On("Next"));
		Assert.Equal(5, Application.loadedLevel);
		Earnings.MissionEarnings = 0;
		Engine.Frame();
		Key();
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void Back_key_in_a_mission_closes_the_tutorials_then_the_quit_confirmation_then_toggles_pause()
	{
		Engine.SceneBuilder = level => Mission();
		Add<AndroidBackKey>("AndroidBackKey");
		// Each press does one step: tutorials, then the quit confirmation, then a pause toggle.
		Load(6);
		Engine.Frame();
		Show("MogaPocketTuto", "MogaProTuto", "QuitConfirmation");
		Key();
		Assert.False(On("MogaPocketTuto") || On("MogaProTuto"));
		Assert.True(On("QuitConfirmation"));
		Key();
		Assert.False(On("QuitConfirmation"));
		Assert.False(PauseButton.IsPauseMenu);
		Key();
		Assert.True(PauseButton.IsPauseMenu && On("Resume"));
		Key();
		Assert.False(PauseButton.IsPauseMenu);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void Hangar_Next_goes_on_with_an_unlocked_plane_else_tells_it_is_locked_and_Back_returns()
	{
		// P38 (index 1) starts locked. Level 3 is the hangar with Next; level 4 has Next and Back.
		InstPlayer.SelectedPlane = 1;
		Engine.SceneBuilder = level =>
		{
			if (level == 3) { Hangar(); Dialogs(); Button<NextButton>("Next", 0); }
			if (level == 4) { Obj("NextButton", typeof(AudioSource)); Button<NextButton>("Next", 0); Button<Back>("Back", 0.5f); }
		};
		Load(3);
		// Next on a locked plane opens the box with its text, the dim background and the denied
		// sound, and stays on 3. The box is still up at 1.45 s and gone by 1.55 s.
		Tap(0);
		Assert.Equal("This aircraft is locked.", GameObject.Find("BoxText").guiText.text);
		Assert.True(On("Box") && On("BoxText") && On("DimBackGround") && Get<AudioSource>("AccessDenied").isPlaying);
		Engine.Run(1.45f);
		Assert.True(On("Box"));
		Engine.Run(0.1f);
		Assert.False(On("Box") || On("BoxText") || On("DimBackGround"));
		Assert.Equal(3, Application.loadedLevel);

		// Once unlocked, Next goes to 4. Back returns to 3, and from 4 Next goes on to level 2.
		NextButton.IsP38Locked = false;
		Tap(0);
		Assert.Equal(4, Application.loadedLevel);
		InstPlayer.SelectedPlane = 0;
		Tap(0.5f);
		Assert.Equal(3, Application.loadedLevel);
		Tap(0);
		Assert.Equal(4, Application.loadedLevel);
		Tap(0);
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void Arrows_step_through_the_planes_with_their_default_paint_and_a_swatch_repaints_the_plane()
	{
		Load(3);
		Hangar();
		Engine.Frame();
		GameObject left = GameObject.Find("LeftArrow"), right = GameObject.Find("RightArrow");
		Func<GameObject> plane = () => GameObject.FindWithTag("ThePlayer");
		// At index 0 the left arrow is hidden and the default paint is Paints[2].
		Assert.False(left.guiTexture.enabled);
		Assert.Equal("SpitFire(Clone)", plane().name);
		Assert.Same(Paints[2], plane().renderer.material.mainTexture);
		Assert.Equal("SpitFire", GameObject.Find("AirCraftsName").guiText.text);

		// Each right press swaps the clone, so exactly one ThePlayer remains. The name label shows
		// the display name one frame later.
		right.GetComponent<RightArrow>().OnMouseUp();
		Engine.Frame();
		Assert.True(left.guiTexture.enabled);
		Assert.Equal(1, InstPlayer.SelectedPlane);
		Assert.Equal("P38(Clone)", plane().name);
		Assert.Single(GameObject.FindGameObjectsWithTag("ThePlayer"));
		Engine.Frame();
		Assert.Equal("P38a - Lightning", GameObject.Find("AirCraftsName").guiText.text);

		// Presses 2 to 5 reach index 5 (F16), whose default is Grey with the marker at x 0.442.
		// Presses 6 to 9 stop at the last index, 8, where the right arrow hides.
		for (int press = 2; press <= 5; press++) { right.GetComponent<RightArrow>().OnMouseUp(); Engine.Frame(); }
		Assert.Equal("F16(Clone)", plane().name);
		Assert.Equal("Grey", PlaneTexture.SelectedColor);
		Assert.Equal(0.442f, GameObject.Find("ColorSelected").transform.position.x);
		for (int press = 6; press <= 9; press++) { right.GetComponent<RightArrow>().OnMouseUp(); Engine.Frame(); }
		Assert.Equal(8, InstPlayer.SelectedPlane);
		Assert.False(right.guiTexture.enabled);
		Assert.Equal("StealthFighter(Clone)", plane().name);

		// Choosing Black moves the marker to 0.5 at once; the renderer gets Paints[0] only on the
		// next frame.
		Obj("Black", typeof(GUITexture), typeof(SelectColor)).GetComponent<SelectColor>().OnMouseDown();
		Assert.Equal("Black", PlaneTexture.SelectedColor);
		Assert.Equal(0.5f, GameObject.Find("ColorSelected").transform.position.x);
		Engine.Frame();
		Assert.Same(Paints[0], plane().renderer.material.mainTexture);

		// Left from 8 gives index 7 (S37) and shows the right arrow again.
		left.GetComponent<LeftArrow>().OnMouseUp();
		Engine.Frame();
		Assert.Equal("S37(Clone)", plane().name);
		Assert.True(right.guiTexture.enabled);
	}

	[Fact]
	public void A_locked_plane_shows_its_price_is_bought_with_enough_money_and_offers_money_without()
	{
		InstPlayer.SelectedPlane = 1;
		Load(3);
		Hangar();
		Dialogs();
		GUIText cost = Obj("AirCraftsCost", typeof(GUIText), typeof(AirCraftsCost)).guiText;
		GameObject purchase = Obj("Purchase", typeof(GUITexture), typeof(Purchase));
		Engine.Frame();
		Engine.Frame();
		// P38 costs 550000, formatted as currency with no decimals in the current culture.
		Assert.Equal(550000.ToString("C0"), cost.text);
		Assert.True(cost.enabled && purchase.guiTexture.enabled);

		// 500000 is short of 550000. Buying switches the dialog to the money offer and leaves both
		// the lock and the balance unchanged.
		Earnings.TotalEarnings = 500000;
		purchase.GetComponent<Purchase>().OnMouseDown();
		Assert.True(On("UpgradeConfirmation") && On("AirCraftBuy") && On("Cancel"));
		Assert.Equal("Purchase aircraft for:", GameObject.Find("BuyUpgradeFor").guiText.text);
		Assert.Equal(550000.ToString("C0"), GameObject.Find("UpgradeCost").guiText.text);
		Get<AirCraftBuy>("AirCraftBuy").OnMouseDown();
		Assert.Equal("Not enough money", GameObject.Find("UpgradeAircraft").guiText.text);
		Assert.True(On("UpgradeConfirmation") && On("MoneyBuy") && On("Cancel"));
		Assert.False(On("AirCraftBuy"));
		Assert.True(NextButton.IsP38Locked);
		Assert.Equal(500000, Earnings.TotalEarnings);
		Get<Cancel>("Cancel").OnMouseDown();
		Assert.False(On("UpgradeConfirmation") || On("MoneyBuy") || On("Cancel") || On("DimBackGround") || On("BuyUpgradeFor"));

		// With 600000, buying leaves 600000 - 550000 = 50000, unlocks P38 and plays Buy. The price
		// and the Purchase button hide on the next frame.
		Earnings.TotalEarnings = 600000;
		purchase.GetComponent<Purchase>().OnMouseDown();
		Get<AirCraftBuy>("AirCraftBuy").OnMouseDown();
		Assert.Equal(50000, Earnings.TotalEarnings);
		Assert.False(NextButton.IsP38Locked);
		Assert.True(Get<AudioSource>("Buy").isPlaying);
		Assert.False(On("UpgradeConfirmation") || On("AirCraftBuy"));
		Engine.Frame();
		Assert.False(cost.enabled || purchase.guiTexture.enabled);
	}

	[Fact]
	public void Without_the_money_the_web_player_gets_a_short_notice_instead_of_the_offer()
	{
		// In the web player, A10 (index 2) cannot be afforded here. Instead of the money offer, a
		// short box notice appears, is gone by 1.55 s, and A10 stays locked.
		Splash.IsWebPlayer = true;
		InstPlayer.SelectedPlane = 2;
		Load(3);
		Hangar();
		Dialogs();
		Obj("AirCraftsCost", typeof(GUIText), typeof(AirCraftsCost));
		Engine.Frame();
		Get<AirCraftBuy>("AirCraftBuy").OnMouseDown();
		Assert.Equal("Not enough money.", GameObject.Find("BoxText").guiText.text);
		Assert.True(On("Box") && On("BoxText") && On("DimBackGround"));
		Assert.False(On("UpgradeConfirmation") || On("MoneyBuy"));
		Engine.Run(1.55f);
		Assert.False(On("Box") || On("BoxText") || On("DimBackGround"));
		Assert.True(NextButton.IsA10Locked);
	}

	[Fact]
	public void Plane_paint_follows_the_choice_only_in_the_hangar()
	{
		// Level 4 is not the hangar: the paint is taken once (Grey gives Paints[1]), and a later
		// change of SelectedColor is not applied.
		Load(4);
		PlaneTexture.SelectedColor = "Grey";
		Hangar();
		Engine.Frame();
		GameObject plane = GameObject.FindWithTag("ThePlayer");
		Assert.Same(Paints[1], plane.renderer.material.mainTexture);
		PlaneTexture.SelectedColor = "Army";
		Engine.Frame();
		Assert.Same(Paints[1], plane.renderer.material.mainTexture);
	}
}
