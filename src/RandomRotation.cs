using UnityEngine;

/// <summary>
/// Puts the object in a random rotation on the Y axe.
/// </summary>
public class RandomRotation : MonoBehaviour {

	public virtual void  Start (){
		// Picks whole degrees from 0 to 359 and keeps the x and z angles.
		var World = Random.Range(0, 360);
	
		Vector3 Angles = transform.eulerAngles;
		Angles.y = World;
		transform.eulerAngles = Angles;
	}
}
