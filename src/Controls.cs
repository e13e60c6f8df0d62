using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class Controls : MonoBehaviour
{
	#region Auto generated code

	/// <summary>
	/// Multiplier on sideways translation. It stays 1 unless a roll animation is playing, when the
	/// input method sets it to 1.5 times SkillPoints.Dexterity.
	/// </summary>
	[System.NonSerialized] public static float RollingSpeed = 1;
	
	/// <summary>
	/// While Intro or Ending is true, Update pins the player to the matching animation object and
	/// skips all input, alignment and height handling.
	/// </summary>
	[System.NonSerialized] public static bool Intro = false;
	[System.NonSerialized] public static bool Ending = false;
	/// <summary>
	/// Latched by DownHillFixTopHeight once the plane is more than a unit above TopHeight over
	/// Road6. It is released only when the plane drops more than a unit below TopHeight.
	/// </summary>
	private bool FixDownHill = false;
	[System.NonSerialized] public static float TopSpeed = 0;
	[System.NonSerialized] public static float Acceleration = 0;
	[System.NonSerialized] public static float Handling = 0;
    [System.NonSerialized] public static float RegularSpeed = 0;
    [System.NonSerialized] public static float MinSpeed = 0;
    [System.NonSerialized] public static float UpDownSpeed = 0;
	[System.NonSerialized] public static float TopHeight = 0;
	private Transform ThePlayer;
	private Transform AirPlane;
	[System.NonSerialized] public static float TiltMultiplier = 0;
	public Material[] StealthMat = null;
	[System.NonSerialized] public static bool IsStealth = false;
	private PlaneTexture PlaneTextureRef;
	private GameObject BarrelRoll;
	private Joystick LeftJoystick;
	private Joystick RightJoystick;
	private bool VerticalWings = false;
	private bool FirstTouch = false;
	/// <summary>
	/// Counts taps on the right joystick container that begin while no roll is playing. A count of
	/// 2 fires a roll if the left stick is pushed sideways. A count of 1 or more than 2 is cleared
	/// 0.3 seconds after the last tap.
	/// </summary>
	private int DoubleTap = 0;
	private float DoubleTapTime = 0;
	[System.NonSerialized] public static bool InvertY = false;
	[System.NonSerialized] public static bool IsMogaController = false;
	private InGameMogaControls InGameMogaControlsRef;

	/// <summary>
	/// Chooses accelerometer or on-screen joystick steering on mobile without a Moga controller. It
	/// is ignored on the web player.
	/// </summary>
	[System.NonSerialized] public static bool IsAccelerometer = true;
	[System.NonSerialized] public static float AccSensitivity = 4f;
	/// <summary>
	/// The y acceleration that counts as neutral pitch is -AccUpDownAngle. Readings above it dive
	/// and readings below it climb, and the rate scales with the distance from it.
	/// </summary>
	[System.NonSerialized] public static float AccUpDownAngle = 0.5f;

	// Awake is called before any Start.
	public virtual void Awake ()
	{
		// Every object found here must exist in the scene. Find returns null for a missing object,
		// and the GetComponent calls that follow would then throw.
		BarrelRoll = GameObject.Find("BarrelRoll");
		LeftJoystick = GameObject.Find("LeftJoystick").GetComponent(typeof(Joystick)) as Joystick;
		RightJoystick = GameObject.Find("RightJoystick").GetComponent(typeof(Joystick)) as Joystick;
		ThePlayer = GameObject.FindWithTag("ThePlayer").transform;
		AirPlane = GameObject.FindWithTag("AirPlane").transform;
		PlaneTextureRef = GameObject.FindWithTag("AirPlane").GetComponent(typeof(PlaneTexture)) as PlaneTexture;
		InGameMogaControlsRef = GameObject.Find("InGameMogaControls").GetComponent(typeof(InGameMogaControls)) as InGameMogaControls;
	}

	// Start is called just before any of the Update methods is called the first time.
	public virtual void Start ()
	{
		// Boost ceiling. With an upgrade factor of 1 the plane boosts from 120 to 180.
		TopSpeed = (180f) * TopSpeedBuy.TopSpeedUpgrade;

		Acceleration = (20f) * AccelerationBuy.AccelerationUpgrade;

		// With both factors at 1, Handling is 15 and UpDownSpeed becomes 7.5. Later pitch speeds
		// derive from this value, so it must be set first.
		Handling = (15f) * HandlingBuy.HandlingUpgrade * SkillPoints.Agility;

		RegularSpeed = (120f);

		// The boost decays back to this floor. RegularSpeed itself is changed by boosting, so
		// MinSpeed keeps the starting 120.
		MinSpeed = RegularSpeed;

		UpDownSpeed = Handling / 2f;

		TopHeight = (20f);

		TiltMultiplier = (2.5f);

		// Every level starts in the intro animation, which suppresses input until another script
		// clears Intro.
		Intro = true;

		Ending = false;

		FixDownHill = false;

		IsStealth = false;

	}

	// Update is called once per frame.
	public virtual void  Update ()
	{

        // Input runs only while the rigidbody is kinematic and the pause menu is closed. Movement
        // is done with Translate, so a non-kinematic body would fight the physics engine.
        if (!Intro && !Ending && ThePlayer.rigidbody.isKinematic == true && PauseButton.IsPauseMenu != true) //If not in Intro animation and not in Ending animation.
		{
            if (Splash.IsWebPlayer == true) //On PC/Mac
				WebControls();
            else if (!IsMogaController) //On mobile and no Moga Controller
                if (IsAccelerometer == true) //Choice between using Accelerometer controls or Joystick controls
                    AccelerometerControls();
                else
                    StartCoroutine(JoystickControls());
			else //On Mobile and Moga Controller. The choice between using Accelerometer or Joystick doesn't matter since the joystick and accelerometer y-axis movements are always accessible.
                StartCoroutine(InGameMogaControlsRef.Moga()); //Use this one to avoid conflicts in the Input handling.

			// Alignment runs before the downhill fix so the height raycast is cast along the
			// freshly aligned down direction.
			AlignToNormals();
			
            // This must run after every movement this frame. Otherwise the raycast measures a
            // position that input is about to change.
            DownHillFixTopHeight(); //Tiny hack to fix problem with Road6 and "LimitTopHeight".  We need to call this function AFTER every movement.
		}

		if (Intro == true) //Go! Intro.
		{
			// Find runs every frame here. Both animation objects must exist for the whole time
			// their flag is set.
			ThePlayer.position = GameObject.Find("IntroAnimation").transform.position;
			ThePlayer.rotation = GameObject.Find("IntroAnimation").transform.rotation;
		}
		if (Ending == true) //Go! Outro/Ending.
		{
			ThePlayer.position = GameObject.Find("EndingAnimation").transform.position;
			ThePlayer.rotation = GameObject.Find("EndingAnimation").transform.rotation;
			// During the ending both the player root and the plane model are snapped to the
			// animation, overriding any tilt applied earlier.
			AirPlane.transform.position = GameObject.Find("EndingAnimation").transform.position;
			AirPlane.transform.rotation = GameObject.Find("EndingAnimation").transform.rotation;
		}
	}

	// LateUpdate is called once per frame.
	public virtual void  LateUpdate ()
	{

        // This runs after Update's alignment. Zeroing the x and z quaternion parts leaves mostly
        // yaw, which levels the root after aligning to curved walls.
        if (!Intro && !Ending && ThePlayer.rigidbody.isKinematic == true) //Correct rotation (cosmetic). Fix horizontal plane when aligning to curved surfaces.
		{
			int NoZ = (0);
			// This writes raw quaternion components without renormalising. Unity normalises on
			// assignment, so the result stays a valid rotation, but this is not an Euler-angle
			// clamp.
			Quaternion x = ThePlayer.transform.rotation; x.x = NoZ; ThePlayer.transform.rotation = x;

			int NoX = (0);
			Quaternion z = ThePlayer.transform.rotation; z.z = NoX; ThePlayer.transform.rotation = z;
		}
	}

    // PARTIAL TERRITORY TO HANDLE PLANE CONTROLS

	public virtual void  WebControls ()
	{
        // Code below allows the player to move forward continuously
        ThePlayer.transform.Translate( Vector3.forward * Time.deltaTime * RegularSpeed);

        // The code below is controlling the player movement during rotation.         
        if (Input.GetKey("d"))
		{
			// -Vector3.left is right. Sideways speed is Handling times RollingSpeed, so strafing
			// is 50 percent faster per Dexterity point during a roll.
			ThePlayer.transform.Translate(-Vector3.left * Time.deltaTime * Handling * RollingSpeed);

            //NEW-NEW Adding Half-Flip
            if (SkillPoints.UnlockHalfFlip == true) //If purchased the upgrade
            {
                // With half-flip unlocked, holding the right mouse button gives the vertical-wing
                // pose priority over the turn tilt.
                if (!Input.GetKey(KeyCode.Mouse1))  //If not holding the right mouse button.
                    GameObject.FindWithTag("Tilt").transform.rotation = Quaternion.Slerp(transform.rotation, GameObject.Find("Right").transform.rotation, Time.deltaTime * TiltMultiplier);
            }
            else
                GameObject.FindWithTag("Tilt").transform.rotation = Quaternion.Slerp(transform.rotation, GameObject.Find("Right").transform.rotation, Time.deltaTime * TiltMultiplier);
		}
        
        // The same happens below
		if (Input.GetKey("a"))
		{
			ThePlayer.transform.Translate(Vector3.left * Time.deltaTime * Handling *RollingSpeed);

            //NEW-NEW Adding Half-Flip
            if (SkillPoints.UnlockHalfFlip == true)
            {
                if (!Input.GetKey(KeyCode.Mouse0))
                    GameObject.FindWithTag("Tilt").transform.rotation = Quaternion.Slerp(transform.rotation, GameObject.Find("Left").transform.rotation, Time.deltaTime * TiltMultiplier);
            }
            else
                GameObject.FindWithTag("Tilt").transform.rotation = Quaternion.Slerp(transform.rotation, GameObject.Find("Left").transform.rotation, Time.deltaTime * TiltMultiplier);
		}

		if (InvertY == false) //To make the vertical movement.
		{
			if (Input.GetKey("w"))
			{
				SmoothFollow.height = 3; //Modify the height of camera while going down
				// With InvertY off, W dives. Only diving translates the plane; climbing only
				// tilts, and the height comes from LimitTopHeight.
				ThePlayer.transform.Translate(-Vector3.up * Time.deltaTime* UpDownSpeed);
				GameObject.FindWithTag("Tilt").transform.rotation = Quaternion.Slerp(transform.rotation, GameObject.Find("Down").transform.rotation, Time.deltaTime * TiltMultiplier);
			}
			if (Input.GetKey("s"))
			{
				SmoothFollow.height = 1; //Modify the height of camera while going up
				GameObject.FindWithTag("Tilt").transform.rotation = Quaternion.Slerp(transform.rotation, GameObject.Find("Up").transform.rotation, Time.deltaTime * TiltMultiplier);
				// Climbing lifts the plane only while the ground on layer 9 is within TopHeight
				// below it, so the plane cannot rise past TopHeight above terrain.
				LimitTopHeight(); //call for a limit height
			}
		}
		else //Inverting Y-axis
		{
			if (Input.GetKey("s"))
			{
				SmoothFollow.height = 3; //Modify the height of camera while going down
				ThePlayer.transform.Translate(-Vector3.up * Time.deltaTime* UpDownSpeed);
				GameObject.FindWithTag("Tilt").transform.rotation = Quaternion.Slerp(transform.rotation, GameObject.Find("Down").transform.rotation, Time.deltaTime * TiltMultiplier);
			}
			if (Input.GetKey("w"))
			{
				SmoothFollow.height = 1; //Modify the height of camera while going up
				GameObject.FindWithTag("Tilt").transform.rotation = Quaternion.Slerp(transform.rotation, GameObject.Find("Up").transform.rotation, Time.deltaTime * TiltMultiplier);
				LimitTopHeight(); //call for a limit height
			}
		}

        // Code below is mainly used to let "Plane" object back to inital orientation.
        if (SkillPoints.UnlockHalfFlip == true)
        {
            // Codes to control vertical rotation
            if (Input.GetKey(KeyCode.Mouse1) && !AirPlane.animation["LeftRoll"].enabled)
                GameObject.FindWithTag("Tilt").transform.rotation = Quaternion.Slerp(transform.rotation, GameObject.Find("VerticalRight").transform.rotation, Time.deltaTime * TiltMultiplier);
            // The vertical pose is refused while the opposite roll animation is enabled, so a left
            // roll and a right vertical pose never combine.
            if (Input.GetKey(KeyCode.Mouse0) && !AirPlane.animation["RightRoll"].enabled)
                GameObject.FindWithTag("Tilt").transform.rotation = Quaternion.Slerp(transform.rotation, GameObject.Find("VerticalLeft").transform.rotation, Time.deltaTime * TiltMultiplier);
        }

        // Code below is to avoid each axis going crazy with the rotation
        if(SkillPoints.UnlockHalfFlip == true)
        {
            // Easing back to Steady happens only when no steering key or mouse button is held and
            // no roll plays. Otherwise it would cancel the tilt those inputs apply.
            if (!AirPlane.animation.isPlaying && !Input.GetKey(KeyCode.Mouse0) && !Input.GetKey(KeyCode.Mouse1) && !Input.GetKey("a") && !Input.GetKey("s") && !Input.GetKey("d") && !Input.GetKey("w"))
			{
				GameObject.FindWithTag("Tilt").transform.rotation = Quaternion.Slerp(transform.rotation, GameObject.Find("Steady").transform.rotation, Time.deltaTime * TiltMultiplier);
                SmoothFollow.height = 2;
			}
        }
        else
            if (!AirPlane.animation.isPlaying && !Input.GetKey("a") && !Input.GetKey("s") && !Input.GetKey("d") && !Input.GetKey("w"))
			{
				GameObject.FindWithTag("Tilt").transform.rotation = Quaternion.Slerp(transform.rotation, GameObject.Find("Steady").transform.rotation, Time.deltaTime * TiltMultiplier);
                SmoothFollow.height = 2;
			}

        // Code to add rolling rotation
        if (SkillPoints.UnlockRolling == true)
        {
            // Rolls start only from rest, so a new roll never restarts one already playing.
            if (!AirPlane.animation.isPlaying)
            {
                // GetKeyDown fires once per press, so holding the middle button gives a single
                // roll.
                if (Input.GetKey("d") && Input.GetKeyDown(KeyCode.Mouse2))
                {
                    AirPlane.animation.Play("RightRoll");

                    BarrelRoll.audio.Play();
                }
                if (Input.GetKey("a") && Input.GetKeyDown(KeyCode.Mouse2))
                {
                    AirPlane.animation.Play("LeftRoll");

                    BarrelRoll.audio.Play();
                }
            }
            // Used to add a shake effect to player after the rolling
            if (AirPlane.animation.isPlaying)
                RollingSpeed = (1.5f) * SkillPoints.Dexterity;
            else
                RollingSpeed = 1;
        }

        // Code below allow the player to move forward faster when press the Space key.
        if (Input.GetKey("space"))
		{
			// MoveTowards changes speed by Acceleration per second and never overshoots. With
			// Acceleration 20, going from 120 to 180 takes 3 seconds.
			RegularSpeed = Mathf.MoveTowards(RegularSpeed, TopSpeed, Time.deltaTime * Acceleration);
			
			// Engine pitch targets depend on the plane index. Indices outside 0 to 8 keep their
			// current pitch.
			if(InstPlayer.SelectedPlane == 0 || InstPlayer.SelectedPlane == 1)
				ThePlayer.audio.pitch = Mathf.MoveTowards(ThePlayer.audio.pitch, 1.25f, Time.deltaTime * 0.1f);
			if(InstPlayer.SelectedPlane == 5 || InstPlayer.SelectedPlane == 7)
				ThePlayer.audio.pitch = Mathf.MoveTowards(ThePlayer.audio.pitch, 3, Time.deltaTime * 0.6f);
			if(InstPlayer.SelectedPlane == 2 || InstPlayer.SelectedPlane == 3 || InstPlayer.SelectedPlane == 4 || InstPlayer.SelectedPlane == 6 || InstPlayer.SelectedPlane == 8)
				ThePlayer.audio.pitch = Mathf.MoveTowards(ThePlayer.audio.pitch, 1.4f, Time.deltaTime * 0.1f);
			
			foreach (GameObject reactor in GameObject.FindGameObjectsWithTag("Reactor"))
			{
				var z = -1.1f;
				// Longer exhaust while boosting. The Reactor emitters get z velocity -1.1, and -1
				// when idle.
				var tempV = reactor.particleEmitter.localVelocity; tempV.z = z; reactor.particleEmitter.localVelocity = tempV;
			}
		}
		else if(!Input.GetKey("space"))
		{
			RegularSpeed = Mathf.MoveTowards(RegularSpeed, MinSpeed, Time.deltaTime * Acceleration);
			
			if(InstPlayer.SelectedPlane == 0 || InstPlayer.SelectedPlane == 1)
				ThePlayer.audio.pitch = Mathf.MoveTowards(ThePlayer.audio.pitch, 1, Time.deltaTime * 0.1f);
			if(InstPlayer.SelectedPlane == 5 || InstPlayer.SelectedPlane == 7)
				ThePlayer.audio.pitch = Mathf.MoveTowards(ThePlayer.audio.pitch, 1, Time.deltaTime * 0.6f);
			if(InstPlayer.SelectedPlane == 2 || InstPlayer.SelectedPlane == 3 || InstPlayer.SelectedPlane == 4 || InstPlayer.SelectedPlane == 6 || InstPlayer.SelectedPlane == 8)
				ThePlayer.audio.pitch = Mathf.MoveTowards(ThePlayer.audio.pitch, 1, Time.deltaTime * 0.1f);
			
			foreach (GameObject reactor in GameObject.FindGameObjectsWithTag("Reactor"))
			{
				var z = -1;
				var tempV = reactor.particleEmitter.localVelocity; tempV.z = z; reactor.particleEmitter.localVelocity = tempV;
			}
		}

        // Below is to enhance the effects of Stealth
        if (SkillPoints.UnlockStealth == true)
        {
            // The Stealth GUI texture doubles as the cooldown flag. The Stealth coroutine disables
            // it, and Q is ignored while it is off.
            if (GameObject.Find("Stealth").guiTexture.enabled == true && Input.GetKeyDown(KeyCode.Q))
                StartCoroutine(Stealth());
            if (IsStealth == true)
            {
                foreach (GameObject electric in GameObject.FindGameObjectsWithTag("StealthElectric"))
                {
                    // Scrolls the electric texture by 0.02 per frame, so the speed depends on
                    // frame rate.
                    var z = electric.renderer.material.mainTextureOffset.y + 0.02f;
                    var tempV = electric.renderer.material.mainTextureOffset; tempV.y = z; electric.renderer.material.mainTextureOffset = tempV;
                }
            }
        }
        // Below is to slow down time and let some gameplay more enjoyable.
        if (SkillPoints.UnlockEagleEye == true)
        {
            if (GameObject.Find("EagleEye").guiTexture.enabled == true && Input.GetKeyDown(KeyCode.E))
                Time.timeScale = (0.4f);
            // While timeScale is below 1, a new EagleEye coroutine starts every frame. Each one
            // eases time back toward 1 after its delay.
            if (Time.timeScale < 1)
                StartCoroutine(EagleEye());
        }
	}

    // PARTIAL TERRITORY TO CONTROL ACCELEROMETER MOVEMENTS.
    public virtual void AccelerometerControls ()
	{
		ThePlayer.transform.Translate(Vector3.forward * Time.deltaTime * RegularSpeed);

        // Pitch controls (UpDownSpeed) are now made with upright orientation (x-axis)
        float accelerationX = Mathf.Abs(Input.acceleration.x); //No differences with keyboard/moga/joystick controls
		float sensitivityX = accelerationX * AccSensitivity;
		// Capped at 1. With AccSensitivity 4, a tilt of 0.25 or more already turns at full rate.
		// For example, 0.1 gives 0.4.
		float tempSensX = Mathf.Min(sensitivityX, 1); //Now it's throttle for the longitudinal movement (x-axis)

		if (Input.acceleration.x > 0) //Behind the player, turn right
		{
			ThePlayer.transform.Translate(-Vector3.left * Time.deltaTime * Handling * RollingSpeed * tempSensX);
			if (VerticalWings == false)
                GameObject.FindWithTag("Tilt").transform.rotation = Quaternion.Slerp(transform.rotation, GameObject.Find("Right").transform.rotation, Time.deltaTime * TiltMultiplier * tempSensX); //Alter rotation.
		}
		if (Input.acceleration.x < 0) //Behind the player, turn left
		{
			ThePlayer.transform.Translate(Vector3.left * Time.deltaTime * Handling * RollingSpeed * tempSensX);
			if (VerticalWings == false)
                GameObject.FindWithTag("Tilt").transform.rotation = Quaternion.Slerp(transform.rotation, GameObject.Find("Left").transform.rotation, Time.deltaTime * TiltMultiplier * tempSensX); //Alter rotation.
		}
		if (InvertY == false) //To make the vertical movement.
		{
			// Dives whenever y is above -AccUpDownAngle. The rate is (AccUpDownAngle + y) times 2,
			// so y of 0 with an angle of 0.5 gives 1 times UpDownSpeed.
			if (Input.acceleration.y > -AccUpDownAngle) //Going down
			{
				SmoothFollow.height = 3; //Modify the height of camera
				ThePlayer.transform.Translate(-Vector3.up * Time.deltaTime * UpDownSpeed * (AccUpDownAngle + Input.acceleration.y) * 2);
				GameObject.FindWithTag("Tilt").transform.rotation = Quaternion.Slerp(transform.rotation, GameObject.Find("Down").transform.rotation, Time.deltaTime * TiltMultiplier * (AccUpDownAngle + Input.acceleration.y) * 2); //Fixing the Rotation of the Horizontal Plane
			}
			// At exactly y = -AccUpDownAngle, neither branch runs and the plane holds its pitch.
			if (Input.acceleration.y < -AccUpDownAngle) //Going up
			{
				SmoothFollow.height = 1; //Modify the height of camera
				GameObject.FindWithTag("Tilt").transform.rotation = Quaternion.Slerp(transform.rotation, GameObject.Find("Up").transform.rotation, Time.deltaTime * TiltMultiplier * (-AccUpDownAngle - Input.acceleration.y) * 2); //Fixing the Rotation of the Horizontal Plane
				LimitTopHeight(); //Call for a limit height
			}
		}
		else //Inverting Y-axis
		{
			if (Input.acceleration.y < -AccUpDownAngle) //Going down
			{
				SmoothFollow.height = 3; //Modify the height of camera
				ThePlayer.transform.Translate(-Vector3.up * Time.deltaTime * UpDownSpeed * (-AccUpDownAngle - Input.acceleration.y) * 2);
				GameObject.FindWithTag("Tilt").transform.rotation = Quaternion.Slerp(transform.rotation, GameObject.Find("Down").transform.rotation, Time.deltaTime * TiltMultiplier * (-AccUpDownAngle - Input.acceleration.y) * 2); //Fixing the Rotation of the Horizontal Plane
			}
			if (Input.acceleration.y > -AccUpDownAngle) //Going up
			{
				SmoothFollow.height = 1; //Modify the height of camera
				GameObject.FindWithTag("Tilt").transform.rotation = Quaternion.Slerp(transform.rotation, GameObject.Find("Up").transform.rotation, Time.deltaTime * TiltMultiplier * (AccUpDownAngle + Input.acceleration.y) * 2); //Fixing the Rotation of the Horizontal Plane
				LimitTopHeight(); //Call for a limit height
			}
		}

        // The dead zone of plus or minus 0.2 on x lets the level pose return. Inside it, turning
        // still happens at a reduced rate.
        if (!AirPlane.animation.isPlaying && !VerticalWings)
            if (Input.acceleration.x > -0.2f)
                if (Input.acceleration.x < 0.2f)
                {
                    GameObject.FindWithTag("Tilt").transform.rotation = Quaternion.Slerp(transform.rotation, GameObject.Find("Steady").transform.rotation, Time.deltaTime * TiltMultiplier);
				    SmoothFollow.height = 2; //Normal height
                }

        ////NEW Adding new VerticalWings and Rolling movements using Touch Input
        foreach (Touch touch in Input.touches)
        {
            // To control horizontal rotation - use the Rotation-zones at the Right and Left inside the User Interface.
            if (touch.phase == TouchPhase.Began)            
                FirstTouch = true;
            
            // NEW-NEW Adding Half-Flip
            if (SkillPoints.UnlockHalfFlip == true && FirstTouch == true)
            {
                //Codes to control vertical rotation - This conflicts with other inputs!!
                if (touch.position.x > (Screen.width / 2))
                    if (touch.position.y > (Screen.height / 4))
                    {
                        GameObject.FindWithTag("Tilt").transform.rotation = Quaternion.Slerp(transform.rotation, GameObject.Find("VerticalRight").transform.rotation, Time.deltaTime * TiltMultiplier);
                        VerticalWings = true;
                    }
                if (touch.position.x < (Screen.width / 2))
                    if (touch.position.y > (Screen.height / 4))
                    {
                        GameObject.FindWithTag("Tilt").transform.rotation = Quaternion.Slerp(transform.rotation, GameObject.Find("VerticalLeft").transform.rotation, Time.deltaTime * TiltMultiplier);
                        VerticalWings = true;
                    }
                // VerticalWings clears only when a touch ends. While it is set, the turn tilt and
                // the Steady return are suppressed.
                if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
                    VerticalWings = false;
            }
            
            //NEW-NEW Adding Rolling
            if (SkillPoints.UnlockRolling == true)
                if (touch.phase == TouchPhase.Moved)
                {
                    Vector2 touchDeltaPosition = new Vector2(0, 0);
                    touchDeltaPosition += touch.deltaPosition;
                    if (!AirPlane.animation.isPlaying)
                    {
                        // deltaPosition is in pixels since the last frame, so a swipe faster than
                        // 30 pixels per frame rolls. The threshold depends on screen density and
                        // frame rate.
                        if (touchDeltaPosition.x > 30)
                        {
                            AirPlane.animation.Play("RightRoll");
                        
                            BarrelRoll.audio.Play();
                        }
                        if (touchDeltaPosition.x < -30)
                        {
                            AirPlane.animation.Play("LeftRoll");
                        
                            BarrelRoll.audio.Play();
                        }
                    }
                }
        }


        // Code below allows the player to move forward faster using an accelerating button
        if (AccelerationTouch.Accelerate == true)
		{
			RegularSpeed = Mathf.MoveTowards(RegularSpeed, TopSpeed, Time.deltaTime * Acceleration);
			
			if(InstPlayer.SelectedPlane == 0 || InstPlayer.SelectedPlane == 1)
				ThePlayer.audio.pitch = Mathf.MoveTowards(ThePlayer.audio.pitch, 1.25f, Time.deltaTime * 0.1f);
			if(InstPlayer.SelectedPlane == 5 || InstPlayer.SelectedPlane == 7)
				ThePlayer.audio.pitch = Mathf.MoveTowards(ThePlayer.audio.pitch, 3, Time.deltaTime * 0.6f);
			if(InstPlayer.SelectedPlane == 2 || InstPlayer.SelectedPlane == 3 || InstPlayer.SelectedPlane == 4 || InstPlayer.SelectedPlane == 6 || InstPlayer.SelectedPlane == 8)
				ThePlayer.audio.pitch = Mathf.MoveTowards(ThePlayer.audio.pitch, 1.4f, Time.deltaTime * 0.1f);
			
			foreach (GameObject reactor in GameObject.FindGameObjectsWithTag("Reactor"))
			{
				var z = -1.1f;
				var tempV = reactor.particleEmitter.localVelocity; tempV.z = z; reactor.particleEmitter.localVelocity = tempV;
			}
		}
		else
		{
			RegularSpeed = Mathf.MoveTowards(RegularSpeed, MinSpeed, Time.deltaTime * Acceleration);
			
			if(InstPlayer.SelectedPlane == 0 || InstPlayer.SelectedPlane == 1)
				ThePlayer.audio.pitch = Mathf.MoveTowards(ThePlayer.audio.pitch, 1, Time.deltaTime * 0.1f);
			if(InstPlayer.SelectedPlane == 5 || InstPlayer.SelectedPlane == 7)
				ThePlayer.audio.pitch = Mathf.MoveTowards(ThePlayer.audio.pitch, 1, Time.deltaTime * 0.6f);
			if(InstPlayer.SelectedPlane == 2 || InstPlayer.SelectedPlane == 3 || InstPlayer.SelectedPlane == 4 || InstPlayer.SelectedPlane == 6 || InstPlayer.SelectedPlane == 8)
				ThePlayer.audio.pitch = Mathf.MoveTowards(ThePlayer.audio.pitch, 1, Time.deltaTime * 0.1f);
			
			foreach (GameObject reactor in GameObject.FindGameObjectsWithTag("Reactor"))
			{
				var z = -1;
				var tempV = reactor.particleEmitter.localVelocity; tempV.z = z; reactor.particleEmitter.localVelocity = tempV;
			}
		}

        // Code below avoid each axis going crazy with the rotation
        if (AirPlane.animation.isPlaying)
            RollingSpeed = (1.5f) * SkillPoints.Dexterity;
        else
            RollingSpeed = 1;

        // Below is to enhance the effects of Stealth
        if (SkillPoints.UnlockStealth == true)
        {
            if (GameObject.Find("Stealth").guiTexture.enabled == true && Input.GetKeyDown(KeyCode.Q))
                StartCoroutine(Stealth());
            if (IsStealth == true)
            {
                foreach (GameObject electric in GameObject.FindGameObjectsWithTag("StealthElectric"))
                {
                    var z = electric.renderer.material.mainTextureOffset.y + 0.02f;
                    var tempV = electric.renderer.material.mainTextureOffset; tempV.y = z; electric.renderer.material.mainTextureOffset = tempV;
                }
            }
        }
        // Below is to slow down time and let some gameplay more enjoyable.
        if (SkillPoints.UnlockEagleEye == true)
        {
            if (GameObject.Find("EagleEye").guiTexture.enabled == true && Input.GetKeyDown(KeyCode.E))
                Time.timeScale = (0.4f);
            if (Time.timeScale < 1)
                StartCoroutine(EagleEye());
        }
	}

    // PARTIAL TERRITORY TO CONTROL JOYSTICK MOVEMENTS.    
    public virtual IEnumerator JoystickControls ()
	{
		ThePlayer.transform.Translate(Vector3.forward * Time.deltaTime * RegularSpeed);

		// Stick axes below 0.1 in magnitude are a dead zone. Above it, turn strength scales with
		// the deflection.
		if (LeftJoystick.position.x > .1f) //Behind the player, turn right
		{
			ThePlayer.transform.Translate( -Vector3.left * Time.deltaTime * Handling * RollingSpeed * LeftJoystick.position.x);
			if (VerticalWings == false)
                GameObject.FindWithTag("Tilt").transform.rotation = Quaternion.Slerp(transform.rotation, GameObject.Find("Right").transform.rotation, Time.deltaTime * TiltMultiplier * LeftJoystick.position.x); //Alter rotation.
		}
		if (LeftJoystick.position.x < -.1f) //Behind the player, turn left
		{
			ThePlayer.transform.Translate( Vector3.left * Time.deltaTime * Handling * RollingSpeed * -LeftJoystick.position.x);
			if (VerticalWings == false)
                GameObject.FindWithTag("Tilt").transform.rotation = Quaternion.Slerp(transform.rotation, GameObject.Find("Left").transform.rotation, Time.deltaTime * TiltMultiplier * -LeftJoystick.position.x); //Alter rotation.
		}
		if (InvertY == false) //To make the vertical movement.
		{
			if (LeftJoystick.position.y > .1f)
			{
				SmoothFollow.height = 3; //Modify the height of camera while going down
				ThePlayer.transform.Translate( -Vector3.up * Time.deltaTime * UpDownSpeed * LeftJoystick.position.y);
                GameObject.FindWithTag("Tilt").transform.rotation = Quaternion.Slerp(transform.rotation, GameObject.Find("Down").transform.rotation, Time.deltaTime * TiltMultiplier * LeftJoystick.position.y);
			}
			if (LeftJoystick.position.y < -.1f)
			{
				SmoothFollow.height = 1; //Modify the height of camera while going up
				GameObject.FindWithTag("Tilt").transform.rotation = Quaternion.Slerp(transform.rotation, GameObject.Find("Up").transform.rotation, Time.deltaTime * TiltMultiplier * -LeftJoystick.position.y); //Fixing the Rotation of the Horizontal Plane
				LimitTopHeight();
			}
		}
		else //Inverting Y-axis
		{
			if (LeftJoystick.position.y > .1f)
			{
				SmoothFollow.height = 1; //Modify the height of camera while going up
				GameObject.FindWithTag("Tilt").transform.rotation = Quaternion.Slerp(transform.rotation, GameObject.Find("Up").transform.rotation, Time.deltaTime * TiltMultiplier * LeftJoystick.position.y); //Fixing the Rotation of the Horizontal Plane
				LimitTopHeight();
			}
			if (LeftJoystick.position.y < -.1f)
			{
				SmoothFollow.height = 3; //Modify the height of camera while going down
				ThePlayer.transform.Translate( -Vector3.up * Time.deltaTime * UpDownSpeed * -LeftJoystick.position.y);
                GameObject.FindWithTag("Tilt").transform.rotation = Quaternion.Slerp(transform.rotation, GameObject.Find("Down").transform.rotation, Time.deltaTime * TiltMultiplier * -LeftJoystick.position.y);
			}
		}

        if (LeftJoystick.position.y > -.1f && LeftJoystick.position.y < .1f &&
            LeftJoystick.position.x > -.1f && LeftJoystick.position.x < .1f && VerticalWings == false)
			{
				GameObject.FindWithTag("Tilt").transform.rotation = Quaternion.Slerp(transform.rotation, GameObject.Find("Steady").transform.rotation, Time.deltaTime * TiltMultiplier);
				SmoothFollow.height = 2; //Normal height
			}
		////NEW Adding new VerticalWings and Rolling movements using the second joystick
        //This conflicts with other inputs!!
        if (SkillPoints.UnlockHalfFlip == true)
        {
            // The right stick needs more than 0.7 deflection for the vertical pose. The band from
            // -0.7 to 0.7 clears VerticalWings, and exactly plus or minus 0.7 leaves it unchanged.
            if (RightJoystick.position.x > .7f && !AirPlane.animation["LeftRoll"].enabled)
            {
                VerticalWings = true;
                GameObject.FindWithTag("Tilt").transform.rotation = Quaternion.Slerp(transform.rotation, GameObject.Find("VerticalRight").transform.rotation, Time.deltaTime * TiltMultiplier * RightJoystick.position.x);
            }
            if (RightJoystick.position.x < -.7f && !AirPlane.animation["RightRoll"].enabled)
            {
                VerticalWings = true;
                GameObject.FindWithTag("Tilt").transform.rotation = Quaternion.Slerp(transform.rotation, GameObject.Find("VerticalLeft").transform.rotation, Time.deltaTime * TiltMultiplier * -RightJoystick.position.x);
            }
            if (RightJoystick.position.x > -.7f && RightJoystick.position.x < .7f)
                VerticalWings = false;
        }
        //Adding rolling codes
		if (SkillPoints.UnlockRolling == true)
        {
            foreach (Touch touch in Input.touches)
            {
                if(touch.phase == TouchPhase.Began)
                    if(GameObject.Find("RightJoyStickContainer").guiTexture.HitTest(touch.position) && !AirPlane.animation.isPlaying)
                    {
                        DoubleTap = DoubleTap + 1;
                        DoubleTapTime = Time.time;
                        // A double tap with the left stick centred rolls nothing and leaves the
                        // count at 2. The count then needs another tap, making 3, before the reset
                        // clears it.
                        if (DoubleTap >= 2 && LeftJoystick.position.x > .1f) //Double tap the right joystick to activate a rolling
                        {
                            AirPlane.animation.Play("RightRoll");
                            DoubleTap = 0;
                        }
                        if (DoubleTap >= 2 && LeftJoystick.position.x < -.1f) //Double tap the right joystick to activate a rolling
                        {
                            AirPlane.animation.Play("LeftRoll");
                            DoubleTap = 0;
                        }
                    }
            }

            if ((DoubleTap == 1 || DoubleTap > 2) && Time.time - DoubleTapTime >= 0.3f) //Oops! Time is Over or Triple Tap
            {
				DoubleTap = 0;
            }
        }

        // Code below avoid each axis going crazy with the rotation
        if (AirPlane.animation.isPlaying)
            RollingSpeed = (1.5f) * SkillPoints.Dexterity;
        else
            RollingSpeed = 1;

        // Code below allow the player to move forward faster using the right joystick
		if (RightJoystick.position.y > .3f)
		{
			// The boost rate scales with the right stick deflection, but the decay below uses the
			// full rate.
			RegularSpeed = Mathf.MoveTowards(RegularSpeed, TopSpeed, Time.deltaTime * Acceleration * RightJoystick.position.y);
			
			if(InstPlayer.SelectedPlane == 0 || InstPlayer.SelectedPlane == 1)
				ThePlayer.audio.pitch = Mathf.MoveTowards(ThePlayer.audio.pitch, 1.25f, Time.deltaTime * 0.1f);
			if(InstPlayer.SelectedPlane == 5 || InstPlayer.SelectedPlane == 7)
				ThePlayer.audio.pitch = Mathf.MoveTowards(ThePlayer.audio.pitch, 3, Time.deltaTime * 0.6f);
			if(InstPlayer.SelectedPlane == 2 || InstPlayer.SelectedPlane == 3 || InstPlayer.SelectedPlane == 4 || InstPlayer.SelectedPlane == 6 || InstPlayer.SelectedPlane == 8)
				ThePlayer.audio.pitch = Mathf.MoveTowards(ThePlayer.audio.pitch, 1.4f, Time.deltaTime * 0.1f);
			
			foreach (GameObject reactor in GameObject.FindGameObjectsWithTag("Reactor"))
			{
				var z = -1.1f;
				var tempV = reactor.particleEmitter.localVelocity; tempV.z = z; reactor.particleEmitter.localVelocity = tempV;
			}
		}
		else
		{
			RegularSpeed = Mathf.MoveTowards(RegularSpeed, MinSpeed, Time.deltaTime * Acceleration);
			
			if(InstPlayer.SelectedPlane == 0 || InstPlayer.SelectedPlane == 1)
				ThePlayer.audio.pitch = Mathf.MoveTowards(ThePlayer.audio.pitch, 1, Time.deltaTime * 0.1f);
			if(InstPlayer.SelectedPlane == 5 || InstPlayer.SelectedPlane == 7)
				ThePlayer.audio.pitch = Mathf.MoveTowards(ThePlayer.audio.pitch, 1, Time.deltaTime * 0.6f);
			if(InstPlayer.SelectedPlane == 2 || InstPlayer.SelectedPlane == 3 || InstPlayer.SelectedPlane == 4 || InstPlayer.SelectedPlane == 6 || InstPlayer.SelectedPlane == 8)
				ThePlayer.audio.pitch = Mathf.MoveTowards(ThePlayer.audio.pitch, 1, Time.deltaTime * 0.1f);
			
			foreach (GameObject reactor in GameObject.FindGameObjectsWithTag("Reactor"))
			{
				var z = -1;
				var tempV = reactor.particleEmitter.localVelocity; tempV.z = z; reactor.particleEmitter.localVelocity = tempV;
			}
		}

        // Below is to enhance the effects of Stealth
        if (SkillPoints.UnlockStealth == true)
        {
            if (GameObject.Find("Stealth").guiTexture.enabled == true && Input.GetKeyDown(KeyCode.Q))
                StartCoroutine(Stealth());
            if (IsStealth == true)
            {
                foreach (GameObject electric in GameObject.FindGameObjectsWithTag("StealthElectric"))
                {
                    var z = electric.renderer.material.mainTextureOffset.y + 0.02f;
                    var tempV = electric.renderer.material.mainTextureOffset; tempV.y = z; electric.renderer.material.mainTextureOffset = tempV;
                }
            }
        }
        // Below is to slow down time and let some gameplay more enjoyable.
        if (SkillPoints.UnlockEagleEye == true)
        {
            if (GameObject.Find("EagleEye").guiTexture.enabled == true && Input.GetKeyDown(KeyCode.E))
                Time.timeScale = (0.4f);
            if (Time.timeScale < 1)
                StartCoroutine(EagleEye());
        }
        yield break;
	}
    // END OF JOYSTICK MOVEMENTS.
	
	//Limits the flying height above the ground.
	public virtual void  LimitTopHeight ()
	{
		// Bit 9 is set, so only colliders on layer 9 (the ground for height purposes) stop the
		// ray.
		int layerMask = 1 << 9; //only hit layer 9
		var hit = new RaycastHit();
        // The cast length equals TopHeight, so the lift applies only below that altitude over
        // ground.
        if (Physics.Raycast(ThePlayer.transform.position, ThePlayer.transform.TransformDirection(Vector3.down), out hit, TopHeight, layerMask))
		{
            if (Splash.IsWebPlayer == true) //On PC/Mac
				ThePlayer.transform.Translate( Vector3.up * Time.deltaTime * UpDownSpeed);
            else if (IsAccelerometer == true) //If using accelerometer
                if (InvertY == false)
                    ThePlayer.transform.Translate(Vector3.up * Time.deltaTime * UpDownSpeed * (-AccUpDownAngle - Input.acceleration.y) * 2.5f);
                else
                    ThePlayer.transform.Translate(Vector3.up * Time.deltaTime * UpDownSpeed * (AccUpDownAngle + Input.acceleration.y) * 2.5f);
            else //If using joystick
                if (InvertY == false)
                    ThePlayer.transform.Translate(Vector3.up * Time.deltaTime * UpDownSpeed * -LeftJoystick.position.y);
                else
                    ThePlayer.transform.Translate(Vector3.up * Time.deltaTime * UpDownSpeed * LeftJoystick.position.y);
		}
	}
	
	//Tiny hack to fix problem with Road6 and "LimitTopHeight"
	public virtual void  DownHillFixTopHeight ()
	{
		// Layer 9, as in LimitTopHeight. The cast reaches TopHeight + 10 so the plane can sense
		// ground that falls away beneath it.
		int layerMask = 1 << 9; //only hit layer 9
		var hit = new RaycastHit();        
        // The empty body is intentional. A miss leaves hit at its defaults, with distance 0 and
        // transform null.
        if (Physics.Raycast(ThePlayer.transform.position, ThePlayer.transform.TransformDirection(Vector3.down), out hit, TopHeight + 10, layerMask))
        {}
		// On a miss hit.transform is null and this throws, but only if the distance test passes
		// first, which a default distance of 0 does not.
		if (hit.distance > TopHeight + 1 && hit.transform.gameObject == GameObject.Find("Road6"))
			FixDownHill = true;
		if (hit.distance < TopHeight - 1)
			FixDownHill = false;
		if (FixDownHill == true)
		{
			// The descent rate is half of UpDownSpeed. With UpDownSpeed 7.5, that is 3.75 units
			// per second.
			ThePlayer.transform.Translate(-Vector3.up * Time.deltaTime * UpDownSpeed / 2);
			GameObject.FindWithTag("Tilt").transform.rotation = Quaternion.Slerp(transform.rotation, GameObject.Find("Down").transform.rotation,Time.deltaTime * TiltMultiplier);
		}
		// Off Road6 the plane is pulled gently down toward TopHeight once it is more than 0.15
		// above it, so it follows the terrain down.
		if (hit.distance > TopHeight + .15f && hit.transform.gameObject != GameObject.Find("Road6"))
			ThePlayer.transform.Translate(-Vector3.up * Time.deltaTime * UpDownSpeed / 2);
	}
	
	//Align to normals. Please don't change this.
	public virtual void  AlignToNormals ()
	{
		// Layer 8 only. The ray casts to the player's right, up to 180 units, to find a wall or
		// curved surface.
		int layerMask = 1 << 8; //only hit layer 8
		var hit = new RaycastHit();
        if (Physics.Raycast(ThePlayer.transform.position, ThePlayer.transform.TransformDirection(Vector3.right), out hit, 180f, layerMask))
		{
			// Turns the root so its left points along the surface normal.
			var rot = Quaternion.FromToRotation(-Vector3.right, hit.normal);
			// Alignment speeds up with flight speed. At 120 the blend rate is 3 per second.
			var tempRegularSpeed = RegularSpeed * 0.025f;
			ThePlayer.transform.rotation = Quaternion.Slerp(ThePlayer.transform.rotation, rot, Time.deltaTime * tempRegularSpeed);
		}
	}
	
	//Handling Stealth in Gameplay
	public virtual IEnumerator  Stealth ()
	{
		GameObject.Find("Stealth").guiTexture.enabled = false;
		GameObject.Find("Q").guiText.enabled = false;
		IsStealth = true;
        foreach (GameObject electric in GameObject.FindGameObjectsWithTag("StealthElectric"))
		    electric.renderer.enabled = true;
		// Effects turn on first, and the material switches 0.2 seconds later. StealthMat must hold
		// at least two entries.
		yield return new WaitForSeconds(0.2f);
		AirPlane.renderer.material = StealthMat[1];
		// The color is reapplied after each material swap, since the new material has none of the
		// plane's colouring.
		PlaneTextureRef.PlaneColor();
		// Lasts 5 seconds per StealthTime unit. The GUI texture and hint stay hidden after it
		// ends, so re-enabling them is left to other code.
		yield return new WaitForSeconds(5f * SkillPoints.StealthTime);
        foreach (GameObject electric in GameObject.FindGameObjectsWithTag("StealthElectric"))
		    electric.renderer.enabled = false;
		AirPlane.renderer.material = StealthMat[0];
		PlaneTextureRef.PlaneColor();
		IsStealth = false;
	}
	
	//Adding slow motion to the gameplay
	public virtual IEnumerator  EagleEye ()
	{
		GameObject.Find("EagleEye").guiTexture.enabled = false;
		GameObject.Find("E").guiText.enabled = false;
		// This waits in scaled time, so at a timeScale of 0.4 a 2 second wait takes 5 real
		// seconds.
		yield return new WaitForSeconds(2f * SkillPoints.EagleEyeTime);
		// One step of 0.5 times deltaTime per coroutine instance. Recovery to 1 comes from the
		// many instances Update keeps starting.
		Time.timeScale = Mathf.MoveTowards(Time.timeScale, 1, Time.deltaTime * 0.5f);
	}
	#endregion
}
