using UnityEngine;

[System.Serializable]
public class PlanePropeller : MonoBehaviour {

public virtual void  Update (){
bool RemoveVisiblePropeller = true;
//Make the rotor spin
transform.Rotate(Vector3.forward * Time.deltaTime *100);
//Destroy the game object when player takes off
if (!GameObject.FindWithTag("ThePlayer").rigidbody.isKinematic && Application.loadedLevel != 3) Destroy(gameObject);
//Make the game objcet invisible when player clicks on stealth
if (Controls.IsStealth == RemoveVisiblePropeller) {
// Alpha only takes effect if the material's shader supports transparency.
float InvisibleColor = 0.2f;
Color GetColor = renderer.material.color;
GetColor.a = InvisibleColor;
renderer.material.color = GetColor;
}
else {
int NormalColor = 1;
Color GetColor = renderer.material.color;
GetColor.a = NormalColor;
renderer.material.color = GetColor;
}
}
}
