/*
 * Lets a Moga gamepad drive the results screen by moving a highlight among five named buttons and
 * triggering the highlighted one. The selection lives only in the GUI textures: the chosen button
 * has alpha exactly 0.5, while textures tagged UnselectedGui sit at 0.25, so each move first calls
 * DimGui and then raises the target. Update polls the pad every frame and routes A, B, Start, the
 * D-pad and the left stick into these methods. A touch clears the static Controls.IsMogaController
 * flag, and the next pad command then only restores the starting highlight on Next.
 */
using UnityEngine;

[System.Serializable]
public class ResultsMogaControls : MonoBehaviour
{
    /// <summary>
    /// Latch for the left stick: one push scrolls the menu once, and Update re-arms it only after
    /// both stick axes return inside plus or minus 0.4.
    /// </summary>
    bool OnlyOnce = true;
    Moga_Input Input;

    /// <summary>
    /// Supplies the button and axis codes passed to Moga_Input in Update and reports whether the
    /// pad is a Moga Pro.
    /// </summary>
    Moga_ControllerManager MogaController;

    /// <summary>
    /// References cached in Awake from GameObjects found by exact name; if such an object is
    /// missing, GameObject.Find returns null and the GetComponent call on it throws.
    /// </summary>
    AndroidBackKey AndroidBackKeyRef;
    NextButton     NextRef;
    LevelManager   RetryRef;
    LikeButton     LikeButtonRef;
    Leaderboards   LeaderboardsRef;

    public virtual void Awake()
    {
        MogaController  = (Moga_ControllerManager)GameObject.Find("MogaControllerManager").GetComponent(typeof(Moga_ControllerManager));
        NextRef         = (NextButton)GameObject.Find("Next").GetComponent(typeof(NextButton));
        RetryRef        = (LevelManager)GameObject.Find("Retry").GetComponent(typeof(LevelManager));
        AndroidBackKeyRef = (AndroidBackKey)GameObject.Find("AndroidBackKey").GetComponent(typeof(AndroidBackKey));
        LikeButtonRef   = (LikeButton)GameObject.Find("LikeButton").GetComponent(typeof(LikeButton));
        LeaderboardsRef = (Leaderboards)GameObject.Find("Leaderboards").GetComponent(typeof(Leaderboards));
    }

    public virtual void Start()
    {
	// If a pad was already in use when the screen opened, the highlight is placed on Next at once
	// rather than on the first press.
	if (Controls.IsMogaController == true) 
            SetStartPosition();

        Input = (Moga_Input)gameObject.GetComponent(typeof(Moga_Input));      
        Moga_Input.RegisterMogaController();
    }

    /// <summary>
    /// Puts the screen into the pad's starting state: every UnselectedGui texture is dimmed to
    /// 0.25, Next's animation is stopped and Next is raised to 0.5. Setting
    /// Controls.IsMogaController is how the input handlers know that later presses should navigate
    /// rather than reset.
    /// </summary>
    public virtual void SetStartPosition()
    {
        for (int i=0, c=GameObject.FindGameObjectsWithTag("UnselectedGui").Length; i < c; i++)
        {
            float alpha = 0.25f;
            Color tempColor 						= GameObject.FindGameObjectsWithTag("UnselectedGui")[i].guiTexture.color;
            tempColor.a 							= alpha;
            GameObject.FindGameObjectsWithTag("UnselectedGui")[i].guiTexture.color = tempColor;
        }

        GameObject.Find("Next").animation.Stop();

        float alpha2 		= 0.5f;
        Color tempColor2    = GameObject.Find("Next").guiTexture.color;
        tempColor2.a 		= alpha2;
        GameObject.Find("Next").guiTexture.color = tempColor2;
        Controls.IsMogaController = true;
    }

    /// <summary>
    /// Clears the current highlight by setting every UnselectedGui texture to alpha 0.25; callers
    /// then raise one button to 0.5, so only one button reads as selected.
    /// </summary>
    public virtual void DimGui()
    {
        for (int i=0, c=GameObject.FindGameObjectsWithTag("UnselectedGui").Length; i < c; i++)
        {
            float alpha 							= 0.25f;
            Color tempColor 						= GameObject.FindGameObjectsWithTag("UnselectedGui")[i].guiTexture.color;
            tempColor.a 							= alpha;
            GameObject.FindGameObjectsWithTag("UnselectedGui")[i].guiTexture.color = tempColor;
        }
    }

