/*
 * Reads a Moga gamepad during play to drive the pause menu, switch between controller and touch
 * mode, and fly the player. The menu cursor is stored only in GUI alpha values. The highlighted
 * item is the one at alpha 1, or at 0.5 for the two quit-confirmation buttons. Each scroll method
 * finds the current item by checking alphas in a fixed order, calls DimGui to reset them all, then
 * raises the next item. Awake and Start cache scene objects by name or tag. Update then handles
 * touches, buttons and menu moves each frame, and Moga does one pass of flight, roll, speed and
 * skill handling. State is shared with other components through static flags on Controls,
 * PauseButton, Music, SoundFX, DropTheBomb and SkillPoints.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class InGameMogaControls : MonoBehaviour
	{
	/// <summary>
	/// Latch for stick menu moves. A move clears it, and it is set again only once both axes are
	/// back inside ±0.4, so one push gives one menu step rather than one step per frame.
	/// </summary>
	bool OnlyOnce=true;
	/// <summary>
	/// True while L1 or R1 holds the half-flip bank. It blocks the left/right tilt and the
	/// return-to-steady slerp in Moga, so the vertical bank is not overwritten. Releasing either
	/// button clears it.
	/// </summary>
	bool VerticalWings;
	GameObject BarrelRoll;
	Moga_Input Input;
	Moga_ControllerManager MogaController;
	AndroidBackKey AndroidBackKeyRef;
	PauseButton PauseMenuRef;
	Accelerometer AccelerometerRef;
	Transform ThePlayer;
	Transform AirPlane;
	Controls ControlsRef;
	DropTheBomb DropTheBombRef;
	Music MusicRef;
	SoundFX SoundFXRef;
	InvertYOption InvertAxisRef;
	QuitButton QuitRef;
	/// <summary>
	/// Per-side double-tap state: the tap count and the Time.time of the last press. The count is
	/// reset after a roll or once 0.2 s pass with a single tap.
	/// </summary>
	int LeftDoubleTap;
	int RightDoubleTap;
	float LeftDoubleTapTime;
	float RightDoubleTapTime;

	public virtual void Awake ()
		{
		// GameObject.Find returns null when no active object has the name, so each of these
		// objects must exist and be active at Awake, or GetComponent throws. A slash in the name
		// is searched as a hierarchy path.
		MogaController = (Moga_ControllerManager)GameObject.Find ("MogaControllerManager").GetComponent (typeof(Moga_ControllerManager));
		AndroidBackKeyRef = (AndroidBackKey)GameObject.Find ("AndroidBackKey").GetComponent (typeof(AndroidBackKey));
		PauseMenuRef = (PauseButton)GameObject.Find ("PauseMenu").GetComponent (typeof(PauseButton));
		AccelerometerRef = (Accelerometer)GameObject.Find ("Accelerometer").GetComponent (typeof(Accelerometer));
		MusicRef = (Music)GameObject.Find ("Web/Music").GetComponent (typeof(Music));
		SoundFXRef = (SoundFX)GameObject.Find ("Web/SoundFX").GetComponent (typeof(SoundFX));
		InvertAxisRef = (InvertYOption)GameObject.Find ("Web/Invert Y Axis").GetComponent (typeof(InvertYOption));
		QuitRef = (QuitButton)GameObject.Find ("Web/Quit").GetComponent (typeof(QuitButton));
		}

	public virtual void Start ()
		{
		// Controls.IsMogaController is static, so its value carries over from earlier scenes, and
		// the cursor is placed on Music straight away.
		if (Controls.IsMogaController==true)
			SetStartPosition ();
		bool ControllerConnected = MogaController.isControllerConnected ();
		bool ControllerIsPro = MogaController.isControllerMogaPro ();
		BarrelRoll = GameObject.Find ("BarrelRoll");
		ThePlayer = GameObject.FindWithTag ("ThePlayer").transform;
		AirPlane = GameObject.FindWithTag ("AirPlane").transform;
		ControlsRef = (Controls)GameObject.FindWithTag ("Tilt").GetComponent (typeof(Controls));
		DropTheBombRef = (DropTheBomb)GameObject.Find ("Button").GetComponent (typeof(DropTheBomb));
		Input = (Moga_Input)gameObject.GetComponent (typeof(Moga_Input));

		Moga_Input.RegisterMogaController ();
		}

	/// <summary>
	/// Puts the cursor on Music, with both the label and its on/off child at alpha 1 and the rest
	/// at 0.5. It forces accelerometer steering on, hides "Acceleration" and enters controller
	/// mode. Every input handler calls it when in touch mode, so the first controller input after a
	/// touch only re-enters controller mode.
	/// </summary>
	public virtual void SetStartPosition ()
		{
		DimGui ();

		// An int 1 is stored into the float alpha, giving exactly 1.0, the value the scroll
		// methods test for.
		int a=1;
		Color c1 = GameObject.Find ("Web/Music").guiText.color;
		c1.a = a;
		GameObject.Find ("Web/Music").guiText.color = c1;

		int b=1;
		Color c2 = GameObject.Find ("Web/Music/MusicOnOff").guiText.color;
		c2.a = b;
		GameObject.Find ("Web/Music/MusicOnOff").guiText.color = c2;

		// The flag is flipped first and the component's toggle is called after it, the same
		// flip-then-call pattern as the Music, SoundFX and Invert Y branches of ActionButton.
		if (Controls.IsAccelerometer==false)
			{
			Controls.IsAccelerometer=!Controls.IsAccelerometer;
			AccelerometerRef.ToggleAccelerometer();
			}

		GameObject.Find ("Acceleration").guiTexture.enabled=false;
		Controls.IsMogaController=true;
		}

	/// <summary>
	/// Sets alpha 0.5 on every "PMWebText"-tagged text and, by name, on "Moga Controls". The scroll
	/// methods find the cursor by the first item at alpha 1, so this reset must run before a new
	/// item is raised, or two items would read as selected.
	/// </summary>
	public virtual void DimGui ()
		{
		GameObject[] MenuItems = GameObject.FindGameObjectsWithTag("PMWebText");
		for (int i = 0, c = MenuItems.Length; i < c; i++) 
			{
			float a=.5f;
			Color c1 = MenuItems[i].guiText.color;
			c1.a = a;
			MenuItems[i].guiText.color = c1;
			}

		float a2=.5f;
		Color c2 = GameObject.Find ("Moga Controls").guiText.color;
		c2.a = a2;
		GameObject.Find ("Moga Controls").guiText.color = c2;
		}

	/// <summary>
	/// Moves the cursor in the cycle Music → SoundFX → Moga Controls → Invert Y Axis → Quit →
	/// Music. Nothing moves while a tutorial image or the quit confirmation is shown, or when no
	/// item is at 1. For example, with Music at 1, DimGui runs and SoundFX and its child are
	/// raised; the next call then finds SoundFX.
	/// </summary>
	public virtual void ScrollMenuDown ()
		{
		if (Controls.IsMogaController==false)
			SetStartPosition ();
		
		else
			{
			if (GameObject.Find ("MogaPocketTuto").guiTexture.enabled==false && 
			    GameObject.Find ("MogaProTuto").guiTexture.enabled==false && 
			    GameObject.Find ("QuitConfirmation").guiTexture.enabled==false)
				{
				// The comparison is exact float equality. It matches because the highlight is
				// always written as exactly 1. The else-if order means only the first highlighted
				// item found is moved.
				if (GameObject.Find ("Web/Music").guiText.color.a==1)
					{
					DimGui ();

					int a=1;
					Color c1 = GameObject.Find ("Web/SoundFX").guiText.color;
					c1.a = a;
					GameObject.Find ("Web/SoundFX").guiText.color = c1;

					int b=1;
					Color c2 = GameObject.Find ("Web/SoundFX/SoundFXOnOff").guiText.color;
					c2.a = b;
					GameObject.Find ("Web/SoundFX/SoundFXOnOff").guiText.color = c2;
					}
			
				else if (GameObject.Find ("Web/SoundFX").guiText.color.a==1)
					{
					DimGui ();

					int a=1;
					Color c1 = GameObject.Find ("Moga Controls").guiText.color;
					c1.a = a;
					GameObject.Find ("Moga Controls").guiText.color = c1;
					}

				else if (GameObject.Find ("Moga Controls").guiText.color.a==1)
					{
					DimGui ();

					int a=1;
					Color c1 = GameObject.Find ("Web/Invert Y Axis").guiText.color;
					c1.a = a;
					GameObject.Find ("Web/Invert Y Axis").guiText.color = c1;

					int b=1;
					Color c2 = GameObject.Find ("Web/Invert Y Axis/InvertAxisOnOff").guiText.color;
					c2.a = b;
					GameObject.Find ("Web/Invert Y Axis/InvertAxisOnOff").guiText.color = c2;
					}

				else if (GameObject.Find ("Web/Invert Y Axis").guiText.color.a==1)
					{
					DimGui ();

					int a=1;
					Color c1 = GameObject.Find ("Web/Quit").guiText.color;
					c1.a = a;
					GameObject.Find ("Web/Quit").guiText.color = c1;
					}

				else if (GameObject.Find ("Web/Quit").guiText.color.a==1)
					{
					DimGui ();

					int a=1;
					Color c1 = GameObject.Find ("Web/Music").guiText.color;
					c1.a = a;
					GameObject.Find ("Web/Music").guiText.color = c1;

					int b=1;
					Color c2 = GameObject.Find ("Web/Music/MusicOnOff").guiText.color;
					c2.a = b;
					GameObject.Find ("Web/Music/MusicOnOff").guiText.color = c2;
					}
				}
			}
		}

	/// <summary>
	/// The same scheme as ScrollMenuDown in reverse order: Quit → Invert Y Axis → Moga Controls →
	/// SoundFX → Music → Quit.
	/// </summary>
	public virtual	void ScrollMenuUp ()
		{
		if (Controls.IsMogaController==false)
			SetStartPosition ();

		else
			{
			if (GameObject.Find ("MogaPocketTuto").guiTexture.enabled==false && 
			    GameObject.Find ("MogaProTuto").guiTexture.enabled==false && 
			    GameObject.Find ("QuitConfirmation").guiTexture.enabled==false)
				{
				if (GameObject.Find ("Web/Quit").guiText.color.a==1)
					{
					DimGui ();

					int a=1;
					Color c1 = GameObject.Find ("Web/Invert Y Axis").guiText.color;
					c1.a = a;
					GameObject.Find ("Web/Invert Y Axis").guiText.color = c1;

					int b=1;
					Color c2 = GameObject.Find ("Web/Invert Y Axis/InvertAxisOnOff").guiText.color;
					c2.a = b;
					GameObject.Find ("Web/Invert Y Axis/InvertAxisOnOff").guiText.color = c2;
					}
			
				else if (GameObject.Find ("Web/Invert Y Axis").guiText.color.a==1)
					{
					DimGui ();

					int a=1;
					Color c1 = GameObject.Find ("Moga Controls").guiText.color;
					c1.a = a;
					GameObject.Find ("Moga Controls").guiText.color = c1;
					}

				else if (GameObject.Find ("Moga Controls").guiText.color.a==1)
					{
					DimGui ();

					int a=1;
					Color c1 = GameObject.Find ("Web/SoundFX").guiText.color;
					c1.a = a;
					GameObject.Find ("Web/SoundFX").guiText.color = c1;

					int b=1;
					Color c2 = GameObject.Find ("Web/SoundFX/SoundFXOnOff").guiText.color;
					c2.a = b;
					GameObject.Find ("Web/SoundFX/SoundFXOnOff").guiText.color = c2;
					}

				else if (GameObject.Find ("Web/SoundFX").guiText.color.a==1)
					{
					DimGui ();

					int a=1;
					Color c1 = GameObject.Find ("Web/Music").guiText.color;
					c1.a = a;
					GameObject.Find ("Web/Music").guiText.color = c1;

					int b=1;
					Color c2 = GameObject.Find ("Web/Music/MusicOnOff").guiText.color;
					c2.a = b;
					GameObject.Find ("Web/Music/MusicOnOff").guiText.color = c2;
					}

				else if (GameObject.Find ("Web/Music").guiText.color.a==1)
					{
					DimGui ();

					int a=1;
					Color c1 = GameObject.Find ("Web/Quit").guiText.color;
					c1.a = a;
					GameObject.Find ("Web/Quit").guiText.color = c1;
					}
				}
			}
		}

	/// <summary>
	/// Acts only while the quit confirmation is shown, the opposite of the vertical scroll methods.
	/// Focus is alpha 0.5 and unfocus is 0.25. Left moves focus from QuitConf to Cancel and does
	/// not wrap, so pressing Left with Cancel already focused changes nothing.
	/// </summary>
	public virtual	void ScrollMenuLeft ()
		{
		if (Controls.IsMogaController==false)
			SetStartPosition ();

		else
			{
			if (GameObject.Find ("MogaPocketTuto").guiTexture.enabled==false && 
			    GameObject.Find ("MogaProTuto").guiTexture.enabled==false && 
			    GameObject.Find ("QuitConfirmation").guiTexture.enabled==true)
				{
				if (GameObject.Find ("QuitConf").guiTexture.color.a==.5f)
					{
					float a=.25f;
					Color c1 = GameObject.Find ("QuitConf").guiTexture.color;
					c1.a = a;
					GameObject.Find ("QuitConf").guiTexture.color = c1;

					float b=.5f;
					Color c2 = GameObject.Find ("Cancel").guiTexture.color;
					c2.a = b;
					GameObject.Find ("Cancel").guiTexture.color = c2;
					}
				}
			}
		}

	/// <summary>
	/// Mirror of ScrollMenuLeft: moves focus from Cancel to QuitConf and leaves it there if
	/// QuitConf is already focused.
	/// </summary>
	public virtual	void ScrollMenuRight ()
		{
		if (Controls.IsMogaController==false)
			SetStartPosition ();

		else
			{
			if (GameObject.Find ("MogaPocketTuto").guiTexture.enabled==false && 
			    GameObject.Find ("MogaProTuto").guiTexture.enabled==false && 
			    GameObject.Find ("QuitConfirmation").guiTexture.enabled==true)
				{
				if (GameObject.Find ("Cancel").guiTexture.color.a==.5f)
					{
					float a=.5f;
					Color c1 = GameObject.Find ("QuitConf").guiTexture.color;
					c1.a = a;
					GameObject.Find ("QuitConf").guiTexture.color = c1;

					float b=.25f;
					Color c2 = GameObject.Find ("Cancel").guiTexture.color;
					c2.a = b;
					GameObject.Find ("Cancel").guiTexture.color = c2;
					}
				}
			}
		}

	/// <summary>
	/// Runs the highlighted item's action, but only while "Web" is visible and no tutorial is
	/// shown. Outside the confirmation, the settings items flip their static flag and then call
	/// their component. Quit opens the confirmation with Cancel focused. Inside the confirmation, A
	/// confirms whichever of the two buttons has focus.
	/// </summary>
	public virtual	void ActionButton ()
		{
		if (Controls.IsMogaController==false)
			SetStartPosition ();

		else if (GameObject.Find ("MogaPocketTuto").guiTexture.enabled==false && 
				GameObject.Find ("MogaProTuto").guiTexture.enabled==false && 
				GameObject.Find ("Web").guiTexture.enabled==true)
			{
			if (GameObject.Find ("QuitConfirmation").guiTexture.enabled==false)
				{
				if (GameObject.Find ("Web/Music").guiText.color.a==1)
					{
					Music.IsMusicOn=!Music.IsMusicOn;
					MusicRef.ToggleMusic();
					}
				
				else if (GameObject.Find ("Web/SoundFX").guiText.color.a==1)
					{
					SoundFX.IsSoundFXOn=!SoundFX.IsSoundFXOn;
					SoundFXRef.ToggleSoundFX();
					}

				else if (GameObject.Find ("Moga Controls").guiText.color.a==1)
					{
					// The controller type is read when A is pressed. This class never disables
					// either tutorial again, so once one is shown, scrolling and actions here stay
					// blocked until it is hidden elsewhere.
					bool ControllerIsPro = MogaController.isControllerMogaPro ();

					if (ControllerIsPro==true)	GameObject.Find ("MogaProTuto").guiTexture.enabled=true;
					else												GameObject.Find ("MogaPocketTuto").guiTexture.enabled=true;
					}

				else if (GameObject.Find ("Web/Invert Y Axis").guiText.color.a==1)
					{
					Controls.InvertY=!Controls.InvertY;
					InvertAxisRef.InvertAxis();
					}

				else if (GameObject.Find ("Web/Quit").guiText.color.a==1)
					{
					QuitRef.ShowConfirmation();

					//reset Cancel with highlighted transparency for the next confirmation
					float a=.5f;
					Color c1 = GameObject.Find ("Cancel").guiTexture.color;
					c1.a = a;
					GameObject.Find ("Cancel").guiTexture.color = c1;

					//set "Yes" with dimmed transparency so that "No" has default focus
					float a2=.25f;
					Color c2 = GameObject.Find ("QuitConf").guiTexture.color;
					c2.a = a2;
					GameObject.Find ("QuitConf").guiTexture.color = c2;
					}
				}

			else
				{
				// Cancel is tested first. After the Quit branch above, and after each left/right
				// move, exactly one of the two buttons is at 0.5.
				if		(GameObject.Find ("Cancel").guiTexture.color.a==.5f)	QuitRef.HideConfirmation ();
				else if (GameObject.Find ("QuitConf").guiTexture.color.a==.5f)	QuitRef.Quit ();
				}
			}
		}

	/// <summary>
	/// B reaches AndroidBackKey only while "Web" or "Touch" is visible. In flight, B held is also
	/// read by the stealth skill in Moga.
	/// </summary>
	public virtual	void BackButton ()
		{
		if (GameObject.Find ("Web").guiTexture.enabled==true || GameObject.Find ("Touch").guiTexture.enabled==true)
			AndroidBackKeyRef.Back ();
		}

	public virtual	void Update ()
		{
		// Any new touch switches to touch mode and shows the acceleration indicator again if
		// accelerometer steering is on. Controller handlers then call SetStartPosition on their
		// next input.
		foreach (Touch touch in Moga_Input.touches) 
			{
			if (touch.phase==TouchPhase.Began)
				{
				if (Controls.IsAccelerometer==true)
					GameObject.Find ("Acceleration").guiTexture.enabled=true;
				Controls.IsMogaController=false;
				}
			}

		// The static DropTheBomb.OnlyOnce is shared with other code. Clearing it right after
		// starting MissionCompleted stops later face-button presses from starting it again. The
		// coroutine runs on this MonoBehaviour.
		if 		(Moga_Input.GetKeyDown (MogaController.p1ButtonA) ||
				 Moga_Input.GetKeyDown (MogaController.p1ButtonB) ||
				 Moga_Input.GetKeyDown (MogaController.p1ButtonX) ||
				 Moga_Input.GetKeyDown (MogaController.p1ButtonY))		{ if (GameObject.Find ("Button").guiTexture.color.a==.5f &&
																					  DropTheBomb.OnlyOnce==true)
																				{
																				StartCoroutine (DropTheBombRef.MissionCompleted());
																				DropTheBomb.OnlyOnce=false;
																				}
																			}

		if 		(Moga_Input.GetKeyDown (MogaController.p1ButtonA) ||
				 Moga_Input.GetKeyDown (MogaController.p1ButtonB) ||
				 Moga_Input.GetKeyDown (MogaController.p1ButtonX) ||
				 Moga_Input.GetKeyDown (MogaController.p1ButtonY))		{
																		// The empty branch leaves things as they are at
																		// scale.x 0.35 or more. Below that, a face-button
																		// press hides "Button" and "Letter".
																		if (GameObject.Find ("OuterCircle").transform.localScale.x>=.35f){}
																		else
																			{
																			GameObject.Find ("Button").guiTexture.enabled=false;
																			GameObject.Find ("Letter").guiText.enabled=false;
																			}
																		}

		// A and B also match the two face-button blocks above, so one press can trigger the bomb
		// and hide logic in the same frame before ActionButton or BackButton runs.
		if      (Moga_Input.GetKeyDown (MogaController.p1ButtonA))
			{
			ActionButton ();
			Debug.Log ("A");
			}
		
		if      (Moga_Input.GetKeyDown (MogaController.p1ButtonB))
			{
			BackButton ();
			Debug.Log ("B");
			}

		if      (Moga_Input.GetKeyDown (MogaController.p1ButtonSelect)) Debug.Log ("Select");
		
		if      (Moga_Input.GetKeyDown (MogaController.p1ButtonStart))
			{
			// In touch mode, Start only restores controller mode and returns. The pause menu is
			// not toggled, and the stick and d-pad handling below is skipped for this frame.
			if (Controls.IsMogaController==false)
				{
				SetStartPosition ();
				return;
				}
			else
				{
				PauseButton.IsPauseMenu=!PauseButton.IsPauseMenu;
				PauseMenuRef.PauseMenu ();

				Debug.Log ("Start");
				}
			}

		// A move fires past ±0.5 and re-arms inside ±0.4. For example, vertical 0.8 calls
		// ScrollMenuDown once; holding 0.8 does nothing more; returning to 0.2 on both axes
		// re-arms the latch. On a diagonal, the first true test in the order left, right, up, down
		// wins. Positive vertical scrolls down.
		if (PauseButton.IsPauseMenu==true)
			{
			// If the X axis input Value is Moving around -0.5f
			if (Moga_Input.GetAxis(MogaController.p1AxisHorizontal) < -0.5f && OnlyOnce == true)
				{
				OnlyOnce=false;
				ScrollMenuLeft ();
				Debug.Log("LeftJoyStickLeft");
				}
				
			// If the X axis input Value is Moving around 0.5f
			if (Moga_Input.GetAxis(MogaController.p1AxisHorizontal)  > 0.5f  && OnlyOnce == true)
				{
				OnlyOnce=false;
				ScrollMenuRight ();
				Debug.Log ("LeftJoyStickRight");
				}
				
			// If the Y axis input Value is Moving around -0.5f
			if ( Moga_Input.GetAxis(MogaController.p1AxisVertical) < -0.5f && OnlyOnce == true)
				{
				OnlyOnce=false;
				ScrollMenuUp ();
				Debug.Log("LeftJoyStickUp");
				}
				
			// If the Y axis input Value is Moving around 0.5f
			if ( Moga_Input.GetAxis(MogaController.p1AxisVertical)  > 0.5f  && OnlyOnce == true)
				{
				OnlyOnce=false;
				ScrollMenuDown ();
				Debug.Log ("LeftJoyStickDown");
				}
				
			if ( Moga_Input.GetAxis(MogaController.p1AxisHorizontal) > -.4f &&
				 Moga_Input.GetAxis(MogaController.p1AxisHorizontal) < .4f &&
				 Moga_Input.GetAxis(MogaController.p1AxisVertical) > -.4f && 
				 Moga_Input.GetAxis(MogaController.p1AxisVertical) < .4f) { OnlyOnce=true; }
			}

		// The d-pad is read on Pro controllers whether or not the pause menu is open. The scroll
		// methods check controller mode and overlays but not IsPauseMenu.
		if			(MogaController.isControllerMogaPro () == true ){
																	if (Moga_Input.GetKeyDown(MogaController.p1ButtonDPadUp))
																		{
																		ScrollMenuUp ();
																		Debug.Log("DPadUp");
																		}
																	
																	if (Moga_Input.GetKeyDown(MogaController.p1ButtonDPadDown))
																		{
																		ScrollMenuDown ();
																		Debug.Log("DPadDown");
																		}
																	
																	if (Moga_Input.GetKeyDown(MogaController.p1ButtonDPadRight))
																		{
																		ScrollMenuRight ();
																		Debug.Log("DPadRight");
																		}
																	
																	if (Moga_Input.GetKeyDown(MogaController.p1ButtonDPadLeft))
																		{
																		ScrollMenuLeft ();
																		Debug.Log("DPadLeft");
																		}
																	}
		}

	/// <summary>
	/// Flight controls. The body is an iterator, so this must run through StartCoroutine.
	/// </summary>
	public virtual	IEnumerator Moga ()
		{
		//CHANGES POSITION//
		ThePlayer.transform.Translate(Vector3.forward * Time.deltaTime * Controls.RegularSpeed);

		// X and Y are only logged here; X held is read again by the Eagle Eye skill further down.
		if (Moga_Input.GetKeyDown(MogaController.p1ButtonX)) Debug.Log("X");
		if (Moga_Input.GetKeyDown(MogaController.p1ButtonY)) Debug.Log("Y");

		// Steering is skipped while paused. Each axis has a 0.1 deadzone, and negative readings
		// are negated so speeds and slerp factors stay positive. Lateral speed is Handling ×
		// RollingSpeed × |axis| per second. The slerp step toward the "Left" or "Right" marker is
		// deltaTime × TiltMultiplier × |axis|. For example, axis -0.5, deltaTime 0.02 and
		// TiltMultiplier 5 give a 5% step per frame.
		if (PauseButton.IsPauseMenu==false)
			{
			if ( Moga_Input.GetAxis(MogaController.p1AxisHorizontal) < -.1f)
				{
				ThePlayer.transform.Translate(Vector3.left * Time.deltaTime * Controls.Handling * Controls.RollingSpeed * -Moga_Input.GetAxis(MogaController.p1AxisHorizontal));
				if (VerticalWings==false)
					GameObject.FindWithTag ("Tilt").transform.rotation=Quaternion.Slerp(GameObject.FindWithTag ("Tilt").transform.rotation,GameObject.Find ("Left").transform.rotation, Time.deltaTime * Controls.TiltMultiplier * -Moga_Input.GetAxis(MogaController.p1AxisHorizontal));
				Debug.Log("LeftJoyStickLeft");
				}

			if (Moga_Input.GetAxis(MogaController.p1AxisHorizontal)  >  .1f)
				{
				ThePlayer.transform.Translate(-Vector3.left *  Time.deltaTime * Controls.Handling * Controls.RollingSpeed * Moga_Input.GetAxis(MogaController.p1AxisHorizontal));
				if (VerticalWings==false)
					GameObject.FindWithTag ("Tilt").transform.rotation=Quaternion.Slerp(GameObject.FindWithTag ("Tilt").transform.rotation,GameObject.Find ("Right").transform.rotation, Time.deltaTime * Controls.TiltMultiplier * Moga_Input.GetAxis(MogaController.p1AxisHorizontal));
				Debug.Log ("LeftJoyStickRight");
				}
					
			// InvertY swaps which stick direction dives. Not inverted, a negative axis dives: it
			// moves down, tilts toward "Down" and sets camera height 3. A positive axis tilts
			// toward "Up" and climbs only through LimitTopHeight.
			if	(Controls.InvertY == false)
				{
				if (Moga_Input.GetAxis(MogaController.p1AxisVertical) < -.1f)
					{
					SmoothFollow.height=3;

					ThePlayer.transform.Translate(-Vector3.up * Time.deltaTime * Controls.UpDownSpeed * -Moga_Input.GetAxis(MogaController.p1AxisVertical));
					GameObject.FindWithTag ("Tilt").transform.rotation=Quaternion.Slerp(GameObject.FindWithTag ("Tilt").transform.rotation,GameObject.Find ("Down").transform.rotation, Time.deltaTime * Controls.TiltMultiplier * -Moga_Input.GetAxis(MogaController.p1AxisVertical));
					}
					
				if (Moga_Input.GetAxis(MogaController.p1AxisVertical)  > .1f)
					{
					SmoothFollow.height=1;

					GameObject.FindWithTag ("Tilt").transform.rotation=Quaternion.Slerp(GameObject.FindWithTag ("Tilt").transform.rotation,GameObject.Find ("Up").transform.rotation, Time.deltaTime * Controls.TiltMultiplier * Moga_Input.GetAxis(MogaController.p1AxisVertical));
					LimitTopHeight ();
					}
				}
			else
				{
				if (Moga_Input.GetAxis(MogaController.p1AxisVertical) < -.1f)
					{
					SmoothFollow.height=1;
					
					GameObject.FindWithTag ("Tilt").transform.rotation=Quaternion.Slerp(GameObject.FindWithTag ("Tilt").transform.rotation,GameObject.Find ("Up").transform.rotation, Time.deltaTime * Controls.TiltMultiplier * -Moga_Input.GetAxis(MogaController.p1AxisVertical));
					LimitTopHeight ();
					}

				if	(Moga_Input.GetAxis(MogaController.p1AxisVertical)  > .1f)
					{
					SmoothFollow.height=3;

					ThePlayer.transform.Translate(-Vector3.up * Time.deltaTime * Controls.UpDownSpeed * Moga_Input.GetAxis(MogaController.p1AxisVertical));
					GameObject.FindWithTag ("Tilt").transform.rotation=Quaternion.Slerp(GameObject.FindWithTag ("Tilt").transform.rotation,GameObject.Find ("Down").transform.rotation, Time.deltaTime * Controls.TiltMultiplier * Moga_Input.GetAxis(MogaController.p1AxisVertical));
					}
				}
			}
		
		// The return to "Steady" also runs while paused. It needs both axes inside ±0.1 and no
		// vertical bank, and it sets camera height 2.
		if (Moga_Input.GetAxis(MogaController.p1AxisHorizontal) > -.1f &&
			Moga_Input.GetAxis(MogaController.p1AxisHorizontal) <  .1f &&
	        Moga_Input.GetAxis(MogaController.p1AxisVertical)   > -.1f && 
		    Moga_Input.GetAxis(MogaController.p1AxisVertical)   <  .1f && 
			VerticalWings==false)
			{
			GameObject.FindWithTag ("Tilt").transform.rotation=Quaternion.Slerp(GameObject.FindWithTag ("Tilt").transform.rotation,GameObject.Find ("Steady").transform.rotation, Time.deltaTime * Controls.TiltMultiplier);
			SmoothFollow.height=2;
			}
		
		// R1 banks toward "VerticalRight" unless the LeftRoll clip is enabled; L1 does the mirror.
		// L1 and R1 also feed the double-tap counters below, so holding one banks and a quick
		// second tap rolls.
		if (SkillPoints.UnlockHalfFlip==true)
			{
			if (Moga_Input.GetKey(MogaController.p1ButtonR1) && AirPlane.animation["LeftRoll"].enabled==false)
				{
				VerticalWings=true;
				GameObject.FindWithTag ("Tilt").transform.rotation=Quaternion.Slerp(GameObject.FindWithTag ("Tilt").transform.rotation,GameObject.Find ("VerticalRight").transform.rotation, Time.deltaTime * Controls.TiltMultiplier);
				}
			
			if (Moga_Input.GetKey(MogaController.p1ButtonL1) && AirPlane.animation["RightRoll"].enabled==false)
				{
				VerticalWings=true;
				GameObject.FindWithTag ("Tilt").transform.rotation=Quaternion.Slerp(GameObject.FindWithTag ("Tilt").transform.rotation,GameObject.Find ("VerticalLeft").transform.rotation, Time.deltaTime * Controls.TiltMultiplier);
				}
			
			if (Moga_Input.GetKeyUp(MogaController.p1ButtonL1) || Moga_Input.GetKeyUp(MogaController.p1ButtonR1))
				{
				VerticalWings=false;
				}
			}
		
		//NEXT PARTS TIME THE DOUBLE TAPS//

		if (SkillPoints.UnlockRolling==true)
			{
			// L2 and R2 start a roll only when no clip is playing. While any clip plays,
			// RollingSpeed becomes 1.5 × Dexterity; for example, Dexterity 2 gives 3, tripling
			// lateral steering during a roll.
			if (!AirPlane.animation.isPlaying)
				{
				if (Moga_Input.GetKeyDown(MogaController.p1ButtonR2))
					{
					AirPlane.animation.Play("RightRoll");
					BarrelRoll.audio.Play ();
					}
				
				if (Moga_Input.GetKeyDown(MogaController.p1ButtonL2))
					{
					AirPlane.animation.Play("LeftRoll");
					BarrelRoll.audio.Play ();
					}
				}
			
			if (AirPlane.animation.isPlaying)	Controls.RollingSpeed=1.5f * SkillPoints.Dexterity;
			else											Controls.RollingSpeed=1;
		

			// Two R1 presses count as a double tap and trigger a roll. A single press lapses
			// 0.2 s after it and resets the counter.
			if (Moga_Input.GetKeyDown(MogaController.p1ButtonR1) && !AirPlane.animation.isPlaying)
				{
				// Example: a press at t = 10.00 sets the count to 1. A second press at 10.15
				// reaches 2, plays the roll and resets the count. If the second press comes at
				// 10.25 instead, the lapse check has already zeroed the count at or after 10.20,
				// so that press counts as 1 again.
				RightDoubleTap++;
				RightDoubleTapTime=Time.time;
				if (RightDoubleTap>=2)
					{
					AirPlane.animation.Play("RightRoll");
					RightDoubleTap=0;
					}
				}
			
			if ((RightDoubleTap==1 || RightDoubleTap>2) && Time.time - RightDoubleTapTime >= .2f)
				{
				RightDoubleTap=0;
				}
			
			if (Moga_Input.GetKeyDown(MogaController.p1ButtonL1) && !AirPlane.animation.isPlaying)
				{
				LeftDoubleTap++;
				LeftDoubleTapTime=Time.time;
				if (LeftDoubleTap>=2)
					{
					AirPlane.animation.Play("LeftRoll");
					LeftDoubleTap=0;
					}
				}
			
			if ((LeftDoubleTap==1 || LeftDoubleTap>2) && Time.time - LeftDoubleTapTime >= .2f)
				{
				LeftDoubleTap=0;
				}
			}


		//CHANGES SPEED//

		if      (Moga_Input.GetKey(MogaController.p1ButtonA))
			{
			// A held moves RegularSpeed toward TopSpeed at Acceleration units per second;
			// MoveTowards never overshoots. Engine pitch eases toward a per-plane target: planes 0
			// and 1 go to 1.25 at 0.1/s, 5 and 7 to 3 at 0.6/s, and 2, 3, 4, 6 and 8 to 1.4 at
			// 0.1/s. Other indices keep their pitch. For example, 1 → 1.25 takes 2.5 s.
			Controls.RegularSpeed=Mathf.MoveTowards (Controls.RegularSpeed,Controls.TopSpeed,Time.deltaTime * Controls.Acceleration);
			
			if (InstPlayer.SelectedPlane==0 || InstPlayer.SelectedPlane==1)	ThePlayer.audio.pitch=Mathf.MoveTowards (ThePlayer.audio.pitch,1.25f,Time.deltaTime * .1f);
			if (InstPlayer.SelectedPlane==5 || InstPlayer.SelectedPlane==7) ThePlayer.audio.pitch=Mathf.MoveTowards (ThePlayer.audio.pitch,3     ,Time.deltaTime * .6f);
			if (InstPlayer.SelectedPlane==2 || InstPlayer.SelectedPlane==3 ||
				InstPlayer.SelectedPlane==4 || InstPlayer.SelectedPlane==6 ||
				InstPlayer.SelectedPlane==8) 									ThePlayer.audio.pitch=Mathf.MoveTowards (ThePlayer.audio.pitch,1.4f ,Time.deltaTime * .1f);
			
			// Only the z of each Reactor emitter's local velocity changes, to -1.1 while boosting
			// and -1 otherwise; x and y are kept. The tag search runs on every call.
			foreach (GameObject reactor in GameObject.FindGameObjectsWithTag("Reactor"))
				{
				float localSpeedReactor=-1.1f;
				Vector3 localSpeedVector=reactor.particleEmitter.localVelocity;
				localSpeedVector.z=localSpeedReactor;
				reactor.particleEmitter.localVelocity=localSpeedVector;
				}
			}
		
		else if (!Moga_Input.GetKey(MogaController.p1ButtonA))
			{ 
			Controls.RegularSpeed=Mathf.MoveTowards (Controls.RegularSpeed,Controls.MinSpeed,Time.deltaTime * Controls.Acceleration);
			
			if (InstPlayer.SelectedPlane==0 || InstPlayer.SelectedPlane==1)					ThePlayer.audio.pitch=Mathf.MoveTowards (ThePlayer.audio.pitch,1f,Time.deltaTime * .1f);
			if (InstPlayer.SelectedPlane==5 || InstPlayer.SelectedPlane==7)					ThePlayer.audio.pitch=Mathf.MoveTowards (ThePlayer.audio.pitch,1f,Time.deltaTime * .6f);
			if (InstPlayer.SelectedPlane==2 || InstPlayer.SelectedPlane==3 ||
			    InstPlayer.SelectedPlane==4 || InstPlayer.SelectedPlane==6 ||
			    InstPlayer.SelectedPlane==8)	 												ThePlayer.audio.pitch=Mathf.MoveTowards (ThePlayer.audio.pitch,1f,Time.deltaTime * .1f);
			
			foreach (GameObject reactor in GameObject.FindGameObjectsWithTag("Reactor"))
				{
				int localSpeedReactor=-1;
				Vector3 localSpeedVector=reactor.particleEmitter.localVelocity;
				localSpeedVector.z=localSpeedReactor;
				reactor.particleEmitter.localVelocity=localSpeedVector;
				}
			}


		//NEXT PARTS APPLIES EFFECTS AND IS BOUND TO SKILL POINTS AND ACTIVATES SKILLS//
			
		if (SkillPoints.UnlockStealth==true)
			{
			// The skill is read only while neither "Web" nor "Touch" is visible.
			if (GameObject.Find("Web").guiTexture.enabled==false && GameObject.Find("Touch").guiTexture.enabled==false)
				{
				// GetKey is true on every call while B is held, so a new Stealth coroutine is
				// started on each call during the hold.
				if (GameObject.Find("Stealth").guiTexture.enabled==true && Moga_Input.GetKey(MogaController.p1ButtonB) ) { StartCoroutine(ControlsRef.Stealth()); }
				
				if (Controls.IsStealth==true)
					{
					foreach (GameObject material in GameObject.FindGameObjectsWithTag ("StealthElectric"))
						{
						// Adds 0.02 to the texture's y offset per call. After 50 calls the offset
						// has moved by 1.0, one full repeat of a tiling texture.
						float offsetMaterial=material.renderer.material.mainTextureOffset.y + .02f;
						Vector2 vectorYMaterial=material.renderer.material.mainTextureOffset;
						vectorYMaterial.y=offsetMaterial;
						material.renderer.material.mainTextureOffset=vectorYMaterial;
						}
					}
				}
			}
		
		if (SkillPoints.UnlockEagleEye==true)
			{
			if (GameObject.Find("Web").guiTexture.enabled==false && GameObject.Find("Touch").guiTexture.enabled==false)
				{
				// X held with the Eagle Eye icon visible sets timeScale to 0.4. Time.deltaTime
				// scales with it, so all the movement above slows too. While timeScale is below 1,
				// an EagleEye coroutine is started on each call.
				if (GameObject.Find("EagleEye").guiTexture.enabled==true && Moga_Input.GetKey(MogaController.p1ButtonX) ) { Time.timeScale=.4f; }

				if (Time.timeScale<1) { StartCoroutine(ControlsRef.EagleEye()); }
				}
			}

		if (Moga_Input.GetKeyDown(MogaController.p1ButtonL3))
			Debug.Log("L3");
			
		// The right stick and the stick clicks are only logged.
		if (Moga_Input.GetAxis(MogaController.p1AxisLookHorizontal) < 0) Debug.Log("RightJoyStickLeft");
		if (Moga_Input.GetAxis(MogaController.p1AxisLookHorizontal) > 0) Debug.Log("RightJoyStickRight");
		if (Moga_Input.GetAxis(MogaController.p1AxisLookVertical)   < 0) Debug.Log("RightJoyStickUp");
		if (Moga_Input.GetAxis(MogaController.p1AxisLookVertical)   > 0) Debug.Log("RightJoyStickDown");
			
		if (Moga_Input.GetKeyDown(MogaController.p1ButtonR3))
			Debug.Log("R3");
		// The body never waits, so each StartCoroutine runs one full pass immediately and ends
		// here.
		yield break;
		}

	/// <summary>
	/// Climbs only while terrain lies within TopHeight below the player along its local down
	/// direction, and only in controller mode. For example, with TopHeight 50 and ground 60 below,
	/// the ray misses and the climb stops. The axis sign is chosen per InvertY so the move is
	/// upward in both modes: callers pass in only after axis &gt; 0.1, or axis &lt; -0.1 when
	/// inverted.
	/// </summary>
	public virtual	void LimitTopHeight ()
		{
		int Terrain=512; //the controls must bypass everything but terrain or it locks on metal objects
		RaycastHit Hit = new RaycastHit();

		if (Physics.Raycast(ThePlayer.transform.position, ThePlayer.transform.TransformDirection(Vector3.down), out Hit, Controls.TopHeight, Terrain) && Controls.IsMogaController==true)
			{
			if (Controls.InvertY==false)
	    		ThePlayer.transform.Translate(Vector3.up * Time.deltaTime * Controls.UpDownSpeed * Moga_Input.GetAxis(MogaController.p1AxisVertical));
			else
	    		ThePlayer.transform.Translate(Vector3.up * Time.deltaTime * Controls.UpDownSpeed * -Moga_Input.GetAxis(MogaController.p1AxisVertical));
			}
		}
	}
