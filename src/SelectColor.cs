/*
 * Places the ColorSelected marker over the Army, Black or Grey swatch and keeps the choice in
 * PlaneTexture.SelectedColor. Start restores the marker from the stored colour. Clicking a swatch,
 * known by its object name, moves the marker and stores that colour.
 */
using UnityEngine;

[System.Serializable]
public class SelectColor : MonoBehaviour
{
	
	public virtual void Start()
	{
		// The same fixed x positions are used by RightArrow: Army 0.559, Black 0.5, Grey 0.442.
		// Any other stored value leaves the marker where it is.
		if(PlaneTexture.SelectedColor == "Army")
		{
			var x = 0.559f;
			var pos = GameObject.Find ("ColorSelected").transform.position;
			pos.x = x;
			GameObject.Find ("ColorSelected").transform.position = pos;
		}
		
		if(PlaneTexture.SelectedColor == "Black")
		{
			var x = 0.5f;
			var pos = GameObject.Find ("ColorSelected").transform.position;
			pos.x = x;
			GameObject.Find ("ColorSelected").transform.position = pos;
		}
		
		if(PlaneTexture.SelectedColor == "Grey")
		{
			var x = 0.442f;
			var pos = GameObject.Find ("ColorSelected").transform.position;
			pos.x = x;
			GameObject.Find ("ColorSelected").transform.position = pos;
		}
	}
	
	public virtual void OnMouseDown () 
	{
		PlaneTexture PTexture = null;
		
		PTexture = (PlaneTexture)GameObject.FindWithTag("ThePlayer").GetComponent(typeof(PlaneTexture));
		
		//depending on the item clicked on, it will be applied
		if (gameObject.name=="Army")
			ArmyColor();
		
		// Matched by object name. An object named none of the three changes neither the marker nor
		// the colour.
		if (gameObject.name=="Black")
			BlackColor();
		
		if (gameObject.name=="Grey")
			GreyColor();
		
		
	}
	
	public virtual void ArmyColor()
	{
		var x = 0.559f;
		var pos = GameObject.Find ("ColorSelected").transform.position;
		pos.x = x;
		GameObject.Find ("ColorSelected").transform.position = pos;
			PlaneTexture.SelectedColor = "Army";
	}
	
		public virtual void BlackColor()
	{
		var x = 0.5f;
		var pos = GameObject.Find ("ColorSelected").transform.position;
		pos.x = x;
		GameObject.Find ("ColorSelected").transform.position = pos;
			PlaneTexture.SelectedColor = "Black";
	}
	
		public virtual void GreyColor()
	{
		var x = 0.442f;
		var pos = GameObject.Find ("ColorSelected").transform.position;
		pos.x = x;
		GameObject.Find ("ColorSelected").transform.position = pos;
			PlaneTexture.SelectedColor = "Grey";
	}
}
