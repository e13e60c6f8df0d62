using UnityEngine;

/// <summary>
/// Back button returning to scene index 3. Touch input is handled in Update and mouse input in
/// OnMouseUp.
/// </summary>
[System.Serializable]
public class Back : MonoBehaviour
{
	
	// Update is called once per frame
	public virtual void Update () 
	{
		//if not on webplayer, use the touch system
		
		if (Splash.IsWebPlayer == false)
		{
			
			foreach (var touch in Input.touches)
			{
				// Acts on a touch only when it is released over this texture, not when it is
				// pressed.
				if (touch.phase == TouchPhase.Ended && ((GUIElement)(guiTexture)).HitTest(touch.position))
				{
					// Shows the platform busy spinner while the menu scene loads.
					Handheld.StartActivityIndicator();
					Application.LoadLevel(3);
				}
			}
		}
	}
	
	//back
	public virtual void OnMouseUp () 
	{
		// Only the web player uses the mouse path, so a touch device does not load the scene
		// twice.
		var PC = true;
		if (Splash.IsWebPlayer == PC)
			Application.LoadLevel(3);
		
		
	}
}
