/*
 * Tests the splash and main menu scripts against the test engine. The cases are timed scene loads,
 * the Start or Continue choice, the About panel, store links, visibility that depends on edition
 * and build, and the music and effects objects that carry over between loads. Engine.SceneBuilder
 * rebuilds a level's objects on each LoadLevel, so a test can load a level again and find fresh
 * scripts, while objects marked to survive carry over. Static flags such as Splash.IsWebPlayer and
 * StartGame.IsFirstLaunch steer the branches and are set before the script that reads them runs.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The start (Splash) and the main menu's jobs.
public class StartMenuTests : GameTest
{
	[Fact]
	public void Splash_loads_the_main_menu_after_its_wait_and_not_before()
	{
		Add<Splash>("Splash");
		// The splash waits about two seconds: level 0 is still loaded at 1.9 seconds. By 2.1
		// seconds level 1 is loaded and the splash object is gone.
		Engine.Run(1.9f);
		Assert.Equal(0, Application.loadedLevel);
		Engine.Run(0.2f);
		Assert.Equal(1, Application.loadedLevel);
		Assert.Null(GameObject.Find("Splash"));
	}

	[Fact]
	public void Start_on_first_launch_then_Continue_on_later_ones()
	{
		GameObject start = Gui("Start"), cont = Gui("Continue");
		StartGame menu = Add<StartGame>("Menu");
		// On a first launch only Start shows. A mouse-up on it loads level 2 and turns on the
		// activity indicator.
		Engine.Frame();
		Assert.True(start.guiTexture.enabled);
		Assert.False(cont.guiTexture.enabled);
		menu.OnMouseUp();
		Engine.Frame();
		Assert.Equal(2, Application.loadedLevel);
		Assert.True(Engine.ActivityIndicator);

		// The next time the menu shows, it is Continue, and it goes to the hangar.
		Engine.SceneBuilder = level => { Gui("Start"); Gui("Continue"); Add<StartGame>("Menu"); };
		// The builder recreates the menu on this load. After two frames it shows Continue instead
		// of Start, and starting from it loads level 3.
		Application.LoadLevel(1);
		Engine.Frame();
		Engine.Frame();
		Assert.False(GameObject.Find("Start").guiTexture.enabled);
		Assert.True(GameObject.Find("Continue").guiTexture.enabled);
		GameObject.Find("Menu").GetComponent<StartGame>().StartTheGame();
		Engine.Frame();
		Assert.Equal(3, Application.loadedLevel);
	}

	static readonly string[] Badges = { "Available on Android", "Available on Blackberry", "Available on iOS", "Available on Windows Store" };

	static About AboutScene()
	{
		// Every About scene object is a GUI texture except the two texts that the panel fills.
		foreach (string name in new[] { "Start", "Continue", "MoreGames", "Title" }.Concat(Badges)) Gui(name);
		Text("TitleVersion"); Text("AboutText");
		return Add<About>("About");
	}

	[Fact]
	public void About_shows_the_text_and_version_then_restores_the_menu()
	{
		About about = AboutScene();
		StartGame.IsFirstLaunch = false;
		// Opening the panel hides Continue and the title, appends the version after a space to
		// TitleVersion, and shows the about text.
		about.OnMouseDown();
		Assert.False(GameObject.Find("Continue").guiTexture.enabled);
		Assert.False(GameObject.Find("Title").guiTexture.enabled);
		Assert.EndsWith(" " + Splash.VersionNumber, GameObject.Find("TitleVersion").guiText.text);
		Assert.True(GameObject.Find("AboutText").guiText.enabled);

		// Two frames of scrolling lift the text above its resting height of 0.5.
		Engine.Frame();
		Engine.Frame();
		Assert.True(GameObject.Find("AboutText").transform.position.y > 0.5f);

		// Closing hides the text and puts it back at 0.5. It restores Continue rather than Start,
		// because IsFirstLaunch was cleared, and shows More Games again.
		about.OnMouseDown();
		Assert.False(GameObject.Find("AboutText").guiText.enabled);
		Assert.True(GameObject.Find("Continue").guiTexture.enabled);
		Assert.False(GameObject.Find("Start").guiTexture.enabled);
		Assert.True(GameObject.Find("MoreGames").guiTexture.enabled);
		Assert.Equal(0.5f, GameObject.Find("AboutText").transform.position.y);
	}

	[Fact]
	public void About_closing_brings_back_the_badges_in_the_web_player_and_nothing_for_third_parties()
	{
		// In the web player, closing the panel brings back all four badges and keeps More Games
		// hidden. A third-party build keeps More Games hidden and restores Start.
		Splash.IsWebPlayer = true;
		About about = AboutScene();
		about.OnMouseDown();
		about.OnMouseDown();
		Assert.All(Badges, b => Assert.True(GameObject.Find(b).guiTexture.enabled));
		Assert.False(GameObject.Find("MoreGames").guiTexture.enabled);

		Splash.IsWebPlayer = false;
		Splash.IsThirdParty = true;
		about.OnMouseDown();
		about.OnMouseDown();
		Assert.False(GameObject.Find("MoreGames").guiTexture.enabled);
		Assert.True(GameObject.Find("Start").guiTexture.enabled);
	}

	[Fact]
	public void Outward_links_open_the_address_of_each_badge()
	{
		// Each badge opens a different address, and the first badge's address points at the
		// Android store. An object with any other name opens nothing, which keeps the count at 4;
		// LaunchMoreGames then adds one more.
		foreach (string badge in Badges) Obj(badge, typeof(GUITexture), typeof(MarketLinks)).GetComponent<MarketLinks>().OnMouseDown();
		Assert.Equal(4, Engine.OpenedUrls.Distinct().Count());
		Assert.Contains("play.google.com", Engine.OpenedUrls[0]);
		Obj("Other", typeof(GUITexture), typeof(MarketLinks)).GetComponent<MarketLinks>().OnMouseDown();
		Assert.Equal(4, Engine.OpenedUrls.Count);

		Add<MoreGames>("MoreGames").LaunchMoreGames();
		Assert.Equal(5, Engine.OpenedUrls.Count);
	}

	[Fact]
	public void More_games_shows_only_off_the_web_player_and_not_for_third_parties()
	{
		GameObject device = Obj("MoreGames", typeof(GUITexture), typeof(MoreGames));
		device.guiTexture.enabled = false;
		// Off the web player, More Games turns itself on at its first frame. The copy created
		// after IsThirdParty is set stays off.
		Engine.Frame();
		Assert.True(device.guiTexture.enabled);

		Splash.IsThirdParty = true;
		GameObject third = Obj("MoreGames3", typeof(GUITexture), typeof(MoreGames));
		third.guiTexture.enabled = false;
		Engine.Frame();
		Assert.False(third.guiTexture.enabled);
	}

	[Fact]
	public void Loading_indicator_started_by_a_press_stops_after_the_next_load()
	{
		// The indicator stopper is created and started before the press, so it is present when
		// level 2 loads. It outlives that load and turns the indicator off.
		Add<StopLoadingIndicator>("StopLoadingIndicator");
		Engine.Frame();
		Gui("Start"); Gui("Continue");
		Add<StartGame>("Menu").StartTheGame();
		Assert.True(Engine.ActivityIndicator);
		Engine.Frame();
		Assert.Equal(2, Application.loadedLevel);
		Assert.False(Engine.ActivityIndicator);
		Assert.NotNull(GameObject.Find("StopLoadingIndicator"));
	}

	static void Menus(int level)
	{
		// Builds the shared menu objects for each loaded level; SwitchAvatar decides which of them
		// show.
		foreach (string name in new[] { "Avatar", "AvatarFree" }) Gui(name);
		foreach (string name in new[] { "Briefing", "Hangar", "Title", "Pilot", "Status" }) Text(name);
		Add<SwitchAvatar>("SwitchAvatar");
	}

	[Fact]
	public void The_free_edition_hides_the_premium_menu_items_and_the_full_one_keeps_them()
	{
		Engine.SceneBuilder = Menus;
		// In the free edition, level 3 shows the free avatar, hides Hangar and shows Status, and
		// level 5 hides Status. The full edition on level 4 shows Pilot and the full avatar.
		Application.LoadLevel(3);
		Engine.Frame();
		Assert.False(GameObject.Find("Avatar").guiTexture.enabled);
		Assert.True(GameObject.Find("AvatarFree").guiTexture.enabled);
		Assert.False(GameObject.Find("Hangar").guiText.enabled);
		Assert.True(GameObject.Find("Status").guiText.enabled);

		Application.LoadLevel(5);
		Engine.Frame();
		Assert.False(GameObject.Find("Status").guiText.enabled);

		Splash.IsFullVersion = true;
		Application.LoadLevel(4);
		Engine.Frame();
		Assert.True(GameObject.Find("Pilot").guiText.enabled);
		Assert.True(GameObject.Find("Avatar").guiTexture.enabled);
	}

	static GameObject MusicPrefab()
	{
		// The prefab is tagged Music and carries DontDestroy, so its copy survives later loads.
		GameObject musik = Engine.Prefab("Musik");
		musik.tag = "Music";
		musik.AddComponent<AudioSource>();
		musik.AddComponent<DontDestroy>();
		return musik;
	}

	[Fact]
	public void Sound_toggle_mutes_the_one_music_copy_which_survives_level_loads()
	{
		GameObject musik = MusicPrefab();
		// Each loaded level gets an InstantiateMusik pointing at the prefab, and that script makes
		// the Musik(Clone) copy.
		Engine.SceneBuilder = level => Placed<InstantiateMusik>("InstantiateMusik", c => c.Musik = musik);
		Application.LoadLevel(1);
		Engine.Frame();
		Sound sound = Obj("Sound", typeof(GUITexture)).AddComponent<Sound>();
		// Texture 0 is the on image and texture 1 the off image, as the checks below show.
		sound.SoundTex = new[] { new Texture { name = "on" }, new Texture { name = "off" } };
		Engine.Frame();
		Assert.False(GameObject.Find("Musik(Clone)").audio.mute);

		// One press turns both music and effects off, swaps the texture and mutes the copy.
		sound.OnMouseDown();
		Assert.False(Music.IsMusicOn);
		Assert.False(SoundFX.IsSoundFXOn);
		Assert.Equal("off", sound.guiTexture.texture.name);
		Assert.True(GameObject.Find("Musik(Clone)").audio.mute);

		// Loading level 3 runs InstantiateMusik again, yet only one Music object exists, and it
		// stays muted.
		Application.LoadLevel(3);
		Engine.Frame();
		Assert.Single(GameObject.FindGameObjectsWithTag("Music"));
		Assert.True(GameObject.Find("Musik(Clone)").audio.mute);

		sound = Obj("Sound", typeof(GUITexture)).AddComponent<Sound>();
		sound.SoundTex = new[] { new Texture { name = "on" }, new Texture { name = "off" } };
		sound.ToggleSound();
		Assert.True(Music.IsMusicOn && SoundFX.IsSoundFXOn);
		Assert.False(GameObject.Find("Musik(Clone)").audio.mute);
	}

	[Fact]
	public void Menu_effects_follow_the_sound_setting_and_the_copy_is_made_once()
	{
		GameObject sfx = Engine.Prefab("MenuSFX");
		sfx.AddComponent<AudioSource>();
		sfx.AddComponent<SfxForMenu>();
		SoundFX.IsSoundFXOn = false;
		// Two InstantiateSFX objects point at the same prefab, yet the last check finds only one
		// copy.
		Placed<InstantiateSFX>("InstantiateSFX", c => c.Musik = sfx);
		Placed<InstantiateSFX>("Again", c => c.Musik = sfx);
		Engine.Frame();
		GameObject copy = GameObject.Find("MenuSFX(Clone)");
		// With effects off, the copy is muted at volume 0. After effects are turned on, the
		// OnLevelWasLoaded broadcast unmutes it at volume 1.
		Assert.True(copy.audio.mute);
		Assert.Equal(0, copy.audio.volume);

		SoundFX.IsSoundFXOn = true;
		Engine.Broadcast("OnLevelWasLoaded", 1);
		Assert.False(copy.audio.mute);
		Assert.Equal(1, copy.audio.volume);
		Assert.Single(GameObject.FindGameObjectsWithTag("Untagged"), g => g.name == "MenuSFX(Clone)");
	}

	[Fact]
	public void A_temporary_object_is_gone_fifteen_seconds_after_it_starts()
	{
		Add<Destroy>("Wreck");
		// The object still exists at 14.9 seconds and is gone by 15.1.
		Engine.Run(14.9f);
		Assert.NotNull(GameObject.Find("Wreck"));
		Engine.Run(0.2f);
		Assert.Null(GameObject.Find("Wreck"));
	}
}
