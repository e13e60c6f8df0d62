/*
 * Handles the player's plane taking damage and crashing, spawning the chosen plane model, and
 * applying its paint. DamageBody runs the crash: it hands the plane to physics, plays timed
 * explosions, swaps in the wrecked model, adds XP and money, then loads level 5. Each wing
 * component lets the first hit only damage that wing and mark it in a static flag; a later hit on
 * the same wing starts DamageBody's crash coroutine. InstPlayer and PlaneTexture read static
 * selections (SelectedPlane, SelectedColor) set elsewhere to pick a prefab and a texture. Every
 * Awake caches scene objects by name or tag, so those objects must exist when the scene starts.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class DamageBody : MonoBehaviour
{
	// Explosion Particles
	public Transform Explosion1;
	public Transform Explosion2;
	public Transform Explosion3;

	private ParticleSystem LeftWingOnFire;
	private ParticleSystem RightWingOnFire;
	private ParticleSystem OverAllFire;

	private GameObject LeftWingImpact;

	private Transform ThePlayer;
	private Transform WreckedAirPlane;
	private Transform AirPlane;
	/// <summary>
	/// This flag is set here but never cleared, so each DamageBody instance runs at most one crash.
	/// </summary>
	private bool IsCrashing = false;

	/// <summary>
	/// GameObject.Find and FindWithTag only see active objects, so every named or tagged object
	/// here must be active when this component wakes.
	/// </summary>
	public virtual void  Awake (){
		
		RightWingOnFire = (ParticleSystem)(GameObject.Find ("RightWingOnFire").GetComponent (typeof(ParticleSystem)));
		LeftWingOnFire = (ParticleSystem)(GameObject.Find ("LeftWingOnFire").GetComponent (typeof(ParticleSystem)));
		OverAllFire = (ParticleSystem)(GameObject.Find ("OverAllFire").GetComponent (typeof(ParticleSystem)));
		LeftWingImpact = GameObject.Find ("LeftWingImpact");

		ThePlayer = GameObject.FindWithTag("ThePlayer").transform;
		WreckedAirPlane = GameObject.Find ("WreckedAirPlane").transform;
		AirPlane = GameObject.FindWithTag("AirPlane").transform;
		
	}
	
	public virtual void  OnTriggerEnter ( Collider other   ){



	
		// Buildings crash the plane even in stealth, while Vehicle and FireLine contacts count
		// only when Controls.IsStealth is false.
		if(other.gameObject.tag == "Buildings"){
			
			StartCoroutine( DestroyAirPlane() );
			
		}

		if(other.gameObject.tag == "Vehicle" && !Controls.IsStealth){
			
			StartCoroutine( DestroyAirPlane() );
			
		}


		if(other.gameObject.tag == "FireLine" && !Controls.IsStealth){
			
			// A FireLine crash also clears EnemyPhysics.TriggerPhysics before the sequence starts.
			EnemyPhysics.TriggerPhysics = false;
			StartCoroutine( DestroyAirPlane() );
			
		}

	}



	



	
	/// <summary>
	/// Crash sequence: explosions at 0.5, 0.6, 0.7, 1.0 and 1.2 s, then a 5 s hold, so level 5
	/// loads about 6.2 s after the crash starts. Later calls during the crash do nothing.
	/// </summary>
	public virtual IEnumerator  DestroyAirPlane (){	

		if (IsCrashing) yield break;
		IsCrashing = true;
		ThePlayer.audio.Stop();
		LeftWingImpact.audio.Play();
		AirPlanePhysics();
		OverAllFire.Play();

		yield return new WaitForSeconds(0.5f);
		Instantiate(Explosion1, transform.position, transform.rotation);
		yield return new WaitForSeconds(0.1f);
		// StopAllParticles runs again at 1.2 s, and Destroy takes effect at the end of the frame.
		// By that second pass the Reactor and Glow objects are already gone, so it only turns the
		// emitters and wing fires off again.
		StopAllParticles();
		Instantiate(Explosion1, transform.position, transform.rotation);
		yield return new WaitForSeconds(0.1f);
		Instantiate(Explosion1, transform.position, transform.rotation);
		ReplaceAirPlane();
		yield return new WaitForSeconds(0.3f);
		Instantiate(Explosion2, transform.position, transform.rotation);
		yield return new WaitForSeconds(0.2f);
		Instantiate(Explosion3, transform.position, transform.rotation);
		StopAllParticles();
		XPGained();
		MoneyEarned();
		yield return new WaitForSeconds(5);

		// WaitForSeconds runs on scaled time, so the 6.2 s total holds only at time scale 1.
		// Setting the scale to 1 here means the next scene starts at normal speed.
		Time.timeScale = 1;
		Application.LoadLevel(5);
	}
	
	
	
	
	
	/// <summary>
	/// Turns the flying plane into a physics wreck. The body becomes non-kinematic, the player's
	/// own trigger collider is turned off, and every PlaneColliders object becomes solid so the
	/// wreck collides with the world.
	/// </summary>
	public virtual void  AirPlanePhysics (){
		
		
		ThePlayer.rigidbody.isKinematic = false;
		ThePlayer.collider.enabled = false;
		
		
		foreach(GameObject thePlaneCollider in GameObject.FindGameObjectsWithTag("PlaneColliders"))
		{
			thePlaneCollider.collider.isTrigger = false;
		}
		
		// The force is a one-off push scaled by the current frame time. At 60 fps (deltaTime about
		// 0.0167) it is about 3333 along the plane's forward axis, so a lower frame rate gives a
		// harder push.
		ThePlayer.rigidbody.AddRelativeForce(Vector3.forward * Time.deltaTime * 200000);
		
		
	}
	
	/// <summary>
	/// Stops the legacy trail emitters, hides the stealth effect renderers, destroys the Reactor
	/// and Glow objects and stops both wing fires. OverAllFire, started when the crash begins, is
	/// left burning.
	/// </summary>
	public virtual void  StopAllParticles (){

		
		
		foreach(GameObject trails in GameObject.FindGameObjectsWithTag("Trails"))
		{
			trails.particleEmitter.emit = false;
		}
		
		foreach(GameObject stealth in GameObject.FindGameObjectsWithTag("StealthElectric"))
		{
			
			stealth.renderer.enabled = false;
			
		}
		
		foreach(GameObject reactor in GameObject.FindGameObjectsWithTag("Reactor"))
		{

			Destroy(reactor);
				
		}
		
		foreach(GameObject glow in GameObject.FindGameObjectsWithTag("Glow"))
		{
			
			Destroy(glow);
			
		}
		
		LeftWingOnFire.Stop();
		RightWingOnFire.Stop();
		
	}	
	
	
	/// <summary>
	/// Shows the wreck and its child point light and hides the intact plane, so the swap looks
	/// instant. Both transforms were cached in Awake.
	/// </summary>
	public virtual void  ReplaceAirPlane (){
		
		WreckedAirPlane.renderer.enabled = true;
		WreckedAirPlane.transform.Find("A_Point light").light.enabled = true;
		
		AirPlane.renderer.enabled = false;
		
		
	}
	
	public virtual void  XPGained (){
		
		// The int overload of Random.Range excludes the upper bound, so the reward is 30000 to
		// 35999.
		int xpInt = Random.Range(30000, 36000);
		XP.ExperiencePoints += xpInt;
	}
	
	public virtual void  MoneyEarned (){
		
		// The upper bound is excluded here too, giving 17000 to 21999.
		int cashInt = Random.Range(17000, 22000);

		Earnings.MissionEarnings += cashInt;
	}
	
}

[System.Serializable]
public class DamageLeftWing : MonoBehaviour
{
	/// <summary>
	/// This static flag is shared by every instance. It becomes true 0.2 s into the first wing hit
	/// and is reset in Start.
	/// </summary>
	[System.NonSerialized]
	public static bool LeftHitTwice;



	
	private Transform ThePlayer;
	private GameObject LeftWingImpact;
	private DamageBody DamageBodyRef;
	private ParticleSystem LeftSparks;
	private ParticleSystem LeftWingOnFire;

	/// <summary>
	/// A per-instance lockout that is true for one second after a first hit. It keeps repeated
	/// trigger entries from the same impact from counting as a second hit.
	/// </summary>
	private bool AlreadyHit = false;

	public virtual void Awake (){
		
		LeftWingImpact = GameObject.Find ("LeftWingImpact");
		ThePlayer = GameObject.FindWithTag("ThePlayer").transform;
		DamageBodyRef = ((DamageBody)(GameObject.Find ("DamageBody").GetComponent (typeof(DamageBody))));
		LeftSparks =
			((ParticleSystem)(GameObject.Find ("SparksHitLeft").GetComponent (typeof(ParticleSystem))));
		LeftWingOnFire = (ParticleSystem)(GameObject.Find ("LeftWingOnFire").GetComponent (typeof(ParticleSystem)));
	}
	
	public virtual void  Start (){
		
		LeftHitTwice = false;
		
	}
	
	
	
	/// <summary>
	/// Unity runs an IEnumerator OnTriggerEnter as a coroutine. In this example, a first contact at
	/// t=0 starts LeftWingHit, and the flag turns true at 0.2 s. A contact at 0.5 s is ignored
	/// because AlreadyHit is still true. A contact at 1.3 s starts DestroyAirPlane.
	/// </summary>
	public virtual IEnumerator  OnTriggerEnter ( Collider other   ){

		
		
		if (other.gameObject.tag == "Buildings")
		{
			// Buildings branch ignores the stealth and hydrant flags, unlike the other three.
			if (LeftHitTwice && !AlreadyHit)
			   StartCoroutine(DamageBodyRef.DestroyAirPlane());
			
			// The destroy check comes first. LeftHitTwice only turns true 0.2 s later, so one
			// contact can never both damage the wing and crash the plane.
			if (!LeftHitTwice && !AlreadyHit)
			{
				StartCoroutine(LeftWingHit());
				AlreadyHit = true;
				yield return new WaitForSeconds(1f);
				AlreadyHit = false;
			}
		}
		
		
		
		
		// Obstacles, Vehicle and FireLine count only when neither Controls.IsStealth nor
		// FireHydrant.HydrantFixPlane is set.
		if (other.gameObject.tag == "Obstacles" && !Controls.IsStealth && !FireHydrant.HydrantFixPlane)
		{	
			if (LeftHitTwice && !AlreadyHit)
			{
				
				StartCoroutine(DamageBodyRef.DestroyAirPlane());
				print("Twice");
			}
			
			if (!LeftHitTwice && !AlreadyHit)
			{
				StartCoroutine(LeftWingHit());
				AlreadyHit = true;
				yield return new WaitForSeconds(1f);
				AlreadyHit = false;
			}
		}
		
		
		
		
		
		if (other.gameObject.tag == "Vehicle" && !Controls.IsStealth && !FireHydrant.HydrantFixPlane)
		{
			if (LeftHitTwice && !AlreadyHit)
			{
				
				StartCoroutine(DamageBodyRef.DestroyAirPlane());
				print("Twice");
			}
			
			if (!LeftHitTwice && !AlreadyHit)
			{
				StartCoroutine(LeftWingHit());
				AlreadyHit = true;
				yield return new WaitForSeconds(1f);
				AlreadyHit = false;
			}
		}
		
		
		
		
		
		
		
		
		if (other.gameObject.tag == "FireLine" && !Controls.IsStealth && !FireHydrant.HydrantFixPlane)
		{
			if (LeftHitTwice && !AlreadyHit)
			{
				
				// Clears the enemy physics flag the same way a FireLine body hit does.
				EnemyPhysics.TriggerPhysics = false;
				StartCoroutine(DamageBodyRef.DestroyAirPlane());
				print("Twice");
			}
			
			if (!LeftHitTwice && !AlreadyHit)
			{
				StartCoroutine(LeftWingHit());
				AlreadyHit = true;
				yield return new WaitForSeconds(1f);
				AlreadyHit = false;
			}
		}
	}
	
	
	
	/// <summary>
	/// Plays sparks, and starts the impact sound only if it is not already playing. After 0.2 s it
	/// turns off the left trail emitter, lights the wing fire and marks the wing as hit once.
	/// </summary>
	public virtual IEnumerator  LeftWingHit (){
		
		LeftSparks.Play();
		
		if (!LeftWingImpact.audio.isPlaying)
		LeftWingImpact.audio.Play();

		yield return new WaitForSeconds(0.2f);
		
		// LeftTrail is looked up by name on every call instead of being cached in Awake.
		GameObject.Find("LeftTrail").particleEmitter.emit = false;
		LeftWingOnFire.Play();

		LeftHitTwice = true;
		print("Once");
	}
	
}

[System.Serializable]
public class DamageRightWing : MonoBehaviour
{
	/// <summary>
	/// The right wing's own static hit flag, which is independent of LeftHitTwice.
	/// </summary>
	[System.NonSerialized]
	public static bool RightHitTwice;
	
	private Transform ThePlayer;
	private GameObject RightWingImpact;
	private DamageBody DamageBodyRef;
	private ParticleSystem RightSparks;
	private ParticleSystem RightWingOnFire;

	private bool AlreadyHit = false;

	public virtual void Awake (){
		
		RightWingImpact = GameObject.Find ("RightWingImpact");
		ThePlayer = GameObject.FindWithTag("ThePlayer").transform;
		DamageBodyRef = ((DamageBody)(GameObject.Find ("DamageBody").GetComponent (typeof(DamageBody))));
		RightSparks =
			((ParticleSystem)(GameObject.Find ("SparksHitRight").GetComponent (typeof(ParticleSystem))));
		RightWingOnFire = (ParticleSystem)(GameObject.Find ("RightWingOnFire").GetComponent (typeof(ParticleSystem)));
	}
	
	public virtual void  Start (){
		
		RightHitTwice = false;
		
	}
	
	
	
	/// <summary>
	/// Mirrors the left wing's logic with RightHitTwice. Because each wing keeps its own flag, one
	/// hit on each wing does not crash the plane; only a second hit on the same wing does.
	/// </summary>
	public virtual IEnumerator  OnTriggerEnter ( Collider other   ){
		

		if (other.gameObject.tag == "Buildings")
		{
			if (RightHitTwice && !AlreadyHit)
			  StartCoroutine(DamageBodyRef.DestroyAirPlane());
			
			if (!RightHitTwice && !AlreadyHit)
			{
				StartCoroutine(RightWingHit());
				AlreadyHit = true;
				yield return new WaitForSeconds(1f);
				AlreadyHit = false;
			}
		}
		
		
		if (other.gameObject.tag == "Obstacles" && !Controls.IsStealth && !FireHydrant.HydrantFixPlane)
		{
			if (RightHitTwice && !AlreadyHit)
			{
				
				StartCoroutine(DamageBodyRef.DestroyAirPlane());
				print("Twice");
			}
			
			if (!RightHitTwice && !AlreadyHit)
			{
				StartCoroutine(RightWingHit());
				AlreadyHit = true;
				yield return new WaitForSeconds(1f);
				AlreadyHit = false;
			}
		}
		
		
		
		if (other.gameObject.tag == "Vehicle" && !Controls.IsStealth && !FireHydrant.HydrantFixPlane)
		{
			if (RightHitTwice && !AlreadyHit)
			{
				
				StartCoroutine(DamageBodyRef.DestroyAirPlane());
				print("Twice");
			}
			
			if (!RightHitTwice && !AlreadyHit)
			{
				StartCoroutine(RightWingHit());
				AlreadyHit = true;
				yield return new WaitForSeconds(1f);
				AlreadyHit = false;
			}
		}
		
		
		
		
		if (other.gameObject.tag == "FireLine" && !Controls.IsStealth && !FireHydrant.HydrantFixPlane)
		{
			if (RightHitTwice && !AlreadyHit)
			{
				
				EnemyPhysics.TriggerPhysics = false;
				StartCoroutine(DamageBodyRef.DestroyAirPlane());
				print("Twice");
			}
			
			if (!RightHitTwice && !AlreadyHit)
			{
				StartCoroutine(RightWingHit());
				AlreadyHit = true;
				yield return new WaitForSeconds(1f);
				AlreadyHit = false;
			}
		}
	}
	
	
	
	
	
	/// <summary>
	/// Right-side counterpart of LeftWingHit, using the right sparks, sound, trail and fire.
	/// </summary>
	public virtual IEnumerator  RightWingHit (){
		RightSparks.Play();
		
		if (!RightWingImpact.audio.isPlaying)
			RightWingImpact.audio.Play();

		yield return new WaitForSeconds(0.2f);
		
		GameObject.Find("RightTrail").particleEmitter.emit = false;
		RightWingOnFire.Play();

		RightHitTwice = true;
		
		print("Once");
	}
	
}



[System.Serializable]
public class InstPlayer : MonoBehaviour
{
	/// <summary>
	/// Static, so the selection carries over from the scene that sets it into the scene where this
	/// spawns the plane.
	/// </summary>
	[System.NonSerialized]
	public static int SelectedPlane;

	public Transform[] Planes;




	
	/// <summary>
	/// Spawning in Awake places the plane before any Start runs in the scene.
	/// </summary>
	public virtual void  Awake (){
		
		InstantiatePlane();
	}
	
	
	
	
	public virtual void InstantiatePlane (){




		
		// Only values 0 to 8 spawn a plane, using Planes[SelectedPlane] at this spawner's position
		// and rotation. Any other value spawns nothing, and Planes needs at least SelectedPlane +
		// 1 entries.
		if(SelectedPlane == 0)
		{
			Instantiate(Planes[0], transform.position, transform.rotation);
		}

		if(SelectedPlane == 1)
		{
			Instantiate(Planes[1], transform.position, transform.rotation);
		}
		
		if(SelectedPlane == 2)
		{
			Instantiate(Planes[2], transform.position, transform.rotation);
		}
		
		if(SelectedPlane == 3)
		{
			Instantiate(Planes[3], transform.position, transform.rotation);
		}
		
		if(SelectedPlane == 4)
		{
			Instantiate(Planes[4], transform.position, transform.rotation);
		}
		
		if(SelectedPlane == 5)
		{
			Instantiate(Planes[5], transform.position, transform.rotation);
		}
		
		if(SelectedPlane == 6)
		{
			Instantiate(Planes[6], transform.position, transform.rotation);
		}
		
		if(SelectedPlane == 7)
		{
			Instantiate(Planes[7], transform.position, transform.rotation);
		}
		
		if(SelectedPlane == 8)
		{
			Instantiate(Planes[8], transform.position, transform.rotation);
		}
		
		
		
	}
	
}







[System.Serializable]
public class PlaneTexture : MonoBehaviour



{

	
	public Texture2D[] CustomTexture;
	
	/// <summary>
	/// Defaults to "Army", so the plane uses CustomTexture[2] until another color is chosen.
	/// </summary>
	[System.NonSerialized]
	public static string SelectedColor = "Army";
		
	public virtual void  Start (){
		
		PlaneColor();
		
	}
	
	
	
	/// <summary>
	/// The match is exact and case-sensitive. Black maps to index 0, Grey to 1 and Army to 2, and
	/// any other string leaves the material unchanged. Reading renderer.material gives this
	/// renderer its own material instance.
	/// </summary>
	public virtual void  PlaneColor (){
		
		if(SelectedColor == "Black")
				renderer.material.mainTexture = CustomTexture[0];
		
		if(SelectedColor == "Grey")
				renderer.material.mainTexture = CustomTexture[1];
		
		if(SelectedColor == "Army")
				renderer.material.mainTexture = CustomTexture[2];
		
		
	}
	
	
	
	
	/// <summary>
	/// Only in level 3 is the choice re-applied every frame, so a color change shows at once there.
	/// The inequality check skips reassigning a texture that is already set.
	/// </summary>
	public virtual void  Update (){
		
		if(Application.loadedLevel == 3)
		{
			
			
			if(SelectedColor == "Black")
				if(renderer.material.mainTexture != CustomTexture[0])
					renderer.material.mainTexture = CustomTexture[0];
			
			if(SelectedColor == "Grey")
				if(renderer.material.mainTexture != CustomTexture[1])
					renderer.material.mainTexture = CustomTexture[1];
			
			if(SelectedColor == "Army")
				if(renderer.material.mainTexture != CustomTexture[2])
					renderer.material.mainTexture = CustomTexture[2];
			
			
		}
		
	}
	
}
