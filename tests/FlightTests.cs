/*
 * These tests drive the flight and options scripts through the simulated engine. Each test builds
 * a small scene from named objects and sets the game's statics. It then feeds keys, device tilt or
 * touches frame by frame and checks positions, rotations, labels and statics. Level builds the
 * mission scene and runs one frame so Controls wakes before the intro flag is cleared. Fly, Push
 * and Tap then advance time and return how far the player moved. GameTest's constructor restores
 * every static a test changes, so each test starts from the program's start values.
 */
using System;
using UnityEngine;
using Xunit;

public class FlightTests : GameTest
{
	// The poses the "Tilt" object eases toward (x pitch, z roll).
	static readonly (string, float, float)[] Poses = {
		("Steady", 0, 0), ("Right", 0, -45), ("Left", 0, 45), ("Down", 30, 0), ("Up", -30, 0), ("VerticalRight", 0, -90), ("VerticalLeft", 0, 90) };
	/// <summary>
	/// Shared by every option script as MatColor. The assertions below expect an "On" label to get
	/// Mats[1] and an "Off" label to get Mats[0].
	/// </summary>
	static readonly Material[] Mats = { new Material(), new Material() };

	/// <summary>
	/// Looked up on every access rather than cached, because each test builds a new scene.
	/// </summary>
	static Transform Player { get { return GameObject.FindWithTag("ThePlayer").transform; } }
	/// <summary>
	/// Reads the enabled flag of the first GUIElement on the object, whether that is a GUITexture
	/// or a GUIText.
	/// </summary>
	static bool On(string name) { return GameObject.Find(name).GetComponent<GUIElement>().enabled; }
	static string Label(string path) { return GameObject.Find(path).guiText.text; }

	/// <summary>
	/// Parenting lets GameObject.Find reach the object by a path such as "Touch/Music", which Click
	/// and Label rely on.
	/// </summary>
	static GameObject Child(GameObject parent, string name, params Type[] types)
	{
		GameObject g = Obj(name, types);
		g.transform.parent = parent.transform;
		return g;
	}

	/// <summary>
	/// The scale of 1 on y about the origin puts the top face at 0.5, so the climbing test's
	/// 20-unit ceiling lands near 20.5.
	/// </summary>
	static GameObject Ground()
	{
		GameObject g = Obj("Road", typeof(Collider));
		g.layer = 9;
		g.transform.localScale = new Vector3(1e5f, 1, 1e5f);
		return g;
	}

	/// <summary>
	/// x is a fraction of the screen width, because Tap and Push multiply it by Screen.width. y and
	/// the 200x200 inset are in pixels.
	/// </summary>
	static GameObject Button(string name, float x, float y, params Type[] types)
	{
		GameObject g = Obj(name, types);
		g.transform.position = new Vector3(x, 0, 0);
		g.guiTexture.pixelInset = new Rect(0, y, 200, 200);
		return g;
	}

