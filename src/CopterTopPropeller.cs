using UnityEngine;

[System.Serializable]
public class CopterTopPropeller : MonoBehaviour {

/// <summary>
/// Spins 100 degrees a second on the local up axis.
/// </summary>
public virtual void  Update (){
//Make the rotor spin
transform.Rotate(Vector3.up * Time.deltaTime *100);
}
}
