using System;
public class Store : UnityEngine.MonoBehaviour
{
    public Store()
    {
    }

    public virtual void Start()
    {
        if ((!Splash.IsWebPlayer && !Splash.IsThirdParty))
        {
            ((UnityEngine.Behaviour)(((UnityEngine.Component)(this)).guiTexture)).enabled = true;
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
        for (; i < ((System.Array)(InApps)).Length; i++)
        {
            ((UnityEngine.Behaviour)((InApps[i]).guiTexture)).enabled = true;
        }

        ((UnityEngine.Behaviour)(UnityEngine.GameObject.Find("InAppsBox").guiTexture)).enabled = true;
        AdMobAndroid.destroyBanner();
        AdmobPrefab.IsBannerCreated = false;
    }

    public virtual void Main()
    {
    }
}
