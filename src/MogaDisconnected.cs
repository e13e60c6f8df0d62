/*
 * Shows a disconnected overlay, made of this object's GUITexture and the DisconnectedText label,
 * while the game is in controller mode and the Moga controller is not connected. When a PauseMenu
 * object exists, it also pauses the game. The overlay is hidden again when the controller
 * reconnects or the player touches the screen.
 */
using System;
using UnityEngine;

[Serializable]

public class MogaDisconnected : MonoBehaviour
{
	private Moga_ControllerManager MogaController = null;
	
	/// <summary>
	/// Stays null in scenes with no PauseMenu object; each use is guarded by the same Find check.
	/// </summary>
	private PauseButton PauseMenuRef = null;
	
	public virtual void Start()
    {
    
    	if (GameObject.Find("PauseMenu") != null)
    	{
    		PauseMenuRef = (PauseButton) GameObject.Find("PauseMenu").GetComponent(typeof(PauseButton));
    	}
    
    	MogaController = (Moga_ControllerManager) GameObject.Find("MogaControllerManager").GetComponent(typeof(Moga_ControllerManager));
    	
    }
    
    public virtual void Update()
    {
    
    	bool TouchPressedWhileControllerDisconnected = true;
    
		foreach (Touch Touch in Input.touches)
		{
			// A touch dismisses a shown overlay; if controller mode is still on and the controller
			// is still absent, the block below shows it again in this same frame.
			if (Touch.phase == TouchPhase.Began && guiTexture.enabled == TouchPressedWhileControllerDisconnected)
			{
				guiTexture.enabled = false;
				
				GameObject.Find("DisconnectedText").guiText.enabled = false;
			}
		}

    	bool CheckIfMoga = MogaController.isControllerConnected();
    	
    	if (Controls.IsMogaController == TouchPressedWhileControllerDisconnected)
    	{
	    	if (!CheckIfMoga)
	    	{
	    		// Showing the overlay only when it is hidden makes the pause happen once per
	    		// disconnect rather than every frame.
	    		if (!guiTexture.enabled)
	    		{
		    		guiTexture.enabled = true;
		    		
		    		GameObject.Find("DisconnectedText").guiText.enabled = true;
		    		
		    		if (GameObject.Find("PauseMenu") != null)
		    		{
						// A disconnect always leaves the game paused; PauseMenu() shows the state
						// IsPauseMenu holds.
						PauseButton.IsPauseMenu = true;
			
		    			PauseMenuRef.PauseMenu();
		    		}
	    		}
	    	}
	    	else if (guiTexture.enabled == TouchPressedWhileControllerDisconnected)
	    	{
	    		
	    		guiTexture.enabled = false;
		    		
		    	// Here the label is looked up as a child of this object, whereas the other paths
		    	// search the whole scene by name.
		    	transform.Find("DisconnectedText").guiText.enabled = false;
	    	}
    	}
    }
}
