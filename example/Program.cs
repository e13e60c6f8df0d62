using System;
using UnityEngine;

// Does the engine's part for the start: makes the first scene's object with the real Splash,
// runs frames and prints what happens until Splash loads the main menu (level 1).
public static class Program
{
	public static int Main()
	{
		Engine.Reset();
		GameObject splash = new GameObject("Splash");
		splash.AddComponent<Splash>();
		Console.WriteLine("level " + Application.loadedLevel + ": splash screen shown");
		Engine.SceneBuilder = level => Console.WriteLine("t=" + Time.time.ToString("0.00") + "s: level " + level + " loaded (main menu)");
		while (Application.loadedLevel == 0 && Time.time < 10)
			Engine.Frame();
		Console.WriteLine("splash object left after the load: " + (GameObject.Find("Splash") != null));
		return Application.loadedLevel == 1 ? 0 : 1;
	}
}