	// A mission as Controls' Awake finds it, flying on past the intro; the player starts at (0, 5, 0).
	static Controls Level(bool ground = false)
	{
		if (ground) Ground();
		// Off looks these objects up by name, so they must exist before any pose is checked.
		foreach (var p in Poses) Obj(p.Item1).transform.rotation = Quaternion.Euler(p.Item2, 0, p.Item3);
		Button("LeftJoystick", 0, 0, typeof(GUITexture), typeof(Joystick));
		Button("RightJoystick", .5f, 0, typeof(GUITexture), typeof(Joystick));
		Button("RightJoyStickContainer", .5f, 0, typeof(GUITexture));
		Button("Acceleration", .8f, 0, typeof(GUITexture), typeof(AccelerationTouch));
		// The power buttons and the Q/E hints start hidden. The power tests expect Controls to
		// show the buttons only once unlocked, and the hints only on the web player.
		Button("Stealth", .8f, 400, typeof(GUITexture), typeof(StealthButton)).guiTexture.enabled = false;
		Button("EagleEye", .6f, 400, typeof(GUITexture), typeof(EagleEyeButton)).guiTexture.enabled = false;
		Text("Q").guiText.enabled = false; Text("E").guiText.enabled = false;
		foreach (string n in new[] { "MogaControllerManager", "AndroidBackKey", "PauseMenu", "Accelerometer" }) Obj(n);
		GameObject web = Obj("Web");
		foreach (string n in new[] { "Music", "SoundFX", "Invert Y Axis", "Quit" }) Child(web, n);
		Obj("InGameMogaControls", typeof(InGameMogaControls)).GetComponent<InGameMogaControls>().enabled = false;
		Obj("BarrelRoll", typeof(AudioSource));
		// While Controls.Intro is set the player tracks this object, as the pause test shows, so
		// the frame below leaves the player at (0, 5, 0).
		Obj("IntroAnimation").transform.position = new Vector3(0, 5, 0);
		Obj("EndingAnimation");
		GameObject player = Obj("Player", typeof(Rigidbody), typeof(AudioSource));
		// Kinematic, so only the scripts move the player and gravity adds nothing to the measured
		// displacements.
		player.tag = "ThePlayer"; player.rigidbody.isKinematic = true;
		GameObject control = Child(player, "Control"); control.tag = "Tilt";
		GameObject plane = Child(control, "Plane", typeof(Animation), typeof(Renderer), typeof(PlaneTexture)); plane.tag = "AirPlane";
		// The stealth test expects index 2 to become the plane material's texture while stealth is
		// on.
		plane.GetComponent<PlaneTexture>().CustomTexture = new[] { new Texture2D(), new Texture2D(), new Texture2D() };
		Child(plane, "Propeller", typeof(Renderer), typeof(PlanePropeller));
		Controls controls = control.AddComponent<Controls>();
		// The stealth test expects index 1 on the plane while stealth runs and index 0 after it
		// ends.
		controls.StealthMat = new[] { new Material(), new Material() };
		// Controls wakes during this frame with Intro still set. Clearing Intro only afterwards
		// lets flight begin on the next frame.
		Engine.Frame();
		Controls.Intro = false;
		return controls;
	}

	// Degrees between the Tilt object and a pose.
	static float Off(string pose)
	{
		// The absolute value is taken because q and -q are the same rotation. Math.Min keeps
		// rounding above 1 from making Acos return NaN. The angle is 2·acos(|dot|): identical
		// rotations give 0°, and rotations 45° apart give a dot of cos 22.5° ≈ 0.924, which
		// becomes 45°.
		float dot = Math.Abs(Quaternion.Dot(GameObject.FindWithTag("Tilt").transform.rotation, GameObject.Find(pose).transform.rotation));
		return (float)(2 * Math.Acos(Math.Min(1, dot)) * 180 / Math.PI);
	}

	static Vector3 Fly(float seconds = 1)
	{
		Vector3 from = Player.position;
		Engine.Run(seconds);
		return Player.position - from;
	}

	// A finger held on a stick for a second, pushed (x, y) of its half-size from the centre.
	static Vector3 Push(float x, float y, string stick = "LeftJoystick")
	{
		Vector3 from = Player.position;
		// The stick's 200-pixel inset starts at this x and at y 0, so its centre is (left + 100,
		// 100). A push of ±1 reaches an edge, and Push(.5, .5) touches at (left + 150, 150).
		float left = GameObject.Find(stick).transform.position.x * Screen.width;
		for (int i = 0; i < 60; i++)
		{
			// Only the first frame begins the touch. Later frames report Moved, so the same finger
			// stays held for the whole second.
			Engine.Touches(TouchAt(left + 100 + 100 * x, 100 + 100 * y, i == 0 ? TouchPhase.Began : TouchPhase.Moved));
			Engine.Frame();
		}
		return Player.position - from;
	}

	static void Tap(string button, TouchPhase phase = TouchPhase.Ended)
	{
		GameObject b = GameObject.Find(button);
		// Touches 10 pixels inside the bottom-left corner of the button's inset, so the point
		// falls on the button.
		Engine.Touches(TouchAt(b.transform.position.x * Screen.width + 10, b.guiTexture.pixelInset.y + 10, phase));
		Engine.Frame();
	}

	static bool Turned(GameObject g, float x, float y, float z)
	{
		// |dot| > 0.9999 means the rotations are within 2·acos(0.9999) ≈ 1.6° of each other.
		return Math.Abs(Quaternion.Dot(g.transform.rotation, Quaternion.Euler(x, y, z))) > .9999f;
	}

