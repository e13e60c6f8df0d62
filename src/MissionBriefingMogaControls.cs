/*
 * Handles Moga gamepad input on the mission briefing screen. A advances the dialog through
 * TheStory and turns the shared Controls.IsMogaController flag back on, B runs the Android back
 * action, and a new touch turns the flag off. Every other button, the D-pad and both sticks are
 * only logged, and the left stick uses a once-per-push latch.
 */
using System;
using UnityEngine;

[Serializable]

public class MissionBriefingMogaControls : MonoBehaviour
{

	/// <summary>
	/// Left-stick latch: cleared when a push past 0.5 is logged, and set again only when both axes
	/// are back inside ±0.4.
	/// </summary>
	private bool OnlyOnce = true;
			
	private Moga_Input Input = null;
	
	private Moga_ControllerManager MogaController = null;
	
	private Dialog DialogRef;
	
	private AndroidBackKey AndroidBackKeyRef;
	
	public virtual void Awake()
	{
		MogaController = (Moga_ControllerManager) GameObject.Find("MogaControllerManager").GetComponent(typeof(Moga_ControllerManager));
		
		// Dialog and AndroidBackKey must exist by these names when the scene loads, or
		// GetComponent on the null result throws.
		DialogRef = (Dialog) GameObject.Find("Dialog").GetComponent(typeof(Dialog));
		
		AndroidBackKeyRef = (AndroidBackKey) GameObject.Find("AndroidBackKey").GetComponent(typeof(AndroidBackKey));
	}
	
    public virtual void Start()
    {
    	Input = (Moga_Input) gameObject.GetComponent(typeof(Moga_Input));
    	Moga_Input.RegisterMogaController();
    }
    
    /// <summary>
    /// A does not check controller mode before acting; it advances the story and then turns
    /// controller mode on.
    /// </summary>
    public virtual void ActionButton()
    {
    	DialogRef.TheStory();
    	
    	Controls.IsMogaController = true;
    }
	
	public virtual void Update()
	{
		bool CheckOnlyOnce = true;
		
		bool CheckIfMogaController;
	
		// A new touch turns controller mode off; here that only affects other readers of the flag,
		// since nothing in this class tests it.
		foreach (Touch Touch in Moga_Input.touches)
		{
			if (Touch.phase == TouchPhase.Began)
			{
				Controls.IsMogaController = false;
			}
		}
    	
		if (Moga_Input.GetKeyDown(MogaController.p1ButtonA))
		{
			ActionButton();
			Debug.Log("A");
		}
		// B does not depend on controller mode either.
		if (Moga_Input.GetKeyDown(MogaController.p1ButtonB))
		{
			AndroidBackKeyRef.Back();
			Debug.Log("B");
		}
		if (Moga_Input.GetKeyDown(MogaController.p1ButtonX))
		{
			Debug.Log("X");
		}
		if (Moga_Input.GetKeyDown(MogaController.p1ButtonY))
		{
			Debug.Log("Y");
		}
		if (Moga_Input.GetKeyDown(MogaController.p1ButtonL1))
		{
			Debug.Log("L1");
		}
		if (Moga_Input.GetKeyDown(MogaController.p1ButtonL2) || Moga_Input.GetAxis(MogaController.p1AxisL2) != 0)
		{
			Debug.Log("L2");
		}
		if (Moga_Input.GetKeyDown(MogaController.p1ButtonR1))
		{
			Debug.Log("R1");
		}
		if (Moga_Input.GetKeyDown(MogaController.p1ButtonR2) || Moga_Input.GetAxis(MogaController.p1AxisR2) != 0)
		{
			Debug.Log("R2");
		}
		if (Moga_Input.GetKeyDown(MogaController.p1ButtonSelect))
		{
			Debug.Log("Select");
		}
		if (Moga_Input.GetKeyDown(MogaController.p1ButtonStart))
		{
			Debug.Log("Start");
		}
		// D-pad presses are read only on a controller reported as Pro, and even then they are only
		// logged.
		CheckIfMogaController = MogaController.isControllerMogaPro();
		if (CheckIfMogaController == CheckOnlyOnce)
		{
			if (Moga_Input.GetKeyDown(MogaController.p1ButtonDPadUp))
			{
				Debug.Log("DPadUp");
			}
			if (Moga_Input.GetKeyDown(MogaController.p1ButtonDPadDown))
			{
				Debug.Log("DPadDown");
			}
			if (Moga_Input.GetKeyDown(MogaController.p1ButtonDPadRight))
			{
				Debug.Log("DPadRight");
			}
			if (Moga_Input.GetKeyDown(MogaController.p1ButtonDPadLeft))
			{
				Debug.Log("DPadLeft");
			}
		}
		// A push fires past 0.5 and re-arms within 0.4, so a stick held at 0.7 logs once, not
		// every frame.
		if (Moga_Input.GetAxis(MogaController.p1AxisHorizontal) < -0.5 && OnlyOnce == CheckOnlyOnce)
		{
			OnlyOnce = false;
			Debug.Log("LeftJoyStickLeft");
		}
		if (Moga_Input.GetAxis(MogaController.p1AxisHorizontal) > 0.5 && OnlyOnce == CheckOnlyOnce)
		{
			OnlyOnce = false;
			Debug.Log("LeftJoyStickRight");
		}
		if (Moga_Input.GetAxis(MogaController.p1AxisVertical) < -0.5 && OnlyOnce == CheckOnlyOnce)
		{
			OnlyOnce = false;
			Debug.Log("LeftJoyStickUp");
		}
		if (Moga_Input.GetAxis(MogaController.p1AxisVertical) > 0.5 && OnlyOnce == CheckOnlyOnce)
		{
			OnlyOnce = false;
			Debug.Log("LeftJoyStickDown");
		}
		if (Moga_Input.GetAxis(MogaController.p1AxisHorizontal) > -0.4 && Moga_Input.GetAxis(MogaController.p1AxisHorizontal) < 0.4 && Moga_Input.GetAxis(MogaController.p1AxisVertical) > -0.4 && Moga_Input.GetAxis(MogaController.p1AxisVertical) < 0.4)
		{
			OnlyOnce = true;
		}
		if (Moga_Input.GetKeyDown(MogaController.p1ButtonL3))
		{
			Debug.Log("L3");
		}
		if (Moga_Input.GetAxis(MogaController.p1AxisLookHorizontal) < 0)
		{
			Debug.Log("RightJoyStickLeft");
		}
		if (Moga_Input.GetAxis(MogaController.p1AxisLookHorizontal) > 0)
		{
			Debug.Log("RightJoyStickRight");
		}
		if (Moga_Input.GetAxis(MogaController.p1AxisLookVertical) < 0)
		{
			Debug.Log("RightJoyStickUp");
		}
		if (Moga_Input.GetAxis(MogaController.p1AxisLookVertical) > 0)
		{
			Debug.Log("RightJoyStickDown");
		}
		if (Moga_Input.GetKeyDown(MogaController.p1ButtonR3))
		{
			Debug.Log("R3");
		}
	}
	
}
