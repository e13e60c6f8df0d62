/*
 * Sets up four Unity components that drive on-screen labels and a target position. Two labels show
 * values read from the static XP type and rescale their offset and font from a 960x640 layout to
 * the current screen. The target component moves its object to one of four fixed spots chosen by
 * BackGround.RandomMap. The last label checks the scene each frame and shows the name of whichever
 * listed clone it finds.
 */
using UnityEngine;

[System.Serializable]
public class PlayerLevel : MonoBehaviour
{
	public virtual void Start()
	{
		guiText.text = XP.PlayerLevel.ToString();
		// Turns the authored offset into a divisor so that it scales with the screen. For example,
		// an x offset of 480 gives 960/480 = 2, and a 1920-wide screen then places it at 1920/2 =
		// 960. An offset of zero makes the divisor infinite, so the result is 0.
		float CurrentSize = 960/guiText.pixelOffset.x;
		float CurrentSize2 = 640/guiText.pixelOffset.y;
		guiText.pixelOffset = new Vector2(Screen.width/CurrentSize, Screen.height/CurrentSize2);
		// Integer division, so a 1920-wide screen gives size 32 and a 900-wide screen gives 15.
		guiText.fontSize = (Screen.width/60);
	}
}
[System.Serializable]
public class PlayerTitle : MonoBehaviour
{
	public virtual void Start()
	{
		guiText.text = XP.CurrentTitle;
		// Same scaling as the level label, applied to this label's own offset.
		float CurrentSize = 960/guiText.pixelOffset.x;
		float CurrentSize2 = 640/guiText.pixelOffset.y;
		guiText.pixelOffset = new Vector2(Screen.width/CurrentSize, Screen.height/CurrentSize2);
		guiText.fontSize = (Screen.width/60);
	}
}