	static void Near(float x, float y, float z, Vector3 v)
	{
		// Passes when the two points are less than 0.05 apart, and prints the actual vector when
		// they are not.
		Assert.True((new Vector3(x, y, z) - v).magnitude < .05f, "got " + v.x + ", " + v.y + ", " + v.z);
	}

	[Fact]
	public void KeysTiltAndTheLeftStickTurnAndDiveThePlaneAsItFliesOn()
	{
		Level();
		Splash.IsWebPlayer = true;   // forward at 120/s; D turns at Handling 15/s, W dives at UpDownSpeed 7.5/s
		Engine.Press(KeyCode.D);
		Near(15, 0, 120, Fly());
		Assert.True(Off("Right") < 5);
		Engine.Release(KeyCode.D); Engine.Press(KeyCode.W);
		Near(0, -7.5f, 120, Fly());
		Assert.True(Off("Down") < 5);
		// The follow camera's height is 3 while diving, 2 when level and 1 while climbing, as the
		// next test checks.
		Assert.Equal(3, SmoothFollow.height);
		Engine.Release(KeyCode.W);
		Fly();
		Assert.True(Off("Steady") < 5);
		Assert.Equal(2, SmoothFollow.height);

		Splash.IsWebPlayer = false;  // tilt: x times sensitivity 4 of the turn, (angle 0.5 + y) x 2 of the dive
		Engine.Tilt(new Vector3(-.05f, .25f, 0));
		// x: -0.05 × 4 = -0.2 of the 15/s turn gives -3. y: (0.5 + 0.25) × 2 = 1.5 of the 7.5/s
		// dive gives -11.25.
		Near(-3, -11.25f, 120, Fly());
		Engine.Tilt(new Vector3(.5f, -.5f, 0));   // capped at the full turn; y at -angle holds the pitch
		// 0.5 × 4 = 2 is capped at 1, so the turn is 15 × 2 s = 30. -0.5 + 0.5 = 0 gives no dive,
		// and forward travel is 120 × 2 = 240.
		Near(30, 0, 240, Fly(2));
		Assert.True(Off("Right") < 5);

		Controls.IsAccelerometer = false;  // stick pushed half right and half up: half the turn and half the dive
		Near(7.5f, -3.75f, 120, Push(.5f, .5f));
	}

	[Fact]
	public void InvertYSwapsWhichWayKeysTiltAndStickDive()
	{
		Level();
		Controls.InvertY = true;
		Splash.IsWebPlayer = true;
		Engine.Press(KeyCode.S);
		// With InvertY set, S dives at the full 7.5 per second.
		Assert.Equal(-7.5f, Fly().y, 2);
		Assert.True(Off("Down") < 5);
		Engine.Release(KeyCode.S); Engine.Press(KeyCode.W);
		Assert.Equal(0, Fly().y, 2);   // climbing lifts only over ground
		Assert.True(Off("Up") < 5);
		Assert.Equal(1, SmoothFollow.height);
		Engine.Release(KeyCode.W);
		Splash.IsWebPlayer = false;
		Engine.Tilt(new Vector3(0, -.75f, 0));
		// The same forward tilt that dives under normal axes here gives half the dive speed, 3.75.
		Assert.Equal(-3.75f, Fly().y, 2);
		Controls.IsAccelerometer = false;
		Assert.Equal(-3.75f, Push(0, -.5f).y, 2);
	}

