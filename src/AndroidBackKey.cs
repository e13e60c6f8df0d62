using UnityEngine;

/*
 * Prevents the game of going to background when pressing the "Back"
 * key. Instead, it will return to the specified level or close the
 * screen that is currently open.
 */
[System.Serializable]
public class AndroidBackKey : MonoBehaviour {
	
	private NextButton NextRef;
	private Cancel CancelRef;
	private CloseCross CloseCrossRef;
	private PauseButton PauseMenuRef;
	private QuitButton QuitRef;
	
	//Prevent going back to background when pressing the "back button"
	public virtual void Start() {
		// Persisting across loads lets OnLevelWasLoaded refresh the references in every scene and
		// keeps the Escape check running everywhere. -1 is SleepTimeout.NeverSleep, so the screen
		// does not dim.
		DontDestroyOnLoad(this);
		Screen.sleepTimeout = -1;
	}
	
	//Set up the references used by Back() for the loaded level
	public virtual void OnLevelWasLoaded(int Level) {
		// References are looked up again after each load because objects from the previous scene
		// are destroyed.
		if(Level == 3) {
			CancelRef = (Cancel) GameObject.Find("Cancel").GetComponent(typeof(Cancel));
			CloseCrossRef = (CloseCross) GameObject.Find("CloseCross").GetComponent(typeof(CloseCross));
		}
		
		if(Level == 4) {
			CancelRef = (Cancel) GameObject.Find("Cancel").GetComponent(typeof(Cancel));
			CloseCrossRef = (CloseCross) GameObject.Find("CloseCross").GetComponent(typeof(CloseCross));
		}
		
		if(Level == 5) {
			NextRef = (NextButton) GameObject.Find("Next").GetComponent(typeof(NextButton));
		}

		// Any scene holding a PauseMenu object gets the quit and pause references.
		if (GameObject.Find("PauseMenu") != null) {
			QuitRef = (QuitButton) GameObject.Find("Web/Quit").GetComponent (typeof(QuitButton));
			PauseMenuRef = (PauseButton) GameObject.Find("PauseMenu").GetComponent(typeof(PauseButton));
		}
	}
	
	//Calls quit function
	public virtual void Update() {
		if(Input.GetKeyDown(KeyCode.Escape))
			Back();
	}
	
	/*
	 * Prevent going back to the previews screen. It will return to the
	 * specified level instead.
	 */
	public virtual void Back() {
		if(Application.loadedLevel == 0) //Splash Screen, Nvidia
			Application.Quit();
		
		if(Application.loadedLevel == 1) //Splash Screen
			Application.Quit();
				
		if(Application.loadedLevel == 2) //About, Start and Exit
			Application.LoadLevel(4);
		
		if(Application.loadedLevel == 3) { //Menu
			bool CheckIfEnabled = true;

			// An open overlay is closed first, one per key press; the scene is left only when none
			// is open.
			if(this.IsItEnabled("InAppsBox") == CheckIfEnabled) {
				CloseCrossRef.CloseStore();
				return;
			}
			
			if(this.IsItEnabled("UpgradeConfirmation") == CheckIfEnabled) {
				CancelRef.RemoveConfirmationScreen();
				return;
			}
			
			// The indicator is started before loading; StopLoadingIndicator stops it once the next
			// level has loaded.
			Handheld.StartActivityIndicator();
			Application.LoadLevel(1);
		}
		
		if(Application.loadedLevel == 4) { //Level Selection
			bool CheckIfEnabled = true;
			
			if(this.IsItEnabled("InAppsBox") == CheckIfEnabled) {
				CloseCrossRef.CloseStore();
				return;
			}
			
			if(this.IsItEnabled("UpgradeConfirmation") == CheckIfEnabled) {
				CancelRef.RemoveConfirmationScreen();
				return;
			}
			
			Handheld.StartActivityIndicator();
			Application.LoadLevel(3);
		}
		
		// Next only runs while its texture is shown, so the back key cannot skip the win screen
		// early.
		if(Application.loadedLevel == 5) //Win 
			if(this.IsItEnabled("Next") == true) //Prevents the nasty 'back key' hack
				NextRef.Next();
		
		if (GameObject.Find ("PauseMenu") != null) {

			// Each press closes one layer, in this order: tutorials, then the quit confirmation,
			// then the pause menu toggle.
			if(this.IsItEnabled("MogaPocketTuto") == true || this.IsItEnabled("MogaProTuto") == true) {
				this.DeactivateMogaPocketTuto();
				return;
			}

			if (this.IsItEnabled ("QuitConfirmation") == true) {
				QuitRef.HideConfirmation ();
				return;
			}
			
			PauseButton.IsPauseMenu = !PauseButton.IsPauseMenu;
			PauseMenuRef.PauseMenu ();
		}
	}

	//This comparisson is being taken out multiple times for each if
	bool IsItEnabled(string GameObjectName) {
		// The object must exist and have a GUITexture. GameObject.Find returns null for missing or
		// inactive objects, which throws here.
		return GameObject.Find(GameObjectName).guiTexture.enabled;
	}

	public void DeactivateMogaPocketTuto() {
		GameObject.Find ("MogaPocketTuto").guiTexture.enabled = false;
		GameObject.Find ("MogaProTuto").guiTexture.enabled = false;			
	}
}
