/*
 * Keeps this component's object alive across scene loads, starting from its first Start.
 */
using UnityEngine;

[System.Serializable]
public class DontDestroy : MonoBehaviour {

public virtual void  Start (){
DontDestroyOnLoad(this);
}
}
