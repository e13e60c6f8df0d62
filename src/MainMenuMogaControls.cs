/*
 * Drives main-menu navigation from a Moga gamepad and keeps the current selection in the GUI
 * textures themselves: the selected button has alpha 0.5 and the others are dimmed to 0.25. Update
 * reads the buttons, the D-pad (only on controllers reported as Pro) and the left stick. Direction
 * inputs go to the ScrollMenu methods, which move the highlight. A and B go to ActionButton and
 * BackButton, which call the selected button's component cached in Awake. Any new touch clears the
 * shared Controls.IsMogaController flag, and the next controller navigation or action input then
 * resets the highlight to Start and Continue and loads scene 1 instead of acting.
 */
using System;
using UnityEngine;

[Serializable]

public class MainMenuMogaControls : MonoBehaviour
{

	/// <summary>
	/// Stick latch: a left-stick push that fires a scroll sets this false, and it becomes true
	/// again only once both axes return inside ±0.4, so a held stick scrolls once rather than every
	/// frame.
	/// </summary>
	private bool OnlyOnce = true;
	
	/// <summary>
	/// Flipped each time ActionButton fires on the About button, and flipped back by BackButton
	/// when false. While it is false, Down, Up and Left will not move the highlight away from
	/// About, and B toggles this back instead of going back.
	/// </summary>
	private bool AboutFix = true;
			
	private Moga_Input Input = null;
	
	/// <summary>
	/// Supplies the button and axis names that Update passes to Moga_Input.
	/// </summary>
	private Moga_ControllerManager MogaController = null;
	
	private StartGame StartTheGameRef;
	
	private MoreGames MoreGamesRef;
	
	private Sound SoundRef;
	
	private About AboutRef;
	
	private LikeButton LikeButtonRef;
	
	private Leaderboards LeaderboardsRef;
	
	private AndroidBackKey AndroidBackKeyRef;
	
	public virtual void Awake()
	{
		// Each lookup finds a scene object by exact name; if one is absent, GameObject.Find
		// returns null and the GetComponent call throws, so all eight objects must exist when the
		// menu loads.
		MogaController = (Moga_ControllerManager) GameObject.Find("MogaControllerManager").GetComponent(typeof(Moga_ControllerManager));
		StartTheGameRef = (StartGame) GameObject.Find("Start").GetComponent(typeof(StartGame));
		MoreGamesRef = (MoreGames) GameObject.Find("MoreGames").GetComponent(typeof(MoreGames));
		SoundRef = (Sound) GameObject.Find("Sound").GetComponent(typeof(Sound));
		AboutRef = (About) GameObject.Find("AboutButton").GetComponent(typeof(About));
		LikeButtonRef = (LikeButton) GameObject.Find("LikeButton").GetComponent(typeof(LikeButton));
		LeaderboardsRef = (Leaderboards) GameObject.Find("Leaderboards").GetComponent(typeof(Leaderboards));
		AndroidBackKeyRef = (AndroidBackKey) GameObject.Find("AndroidBackKey").GetComponent(typeof(AndroidBackKey));
	}
    public virtual void Start()
    {
    
    	bool CheckIfMogaController = true;
    
    	// Entering the menu already in controller mode highlights Start and Continue at once;
    	// otherwise the alphas are left as the scene set them until the first controller input.
    	if (Controls.IsMogaController == CheckIfMogaController)
    		SetStartPosition();
    		
    	Input = (Moga_Input) gameObject.GetComponent(typeof(Moga_Input));
    	Moga_Input.RegisterMogaController();
    	
    }
    