    public virtual void ScrollMenuDown()
    {
        // While the pad is not in use, a press only calls SetStartPosition and returns, so the
        // first press after a touch lands on Next without moving; the other handlers begin with
        // the same guard.
        if (!Controls.IsMogaController)
        {
            SetStartPosition();
            return;
        }

        // The exact float match works because these methods write 0.5f themselves; any other alpha
        // leaves a branch untaken. Down goes from Leaderboards to Next, and from Achievements to
        // LikeButton, else Retry, else Next, skipping buttons whose texture is disabled; from the
        // lower buttons nothing happens.
        if (GameObject.Find("Leaderboards").guiTexture.color.a == 0.5F)
        {
            DimGui();
            float alpha = 0.5f;
            Color tempColor = GameObject.Find("Next").guiTexture.color;
            tempColor.a = alpha;
            GameObject.Find("Next").guiTexture.color = tempColor;
        }
        else if (GameObject.Find("Achievements").guiTexture.color.a == 0.5F)
        {
            if (GameObject.Find("LikeButton").guiTexture.enabled == true)
            {
                DimGui();
                float alpha = 0.5f;
                Color tempColor = GameObject.Find("LikeButton").guiTexture.color;
                tempColor.a = alpha;
                GameObject.Find("LikeButton").guiTexture.color = tempColor;
            }
            else if (GameObject.Find("Retry").guiTexture.enabled == true)
            {
                DimGui();
                float alpha = 0.5f;
                Color tempColor = GameObject.Find("Retry").guiTexture.color;
                tempColor.a = alpha;
                GameObject.Find("Retry").guiTexture.color = tempColor;
            }
            else
            {
                DimGui();
                float alpha = 0.5f;
                Color tempColor = GameObject.Find("Next").guiTexture.color;
                tempColor.a = alpha;
                GameObject.Find("Next").guiTexture.color = tempColor;
            }
        }
    }

    public virtual void ScrollMenuUp()
    {
        if (!Controls.IsMogaController)
        {
            SetStartPosition();
            return;
        }

        // Checks run in this order and the first button found at 0.5 wins. Retry and LikeButton go
        // up to Achievements, Next and Achievements go to Leaderboards, and from Leaderboards up
        // does nothing.
        if (GameObject.Find("Retry").guiTexture.color.a == 0.5F)
        {
            DimGui();
            float alpha = 0.5f;
            Color tempColor = GameObject.Find("Achievements").guiTexture.color;
            tempColor.a = alpha;
            GameObject.Find("Achievements").guiTexture.color = tempColor;
        }
        else if (GameObject.Find("Next").guiTexture.color.a == 0.5F)
        {
            DimGui();
            float alpha = 0.5f;
            Color tempColor = GameObject.Find("Leaderboards").guiTexture.color;
            tempColor.a = alpha;
            GameObject.Find("Leaderboards").guiTexture.color = tempColor;
        }
        else if (GameObject.Find("LikeButton").guiTexture.color.a == 0.5F)
        {
            DimGui();
            float alpha = 0.5f;
            Color tempColor = GameObject.Find("Achievements").guiTexture.color;
            tempColor.a = alpha;
            GameObject.Find("Achievements").guiTexture.color = tempColor;
        }
        else if (GameObject.Find("Achievements").guiTexture.color.a == 0.5F)
        {
            DimGui();
            float alpha = 0.5f;
            Color tempColor = GameObject.Find("Leaderboards").guiTexture.color;
            tempColor.a = alpha;
            GameObject.Find("Leaderboards").guiTexture.color = tempColor;
        }
    }

    public virtual void ScrollMenuLeft()
    {
        if (!Controls.IsMogaController)
        {
            SetStartPosition();
            return;
        }

        // Left from Next takes the first enabled of Retry and LikeButton, falling back to
        // Achievements; from Retry it tries LikeButton, then Achievements. Leaderboards moves to
        // Achievements, and left from LikeButton or Achievements does nothing.
        if (GameObject.Find("Next").guiTexture.color.a == 0.5F)
        {
            if (GameObject.Find("Retry").guiTexture.enabled == true)
            {
                DimGui();
                float alpha = 0.5f;
                Color tempColor = GameObject.Find("Retry").guiTexture.color;
                tempColor.a = alpha;
                GameObject.Find("Retry").guiTexture.color = tempColor;
            }
            else if (GameObject.Find("LikeButton").guiTexture.enabled == true)
            {
                DimGui();
                float alpha = 0.5f;
                Color tempColor = GameObject.Find("LikeButton").guiTexture.color;
                tempColor.a = alpha;
                GameObject.Find("LikeButton").guiTexture.color = tempColor;
            }
            else
            {
                DimGui();
                float alpha = 0.5f;
                Color tempColor = GameObject.Find("Achievements").guiTexture.color;
                tempColor.a = alpha;
                GameObject.Find("Achievements").guiTexture.color = tempColor;
            }
        }
        else if (GameObject.Find("Leaderboards").guiTexture.color.a == 0.5F)
        {
            DimGui();
            float alpha = 0.5f;
            Color tempColor = GameObject.Find("Achievements").guiTexture.color;
            tempColor.a = alpha;
            GameObject.Find("Achievements").guiTexture.color = tempColor;
        }
        else if (GameObject.Find("Retry").guiTexture.color.a == 0.5F)
        {
            if (GameObject.Find("LikeButton").guiTexture.enabled == true)
            {
                DimGui();
                float alpha = 0.5f;
                Color tempColor = GameObject.Find("LikeButton").guiTexture.color;
                tempColor.a = alpha;
                GameObject.Find("LikeButton").guiTexture.color = tempColor;
            }
            else
            {
                DimGui();
                float alpha = 0.5f;
                Color tempColor = GameObject.Find("Achievements").guiTexture.color;
                tempColor.a = alpha;
                GameObject.Find("Achievements").guiTexture.color = tempColor;
            }
        }
    }

