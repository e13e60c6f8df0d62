/*
 * Reads MOGA gamepad input every frame and turns it into menu actions. A, B, Start, the D-pad and
 * the left stick call the action, back, next and scroll handlers, while the other buttons and the
 * right stick only log. Awake caches three components found by scene object name, so those objects
 * must exist when it runs. The shared static Controls.IsMogaController switches between touch and
 * gamepad mode. A touch clears it, and the next gamepad action then only dims the unselected GUI
 * and sets it again instead of acting. OnlyOnce makes one stick push give one scroll.
 */
using UnityEngine;

[System.Serializable]
public class DefaultMogaControls : MonoBehaviour {
	
	/// <summary>
	/// Latch for the left stick. It is cleared when a push past 0.5 fires a scroll and is set again
	/// only once both axes are back inside ±0.4, so holding the stick scrolls once.
	/// </summary>
	private bool OnlyOnce = true;
	
	private Moga_Input Input;
	private Moga_ControllerManager MogaController;
	
	private NextButton NextRef;
	
	private AndroidBackKey AndroidBackKeyRef;
	
	public virtual void  Awake (){
		// Each lookup is by exact object name. If an object is missing, Find returns null and the
		// GetComponent call throws.
		MogaController = (Moga_ControllerManager)GameObject.Find("MogaControllerManager").GetComponent(typeof(Moga_ControllerManager));
		NextRef = (NextButton)GameObject.Find("Next").GetComponent(typeof(NextButton));
		AndroidBackKeyRef = (AndroidBackKey)GameObject.Find("AndroidBackKey").GetComponent(typeof(AndroidBackKey));
	}
	
	public virtual void  Start (){
		// If gamepad mode is already on at start, the unselected GUI is dimmed at once.
		if(Controls.IsMogaController == true)
			SetStartPosition();
		// grab the MOGA input component on this game object
		Input = (Moga_Input)gameObject.GetComponent(typeof(Moga_Input));
		Moga_Input.RegisterMogaController();
	}
	
	public virtual void  SetStartPosition (){
		// The tagged objects are looked up again on every pass and every access. Each object
		// tagged UnselectedGui must carry a GUITexture, and it is set to alpha 0.25.
		for(int i=0; i<GameObject.FindGameObjectsWithTag("UnselectedGui").Length; i++)
		{
			// Set the alpha option of the struct
			Color color = GameObject.FindGameObjectsWithTag("UnselectedGui")[i].guiTexture.color;
			color.a = 0.25F;
			// Assign to the struct
			GameObject.FindGameObjectsWithTag("UnselectedGui")[i].guiTexture.color = color;
		}
			// Turns gamepad mode on; the scroll and button handlers only reach their real branch
			// once this flag is already true.
			Controls.IsMogaController = true;
	}
	
	/// <summary>
	/// Dims the same way as SetStartPosition but leaves the mode flag alone, so the handlers can
	/// reuse it just before re-highlighting one entry.
	/// </summary>
	public virtual void  DimGui (){
		for(int i=0; i<GameObject.FindGameObjectsWithTag("UnselectedGui").Length; i++)
		{
			// Set the alpha option of the struct
			Color color = GameObject.FindGameObjectsWithTag("UnselectedGui")[i].guiTexture.color;
			color.a = 0.25F;
			// Assign to the struct
			GameObject.FindGameObjectsWithTag("UnselectedGui")[i].guiTexture.color = color;
		}
	}
	
	public virtual void  ScrollMenuDown (){
		// The first press after a touch only re-enters gamepad mode. For example, a touch clears
		// the flag, the next DPadDown dims everything and sets the flag, and only a second
		// DPadDown reaches the else branch.
		if(Controls.IsMogaController == false)
			SetStartPosition();
		else
		{
			// Exact float comparison works here because 0.5 is exactly representable and the alpha
			// is written as 0.5 by this code. Everything is dimmed to 0.25 first, then this object
			// is restored to 0.5.
			if(GameObject.Find("").guiTexture.color.a == 0.5F)
			{
				DimGui();
				// Set the alpha option of the struct
				Color color = GameObject.Find("").guiTexture.color;
				color.a = 0.5F;
				// Assign to the struct
				GameObject.Find("").guiTexture.color = color;
			}
		}
	}
	
