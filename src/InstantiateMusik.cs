/*
 * Spawns the Musik prefab on first load and after each level load, but only if no "Musik(Clone)"
 * object already exists.
 */
using UnityEngine;

[System.Serializable]
public class InstantiateMusik : MonoBehaviour {
public GameObject Musik;

public virtual void  Awake (){
if (GameObject.Find("Musik(Clone)") == null)
Instantiate(Musik, transform.position, transform.rotation);
}

public virtual void  OnLevelWasLoaded (){
if (GameObject.Find("Musik(Clone)") == null)
Instantiate(Musik, transform.position, transform.rotation);
}
}
