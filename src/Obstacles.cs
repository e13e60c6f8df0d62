using UnityEngine;

[System.Serializable]
public class Obstacles : MonoBehaviour {

public virtual void  OnTriggerEnter ( Collider other  ){
if (other.gameObject.tag == "PlaneColliders" && !Controls.IsStealth) {
//Disable the trigger control from the obstacles moving or creating explosion while flying
transform.parent.transform.Find("Collider1").collider.isTrigger = false;
transform.parent.transform.Find("Collider2").collider.isTrigger = false;
//Use Unity physics to move the game object down, rotate it and destroy it
transform.parent.rigidbody.isKinematic = false;
// Torque is scaled by deltaTime, so the push depends on the frame rate when the hit happens.
transform.parent.rigidbody.AddTorque(Vector3.left *Time.deltaTime * 1000);
Destroy(transform.parent.gameObject, 8);
//Detach the red light and let it fall on its own
if (transform.parent.transform.Find("RedLight")) {
transform.parent.transform.Find("RedLight/Collider1").collider.isTrigger = false;
transform.parent.transform.Find("RedLight/Collider2").collider.isTrigger = false;
transform.parent.transform.Find("RedLight").rigidbody.isKinematic = false;
// Unparenting lets the red light outlive the 8 s Destroy of the obstacle.
transform.parent.transform.Find("RedLight").transform.parent = null;
}
}
}
}
