/*
 * Keeps the camera on the object tagged ThePlayer, in one of two modes chosen by whether the
 * player's rigidbody is kinematic. While it is kinematic, LateUpdate sets the camera behind the
 * player's heading with eased angle and height. Otherwise StopCamToClose only turns the camera
 * toward the player and moves it closer.
 */
using UnityEngine;

/// <summary>
/// A smooth follow camera control. Follows the object tagged "ThePlayer".
/// </summary>

[AddComponentMenu("Camera-Control/Smooth Follow")]
public class SmoothFollow : MonoBehaviour {
		private bool FixCamUnderGround;
		private Transform target;
		
		public float distance = 10.0f;
		public float heightDamping = 2.0f;
		public float rotationDamping = 3.0f;
		
		[System.NonSerialized]
		public static float height = 5.0f ;
	
		public virtual void  Start (){
			target = GameObject.FindWithTag("ThePlayer").transform;
			
			FixCamUnderGround = false;
		}	

		public virtual void  Update (){
		CamUnderGround();
		StopCamToClose();
		}
	
		public virtual void  LateUpdate (){
			
			bool Kinematic = true;
				
			if(target.rigidbody.isKinematic == Kinematic){
				
				if (!target) return;
		
				float wantedRotationAngle = target.eulerAngles.y;
				float wantedHeight = target.position.y + height;
	 			 
				float currentRotationAngle = transform.eulerAngles.y;
				float currentHeight = transform.position.y;
		
				// With rotationDamping 3 and a 0.02 s frame, t is 0.06, so each frame closes 6% of
				// the remaining angle gap.
				currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
				currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);

				Quaternion currentRotation = Quaternion.Euler (0.0f, currentRotationAngle, 0.0f);

				transform.position = target.position;
				transform.position -= currentRotation * Vector3.forward * distance;

				// Only y is eased; x and z follow the target exactly every frame.
				transform.position = new Vector3(transform.position.x, currentHeight, transform.position.z);
				transform.LookAt (target);
		}
		}
	
	// Swivel camera Close
	
	public virtual void  StopCamToClose (){
			
			Vector3 TheCameraPosition = transform.position;
			Vector3 TargetPositionCam = TheCameraPosition - target.position;
			
			bool PlaneStatus =	target.rigidbody.isKinematic;
			
			if(!PlaneStatus){
				transform.LookAt (target);
				
			// Beyond 30 units the camera moves forward, toward the player it now faces, at 5 units
			// per second.
			if(TargetPositionCam.magnitude <= 30){}
			else transform.Translate(Vector3.forward * Time.deltaTime * 5);
		}
		}
	
	// Move Cam up if under ground
	
	public virtual void  CamUnderGround (){
		
		bool TrueStatement = true;
		
		RaycastHit hit;  
		 var Layer = 1 << 9;        
         if (Physics.Raycast(transform.position, transform.TransformDirection(Vector3.down),out hit,180,Layer))  
         {};          
		
		// A missed ray leaves distance at 0, so finding no layer 9 ground within 180 units also
		// lifts the camera.
		if(hit.distance < 4 || hit.distance == 0) FixCamUnderGround = true;
		else FixCamUnderGround = false;
		
		if( FixCamUnderGround == TrueStatement)	transform.Translate(Vector3.up * Time.deltaTime * 2);
		
	}
}