	[Fact]
	public void BoostRisesToTopSpeedAndEasesBackToTheStartingSpeed()
	{
		// Top speed becomes 180 × 1.1 = 198, the base that the hangar test shows Controls
		// multiplying.
		TopSpeedBuy.TopSpeedUpgrade = 1.1f;
		Level();
		Tap("Acceleration", TouchPhase.Began);   // 20 per second
		Engine.Run(1.5f);
		// 120 + 20 × 1.5 = 150. Four more seconds would reach 230, but speed stops at 198.
		Assert.Equal(150, Controls.RegularSpeed, 0);
		Engine.Run(4);
		Assert.Equal(198, Controls.RegularSpeed, 3);
		Tap("Acceleration");
		Engine.Run(1);
		// Releasing the button slows by 20 per second: 198 - 20 = 178, and four more seconds
		// settle back at 120.
		Assert.Equal(178, Controls.RegularSpeed, 0);
		Engine.Run(4);
		Assert.Equal(120, Controls.RegularSpeed, 3);
		Tap("Acceleration", TouchPhase.Began);
		Engine.Touches(TouchAt(5, 5, TouchPhase.Ended));   // slid off the button, then lifted
		Engine.Frame();
		// Ending a touch anywhere clears the boost, even off the button.
		Assert.False(AccelerationTouch.Accelerate);
		Controls.IsAccelerometer = false;   // the right stick boosts by its push
		Push(0, .5f, "RightJoystick");
		// Half a push adds half the acceleration, 10 per second, so speed goes from 120 to 130.
		Assert.Equal(130, Controls.RegularSpeed, 0);
		Splash.IsWebPlayer = true; Engine.Press(KeyCode.Space);
		Fly();
		// Space gives the full 20 per second: 130 + 20 = 150.
		Assert.Equal(150, Controls.RegularSpeed, 0);
	}

	[Theory, InlineData(false), InlineData(true)]
	public void HalfFlipAndRollStartOnlyOnceTheirSkillsAreUnlocked(bool unlocked)
	{
		SkillPoints.UnlockHalfFlip = SkillPoints.UnlockRolling = unlocked;
		SkillPoints.Dexterity = 1.2f;
		Level();
		Splash.IsWebPlayer = true;
		Engine.Press(KeyCode.Mouse1);
		// When unlocked, holding the right mouse button for two seconds eases the Tilt object to
		// the vertical-right pose.
		Fly(2);
		Assert.True(Off(unlocked ? "VerticalRight" : "Steady") < 5);
		Engine.Release(KeyCode.Mouse1); Engine.Press(KeyCode.D); Engine.Press(KeyCode.Mouse2);
		Engine.Frame();
		Assert.Equal(unlocked, GameObject.FindWithTag("AirPlane").animation["RightRoll"].enabled);
		Assert.Equal(unlocked, GameObject.Find("BarrelRoll").audio.isPlaying);
		Assert.Equal(unlocked ? 1.8f : 1, Controls.RollingSpeed, 4);   // sideways 1.5 x Dexterity while rolling
		// After 1.1 seconds the roll has finished and the sideways factor is back to 1.
		Engine.Run(1.1f);
		Assert.Equal(1, Controls.RollingSpeed);
	}

	[Fact]
	public void OnTheSticksTwoTapsOnTheRightOneRollTowardTheLeftStickAndALoneTapLapsesAfterAThirdOfASecond()
	{
		SkillPoints.UnlockRolling = true;
		Controls.IsAccelerometer = false;
		Level();
		bool held = false;
		// The left stick sits at the centre x of 100 plus 50, half a push to the right. "held"
		// carries over between calls, so only the very first frame begins that touch. Each call
		// adds a second finger's Began tap on the right stick on its first frame.
		void Frames(float seconds)   // the left stick held right; a tap on the right stick first
		{
			for (int i = 0; i < Math.Round(seconds * 60); i++)
			{
				Touch left = TouchAt(150, 100, held ? TouchPhase.Moved : TouchPhase.Began);
				Engine.Touches(i > 0 ? new[] { left } : new[] { left, TouchAt(Screen.width / 2 + 100, 100, TouchPhase.Began, 1) });
				Engine.Frame();
				held = true;
			}
		}
		// 0.35 seconds is 21 frames, longer than the third of a second, so this tap lapses
		// unanswered.
		Frames(.35f);
		Frames(.1f);   // a new first tap
		Assert.False(GameObject.FindWithTag("AirPlane").animation.isPlaying);
		// The second tap comes 0.1 seconds after the first, so the roll starts toward the right,
		// where the left stick points.
		Frames(.1f);
		Assert.True(GameObject.FindWithTag("AirPlane").animation["RightRoll"].enabled);
	}

	[Fact]
	public void ClimbingStopsTwentyOverTheGroundAndHigherFlightSinksBackThere()
	{
		Level(true);   // ground top at 0.5
		Splash.IsWebPlayer = true;
		Engine.Press(KeyCode.S);
		Fly(4);
		// S climbs here because W dives. The player stops 20 above the ground top of 0.5.
		Assert.InRange(Player.position.y, 20.4f, 20.7f);
		Engine.Release(KeyCode.S);
		// Starting above the ceiling, the plane sinks back into the same band.
		Player.position = new Vector3(0, 28, 0);
		Fly(4);
		Assert.InRange(Player.position.y, 20.4f, 20.7f);
	}

