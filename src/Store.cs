/*
 * Opens the in-app store when clicked; the button is shown only outside web-player and third-party
 * builds. BringTheStore shows every InApps texture and the InAppsBox, then destroys the AdMob
 * banner.
 */
using System;
public class Store : UnityEngine.MonoBehaviour
{
    public virtual void Start()
    {
        if ((!Splash.IsWebPlayer && !Splash.IsThirdParty))
        {
            guiTexture.enabled = true;
        }
    }

    public virtual void OnMouseDown()
    {
        BringTheStore();
    }

    public virtual void BringTheStore()
    {
        UnityEngine.GameObject[] InApps = UnityEngine.GameObject.FindGameObjectsWithTag("InApps");
        int i = 0;
        for (; i < InApps.Length; i++)
        {
            InApps[i].guiTexture.enabled = true;
        }

        UnityEngine.GameObject.Find("InAppsBox").guiTexture.enabled = true;
        AdMobAndroid.destroyBanner();
        // Cleared so code that checks this flag knows no banner is on screen.
        AdmobPrefab.IsBannerCreated = false;
    }
}