    /// <summary>
    /// Resets the menu to its controller starting state: dims every UnselectedGui object, stops the
    /// animations on Start and Continue, highlights both at 0.5 and turns controller mode on.
    /// </summary>
    public virtual void SetStartPosition()
    {
    
    	foreach (GameObject objects in GameObject.FindGameObjectsWithTag("UnselectedGui"))
    	{
			float Alpha = 0.25f;
	    	Color color = objects.guiTexture.color;
	    	color.a = Alpha;

	    	objects.guiTexture.color = color;   	
    	}
    	
    	GameObject.Find("Start").animation.Stop();
    	GameObject.Find("Continue").animation.Stop();
    	
    	float AlphaStart = 0.5f;
	    Color colorStart = GameObject.Find("Start").guiTexture.color;
	    colorStart.a = AlphaStart;
	    GameObject.Find("Start").guiTexture.color = colorStart;
	    
	    float AlphaContinue = 0.5f;
	    Color colorContinue = GameObject.Find("Continue").guiTexture.color;
	    colorContinue.a = AlphaContinue;
	    GameObject.Find("Continue").guiTexture.color = colorContinue;
	    
	    // Because the flag is reached through the type, it is still true after the scene load that
	    // the scroll and action callers perform right after this call.
	    Controls.IsMogaController = true;
    
    }    
    
    /// <summary>
    /// Sets alpha 0.25 on every object tagged UnselectedGui; each scroll calls it before raising
    /// the new target, so the old highlight is cleared and only the new button tests as selected.
    /// </summary>
    public virtual void DimGui()
    {
    
    	foreach (GameObject objects in GameObject.FindGameObjectsWithTag("UnselectedGui"))
    	{
			float Alpha = 0.25f;
	    	Color color = objects.guiTexture.color;
	    	color.a = Alpha;

	    	objects.guiTexture.color = color;   	
    	}
    
    }
    
    /// <summary>
    /// Moves the highlight one step down the column Leaderboards, LikeButton, AboutButton, Sound;
    /// from Sound or any other button it does nothing. Because the tests form an else-if chain, one
    /// call moves exactly one step, even though each step makes the next test true.
    /// </summary>
    public virtual void ScrollMenuDown()
    {
    
    	bool CheckAboutFix = true;
    
    	// Outside controller mode any scroll first rebuilds the start highlight and reloads scene
    	// 1 instead of moving; the same guard heads every scroll method and ActionButton.
    	if (!Controls.IsMogaController)
    	{
    	
    		SetStartPosition();
    	
			Application.LoadLevel(1);
			
		}
		else
		{
    	
	    	// Selection is read back from alpha by exact equality with 0.5f, so an alpha at any
	    	// other value, such as partway through an animation, counts as not selected.
	    	if (GameObject.Find("Leaderboards").guiTexture.color.a == 0.5f)
	    	{    	
				DimGui();
				
		    	float A = 0.5f;
		    	
		    	Color ColorLikeButton = GameObject.Find("LikeButton").guiTexture.color;
		    	
		    	ColorLikeButton.a = A;
		    	
		    	GameObject.Find("LikeButton").guiTexture.color = ColorLikeButton; 
		    }
		    else if (GameObject.Find("LikeButton").guiTexture.color.a == 0.5f)
		    {
		    
		    	DimGui();
		    
		    	float A = 0.5f;
		    	
		    	Color ColorAbout = GameObject.Find("AboutButton").guiTexture.color;
		    	
		    	ColorAbout.a = A;
		    	
		    	GameObject.Find("AboutButton").guiTexture.color = ColorAbout;  
		    }
		    else if (GameObject.Find("AboutButton").guiTexture.color.a == 0.5f && AboutFix == CheckAboutFix)
		    {
		    
		    	// Reached only when AboutFix is true; after an odd number of About presses the
		    	// highlight stays on About until B or another A press flips the flag back.
		    	DimGui();
		    
		    	float A = 0.5f;
		    	
		    	Color ColorSound = GameObject.Find("Sound").guiTexture.color;
		    	
		    	ColorSound.a = A;
		    	
		    	GameObject.Find("Sound").guiTexture.color = ColorSound;   
		    }
	    }
    
    }
    
