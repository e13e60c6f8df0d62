using UnityEngine;
/// <summary>
/// Makes the object solid and pushes it away when the player hits it.
/// </summary>
public class EnemyPhysics : MonoBehaviour {

	private Transform ThePlayer;
	/// <summary>
	/// Static and shared by all enemies. Each enemy's Start sets it back to true.
	/// </summary>
	[System.NonSerialized]
	public static bool TriggerPhysics;

	
	public virtual void  Start (){
		
		TriggerPhysics = true;
		
		ThePlayer = GameObject.FindWithTag("ThePlayer").transform;
	}
	
	// Check if player collides with it, then add force so it starts moving
	
	public virtual void  OnTriggerEnter ( Collider other  ){
		
		bool TrueStatus = true;
		
		// Reacts only to the plane's colliders, outside stealth, while the plane's rigidbody is
		// not kinematic.
		if(other.gameObject.tag == "PlaneColliders" && !Controls.IsStealth && !ThePlayer.rigidbody.isKinematic && TriggerPhysics == TrueStatus) {
			
			// Object are no longer triggers, so the player can collide and crash
			
			transform.Find("Collider1").collider.isTrigger = false;
			// Children Collider1 and Collider2 must exist.
			transform.Find("Collider2").collider.isTrigger = false;
			
			var forward = ThePlayer.TransformDirection(Vector3.forward);
			rigidbody.isKinematic = false;
			
			rigidbody.AddForce(forward * 50);
			
			
			// if car, start fire...
			if (gameObject.name == "WreckCar(Clone)") {
				// Instantiate appends "(Clone)" to the name, so these checks match spawned copies.
				// Each needs a child named Fire with a ParticleSystem.
				ParticleSystem ParticleOn = null;
				ParticleOn = (ParticleSystem)transform.Find("Fire").GetComponent(typeof(ParticleSystem));
				
				ParticleOn.Play();
			}
			
			// if truck, start fire...
			if (gameObject.name == "Transporter(Clone)") {
				ParticleSystem ParticleOn2 = null;
				ParticleOn2 = (ParticleSystem)transform.Find("Fire").GetComponent(typeof(ParticleSystem));
				
				ParticleOn2.Play();
			}
			
			// if truck, start fire...
			if (gameObject.name == "GasTruck(Clone)") {
				ParticleSystem ParticleOn3 = null;
				ParticleOn3 = (ParticleSystem)transform.Find("Fire").GetComponent(typeof(ParticleSystem));
				
				ParticleOn3.Play();
			}
			
			// if army truck, start fire...
			if (gameObject.name == "ArmyTruck(Clone)") {
				ParticleSystem ParticleOn4 = null;
				ParticleOn4 = (ParticleSystem)transform.Find("Fire").GetComponent(typeof(ParticleSystem));
				
				ParticleOn4.Play();
				
				transform.Find("ArmyTruckSFX").audio.mute = true;
			}
			
			// if tank, start fire..
			if (gameObject.name == "Tank(Clone)") {
				Destroy(transform.Find("Canon/FireLine").gameObject);
				
				ParticleSystem ParticleOn5 = null;
				ParticleOn5 = (ParticleSystem)transform.Find("Fire").GetComponent(typeof(ParticleSystem));
				
				ParticleOn5.Play();
				
				transform.Find("TankSFX").audio.mute = true;
			}
			
			// if the Transport Copter...
			if (gameObject.name == "TransportCopter") {
				// Matches the child named TransportCopter inside the spawned copter, which is the
				// object MoveFoward checks.
				transform.Find("PropellerBack").renderer.enabled = false;
				transform.Find("PropellerFront").renderer.enabled = false;
				transform.Find("GoGoCopter").audio.mute = true;

				ParticleSystem ParticleOn6 = null;
				ParticleOn6 = (ParticleSystem)transform.Find("Fire").GetComponent(typeof(ParticleSystem));
				
				ParticleOn6.Play();
			}
			
			// if truck, start fire..
			if (gameObject.name == "Truck(Clone)") {
				Destroy(transform.Find("Turret/ShotFire").gameObject);
				Destroy(transform.Find("Turret/FireLine").gameObject);
				
				ParticleSystem ParticleOn7 = null;
				ParticleOn7 = (ParticleSystem)transform.Find("Fire").GetComponent(typeof(ParticleSystem));
				
				ParticleOn7.Play();
				
				transform.Find("TruckSFX").audio.mute = true;
			}
		}
	}
}
