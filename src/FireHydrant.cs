using UnityEngine;
using System.Collections;

[System.Serializable]
public class FireHydrant : MonoBehaviour {
public static bool HydrantFixPlane;
//The fire on the wings
private ParticleSystem LeftWingOnFire;
private ParticleSystem RightWingOnFire;
// The plane player
private Transform ThePlayer;

public virtual void  Start (){

// Static, so it is cleared on each scene load in case a repair was cut off midway.
HydrantFixPlane = false;

RightWingOnFire = GameObject.Find("RightWingOnFire").GetComponent<ParticleSystem>();
LeftWingOnFire = GameObject.Find("LeftWingOnFire").GetComponent<ParticleSystem>();

ThePlayer = GameObject.FindWithTag("ThePlayer").transform;
}

public virtual IEnumerator  OnTriggerExit ( Collider other  ){
if (other.gameObject.tag == "PlaneColliders" && ThePlayer.rigidbody.isKinematic == true) {
// HydrantFixPlane stays true for the 1.3 s wait, so other scripts can tell that a repair is in
// progress.
HydrantFixPlane = true;
//Give the plane a second or so for fixing the smoke
yield return new WaitForSeconds(1.3f);
//1)stop the flash of red leftwing
DamageLeftWing.LeftHitTwice = false;
//2)stop the flash of red rightwing
DamageRightWing.RightHitTwice = false;
//3) Stop the fire burning on the left wing
LeftWingOnFire.Stop();
//4) Restore white trail smoke coming off the left wing
GameObject.Find("LeftTrail").particleEmitter.emit = true;
//5) Stop the fire burning on the right wing
RightWingOnFire.Stop();
//6) Restore white trail smoke coming off the right wing
GameObject.Find("RightTrail").particleEmitter.emit = true;
//Finally reset the hydrants
HydrantFixPlane = false;
//Reset the hydrant damage for the plane
DamageLeftWing.LeftHitTwice = false;
// The hit flags are cleared again after the wait in case a wing took a hit while the repair was
// running.
DamageRightWing.RightHitTwice = false;
}
}
}
