using UnityEngine;

/// <summary>
/// makes some of the vehicles moves forward since they doesn't have animations
/// </summary>
public class MoveFoward : MonoBehaviour {

	public virtual void  Update (){
		
		bool TrueStatus = true;
		
		// Moves at one eighth of Controls.RegularSpeed, so 40 gives 5 units per second. It stops
		// once the rigidbody is no longer kinematic.
		if(gameObject.name == "ArmyTruck(Clone)" && rigidbody.isKinematic == TrueStatus) transform.Translate(Vector3.forward * Time.deltaTime * Controls.RegularSpeed/8, Space.Self);
		// The copter's rigidbody sits on its child TransportCopter.
		if(gameObject.name == "TransportCopter(Clone)" && transform.Find("TransportCopter").rigidbody.isKinematic == TrueStatus) transform.Translate(Vector3.forward * Time.deltaTime * Controls.RegularSpeed/8, Space.Self);
	
	}
}
