using UnityEngine;

[System.Serializable]
public class AdmobPrefab : MonoBehaviour {
	//Whether the banner is on screen; Store clears it when it removes the banner
	[System.NonSerialized] public static bool IsBannerCreated = false;

	//Show the banner once, unless ads were removed, the game is the full edition or runs as third party
	public virtual void Start() {
		if(Splash.IsAdvertisingRemoved == false && Splash.IsFullVersion == false && Splash.IsThirdParty == false && IsBannerCreated == false) {
			AdMobAndroid.createBanner();
			IsBannerCreated = true;
		}
	}
}