	public virtual void  ScrollMenuUp (){
		if(Controls.IsMogaController == false)
			SetStartPosition();
		else
		{
			if(GameObject.Find("").guiTexture.color.a == 0.5F)
			{
				DimGui();
				// Set the alpha option of the struct
				Color color = GameObject.Find("").guiTexture.color;
				color.a = 0.5F;
				// Assign to the struct
				GameObject.Find("").guiTexture.color = color;
			}
		}
	}
	
	public virtual void  ScrollMenuLeft (){
		if(Controls.IsMogaController == false)
			SetStartPosition();
		else
		{
			if(GameObject.Find("").guiTexture.color.a == 0.5F)
			{
				DimGui();
				// Set the alpha option of the struct
				Color color = GameObject.Find("").guiTexture.color;
				color.a = 0.5F;
				// Assign to the struct
				GameObject.Find("").guiTexture.color = color;
			}
		}
	}	
	
	public virtual void  ScrollMenuRight (){
		if(Controls.IsMogaController == false)
			SetStartPosition();
		else
		{
			if(GameObject.Find("").guiTexture.color.a == 0.5F)
			{
				DimGui();
				// Set the alpha option of the struct
				Color color = GameObject.Find("").guiTexture.color;
				color.a = 0.5F;
				// Assign to the struct
				GameObject.Find("").guiTexture.color = color;
			}
		}
	}
	
	public virtual void  ActionButton (){
		if(Controls.IsMogaController == false)
			SetStartPosition();
		else{
		if (GameObject.Find("").guiTexture.color.a == 0.5F){
		}
		}
	}
	
	public virtual void  BackButton (){
		if(Controls.IsMogaController == false)
			SetStartPosition();
		else
		{
			if(GameObject.Find("").guiTexture.color.a == 0.5F)
			{	
				// Back only fires while the looked-up object has the 0.5 highlight alpha.
				AndroidBackKeyRef.Back();
			}
		}
	}
	