    /// <summary>
    /// Reverse of ScrollMenuDown along Sound, AboutButton, LikeButton, Leaderboards, with the same
    /// AboutFix block on leaving About; Sound is tested first, so a single press climbs one step.
    /// </summary>
    public virtual void ScrollMenuUp()
    {
    
    	bool CheckAboutFix = true;
    
    	if (!Controls.IsMogaController)
    	{
    	
    		SetStartPosition();
    	
			Application.LoadLevel(1);
			
		}
		else
		{
    	
	    	if (GameObject.Find("Sound").guiTexture.color.a == 0.5f)
		    {
		    
		    	DimGui();
		    
		    	float A = 0.5f;
		    	
		    	Color ColorAbout = GameObject.Find("AboutButton").guiTexture.color;
		    	
		    	ColorAbout.a = A;
		    	
		    	GameObject.Find("AboutButton").guiTexture.color = ColorAbout;
		    } 
		    else if (GameObject.Find("AboutButton").guiTexture.color.a == 0.5f && AboutFix == CheckAboutFix)
		    {
		    
		    	DimGui();
		    
		    	float A = 0.5f;
		    	
		    	Color ColorLikeButton = GameObject.Find("LikeButton").guiTexture.color;
		    	
		    	ColorLikeButton.a = A;
		    	
		    	GameObject.Find("LikeButton").guiTexture.color = ColorLikeButton;
		    }
		    else if (GameObject.Find("LikeButton").guiTexture.color.a == 0.5f)
		    {
		    
		    	DimGui();
		    
		    	float A = 0.5f;
		    	
		    	Color ColorLeaderboards = GameObject.Find("Leaderboards").guiTexture.color;
		    	
		    	ColorLeaderboards.a = A;
		    	
		    	GameObject.Find("Leaderboards").guiTexture.color = ColorLeaderboards;  
		    }
	    }
    
    }
    
    /// <summary>
    /// From the Start/Continue pair the highlight goes to MoreGames; from Sound, About (when
    /// AboutFix is true), LikeButton or Leaderboards it returns to the pair. From MoreGames nothing
    /// changes.
    /// </summary>
    public virtual void ScrollMenuLeft()
    {
    
    	bool CheckAboutFix = true;
    
    	if (!Controls.IsMogaController)
    	{
    	
    		SetStartPosition();
    	
			Application.LoadLevel(1);
			
		}
		else
		{
    	
	    	// Start and Continue are always raised together, so either one at 0.5 means the pair
	    	// is selected.
	    	if (GameObject.Find("Start").guiTexture.color.a == 0.5f || GameObject.Find("Continue").guiTexture.color.a == 0.5f)
	    	{
	    		DimGui();
	    		float A = 0.5f;
		    	
		    	Color ColorMoreGames = GameObject.Find("MoreGames").guiTexture.color;
		    	
		    	ColorMoreGames.a = A;
		    	
		    	GameObject.Find("MoreGames").guiTexture.color = ColorMoreGames;  	
	    	}
	    	else if (GameObject.Find("Sound").guiTexture.color.a == 0.5f)
	    	{    	
				DimGui();
				
		    	float A = 0.5f;
		    	
		    	Color ColorStart = GameObject.Find("Start").guiTexture.color;
		    	
		    	ColorStart.a = A;
		    	
		    	GameObject.Find("Start").guiTexture.color = ColorStart;
		    	
		    	float B = 0.5f;
		    	
		    	Color ColorContinue = GameObject.Find("Continue").guiTexture.color;
		    	
		    	ColorContinue.a = B;
		    	
		    	GameObject.Find("Continue").guiTexture.color = ColorContinue; 
		    }
		    else if (GameObject.Find("AboutButton").guiTexture.color.a == 0.5f && AboutFix == CheckAboutFix)
		    {
		    	DimGui();
		    	float A = 0.5f;
		    	
		    	Color ColorStart = GameObject.Find("Start").guiTexture.color;
		    	
		    	ColorStart.a = A;
		    	
		    	GameObject.Find("Start").guiTexture.color = ColorStart;
		    	
		    	float B = 0.5f;
		    	
		    	Color ColorContinue = GameObject.Find("Continue").guiTexture.color;
		    	
		    	ColorContinue.a = B;
		    	
		    	GameObject.Find("Continue").guiTexture.color = ColorContinue; 
		    }
		    else if (GameObject.Find("LikeButton").guiTexture.color.a == 0.5f)
		    {
		    
		    	DimGui();
		    	float A = 0.5f;
		    	
		    	Color ColorStart = GameObject.Find("Start").guiTexture.color;
		    	
		    	ColorStart.a = A;
		    	
		    	GameObject.Find("Start").guiTexture.color = ColorStart;
		    	
		    	float B = 0.5f;
		    	
		    	Color ColorContinue = GameObject.Find("Continue").guiTexture.color;
		    	
		    	ColorContinue.a = B;
		    	
		    	GameObject.Find("Continue").guiTexture.color = ColorContinue; 
		    }
		    else if (GameObject.Find("Leaderboards").guiTexture.color.a == 0.5f)
		    {
		    
		    	DimGui();
		    	float A = 0.5f;
		    	
		    	Color ColorStart = GameObject.Find("Start").guiTexture.color;
		    	
		    	ColorStart.a = A;
		    	
		    	GameObject.Find("Start").guiTexture.color = ColorStart;
		    	
		    	float B = 0.5f;
		    	
		    	Color ColorContinue = GameObject.Find("Continue").guiTexture.color;
		    	
		    	ColorContinue.a = B;
		    	
		    	GameObject.Find("Continue").guiTexture.color = ColorContinue; 
		    }
	    }
    
    }
    
