using UnityEngine;

[System.Serializable]
public class CopterBackPropeller : MonoBehaviour {

/// <summary>
/// Spins 100 degrees a second on the local left axis.
/// </summary>
public virtual void  Update (){
//Make the rotor spin
transform.Rotate(Vector3.left * Time.deltaTime *100);
}
}