	public virtual void  Update (){
		{
  			// A touch that begins this frame drops back to touch mode, so the next gamepad press
  			// only re-enters gamepad mode.
  			foreach (var touch in Moga_Input.touches) 
			{
				if(touch.phase == TouchPhase.Began)
					Controls.IsMogaController = false;
			}
		}
		
		/*********************************/
		/* Mobile D-Pad                  */
		/*********************************/
		
		// A
		if (Moga_Input.GetKeyDown(MogaController.p1ButtonA))
		{
			ActionButton();
			Debug.Log("A");
		}	
		
		// B
		if (Moga_Input.GetKeyDown(MogaController.p1ButtonB))
		{
			BackButton();
			Debug.Log("B");
		}		
		
		// X
		if (Moga_Input.GetKeyDown(MogaController.p1ButtonX))
			Debug.Log("X");
		
		// Y	
		if (Moga_Input.GetKeyDown(MogaController.p1ButtonY))
			Debug.Log("Y");	
		
		// L1
		if (Moga_Input.GetKeyDown(MogaController.p1ButtonL1))
			Debug.Log("L1");	
		
		// L2
		if (Moga_Input.GetKeyDown(MogaController.p1ButtonL2) || Moga_Input.GetAxis(MogaController.p1AxisL2) != 0)
			Debug.Log("L2");
		
		// R1
		if (Moga_Input.GetKeyDown(MogaController.p1ButtonR1))
			Debug.Log("R1");	
		
		// R2
		if (Moga_Input.GetKeyDown(MogaController.p1ButtonR2) || Moga_Input.GetAxis(MogaController.p1AxisR2) != 0)	
			Debug.Log("R2");	
					
		
		// SELECT BUTTON
		if (Moga_Input.GetKeyDown(MogaController.p1ButtonSelect))
			Debug.Log("Select");	
		
		// START BUTTON
		if (Moga_Input.GetKeyDown(MogaController.p1ButtonStart))
		{
			// Start advances directly, without the mode check the other handlers use.
			NextRef.Next();
			Debug.Log("Start");
		}	
		
		bool IsPro = MogaController.isControllerMogaPro();
		// The D-pad is read only when isControllerMogaPro reports true.
		if(IsPro)
		{	
		// D-PAD UPs
			if(Moga_Input.GetKeyDown(MogaController.p1ButtonDPadUp))
			{
				ScrollMenuUp();
				Debug.Log("DPadUp");
			}
		
		// D-PAD DOWN
			if(Moga_Input.GetKeyDown(MogaController.p1ButtonDPadDown))
			{
				ScrollMenuDown();
				Debug.Log("DPadDown");
			}
		
		// D-PAD RIGHT
			if(Moga_Input.GetKeyDown(MogaController.p1ButtonDPadRight))
			{
				ScrollMenuRight();
				Debug.Log("DPadRight");
			}
		
		// D-PAD LEFT
			if(Moga_Input.GetKeyDown(MogaController.p1ButtonDPadLeft))
			{
				ScrollMenuLeft();
				Debug.Log("DPadLeft");
			}
		}		
		/*********************************/
		/* Mobile Left-Joystick          */
		/*********************************/

		// LEFT JOYSTICK LEFT
		if (!(Moga_Input.GetAxis(MogaController.p1AxisHorizontal) >= -0.5f) && OnlyOnce)
		{
			// !(x >= -0.5) fires for values below -0.5, so -0.7 scrolls and -0.5 does not.
			// Clearing OnlyOnce here also blocks the later branches this frame, so a diagonal
			// fires only the first match in the order left, right, up, down.
			OnlyOnce = false;
			ScrollMenuLeft();
			Debug.Log("LeftJoyStickLeft");
		}
			
		
		// LEFT JOYSTICK RIGHT
		if (!(Moga_Input.GetAxis(MogaController.p1AxisHorizontal) <=  0.5f) && OnlyOnce)
		{
			OnlyOnce = false;
			ScrollMenuRight();
			Debug.Log("LeftJoyStickRight");
		}
		
		
		// LEFT JOYSTICK UP
		if(!(Moga_Input.GetAxis(MogaController.p1AxisVertical) >=  -0.5f) && OnlyOnce)
		{
			// Up is mapped to negative vertical values, and down to values above 0.5.
			OnlyOnce = false;
			ScrollMenuUp();
			Debug.Log("LeftJoyStickUp");
		}
		
		
		// LEFT JOYSTICK DOWN
		if(!(Moga_Input.GetAxis(MogaController.p1AxisVertical) <=  0.5f) && OnlyOnce)
		{	
			OnlyOnce = false;
			ScrollMenuDown();
			Debug.Log("LeftJoyStickDown");
		}
		
		// The re-arm zone of ±0.4 is narrower than the 0.5 trigger. A stick held at 0.45 after a
		// push neither fires nor re-arms, which keeps a jittery stick near the threshold from
		// scrolling repeatedly.
		if(!(Moga_Input.GetAxis(MogaController.p1AxisHorizontal) <= -0.4f) && 
		!(Moga_Input.GetAxis(MogaController.p1AxisHorizontal) >= 0.4f) &&
		!(Moga_Input.GetAxis(MogaController.p1AxisVertical) <= -0.4f) &&
		!(Moga_Input.GetAxis(MogaController.p1AxisVertical) >= 0.4f))
			OnlyOnce = true;
		
			// L3
		if (Moga_Input.GetKeyDown(MogaController.p1ButtonL3))
			Debug.Log("L3");		

		// RIGHT JOYSTICK LEFT
		if (!(Moga_Input.GetAxis(MogaController.p1AxisLookHorizontal) >= 0))
			Debug.Log("RightJoyStickLeft");	
		
		// RIGHT JOYSTICK RIGHT
		if (!(Moga_Input.GetAxis(MogaController.p1AxisLookHorizontal) <=  0))
			Debug.Log("RightJoyStickRight");	
		
		
		// RIGHT JOYSTICK UP
		if(!(Moga_Input.GetAxis(MogaController.p1AxisLookVertical) >=  0))
			Debug.Log("RightJoyStickUp");	
		
		
		// RIGHT JOYSTICK DOWN
		if(!(Moga_Input.GetAxis(MogaController.p1AxisLookVertical) <=  0))	
			Debug.Log("RightJoyStickDown");	
		
			// R3
		if (Moga_Input.GetKeyDown(MogaController.p1ButtonR3))
			Debug.Log("R3");		
	}
}