[System.Serializable]
public class Target : MonoBehaviour
{
	public virtual void Start()
	{
	    // Any RandomMap value outside 0–2 leaves the object where it was placed.
	    if(BackGround.RandomMap == 0)
	        MontrealRandomTarget();
	    if(BackGround.RandomMap == 1)
	        MadridRandomTarget();
	    if(BackGround.RandomMap == 2)
	        NewYorkRandomTarget();
	}
	/// <summary>
	/// transform.position returns a copy of the struct, so the changed copy has to be assigned
	/// back. Writing x directly on it would not move the object.
	/// </summary>
	private void SetTargetX(float x){
	    Vector3 position = transform.position;
	    position.x = x;
	    transform.position = position;
	}
	private void SetTargetY(float y){
	    Vector3 position = transform.position;
	    position.y = y;
	    transform.position = position;
	}
	public virtual void MontrealRandomTarget(){
	    int Decision;
	    // The int overload of Random.Range excludes its upper bound, so this yields 0–3, one value
	    // per branch. Only x and y change; z is kept.
	    Decision = UnityEngine.Random.Range(0, 4);
	    if(Decision == 0)
	    {
	        float TargetRandomXPosition = 0.5f; SetTargetX(TargetRandomXPosition);
	        float TargetRandomYPosition = 0.5f; SetTargetY(TargetRandomYPosition);
	    }
	    if(Decision == 1)
	    {
	        float TargetRandomXPosition2 = 0.71f; SetTargetX(TargetRandomXPosition2);
	        float TargetRandomYPosition2 = 0.68f; SetTargetY(TargetRandomYPosition2);
	    }
	    if(Decision == 2)
	    {
	        float TargetRandomXPosition3 = 0.04f; SetTargetX(TargetRandomXPosition3);
	        float TargetRandomYPosition3 = 0.56f; SetTargetY(TargetRandomYPosition3);
	    }
	    if(Decision == 3)
	    {
	        float TargetRandomXPosition4 = 0.413f; SetTargetX(TargetRandomXPosition4);
	        float TargetRandomYPosition4 = 0.63f; SetTargetY(TargetRandomYPosition4);
	    }
	}
	public virtual void MadridRandomTarget(){
	    int Decision;
	    // Same selection scheme as the Montreal spots, with Madrid's four positions.
	    Decision = UnityEngine.Random.Range(0, 4);
	    if(Decision == 0)
	    {
	        float TargetRandomXPosition = 0.84f; SetTargetX(TargetRandomXPosition);
	        float TargetRandomYPosition = 0.5f; SetTargetY(TargetRandomYPosition);
	    }
	    if(Decision == 1)
	    {
	        float TargetRandomXPosition2 = 0.47f; SetTargetX(TargetRandomXPosition2);
	        float TargetRandomYPosition2 = 0.5f; SetTargetY(TargetRandomYPosition2);
	    }
	    if(Decision == 2)
	    {
	        float TargetRandomXPosition3 = 0.21f; SetTargetX(TargetRandomXPosition3);
	        float TargetRandomYPosition3 = 0.43f; SetTargetY(TargetRandomYPosition3);
	    }
	    if(Decision == 3)
	    {
	        float TargetRandomXPosition4 = 0.51f; SetTargetX(TargetRandomXPosition4);
	        float TargetRandomYPosition4 = 0.7f; SetTargetY(TargetRandomYPosition4);
	    }
	}
	public virtual void NewYorkRandomTarget(){
	    int Decision;
	    // Same selection scheme, with New York's four positions.
	    Decision = UnityEngine.Random.Range(0, 4);
	    if(Decision == 0)
	    {
	        float TargetRandomXPosition = 0.846f; SetTargetX(TargetRandomXPosition);
	        float TargetRandomYPosition = 0.543f; SetTargetY(TargetRandomYPosition);
	    }
	    if(Decision == 1)
	    {
	        float TargetRandomXPosition2 = 0.284f; SetTargetX(TargetRandomXPosition2);
	        float TargetRandomYPosition2 = 0.426f; SetTargetY(TargetRandomYPosition2);
	    }
	    if(Decision == 2)
	    {
	        float TargetRandomXPosition3 = 0.6f; SetTargetX(TargetRandomXPosition3);
	        float TargetRandomYPosition3 = 0.68f; SetTargetY(TargetRandomYPosition3);
	    }
	    if(Decision == 3)
	    {
	        float TargetRandomXPosition4 = -0.02f; SetTargetX(TargetRandomXPosition4);
	        float TargetRandomYPosition4 = 0.595f; SetTargetY(TargetRandomYPosition4);
	    }
	}
}

[System.Serializable]
public class AirCraftsName : MonoBehaviour
{
	public virtual void Start(){
		SetColor();	
	}
	
	/// <summary>
	/// Re-checks every frame, so the name follows whichever clone is currently present.
	/// </summary>
	public virtual void Update(){
		SetColor();	
	}
	
	/// <summary>
	/// The checks have no else, so when several clones exist, the last match in this order wins.
	/// When none exist, the text keeps its previous value. Instantiated objects get the "(Clone)"
	/// suffix that these names search for.
	/// </summary>
	public virtual void SetColor(){
	  if(GameObject.Find("SpitFire(Clone)") != null)
		guiText.text = "SpitFire";
	  if(GameObject.Find("P38(Clone)") != null)
		guiText.text = "P38a - Lightning";
	  if(GameObject.Find("F14(Clone)") != null)
		guiText.text = "F14a - Tomcat";
	  if(GameObject.Find("F16(Clone)") != null)
		guiText.text = "F16a - Flacon";
	  if(GameObject.Find("F22(Clone)") != null)
		guiText.text = "F22a - Raptor";
	  if(GameObject.Find("Harrier(Clone)") != null)
		guiText.text = "Harriel";
	  if(GameObject.Find("StealthFighter(Clone)") != null)
		guiText.text = "B32 - Seraph";
	  if(GameObject.Find("S37(Clone)") != null)
		guiText.text = "S37a - Flanker";
	  if(GameObject.Find("A10(Clone)") != null)
		guiText.text = "A10a - Thunderbolt";
	}
}
