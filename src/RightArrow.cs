/*
 * Steps the hangar to the next plane. NextButton destroys the object tagged ThePlayer, raises
 * InstPlayer.SelectedPlane (capped at 8), has the InstPlayer component cached in Awake spawn the
 * new plane, and turns the left arrow back on. The SetColor coroutine then moves the colour marker
 * and sets PlaneTexture.SelectedColor to that plane's default colour.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class RightArrow : MonoBehaviour
{
	/// <summary>
	/// Cached in Awake so each click can call InstantiatePlane without searching the scene again.
	/// </summary>
	private InstPlayer InstPlayerRef;
	
	//hook up player
	public virtual void Awake() 
	{
	InstPlayerRef = (InstPlayer)GameObject.Find("InstPlayer").GetComponent(typeof(InstPlayer));	
	}
	
	//disable if its the last plane
	public virtual void Start()
	{
		// Index 8 is the last plane this arrow reaches, so the arrow is hidden there from the
		// start.
		if (InstPlayer.SelectedPlane == 8)
			guiTexture.enabled = false;
		
	}
	
	//for use with iphone
	public virtual void OnMouseUp () 
	{
		NextButton();
	}
	
	//load next plane
	public virtual void NextButton()
	{
		GameObject.Find ("Arrows").audio.Play();
		Object.Destroy (GameObject.FindWithTag("ThePlayer"));
		// At 8 the index is left unchanged, so the same plane is spawned again.
		if (InstPlayer.SelectedPlane < 8)
		InstPlayer.SelectedPlane = InstPlayer.SelectedPlane + 1;
		
		if (InstPlayer.SelectedPlane == 8)
			guiTexture.enabled = false;
		
		InstPlayerRef.InstantiatePlane();
		// Cleared until SetColor finds the new clone and fills it in.
		PlaneTexture.SelectedColor = "";
		GameObject.Find ("LeftArrow").guiTexture.enabled = true;
		StartCoroutine (SetColor());
		
	}
	
	//set the color when you change plane
	public virtual IEnumerator SetColor()
	{
	// Waiting until the end of the frame lets the Destroy above take effect, so the old plane no
	// longer matches a name check below.
	yield return new WaitForEndOfFrame();	
		
		// Each check runs on its own, and x is the marker's horizontal position: 0.559 for Army,
		// 0.5 for Black, 0.442 for Grey. For example, an F14 clone puts the marker at 0.442 and
		// sets Grey.
		if (GameObject.Find ("SpitFire(Clone)") != null)
		{
			var x = 0.559f;
			var pos = GameObject.Find ("ColorSelected").transform.position;
			pos.x = x;
			GameObject.Find ("ColorSelected").transform.position = pos;
			PlaneTexture.SelectedColor ="Army";
		}
		
		if (GameObject.Find ("P38(Clone)") != null)
		{
			var x = 0.559f;
			var pos = GameObject.Find ("ColorSelected").transform.position;
			pos.x = x;
			GameObject.Find ("ColorSelected").transform.position = pos;
			PlaneTexture.SelectedColor ="Army";
		}
		
		if (GameObject.Find ("F14(Clone)") != null)
		{
			var x = 0.442f;
			var pos = GameObject.Find ("ColorSelected").transform.position;
			pos.x = x;
			GameObject.Find ("ColorSelected").transform.position = pos;
			PlaneTexture.SelectedColor ="Grey";
		}
		
		if (GameObject.Find ("F16(Clone)") != null)
		{
			var x = 0.442f;
			var pos = GameObject.Find ("ColorSelected").transform.position;
			pos.x = x;
			GameObject.Find ("ColorSelected").transform.position = pos;
			PlaneTexture.SelectedColor ="Grey";
		}
		
		if (GameObject.Find ("F22(Clone)") != null)
		{
			var x = 0.442f;
			var pos = GameObject.Find ("ColorSelected").transform.position;
			pos.x = x;
			GameObject.Find ("ColorSelected").transform.position = pos;
			PlaneTexture.SelectedColor ="Grey";
		}
		
		if (GameObject.Find ("Harrier(Clone)") != null)
		{
			var x = 0.442f;
			var pos = GameObject.Find ("ColorSelected").transform.position;
			pos.x = x;
			GameObject.Find ("ColorSelected").transform.position = pos;
			PlaneTexture.SelectedColor ="Grey";
		}
		
		if (GameObject.Find ("StealthFighter(Clone)") != null)
		{
			var x = 0.559f;
			var pos = GameObject.Find ("ColorSelected").transform.position;
			pos.x = x;
			GameObject.Find ("ColorSelected").transform.position = pos;
			PlaneTexture.SelectedColor ="Army";
		}
		
		if (GameObject.Find ("S37(Clone)") != null)
		{
			var x = 0.5f;
			var pos = GameObject.Find ("ColorSelected").transform.position;
			pos.x = x;
			GameObject.Find ("ColorSelected").transform.position = pos;
			PlaneTexture.SelectedColor ="Black";
		}
		
		if (GameObject.Find ("A10(Clone)") != null)
		{
			var x = 0.5f;
			var pos = GameObject.Find ("ColorSelected").transform.position;
			pos.x = x;
			GameObject.Find ("ColorSelected").transform.position = pos;
			PlaneTexture.SelectedColor ="Black";
		}
	}
}