	[Fact]
	public void PausedInTheIntroOrInTheEndingNoInputMovesThePlane()
	{
		Level();
		Splash.IsWebPlayer = true;
		Engine.Press(KeyCode.D); Engine.Press(KeyCode.Space);
		PauseButton.IsPauseMenu = true;
		// Paused, neither the held D nor Space moves the player.
		Near(0, 0, 0, Fly());
		PauseButton.IsPauseMenu = false; Controls.Intro = true;
		GameObject.Find("IntroAnimation").transform.position = new Vector3(1, 2, 3);
		Fly();
		Near(1, 2, 3, Player.position);
		Controls.Intro = false; Controls.Ending = true;
		GameObject.Find("EndingAnimation").transform.position = new Vector3(4, 5, 6);
		Fly();
		Near(4, 5, 6, Player.position);
		Near(4, 5, 6, GameObject.FindWithTag("AirPlane").transform.position);
		// Space was held throughout, yet the speed never rose from 120.
		Assert.Equal(120, Controls.RegularSpeed);
	}

	// The pause menu's flight options with the HUD items they switch.
	static void Options()
	{
		// These are the HUD items the Accelerometer and Joystick options show and hide.
		foreach (string g in new[] { "LeftJoystick", "RightJoystick", "LeftJoyStickContainer", "RightJoyStickContainer", "Acceleration" }) Gui(g);
		Obj("Moves"); Text("AccelerometerOnOff"); Text("JoystickOnOff");
		foreach (string m in new[] { "Touch", "Web" })
		{
			GameObject menu = Obj(m);
			foreach (var (name, type, label) in new[] { ("Invert Y Axis", typeof(InvertYOption), "InvertAxisOnOff"), ("Music", typeof(Music), "MusicOnOff"), ("SoundFX", typeof(SoundFX), "SoundFXOnOff") })
			{
				GameObject option = Child(menu, name, type);
				Child(option, label, typeof(GUIText));
				// The three option types each have a field named MatColor, so reflection sets it
				// on whichever type is being built.
				type.GetField("MatColor").SetValue(option.GetComponent(type), Mats);
			}
		}
		// Sensitivity is on both the parent and its number, so a click on either cycles the value,
		// as the web-player test shows.
		Child(Obj("Sensitivity", typeof(Sensitivity)), "SensitivityNumb", typeof(GUIText), typeof(Sensitivity));
		Child(Obj("Angle", typeof(Angle)), "AngleNumb", typeof(GUIText), typeof(Angle));
		// Placed sets MatColor before the script wakes, so its first label write already has the
		// materials.
		Placed<Accelerometer>("Accelerometer", a => a.MatColor = Mats);
		Placed<JoyStick>("Joystick", j => j.MatColor = Mats);
		// This frame lets the options write their starting labels and HUD state.
		Engine.Frame();
	}

	static void Click(string path)
	{
		// Takes the first MonoBehaviour on the object and calls its OnMouseDown, as a mouse click
		// would.
		MonoBehaviour b = GameObject.Find(path).GetComponent<MonoBehaviour>();
		b.GetType().GetMethod("OnMouseDown").Invoke(b, null);
	}

