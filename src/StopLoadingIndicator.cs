using UnityEngine;

/*
 * Stops the loading indicator since it is still working even
 * after loading all scenes
 */
[System.Serializable]
public class StopLoadingIndicator : MonoBehaviour {
	public virtual void Start() {
		DontDestroyOnLoad(this);
	}
	
	/// <summary>
	/// This runs after every load because the object persists.
	/// </summary>
	public virtual void OnLevelWasLoaded() {
		Handheld.StopActivityIndicator();
	}
	
	//Stop the indicator when the game is minimized/closed
	public virtual void OnApplicationPause() {
		Handheld.StopActivityIndicator();
	}
}
