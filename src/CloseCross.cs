/*
 * Closes the in-app store when clicked by hiding the GUI texture of every object tagged InApps and
 * of the InAppsBox backdrop, the reverse of Store.BringTheStore.
 */
using System;
public class CloseCross : UnityEngine.MonoBehaviour
{
    public virtual void OnMouseDown()
    {
        CloseStore();
    }

    public virtual void CloseStore()
    {
        UnityEngine.GameObject[] InApps = UnityEngine.GameObject.FindGameObjectsWithTag("InApps");
        int i = 0;
        for (; i < InApps.Length; i++)
        {
            InApps[i].guiTexture.enabled = false;
        }

        // GameObject.Find returns null when no active object has this name, so the scene must
        // contain InAppsBox or this line throws.
        UnityEngine.GameObject.Find("InAppsBox").guiTexture.enabled = false;
    }
}