    /// <summary>
    /// From the Start/Continue pair the highlight goes to LikeButton, and from MoreGames it goes
    /// back to the pair; there is no AboutFix test because About is not a source here.
    /// </summary>
    public virtual void ScrollMenuRight()
    {
    
    	if (!Controls.IsMogaController)
    	{
    	
    		SetStartPosition();
    	
			Application.LoadLevel(1);
			
		}
		else
		{
    	
	    	if (GameObject.Find("Start").guiTexture.color.a == 0.5f || GameObject.Find("Continue").guiTexture.color.a == 0.5f)
	    	{
	    		DimGui();
	    		float A = 0.5f;
		    	
		    	Color ColorLikeButton = GameObject.Find("LikeButton").guiTexture.color;
		    	
		    	ColorLikeButton.a = A;
		    	
		    	GameObject.Find("LikeButton").guiTexture.color = ColorLikeButton; 	
	    	}
	    	else if (GameObject.Find("MoreGames").guiTexture.color.a == 0.5f)
	    	{    	
				DimGui();
				
		    	float A = 0.5f;
		    	
		    	Color ColorStart = GameObject.Find("Start").guiTexture.color;
		    	
		    	ColorStart.a = A;
		    	
		    	GameObject.Find("Start").guiTexture.color = ColorStart;
		    	
		    	float B = 0.5f;
		    	
		    	Color ColorContinue = GameObject.Find("Continue").guiTexture.color;
		    	
		    	ColorContinue.a = B;
		    	
		    	GameObject.Find("Continue").guiTexture.color = ColorContinue; 
		    }
	    }
    
    }
    
    /// <summary>
    /// Activates whichever button tests as selected, checking Start/Continue, MoreGames, Sound,
    /// About, LikeButton and Leaderboards in that order and acting on the first match only.
    /// </summary>
    public virtual void ActionButton()
   	{
    
    	if (!Controls.IsMogaController)
    	{
    	
    		SetStartPosition();
    	
			Application.LoadLevel(1);
			
		}
		else if (GameObject.Find("Start").guiTexture.color.a == 0.5f || GameObject.Find("Continue").guiTexture.color.a == 0.5f)
    	{   
    		StartTheGameRef.StartTheGame();
    	}
    	else if (GameObject.Find("MoreGames").guiTexture.color.a == 0.5f)
    	{
    	
    		MoreGamesRef.LaunchMoreGames();
		}
		else if (GameObject.Find("Sound").guiTexture.color.a == 0.5f)
		{
		
			SoundRef.ToggleSound();
		
		}
		else if (GameObject.Find("AboutButton").guiTexture.color.a == 0.5f)
		{
		
			// Toggled before the text is shown so that BackButton and the About scroll guards know
			// its state; an even number of presses brings it back to true.
			AboutFix = !AboutFix;
		
			AboutRef.ShowAboutText();  
		}
		else if (GameObject.Find("LikeButton").guiTexture.color.a == 0.5f)
		{
		
			LikeButtonRef.ShowFacebookDialog();  
		}
		else if (GameObject.Find("Leaderboards").guiTexture.color.a == 0.5f)
		{
		
			LeaderboardsRef.ShowLeaderBoards();  
		}
    
    }
    