    public virtual void ScrollMenuRight()
    {
        if (!Controls.IsMogaController)
        {
            SetStartPosition();
            return;
        }

        // LikeButton goes right to Retry if its texture is enabled, otherwise to Next; Retry goes
        // to Next and Achievements to Leaderboards. Right from Next or Leaderboards changes
        // nothing.
        if (GameObject.Find("LikeButton").guiTexture.color.a == 0.5F)
        {
            if (GameObject.Find("Retry").guiTexture.enabled == true)
            {
                DimGui();
                float alpha = 0.5f;
                Color tempColor = GameObject.Find("Retry").guiTexture.color;
                tempColor.a = alpha;
                GameObject.Find("Retry").guiTexture.color = tempColor;
            }
            else
            {			
                DimGui();
                float alpha = 0.5f;
                Color tempColor = GameObject.Find("Next").guiTexture.color;
                tempColor.a = alpha;
                GameObject.Find("Next").guiTexture.color = tempColor;
            }
        }
        else if (GameObject.Find("Retry").guiTexture.color.a == 0.5F)
        {
            DimGui();
            float alpha = 0.5f;
            Color tempColor = GameObject.Find("Next").guiTexture.color;
            tempColor.a = alpha;
            GameObject.Find("Next").guiTexture.color = tempColor;
        }
        else if (GameObject.Find("Achievements").guiTexture.color.a == 0.5F)
        {
            DimGui();
            float alpha = 0.5f;
            Color tempColor = GameObject.Find("Leaderboards").guiTexture.color;
            tempColor.a = alpha;
            GameObject.Find("Leaderboards").guiTexture.color = tempColor;
        }
    }

    public virtual void ActionButton()
    {
        if (!Controls.IsMogaController)
        {
            SetStartPosition();
            return;
        }

        // Triggers the button at alpha 0.5, tested in the order LikeButton, Achievements,
        // Leaderboards, Retry, Next; if none matches, the press does nothing.
        if (GameObject.Find("LikeButton").guiTexture.color.a == 0.5F)
        {
            LikeButtonRef.ShowFacebookDialog();
        }
        else if (GameObject.Find("Achievements").guiTexture.color.a == 0.5F)
        {
            // Achievements respond only when Splash.IsGameServices is true. A press while signed
            // out only starts authentication, and the list opens on a later press once signed in.
            if(Splash.IsGameServices == true)
            {
                if (!PlayGameServices.isSignedIn())            
                    PlayGameServices.authenticate();            	                
    	        else            	
            	   PlayGameServices.showAchievements();            	            	            
            }
        }
        else if (GameObject.Find("Leaderboards").guiTexture.color.a == 0.5F)
        {
            LeaderboardsRef.ShowLeaderBoards();
        }
        else if (GameObject.Find("Retry").guiTexture.color.a == 0.5F)
        {
            RetryRef.Retry();
        }
        else if (GameObject.Find("Next").guiTexture.color.a == 0.5F)
        {
            NextRef.Next();
        }
    }

    public virtual void BackButton()
    {
        if (!Controls.IsMogaController)
        {
            SetStartPosition();
            return;
        }
        // After the same first-press guard, B hands off to AndroidBackKeyRef.Back.
        AndroidBackKeyRef.Back();
    }