	[Fact]
	public void EachOptionFlipsOrCyclesItsSettingAndRewritesItsLabels()
	{
		Options();
		Assert.Equal(new[] { "On", "Off" }, new[] { Label("AccelerometerOnOff"), Label("JoystickOnOff") });
		Assert.True(On("Acceleration") && !On("LeftJoystick"));
		Click("Accelerometer");
		Assert.False(Controls.IsAccelerometer);
		Assert.Equal(new[] { "Off", "On" }, new[] { Label("AccelerometerOnOff"), Label("JoystickOnOff") });
		Assert.Same(Mats[1], GameObject.Find("JoystickOnOff").guiText.material);
		Assert.True(On("LeftJoystick") && On("RightJoystick") && On("LeftJoyStickContainer") && On("RightJoyStickContainer") && !On("Acceleration"));
		// "Moves" sits at x 0.5 in joystick mode and at 0.85 in accelerometer mode.
		Assert.Equal(.5f, GameObject.Find("Moves").transform.position.x);
		Click("Joystick");
		Assert.True(Controls.IsAccelerometer && On("Acceleration") && !On("RightJoystick"));
		Assert.Equal(.85f, GameObject.Find("Moves").transform.position.x);

		// Each click goes to one menu only, yet the loop below expects labels in both menus to
		// change.
		Click("Touch/Invert Y Axis"); Click("Web/Music"); Click("Touch/SoundFX");
		Assert.True(Controls.InvertY && !Music.IsMusicOn && !SoundFX.IsSoundFXOn);
		foreach (string m in new[] { "Touch", "Web" })
		{
			Assert.Equal("On", Label(m + "/Invert Y Axis/InvertAxisOnOff"));
			Assert.Equal("Off", Label(m + "/Music/MusicOnOff"));
			Assert.Equal("Off", Label(m + "/SoundFX/SoundFXOnOff"));
			Assert.Same(Mats[0], GameObject.Find(m + "/Music/MusicOnOff").guiText.material);
		}

		Assert.Equal("3", Label("SensitivityNumb"));
		// Sensitivity cycles 4, 5, 6, 2, 3, 4, and each label is the value minus 1.
		foreach (var (value, label) in new[] { (5f, "4"), (6f, "5"), (2f, "1"), (3f, "2"), (4f, "3") })
		{
			Click("Sensitivity");
			Assert.Equal((value, label), (Controls.AccSensitivity, Label("SensitivityNumb")));
		}
		Assert.Equal("45°", Label("AngleNumb"));
		// The angle cycles 0.5, 0.6, 0.4 and back, and each label is the value × 90 in degrees:
		// 0.6 gives 54°.
		foreach (var (value, label) in new[] { (.6f, "54°"), (.4f, "36°"), (.5f, "45°") })
		{
			Click("Angle");
			Assert.Equal((value, label), (Controls.AccUpDownAngle, Label("AngleNumb")));
		}
	}

	[Fact]
	public void OnTheWebPlayerNoStickOrBoostButtonShowsAndTheNumbersCycleThemselves()
	{
		Splash.IsWebPlayer = true;
		Controls.IsAccelerometer = false;
		Options();
		// On the web player every stick and the boost button stay hidden whichever mode these
		// clicks leave on.
		Click("Joystick");
		Click("Accelerometer");
		foreach (string g in new[] { "LeftJoystick", "RightJoystick", "LeftJoyStickContainer", "RightJoyStickContainer", "Acceleration" }) Assert.False(On(g));
		Click("Sensitivity/SensitivityNumb");
		Click("Angle/AngleNumb");
		Assert.Equal(("4", "54°"), (Label("SensitivityNumb"), Label("AngleNumb")));
		Assert.Equal((5f, .6f), (Controls.AccSensitivity, Controls.AccUpDownAngle));
	}

	[Fact]
	public void StealthAndEagleEyeShowOnceUnlockedAndATapFiresEach()
	{
		SkillPoints.UnlockStealth = SkillPoints.UnlockEagleEye = true;
		SkillPoints.StealthTime = 1.2f; SkillPoints.EagleEyeTime = 1.5f;
		Controls c = Level();
		Assert.True(On("Stealth") && On("EagleEye") && !On("Q") && !On("E"));   // key hints are the web player's
		Renderer plane = GameObject.FindWithTag("AirPlane").renderer, propeller = GameObject.Find("Propeller").renderer;
		Tap("Stealth");
		Assert.False(On("Stealth"));
		Assert.True(Controls.IsStealth);
		// A quarter second in, the plane has the stealth material and the propeller is faded to
		// alpha 0.2.
		Engine.Run(.25f);
		Assert.Same(c.StealthMat[1], plane.material);
		Assert.Same(GameObject.FindWithTag("AirPlane").GetComponent<PlaneTexture>().CustomTexture[2], plane.material.mainTexture);
		Assert.Equal(.2f, propeller.material.color.a);
		Engine.Run(5.8f);   // 5 x StealthTime seconds
		Assert.True(Controls.IsStealth);
		Engine.Run(.3f);
		Assert.False(Controls.IsStealth);
		Assert.Same(c.StealthMat[0], plane.material);
		Assert.Equal(1, propeller.material.color.a);

		Tap("EagleEye");
		// Slow motion starts on the tap itself. The pitch drop to 0.6 shows one frame later.
		Assert.Equal(.4f, Time.timeScale);
		Assert.False(On("EagleEye"));
		Engine.Frame();
		Assert.Equal(.6f, Player.audio.pitch, 2);
		Engine.Run(2.9f);   // 2 x EagleEyeTime seconds of game time
		Assert.Equal(.4f, Time.timeScale);
		Engine.Run(3);
		Assert.Equal(1, Time.timeScale);
	}