    /// <summary>
    /// With AboutFix true, B performs the Android back action; with it false, B undoes the last
    /// About press by flipping the flag and calling ShowAboutText again. Unlike the other actions,
    /// it does not check controller mode.
    /// </summary>
    public virtual void BackButton()
    {
    	
    	bool CheckAboutFix = true;
    
     	if (AboutFix == CheckAboutFix)
    	{
    		AndroidBackKeyRef.Back();
    	}
    	else
    	{
    		AboutFix = !AboutFix;
		
			AboutRef.ShowAboutText();  
    	}
    
    }
    
	/// <summary>
	/// Polls the controller once per frame. Each button test is independent, so several can fire in
	/// one frame, and buttons other than A, B, Start and the directions are only logged.
	/// </summary>
	public virtual void Update()
	{
		
		bool CheckOnlyOnce = true;
		
		bool CheckIfMogaController;
	
		// Any new touch switches the menu to touch mode, and controller inputs handled below in
		// the same frame then take the reload path.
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
		if (Moga_Input.GetKeyDown(MogaController.p1ButtonB))
		{
			BackButton();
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
		// Start begins the game directly, whatever is selected and whether or not controller mode
		// is on.
		if (Moga_Input.GetKeyDown(MogaController.p1ButtonStart))
		{
			StartTheGameRef.StartTheGame();
			Debug.Log("Start");
		}
		// The D-pad is read only when the manager reports a Pro controller; the left stick below
		// is read for any controller.
		CheckIfMogaController = MogaController.isControllerMogaPro();
		if (CheckIfMogaController == CheckOnlyOnce)
		{
			if (Moga_Input.GetKeyDown(MogaController.p1ButtonDPadUp))
			{
				ScrollMenuUp();
				Debug.Log("DPadUp");
			}
			if (Moga_Input.GetKeyDown(MogaController.p1ButtonDPadDown))
			{
				ScrollMenuDown();
				Debug.Log("DPadDown");
			}
			if (Moga_Input.GetKeyDown(MogaController.p1ButtonDPadRight))
			{
				ScrollMenuRight();
				Debug.Log("DPadRight");
			}
			if (Moga_Input.GetKeyDown(MogaController.p1ButtonDPadLeft))
			{
				ScrollMenuLeft();
				Debug.Log("DPadLeft");
			}
		}
		// A push fires past ±0.5 and re-arms only when both axes are inside ±0.4. For example,
		// horizontal 0.8 scrolls right once and clears OnlyOnce; easing to 0.45 still does
		// nothing. Negative vertical counts as up, and at most one of these four fires per frame,
		// in the order left, right, up, down.
		if (Moga_Input.GetAxis(MogaController.p1AxisHorizontal) < -0.5 && OnlyOnce == CheckOnlyOnce)
		{
			OnlyOnce = false;
			ScrollMenuLeft();
			Debug.Log("LeftJoyStickLeft");
		}
		if (Moga_Input.GetAxis(MogaController.p1AxisHorizontal) > 0.5 && OnlyOnce == CheckOnlyOnce)
		{
			OnlyOnce = false;
			ScrollMenuRight();
			Debug.Log("LeftJoyStickRight");
		}
		if (Moga_Input.GetAxis(MogaController.p1AxisVertical) < -0.5 && OnlyOnce == CheckOnlyOnce)
		{
			OnlyOnce = false;
			ScrollMenuUp();
			Debug.Log("LeftJoyStickUp");
		}
		if (Moga_Input.GetAxis(MogaController.p1AxisVertical) > 0.5 && OnlyOnce == CheckOnlyOnce)
		{
			OnlyOnce = false;
			ScrollMenuDown();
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
		// The right stick, L3 and R3 are only logged.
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