    public virtual void Update()
    {
        // Any new touch marks the pad as not in use; the highlight stays on screen, but the next
        // pad command goes through SetStartPosition instead of navigating.
        for (int i = 0, c = Moga_Input.touches.Length; i < c; i++)
        {
            if (Moga_Input.touches[i].phase == TouchPhase.Began)
                Controls.IsMogaController = false;
        }
        // on Gamepad: check which key was pressed and output the appropriate message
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

        // X, Y, L1, Select and the triggers are only logged; L2 and R2 also count an analog pull,
        // so a held trigger logs on every frame its axis is nonzero.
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

        if ((Moga_Input.GetKeyDown(MogaController.p1ButtonL2) || (Moga_Input.GetAxis(MogaController.p1AxisL2) != 0)))
        {
            Debug.Log("L2");
        }

        if (Moga_Input.GetKeyDown(MogaController.p1ButtonR1))
        {
            Debug.Log("R1");
        }

        if ((Moga_Input.GetKeyDown(MogaController.p1ButtonR2) || (Moga_Input.GetAxis(MogaController.p1AxisR2) != 0)))
        {
            Debug.Log("R2");
        }

        if (Moga_Input.GetKeyDown(MogaController.p1ButtonSelect))
        {
            Debug.Log("Select");
        }

        if (Moga_Input.GetKeyDown(MogaController.p1ButtonStart))
        {
            // Start calls Next directly, whatever is highlighted and without the IsMogaController
            // guard, so it advances even right after a touch.
            NextRef.Next();
            Debug.Log("Start");
        }
		
        // D-pad presses are read only when the controller reports itself as a Moga Pro; other pads
        // navigate with the left stick.
        bool isMogaPro = MogaController.isControllerMogaPro();
        if (isMogaPro == true)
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

        // A stick move fires past plus or minus 0.5 only while OnlyOnce is true and then clears
        // it, so at most one of these four branches runs per push, tested left, right, up, down; a
        // negative vertical value counts as up.
        if ((Moga_Input.GetAxis(MogaController.p1AxisHorizontal) < -0.5f) && (OnlyOnce == true))
        {
            OnlyOnce = false;
            ScrollMenuLeft();
            Debug.Log("LeftJoyStickLeft");
        }

        if ((Moga_Input.GetAxis(MogaController.p1AxisHorizontal) > 0.5f) && (OnlyOnce == true))
        {
            OnlyOnce = false;
            ScrollMenuRight();
            Debug.Log("LeftJoyStickRight");
        }

        if ((Moga_Input.GetAxis(MogaController.p1AxisVertical) < -0.5f) && (OnlyOnce == true))
        {
            OnlyOnce = false;
            ScrollMenuUp();
            Debug.Log("LeftJoyStickUp");
        }

        if ((Moga_Input.GetAxis(MogaController.p1AxisVertical) > 0.5f) && (OnlyOnce == true))
        {
            OnlyOnce = false;
            ScrollMenuDown();
            Debug.Log("LeftJoyStickDown");
        }

        // Re-arms the latch only when both axes are strictly inside 0.4. The gap up to 0.5 keeps
        // jitter from repeating a move: a stick at 0.6 scrolls once, easing back to 0.45 does not
        // re-arm, and it must fall below 0.4 before the next push scrolls again.
        if (!((Moga_Input.GetAxis(MogaController.p1AxisHorizontal) <= -0.4f) || (Moga_Input.GetAxis(MogaController.p1AxisHorizontal) >= 0.4f) || (Moga_Input.GetAxis(MogaController.p1AxisVertical) <= -0.4f) || (Moga_Input.GetAxis(MogaController.p1AxisVertical) >= 0.4f)))
            OnlyOnce = true;
        

        if (Moga_Input.GetKeyDown(MogaController.p1ButtonL3))
        {
            Debug.Log("L3");
        }

        // Right-stick directions, like L3 and R3, are only logged, once per frame while the look
        // axis is nonzero, and never move the highlight.
        if ((Moga_Input.GetAxis(MogaController.p1AxisLookHorizontal) < 0))
        {
            Debug.Log("RightJoyStickLeft");
        }
			
        if ((Moga_Input.GetAxis(MogaController.p1AxisLookHorizontal) > 0))
        {
            Debug.Log("RightJoyStickRight");
        }

        if ((Moga_Input.GetAxis(MogaController.p1AxisLookVertical) < 0))
        {
            Debug.Log("RightJoyStickUp");
        }

        if ((Moga_Input.GetAxis(MogaController.p1AxisLookVertical) > 0))
        {
            Debug.Log("RightJoyStickDown");
        }

        if (Moga_Input.GetKeyDown(MogaController.p1ButtonR3))
        {
            Debug.Log("R3");
        }
    }
}
