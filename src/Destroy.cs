using UnityEngine;
/// <summary>
/// At startup, destroys this object after 15 seconds.
/// </summary>
public class Destroy : MonoBehaviour {

	/// <summary>
	/// Removes the object 15 seconds after Start, whether it was hit or not.
	/// </summary>
	public virtual void  Start (){ 	Object.Destroy(gameObject, 15); }
}
