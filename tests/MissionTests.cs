/*
 * Tests the flying mission: street blocks laid ahead of the plane, enemy groups spawned on them,
 * vehicles and poles reacting to hits, wing and body damage, the closing bomb run with its
 * rewards, and the sound effects. Builder methods create the named objects and prefabs the scripts
 * look up, then run a frame. Tests call trigger handlers directly with a collider tagged as what
 * was hit, and pass the scripts' delays with Engine.Run. Static flags in Controls, EnemyPhysics,
 * the wing scripts and NextButton carry state between scripts, so tests set them before acting and
 * read them afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class MissionTests : GameTest
{
	/// <summary>
	/// The child group names under every block; spawned objects carry the same name as their tag,
	/// so Count(g) counts one group's spawns.
	/// </summary>
	static readonly string[] Groups = { "CivilVehicles", "ArmyTruckCopter", "ElectricPoles", "Soldiers", "TankAndTruck" };

	/// <summary>A prefab (outside the scene) with these components.</summary>
	static GameObject P(string name, params Type[] types)
	{
		// Stays out of the scene; copies appear with "(Clone)" in the name, which is how tests
		// find them.
		GameObject go = Engine.Prefab(name);
		foreach (Type t in types) go.AddComponent(t);
		return go;
	}

	static GameObject In(GameObject child, GameObject parent, float x = 0)
	{
		// The parent is set first, so the offset is local. Mission passes x = k to put spawn point
		// k at k metres right of its group.
		child.transform.parent = parent.transform;
		child.transform.localPosition = new Vector3(x, 0, 0);
		return child;
	}

	static T Get<T>(string name) where T : Component { return GameObject.Find(name).GetComponent<T>(); }
	/// <summary>
	/// Names and tags a new collider with the given tag, passed to OnTriggerEnter handlers to
	/// represent what was hit.
	/// </summary>
	static Collider Other(string tag) { GameObject go = Obj(tag, typeof(Collider)); go.tag = tag; return go.collider; }
	static int Count(string tag) { return GameObject.FindGameObjectsWithTag(tag).Length; }
	/// <summary>
	/// Fills a spawner slot with four copies of one prefab, so every pick gives that prefab.
	/// </summary>
	static Transform[] Four(GameObject prefab) { return Enumerable.Repeat(prefab.transform, 4).ToArray(); }

	static GameObject Player()
	{
		GameObject p = Obj("Player", typeof(AudioSource), typeof(Rigidbody), typeof(Collider));
		// Kinematic marks the plane as still flying; tests clear it to mark a crash.
		p.tag = "ThePlayer"; p.rigidbody.isKinematic = true;
		return p;
	}

	/// <summary>A vehicle prefab as EnemyPhysics wants it: kinematic, trigger colliders, a fire, its sound.</summary>
	static GameObject Vehicle(string name, string tag, params string[] sfx)
	{
		GameObject v = P(name, typeof(Rigidbody), typeof(EnemyPhysics));
		v.tag = tag; v.rigidbody.isKinematic = true; v.rigidbody.useGravity = false;
		// Both child colliders start as triggers; the push test expects them to turn solid.
		In(P("Collider1", typeof(Collider)), v).collider.isTrigger = In(P("Collider2", typeof(Collider)), v).collider.isTrigger = true;
		In(P("Fire", typeof(ParticleSystem)), v);
		foreach (string s in sfx) In(P(s, typeof(AudioSource)), v);
		return v;
	}

	/// <summary>The mission level: ten street blocks (groups' spawn points k metres right of the group), cameras, the ending's
	/// objects and the trigger with NextBlockPosition 100 m ahead.</summary>
	static TriggerNextBlock Mission(int stage)
	{
		Dialog.CurrentStage = stage;
		Player();
		for (int b = 1; b <= 10; b++)
		{
			GameObject block = Obj("StreetBlock" + b);
			// Blocks start behind the origin at z = -50 b. Each pass must move one of them to (0,
			// 0, 100).
			block.transform.position = new Vector3(0, 0, -50 * b);
			foreach (string g in Groups) { GameObject group = In(Obj(g), block); for (int k = 1; k <= 4; k++) In(Obj("SpawnPoint" + k), group, k); }
		}
		// Only the intro camera starts enabled; the first pass and the ending switch cameras.
		foreach (string c in new[] { "SmoothCamera", "IntroCamera", "EndingCamera" }) Obj(c, typeof(Camera)).camera.enabled = c == "IntroCamera";
		Obj("EndingAnimation", typeof(Animation)); Obj("FlyByOutro", typeof(AudioSource));
		Gui("Button").guiTexture.enabled = Text("Letter").guiText.enabled = false;
		Obj("OuterCircle", typeof(GUITexture), typeof(Animation)).guiTexture.enabled = false;
		GameObject trigger = Obj("BlockTrigger");
		// With the trigger at the origin, NextBlockPosition is the world point (0, 0, 100).
		In(Obj("NextBlockPosition"), trigger).transform.localPosition = new Vector3(0, 0, 100);
		TriggerNextBlock t = trigger.AddComponent<TriggerNextBlock>();
		// Civil vehicles come from Vehicle, so each clone has EnemyPhysics with its fire and
		// colliders.
		t.CivilVehicles = new[] { "WreckCar", "Transporter", "GasTruck", "Van" }.Select(n => Vehicle(n, "CivilVehicles").transform).ToArray();
		GameObject army = P("ArmyTruck"), pole = P("ElectricPole"), soldier = P("Soldier", typeof(RandomRotation), typeof(Destroy)), tank = P("Tank");
		army.tag = "ArmyTruckCopter"; pole.tag = "ElectricPoles"; soldier.tag = "Soldiers"; tank.tag = "TankAndTruck";
		// Soldier and tank fire lines carry the aim scripts whose direction and scrolling are
		// checked later.
		In(P("FireLine", typeof(Renderer), typeof(SoldierFireLineAim)), soldier);
		In(P("FireLine", typeof(Renderer), typeof(TankTruckLineAim)), tank); In(P("ShotFire", typeof(Renderer), typeof(TankTruckLineAim)), tank);
		t.ArmyCopter = Four(army); t.Poles = Four(pole); t.Soldiers = Four(soldier); t.TankTruck = Four(tank);
		Engine.Frame();
		return t;
	}

	/// <summary>The plane: body and wing damage scripts, fires, sparks, trails, the wreck.</summary>
	static void Plane()
	{
		Player();
		// The intact plane starts visible and the wreck hidden with its light off; a crash must
		// swap them.
		Obj("AirPlane", typeof(Renderer)).tag = "AirPlane";
		GameObject wreck = Obj("WreckedAirPlane", typeof(Renderer)); wreck.renderer.enabled = false;
		In(Obj("A_Point light", typeof(Light)), wreck).light.enabled = false;
		foreach (string f in new[] { "RightWingOnFire", "LeftWingOnFire", "OverAllFire", "SparksHitLeft", "SparksHitRight" }) Obj(f, typeof(ParticleSystem));
		Obj("LeftWingImpact", typeof(AudioSource)); Obj("RightWingImpact", typeof(AudioSource));
		// Trails start emitting; a burning wing or a crash must stop them.
		foreach (string t in new[] { "LeftTrail", "RightTrail" }) { GameObject trail = Obj(t, typeof(ParticleEmitter)); trail.tag = "Trails"; trail.particleEmitter.emit = true; }
		DamageBody body = Obj("DamageBody", typeof(Collider)).AddComponent<DamageBody>();
		body.Explosion1 = P("Blast1").transform; body.Explosion2 = P("Blast2").transform; body.Explosion3 = P("Blast3").transform;
		Obj("LeftWing", typeof(Collider), typeof(DamageLeftWing)); Obj("RightWing", typeof(Collider), typeof(DamageRightWing));
		// The three damage colliders are triggers tagged PlaneColliders, and a crash is expected
		// to make LeftWing solid.
		foreach (string c in new[] { "DamageBody", "LeftWing", "RightWing" }) { GameObject.Find(c).tag = "PlaneColliders"; GameObject.Find(c).collider.isTrigger = true; }
		Engine.Frame();
	}

	/// <summary>A wing hit, run as the engine runs a coroutine OnTriggerEnter.</summary>
	static void Hit(string wing, string tag)
	{
		MonoBehaviour w = Get<MonoBehaviour>(wing);
		// The wing types differ, so OnTriggerEnter is called through dynamic. The enumerator it
		// returns runs as a coroutine, so its waits follow Engine time.
		w.StartCoroutine(((dynamic)w).OnTriggerEnter(Other(tag)));
	}

	/// <summary>The ending: camera on, the bomb button (dim until armed) under its random holder, the convoy, the blasts.</summary>
	static void BombRun()
	{
		Obj("EndingCamera", typeof(Camera)); Gui("OuterCircle"); Text("Letter"); Obj("TitleHit", typeof(AudioSource));
		Gui("StageClear").guiTexture.enabled = Gui("MissionFailed").guiTexture.enabled = false;
		GameObject button = In(Gui("Button"), Obj("ButtonHolder"));
		// Alpha 0.2 is the dim state; the test expects 0.5 once the button is armed.
		button.guiTexture.color = new Color(1, 1, 1, 0.2f);
		button.AddComponent<DropTheBomb>();
		foreach (string c in new[] { "ArmyTruck1", "ArmyTruck2", "Tank1", "TransportCopter1", "Exposions", "Nuke" }) Obj(c);
		Obj("Cargo", typeof(Cargo));
		EndExplosion end = Add<EndExplosion>("EndExplosion");
		// All three blasts use one prefab.
		end.InstFirstExplosion = end.InstSecondExplosion = end.TheNuke = P("Blast").transform;
		Engine.Frame();
		GameObject.Find("OuterCircle").guiTexture.enabled = false;   // the closing circle's animation ends: the button arms
		Engine.Frame();
	}

	[Fact]
	public void PassesLayTheStageBlocksSpawnOnThemAndEndInTheBombRun()
	{
		// order is the block sequence, repeats included, that the 27 passes at stage 17 must
		// follow.
		TriggerNextBlock trigger = Mission(17);
		GameObject player = GameObject.FindWithTag("ThePlayer");
		Controls.Intro = true;
		int[] order = { 2, 3, 7, 1, 4, 5, 3, 2, 7, 1, 4, 7, 8, 6, 10, 1, 2, 3, 7, 6, 10, 1, 4, 3, 2, 1, 4 };
		for (int i = 0; i < order.Length; i++)
		{
			trigger.OnTriggerEnter(player.collider);
			// The first pass ends the intro: the smooth camera takes over and the engine sound
			// starts.
			if (i == 0) Assert.True(Get<Camera>("SmoothCamera").enabled && !Get<Camera>("IntroCamera").enabled && !Controls.Intro && player.audio.isPlaying);
			Assert.Equal("StreetBlock" + order[i], TriggerNextBlock.TheCurrentBlock.name);
			Assert.Equal(new Vector3(0, 0, 100), TriggerNextBlock.TheCurrentBlock.transform.position);
			// Every pass spawns one more of each group, so after pass i + 1 each group counts i +
			// 1.
			Assert.All(Groups, g => Assert.Equal(i + 1, Count(g)));
		}
		Assert.False(Controls.Ending);
		trigger.OnTriggerEnter(player.collider);   // past the last block
		// The extra pass starts the ending: cameras switch, the outro and animations play, and the
		// button, letter and circle appear.
		Assert.True(Controls.Ending && Get<Camera>("EndingCamera").enabled && !Get<Camera>("SmoothCamera").enabled);
		Assert.True(Get<AudioSource>("FlyByOutro").isPlaying && !player.audio.isPlaying && Get<Animation>("EndingAnimation").isPlaying);
		Assert.True(Get<GUITexture>("Button").enabled && Get<GUIText>("Letter").enabled && Get<GUITexture>("OuterCircle").enabled && Get<Animation>("OuterCircle").isPlaying);
		Assert.All(Groups, g => Assert.Equal(order.Length, Count(g)));

		Engine.Frame();
		player.rigidbody.isKinematic = false;   // crashing
		GameObject car = GameObject.Find("WreckCar(Clone)");
		// A crashing plane pushes the car with velocity Vector3.forward and sets its fire playing.
		car.GetComponent<EnemyPhysics>().OnTriggerEnter(Other("PlaneColliders"));
		Assert.Equal(Vector3.forward, car.rigidbody.velocity);
		Assert.True(car.transform.Find("Fire").particleSystem.isPlaying);
	}

	[Fact]
	public void GroupsJoinByStageAndEverySpawnerUsesEachOfItsPoints()
	{
		TriggerNextBlock trigger = Mission(30);   // 35 blocks
		Collider plane = GameObject.FindWithTag("ThePlayer").collider;
		// Counts of 5, 5, 4, 2, 0 over passes at stages 4, 5, 9, 10 and 16 mean that civil
		// vehicles and army spawn from stage 4, poles from 5 and soldiers from 10. Tanks do not
		// spawn yet at 16.
		foreach (int stage in new[] { 4, 5, 9, 10, 16 }) { Dialog.CurrentStage = stage; trigger.OnTriggerEnter(plane); }
		Assert.Equal(new[] { 5, 5, 4, 2, 0 }, Groups.Select(Count));
		Dialog.CurrentStage = 17;
		// The rounded x of a spawn is its spawn point number. After 30 more passes each group must
		// have used all four points; poles use only points 1 and 2.
		for (int i = 0; i < 30; i++) trigger.OnTriggerEnter(plane);
		foreach (string g in Groups)
			Assert.Equal(g == "ElectricPoles" ? new[] { 1, 2 } : new[] { 1, 2, 3, 4 },
				GameObject.FindGameObjectsWithTag(g).Select(o => (int)Math.Round(o.transform.position.x)).Distinct().OrderBy(x => x));
	}

	[Fact]
	public void OnlyTheCrashingPlaneOutsideStealthPushesAVehicleWhichStopsDrivingAndBurns()
	{
		GameObject player = Player();
		Controls.RegularSpeed = 40;
		// Instantiated so the copy runs in the scene, with its colliders, fire and sound.
		GameObject truck = (GameObject)UnityEngine.Object.Instantiate(Vehicle("ArmyTruck", "Untagged", "ArmyTruckSFX"), Vector3.zero, Quaternion.identity);
		truck.AddComponent<MoveFoward>();
		Engine.Run(1);
		Assert.Equal(5, truck.transform.position.z, 1);   // drives at an eighth of the speed
		EnemyPhysics physics = truck.GetComponent<EnemyPhysics>();
		Collider plane = Other("PlaneColliders");
		// None of the next three hits may push: the plane still flying (kinematic), stealth on, or
		// TriggerPhysics off.
		physics.OnTriggerEnter(plane);   // the plane still flies
		player.rigidbody.isKinematic = false;
		Controls.IsStealth = true; physics.OnTriggerEnter(plane);
		Controls.IsStealth = false; EnemyPhysics.TriggerPhysics = false; physics.OnTriggerEnter(plane);   // after a fire line crash
		Assert.True(truck.rigidbody.isKinematic && truck.transform.Find("Collider1").collider.isTrigger && !truck.transform.Find("Fire").particleSystem.isPlaying);

		// With TriggerPhysics back on and the plane crashing, this hit counts.
		EnemyPhysics.TriggerPhysics = true;
		physics.OnTriggerEnter(plane);
		Assert.Equal(Vector3.forward, truck.rigidbody.velocity);   // pushed along the plane's heading
		Assert.False(truck.rigidbody.isKinematic || truck.transform.Find("Collider1").collider.isTrigger || truck.transform.Find("Collider2").collider.isTrigger);
		Assert.True(truck.transform.Find("Fire").particleSystem.isPlaying && truck.transform.Find("ArmyTruckSFX").audio.mute);
		Engine.Run(1);
		Assert.Equal(6, truck.transform.position.z, 1);   // the push alone moves it now

		GameObject tank = Vehicle("Tank", "Untagged", "TankSFX"), armed = Vehicle("Truck", "Untagged", "TruckSFX");
		In(P("FireLine"), In(P("Canon"), tank));
		GameObject turret = In(P("Turret"), armed); In(P("ShotFire"), turret); In(P("FireLine"), turret);
		foreach (var (prefab, lines) in new[] { (tank, new[] { "Canon/FireLine" }), (armed, new[] { "Turret/ShotFire", "Turret/FireLine" }) })
		{
			// Two copies of each: the unhit one must keep its fire lines while the hit one loses
			// its own.
			GameObject[] two = { (GameObject)UnityEngine.Object.Instantiate(prefab), (GameObject)UnityEngine.Object.Instantiate(prefab) };
			Engine.Frame();
			two[1].GetComponent<EnemyPhysics>().OnTriggerEnter(plane);
			Engine.Frame();
			Assert.All(lines, l => Assert.True(two[0].transform.Find(l) != null && two[1].transform.Find(l) == null));   // the hit one's own lines go
		}
	}

	[Fact]
	public void SpawnedLinesAimAtTheirGroupAndScrollSlowerInSlowMotionAndSoldiersLeaveAfter15s()
	{
		Mission(17).OnTriggerEnter(GameObject.FindWithTag("ThePlayer").collider);
		Engine.Frame();
		GameObject soldier = GameObject.Find("Soldier(Clone)"), line = GameObject.Find("Soldier(Clone)/FireLine");
		GameObject tankLine = GameObject.Find("Tank(Clone)/FireLine"), shot = GameObject.Find("Tank(Clone)/ShotFire");
		Assert.Equal(Vector3.left, line.transform.forward);   // the group sits left of every spawn point
		Assert.Equal(Vector3.left, tankLine.transform.forward);
		float y = soldier.transform.eulerAngles.y;
		// The soldier's random yaw must be a whole number of degrees.
		Assert.Equal(Math.Round(y), y, 2);
		// After one frame at half speed and one with the pause flag set, both fire lines' offsets
		// read 0.14, while ShotFire stays at 0.
		Time.timeScale = 0.5f; Engine.Frame();
		PauseButton.IsPauseMenu = true; Engine.Frame();
		Assert.Equal(0.14f, line.renderer.material.mainTextureOffset.y, 4);
		Assert.Equal(0.14f, tankLine.renderer.material.mainTextureOffset.y, 4);
		Assert.Equal(0, shot.renderer.material.mainTextureOffset.y);
		// 15 s later the soldier has destroyed itself and the tank remains.
		Time.timeScale = 1; Engine.Run(15);
		Assert.True(soldier == null && GameObject.Find("Tank(Clone)") != null);
	}

	[Fact]
	public void PolesDropAfterTheirSpeedDelayAndAHitPoleToppleShedsItsRedLight()
	{
		Player();
		// At RegularSpeed 120 no pole drops by 2.9 s, and any that drop have done so by 3.1 s.
		Controls.RegularSpeed = 120;
		GameObject prefab = P("ElectricPole", typeof(Rigidbody), typeof(WaitToTrigger)), red = In(P("RedLight", typeof(Rigidbody)), prefab);
		In(P("Base", typeof(Obstacles)), prefab);
		foreach (GameObject o in new[] { prefab, red })
		{
			o.rigidbody.isKinematic = true; o.rigidbody.useGravity = false;
			In(P("Collider1", typeof(Collider)), o).collider.isTrigger = In(P("Collider2", typeof(Collider)), o).collider.isTrigger = true;
		}
		// Six copies so that both outcomes of the drop roll can show.
		List<GameObject> poles = Enumerable.Range(0, 6).Select(i => (GameObject)UnityEngine.Object.Instantiate(prefab, Vector3.zero, Quaternion.identity)).ToList();
		Engine.Run(2.9f);
		Assert.DoesNotContain(poles, p => p.rigidbody.useGravity);
		Engine.Run(0.2f);
		int dropped = poles.Count(p => p.rigidbody.useGravity);
		Assert.InRange(dropped, 1, 5);   // two rolls in three drop it, the others stay
		Engine.Run(1);
		// No further pole drops after that window.
		Assert.Equal(dropped, poles.Count(p => p.rigidbody.useGravity));

		GameObject pole = poles[0], light = pole.transform.Find("RedLight").gameObject;
		Obstacles hit = pole.transform.Find("Base").GetComponent<Obstacles>();
		// In stealth the hit is ignored and the pole stays kinematic.
		Controls.IsStealth = true; hit.OnTriggerEnter(Other("PlaneColliders"));
		Assert.True(pole.rigidbody.isKinematic);
		Controls.IsStealth = false; hit.OnTriggerEnter(Other("PlaneColliders"));
		// A hit topples the pole. Pole and light become dynamic and solid, the pole spins with
		// negative x, and the light is unparented. After 8.1 s the pole is destroyed and the light
		// remains.
		Assert.False(pole.rigidbody.isKinematic || light.rigidbody.isKinematic || pole.transform.Find("Collider2").collider.isTrigger || light.transform.Find("Collider1").collider.isTrigger);
		Assert.True(pole.rigidbody.angularVelocity.x < 0 && light.transform.parent == null);
		Engine.Run(8.1f);
		Assert.True(pole == null && light != null);
	}

	[Fact]
	public void TheTargetSpotFollowsTheRandomBackground()
	{
		Texture[] maps = { new Texture(), new Texture(), new Texture() };
		// One row per map, holding four (x, y) target spots in order.
		float[][] spots = {
			new[] { 0.5f, 0.5f, 0.71f, 0.68f, 0.04f, 0.56f, 0.413f, 0.63f },
			new[] { 0.84f, 0.5f, 0.47f, 0.5f, 0.21f, 0.43f, 0.51f, 0.7f },
			new[] { 0.846f, 0.543f, 0.284f, 0.426f, 0.6f, 0.68f, -0.02f, 0.595f } };
		HashSet<int> seen = new HashSet<int>();
		for (int i = 0; i < 12; i++)
		{
			GameObject bg = Engine.Prefab("BackGround");
			bg.AddComponent<GUITexture>(); bg.AddComponent<BackGround>().ChangeMap = maps;
			Engine.Place(bg);
			Transform target = Add<Target>("Target").transform;
			Engine.Frame();
			// The static index BackGround chose selects both the texture and the row of spots;
			// over 12 builds all three maps must appear.
			int map = BackGround.RandomMap;
			Assert.Same(maps[map], bg.guiTexture.texture);
			Assert.Contains(target.position, Enumerable.Range(0, 4).Select(s => new Vector3(spots[map][2 * s], spots[map][2 * s + 1], 0)));
			seen.Add(map);
		}
		Assert.Equal(3, seen.Count);
	}

	[Fact]
	public void ABuildingCrashesThePlaneEvenInStealthPaysTheCrashRewardAndLoadsTheResults()
	{
		Plane();
		GameObject player = GameObject.FindWithTag("ThePlayer");
		DamageBody body = Get<DamageBody>("DamageBody");
		Controls.IsStealth = true;
		// In stealth, vehicle and fire-line hits do nothing, even after 1.5 s.
		body.OnTriggerEnter(Other("Vehicle")); body.OnTriggerEnter(Other("FireLine"));
		Engine.Run(1.5f);
		Assert.True(player.rigidbody.isKinematic && Get<Renderer>("AirPlane").enabled);
		// A building crashes the plane despite stealth.
		body.OnTriggerEnter(Other("Buildings"));
		Engine.Frame();
		body.OnTriggerEnter(Other("Buildings"));   // another building touched while crashing
		Assert.False(player.rigidbody.isKinematic || player.collider.enabled || Get<Collider>("LeftWing").isTrigger);
		Assert.True(Get<ParticleSystem>("OverAllFire").isPlaying && Get<AudioSource>("LeftWingImpact").isPlaying);
		Engine.Run(1.4f);
		// 1.4 s later the wreck and its light replace the plane and the trails stop. Blast1
		// appears three times, Blast2 and Blast3 once each.
		Assert.True(Get<Renderer>("WreckedAirPlane").enabled && Get<Light>("WreckedAirPlane/A_Point light").enabled && !Get<Renderer>("AirPlane").enabled);
		Assert.False(Get<ParticleEmitter>("LeftTrail").emit || Get<ParticleEmitter>("RightTrail").emit);
		Assert.Equal(new[] { 3, 1, 1 }, new[] { 1, 2, 3 }.Select(b => GameObject.FindGameObjectsWithTag("Untagged").Count(o => o.name == "Blast" + b + "(Clone)")));
		// Crash reward: XP between 30000 and 35999, earnings between 17000 and 21999.
		Assert.InRange(XP.ExperiencePoints, 30000, 35999);
		Assert.InRange(Earnings.MissionEarnings, 17000, 21999);
		// Level 5 loads between 4.5 and 5.2 s after the wreck shows.
		Engine.Run(4.5f);
		Assert.Equal(0, Application.loadedLevel);
		Engine.Run(0.7f);
		Assert.Equal(5, Application.loadedLevel);
	}

	[Fact]
	public void AWingBurnsOnItsFirstHitIgnoresHitsForASecondAndCrashesThePlaneOnTheNext()
	{
		Plane();
		GameObject player = GameObject.FindWithTag("ThePlayer");
		Controls.IsStealth = true;
		// In stealth, all three hit kinds are ignored.
		Hit("LeftWing", "Vehicle"); Hit("LeftWing", "FireLine"); Hit("LeftWing", "Obstacles");
		Engine.Run(0.5f);
		Assert.False(DamageLeftWing.LeftHitTwice || Get<ParticleSystem>("SparksHitLeft").isPlaying);
		Controls.IsStealth = false;
		// The first real hit plays sparks and the impact sound at once; the burning flag is set
		// only 0.25 s later.
		Hit("LeftWing", "Obstacles");
		Assert.True(Get<ParticleSystem>("SparksHitLeft").isPlaying && Get<AudioSource>("LeftWingImpact").isPlaying && !DamageLeftWing.LeftHitTwice);
		Engine.Run(0.25f);
		Assert.True(DamageLeftWing.LeftHitTwice && Get<ParticleSystem>("LeftWingOnFire").isPlaying && !Get<ParticleEmitter>("LeftTrail").emit);
		Assert.False(DamageRightWing.RightHitTwice || Get<ParticleSystem>("RightWingOnFire").isPlaying);
		Hit("LeftWing", "Vehicle");   // within the second: ignored
		Assert.True(player.rigidbody.isKinematic);
		// 1.05 s after the burning hit, the next hit crashes the plane and clears TriggerPhysics.
		Engine.Run(0.8f);
		EnemyPhysics.TriggerPhysics = true;
		Hit("LeftWing", "FireLine");
		Assert.False(player.rigidbody.isKinematic || EnemyPhysics.TriggerPhysics);
	}

	[Fact]
	public void AHydrantPassedInFlightPutsOutBothWingsAfterItsRepairAndHitsMeanwhileDoNotCount()
	{
		Plane();
		FireHydrant hydrant = Add<FireHydrant>("FireHydrant");
		Engine.Frame();
		// Both wings are burning 1.1 s after their hits.
		Hit("LeftWing", "Obstacles"); Hit("RightWing", "Vehicle");
		Engine.Run(1.1f);
		Assert.True(DamageLeftWing.LeftHitTwice && DamageRightWing.RightHitTwice && Get<ParticleSystem>("RightWingOnFire").isPlaying);
		// Leaving the hydrant starts the repair. A hit during it does not count, and 1.4 s later
		// both fires are out, the trails are back and the plane still flies.
		hydrant.StartCoroutine(hydrant.OnTriggerExit(Other("PlaneColliders")));
		Assert.True(FireHydrant.HydrantFixPlane);
		Hit("LeftWing", "Obstacles");
		Engine.Run(1.4f);
		Assert.False(FireHydrant.HydrantFixPlane || DamageLeftWing.LeftHitTwice || DamageRightWing.RightHitTwice);
		Assert.False(Get<ParticleSystem>("LeftWingOnFire").isPlaying || Get<ParticleSystem>("RightWingOnFire").isPlaying);
		Assert.True(Get<ParticleEmitter>("LeftTrail").emit && Get<ParticleEmitter>("RightTrail").emit && GameObject.FindWithTag("ThePlayer").rigidbody.isKinematic);
	}

	[Fact]
	public void PressingTheArmedButtonClearsTheStageAndPaysTheCleanReward()
	{
		BombRun();
		GameObject button = GameObject.Find("Button");
		// Armed once the circle closes: alpha 0.5, with the holder placed somewhere in x from -0.2
		// to 0.3 and y from -0.45 to 0.
		Assert.Equal(0.5f, button.guiTexture.color.a);
		Assert.InRange(button.transform.parent.position.x, -0.2f, 0.3f);
		Assert.InRange(button.transform.parent.position.y, -0.45f, 0f);
		// X drops the bomb: stage done, nuke flag set, time at 0.7. The button and letter hide,
		// and the convoy moves ahead.
		Engine.Press(KeyCode.X); Engine.Frame();
		Assert.True(NextButton.isStageCompleted && EndExplosion.Nuke && Time.timeScale == 0.7f);
		Assert.False(button.guiTexture.enabled || Get<GUIText>("Letter").enabled);
		Assert.True(GameObject.Find("ArmyTruck1").transform.position.z > 0 && GameObject.Find("TransportCopter1").transform.position.z > 0);
		// StageClear shows after 4.1 s at time 0.5; 1.1 s later level 5 loads and time is back at
		// 1.
		Engine.Run(4.1f);
		Assert.True(Get<GUITexture>("StageClear").enabled && Time.timeScale == 0.5f && !Get<GUITexture>("MissionFailed").enabled);
		Engine.Run(1.1f);
		Assert.Equal(5, Application.loadedLevel);
		Assert.Equal(1, Time.timeScale);
		// Clean reward with no wing burning: XP 180468 plus up to 19999, earnings 100000 plus up
		// to 29999.
		Assert.InRange(XP.ExperiencePoints, 180468, 200467);
		Assert.InRange(Earnings.MissionEarnings, 100000, 129999);
	}

	[Fact]
	public void TheRewardFallsWithEachBurningWingAndAMissedWindowFailsWithTheFailedReward()
	{
		// Cases: left wing burning, both wings burning, no press at all. Each burning wing costs
		// 50000 XP (180468, 130468, 80468), and earnings fall from 100000 to 70000 and then 50000.
		// A missed press fails with the same reward as one wing.
		foreach (var (left, right, press, xp, money) in new[] { (true, false, true, 130468, 70000), (true, true, true, 80468, 50000), (false, false, false, 130468, 70000) })
		{
			// XP and earnings carry over between cases, so each case measures only its own gain.
			int xp0 = XP.ExperiencePoints, money0 = Earnings.MissionEarnings;
			NextButton.isStageCompleted = false;
			DamageLeftWing.LeftHitTwice = left; DamageRightWing.RightHitTwice = right;
			BombRun();
			if (press) Engine.Press(KeyCode.X);
			Engine.Run(2.5f);
			// MissionFailed and TitleHit are up by 2.5 s exactly when X was not pressed.
			Assert.Equal(!press, Get<GUITexture>("MissionFailed").enabled && Get<AudioSource>("TitleHit").isPlaying);
			Engine.Run(3);
			Assert.Equal(press, NextButton.isStageCompleted);
			// Either way level 5 loads and the button is gone.
			Assert.True(Application.loadedLevel == 5 && GameObject.Find("Button") == null);
			Assert.InRange(XP.ExperiencePoints - xp0, xp, xp + 24211);
			Assert.InRange(Earnings.MissionEarnings - money0, money, money + 9999);
		}
	}

	[Fact]
	public void EffectsPlayWhenSoundIsOnAndThePitchFollowsSlowMotion()
	{
		// Plane index 5 must give FlyByIntro clip 1.
		InstPlayer.SelectedPlane = 5;
		AudioClip[] clips = { new AudioClip(), new AudioClip(), new AudioClip() };
		foreach (string n in new[] { "FlyByIntro", "FlyByOutro" }) Obj(n, typeof(AudioSource), typeof(FlyBySFX)).GetComponent<FlyBySFX>().FlyBy = clips;
		Obj("Explosion", typeof(AudioSource), typeof(RandomExplosionSFX)).GetComponent<RandomExplosionSFX>().ExplosionSFX = clips;
		AudioSource action = Obj("Action", typeof(AudioSource), typeof(SoundFXonActions)).audio;
		// Starts muted and silent, so the test shows that with effects on the script unmutes it,
		// sets volume 1 and plays.
		action.mute = true; action.volume = 0;
		Engine.Frame();
		Assert.True(Get<AudioSource>("FlyByIntro").isPlaying && !Get<AudioSource>("FlyByOutro").isPlaying);
		Assert.Same(clips[1], Get<AudioSource>("FlyByIntro").clip);
		Assert.True(Get<AudioSource>("Explosion").isPlaying && clips.Contains(Get<AudioSource>("Explosion").clip));
		Assert.True(action.isPlaying && !action.mute && action.volume == 1 && action.pitch == 1);
		// At time 0.4 the pitch reads 0.6, not 0.4. The next frame at 0.5 adds 0.5 / 120, and a
		// second later the pitch is back at 1.
		Time.timeScale = 0.4f; Engine.Frame();
		Assert.Equal(0.6f, action.pitch);
		Time.timeScale = 0.5f; Engine.Frame();
		Assert.Equal(0.6f + 0.5f / 120, action.pitch, 5);
		Engine.Run(1);
		Assert.Equal(1, action.pitch);
	}

	[Fact]
	public void EffectsOffMuteAndTheFlyByClipFollowsThePlaneType()
	{
		SoundFX.IsSoundFXOn = false;
		AudioSource action = Obj("Action", typeof(AudioSource), typeof(SoundFXonActions)).audio;
		Engine.Frame();
		// With effects off the action sound is muted, at volume 0 and not playing.
		Assert.True(action.mute && action.volume == 0 && !action.isPlaying);
		AudioClip[] clips = { new AudioClip(), new AudioClip(), new AudioClip() };
		List<int> picked = new List<int>();
		for (int plane = 0; plane <= 9; plane++)
		{
			InstPlayer.SelectedPlane = plane;
			GameObject flyBy = Obj("FlyByOutro", typeof(AudioSource), typeof(FlyBySFX));
			flyBy.GetComponent<FlyBySFX>().FlyBy = clips;
			Engine.Frame();
			picked.Add(Array.IndexOf(clips, flyBy.audio.clip));
		}
		// Clip index per plane 0 to 9. Index 9 lies past the nine planes and gives -1, meaning the
		// clip is none of the three.
		Assert.Equal(new[] { 0, 0, 2, 2, 2, 1, 2, 1, 2, -1 }, picked);
	}
}
