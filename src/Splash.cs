using UnityEngine;
using System.Collections;

/*
 * The splash screen, level 0 and the first scene the engine starts.
 * It holds the flags of the build that the other scripts read, and
 * loads the main menu after a short wait.
 */
[System.Serializable]
public class Splash : MonoBehaviour {

	//The build: the Android Google Play free edition unless changed here
	[System.NonSerialized] public static bool IsWebPlayer = false;
	[System.NonSerialized] public static bool IsThirdParty = false;
	[System.NonSerialized] public static bool IsGooglePlay = true;
	[System.NonSerialized] public static bool IsAmazon = false;
	[System.NonSerialized] public static bool IsFullVersion = false;
	[System.NonSerialized] public static bool IsGameCircle = false;
	[System.NonSerialized] public static bool IsGameServices = true;

	//Player state, saved and loaded with the game
	[System.NonSerialized] public static bool IsAdvertisingRemoved = false;
	[System.NonSerialized] public static bool IsAlreadyShared = false;

	//Shown by About after the game's name
	[System.NonSerialized] public static string VersionNumber = "1.0";

	//Seconds the splash screen stays before the main menu
	public float SplashTime = 2f;

	public virtual IEnumerator Start() {
		yield return new WaitForSeconds(SplashTime);
		Application.LoadLevel(1); //Main menu
	}
}
