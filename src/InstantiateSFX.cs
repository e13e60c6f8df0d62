/*
 * Spawns the prefab in Musik only while no "MenuSFX(Clone)" exists, so the check finds earlier
 * copies only if the prefab is named MenuSFX.
 */
using UnityEngine;

[System.Serializable]
public class InstantiateSFX : MonoBehaviour {
public GameObject Musik;

public virtual void  Awake (){
if (GameObject.Find("MenuSFX(Clone)") == null)
Instantiate(Musik, transform.position, transform.rotation);
}

public virtual void  OnLevelWasLoaded (){
if (GameObject.Find("MenuSFX(Clone)") == null)
Instantiate(Musik, transform.position, transform.rotation);
}
}
