/*
 * Runs the ending sequence: while the EndingCamera is enabled, it moves the two trucks and the
 * tank forward each frame unless StopMoving is set, and moves the copter either way.
 */
using UnityEngine;

[System.Serializable]
public class Cargo : MonoBehaviour {
public static bool StopMoving;

public virtual void  Start (){
// The flag is static and so outlives scene loads, which is why each Start clears it.
StopMoving = false;
}

public virtual void  Update (){
bool ActivateEnding = true;

if (GameObject.Find("EndingCamera").camera.enabled == ActivateEnding) {
if (StopMoving == false) {
// Multiplying by Time.deltaTime makes these speeds units per second: 5, 6 and 7.
GameObject.Find("ArmyTruck1").transform.Translate(Vector3.forward *Time.deltaTime * 5);
GameObject.Find("ArmyTruck2").transform.Translate(Vector3.forward *Time.deltaTime * 6);
GameObject.Find("Tank1").transform.Translate(Vector3.forward *Time.deltaTime * 7);
}
GameObject.Find("TransportCopter1").transform.Translate(Vector3.forward *Time.deltaTime * 10);
}
}
}