	[Theory, InlineData("locked"), InlineData("paused"), InlineData("intro"), InlineData("ending")]
	public void ThePowersDoNothingLockedPausedInTheIntroOrInTheEnding(string when)
	{
		SkillPoints.UnlockStealth = SkillPoints.UnlockEagleEye = when != "locked";
		Level();
		Assert.Equal(when != "locked", On("Stealth") && On("EagleEye"));
		// Only the condition named by the parameter is set in each case.
		PauseButton.IsPauseMenu = when == "paused"; Controls.Intro = when == "intro"; Controls.Ending = when == "ending";
		Tap("Stealth"); Tap("EagleEye");
		Engine.Run(.5f);
		Assert.False(Controls.IsStealth);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void OnTheWebPlayerTheKeyHintsShowAndQAndEFireThePowers()
	{
		SkillPoints.UnlockStealth = SkillPoints.UnlockEagleEye = true;
		Splash.IsWebPlayer = true;
		Level();
		Assert.True(On("Q") && On("E"));
		Engine.Press(KeyCode.Q); Engine.Press(KeyCode.E);
		Engine.Frame();
		Assert.True(Controls.IsStealth);
		Assert.Equal(.4f, Time.timeScale);
		// A single frame of Q and E fires both powers and hides both buttons and both hints.
		Assert.False(On("Stealth") || On("EagleEye") || On("Q") || On("E"));
	}

	[Fact]
	public void CamerasFollowOrDriftAndPropellersSpin()
	{
		Ground();
		GameObject p = Obj("Player", typeof(Rigidbody));
		p.tag = "ThePlayer"; p.rigidbody.isKinematic = true;
		// The player faces +x at height 10, which places the follow camera behind it on the x
		// axis.
		p.transform.position = new Vector3(0, 10, 0); p.transform.rotation = Quaternion.Euler(0, 90, 0);
		GameObject follow = Obj("SmoothCamera", typeof(Camera), typeof(SmoothFollow)), intro = Obj("IntroCam", typeof(IntroCamera));
		GameObject ending = Obj("EndingCamera", typeof(Camera), typeof(EndingCamera)), orbit = Obj("Orbit", typeof(RotateCam));
		GameObject back = Obj("Back", typeof(CopterBackPropeller)), top = Obj("Top", typeof(CopterTopPropeller));
		follow.camera.enabled = ending.camera.enabled = false;   // the intro's camera runs
		Engine.Run(1);
		// The intro camera ends up at (0, 0, -2) in both checks.
		Near(0, 0, -2, intro.transform.position);
		Near(0, 0, 0, ending.transform.position);
		Assert.True(Turned(orbit, 0, 10, 0) && Turned(top, 0, 100, 0) && Turned(back, -100, 0, 0));   // 10 and 100 degrees a second
		follow.camera.enabled = ending.camera.enabled = true;
		Engine.Run(4);
		Near(0, 0, -2, intro.transform.position);
		// The ending camera stays put while its camera is disabled. Once enabled it drifts 2 per
		// second, reaching -8 after 4 seconds.
		Near(0, 0, -8, ending.transform.position);
		Near(-10, 15, 0, follow.transform.position);   // 10 behind the plane's heading, 5 (SmoothFollow.height) above
		// From (-10, 15, 0) toward the player at (0, 10, 0) the direction is (10, -5, 0)/√125 ≈
		// (0.894, -0.447, 0).
		Near(.894f, -.447f, 0, follow.transform.forward);
	}

	[Fact]
	public void OnceThePlaneTurnsPhysicalTheCameraClosesInAndThePropellerFallsOffOutsideLevel3()
	{
		Action build = () =>
		{
			Ground();
			GameObject p = Obj("Player", typeof(Rigidbody));
			// The rigidbody is left non-kinematic with gravity off, so the plane is physical but
			// keeps its height.
			p.tag = "ThePlayer"; p.rigidbody.useGravity = false;
			p.transform.position = new Vector3(0, 10, 0);
			Obj("SmoothCamera", typeof(SmoothFollow)).transform.position = new Vector3(0, 10, -50);
			Obj("Propeller", typeof(Renderer), typeof(PlanePropeller));
		};
		build();
		Engine.Run(1);
		// The propeller is destroyed in this level.
		Assert.Null(GameObject.Find("Propeller"));
		Near(0, 10, -45, GameObject.Find("SmoothCamera").transform.position);   // 5 per second while over 30 away
		Engine.Run(5);
		// The camera stops closing in at 30 away.
		Assert.InRange(GameObject.Find("SmoothCamera").transform.position.z, -30.01f, -29.9f);
		// LoadLevel rebuilds the same scene through SceneBuilder. In level 3 the propeller is
		// kept.
		Engine.SceneBuilder = n => build();
		Application.LoadLevel(3);
		Engine.Run(1);
		Assert.NotNull(GameObject.Find("Propeller"));
	}

	[Fact]
	public void HudAuthoredFor960x640ScalesToTheScreenAndTheIconClimbsToNextStop()
	{
		// 1920x1280 is exactly twice 960x640, so every pixel value below doubles.
		Engine.SetScreen(1920, 1280);
		XP.PlayerLevel = 7;
		GameObject camera = Obj("SmoothCamera", typeof(Camera));
		GameObject icon = Obj("Icon", typeof(GUITexture), typeof(AirPlane)), box = Obj("Box", typeof(GUITexture), typeof(GuiTexturePosition));
		icon.guiTexture.pixelInset = new Rect(480, 64, 32, 32);
		box.guiTexture.pixelInset = new Rect(240, 320, 96, 64);
		// A font size of 0 doubles to 0, so it stays 0.
		GameObject plain = Obj("Plain", typeof(GUIText), typeof(GuiTextPosition));   // font size left at its default
		plain.guiText.pixelOffset = new Vector2(480, 320);
		GameObject text = Obj("Text", typeof(GUIText), typeof(GuiTextPosition)), level = Obj("Level", typeof(GUIText), typeof(PlayerLevel)), title = Obj("Title", typeof(GUIText), typeof(PlayerTitle));
		text.guiText.pixelOffset = level.guiText.pixelOffset = title.guiText.pixelOffset = new Vector2(480, 320);
		text.guiText.fontSize = 48;
		Engine.Frame();
		Assert.Equal(new Rect(960, 128, 64, 64).ToString(), icon.guiTexture.pixelInset.ToString());
		Assert.Equal(new Rect(480, 640, 192, 128).ToString(), box.guiTexture.pixelInset.ToString());
		foreach (GameObject t in new[] { plain, text, level, title }) Near(960, 640, 0, t.guiText.pixelOffset);
		Assert.Equal((0, 96, 32, 32), (plain.guiText.fontSize, text.guiText.fontSize, level.guiText.fontSize, title.guiText.fontSize));
		Assert.Equal(("7", "Second Lieutenant"), (level.guiText.text, title.guiText.text));

		// The next stop starts at the icon's scaled y, 64 × 2.
		Assert.Equal(128, AirPlane.NextStop);
		AirPlane.NextStop = 200; AirPlane.ArrayLength = 4; Controls.RegularSpeed = 120;   // 120 x 1920/1200 / 4 = 48 px/s
		Engine.Run(1);
		// 128 + 48 = 176 after one second.
		Assert.Equal(176, icon.guiTexture.pixelInset.y, 2);
		Engine.Run(1);
		// 176 + 48 = 224 would pass the stop, so the icon holds at 200.
		Assert.Equal(200, icon.guiTexture.pixelInset.y);
		AirPlane.NextStop = 300; camera.camera.enabled = false;   // only while the follow camera is on
		Engine.Run(1);
		Assert.Equal(200, icon.guiTexture.pixelInset.y);
	}
}
