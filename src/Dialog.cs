using System;
using UnityEngine;

/// <summary>
/// The private fields below are not marked for Unity serialization, so none of them are saved with
/// the component; Awake and Start fill them at runtime.
/// </summary>
[Serializable]
public class Dialog : MonoBehaviour
{
    /// <summary>
    /// Number of the line on screen within the current stage, starting at 1. Start resets it to 1
    /// and TheStory adds 1 per call. Nothing caps it, so after a stage's last case it keeps
    /// counting and the higher values match no case.
    /// </summary>
    private int CurrentText;

    /// <summary>
    /// Stage whose briefing this component plays, 1 by default. Because it is static, it is not
    /// saved with the component and its value lasts across scene loads for the rest of the run. It
    /// is read in Start and again on every TheStory call, so changing it mid-conversation makes the
    /// next click continue in the new stage at the current line number.
    /// </summary>
    [NonSerialized]
    public static int CurrentStage = 1;

    /// <summary>
    /// Portrait objects for the two speakers; Story changes only the RGB of their guiTexture color
    /// to mark who is talking, so both objects need a GUITexture component.
    /// </summary>
    private GameObject General;
    private GameObject Pilot;
    /// <summary>
    /// Object whose GUIText shows the current line. Every case except a stage's last one writes its
    /// text property, so this object needs a GUIText component.
    /// </summary>
    private GameObject DialogText;

    /// <summary>
    /// Speaker of the last line written: true for the General, false for the pilot. It starts
    /// false. A call that writes no line (a stage's loading case, or a Text past the end) leaves it
    /// unchanged, so the highlight after such a call still matches the previous line.
    /// </summary>
    private bool IsGeneralSpeaking;

    /// <summary>
    /// The lookups happen in Awake because Start calls Story straight away, and Story needs
    /// DialogText, General and Pilot. GameObject.Find only returns active objects, so the
    /// "General", "Pilot" and "Dialog" objects must be active when the scene loads.
    /// </summary>
    public virtual void Awake()
    {
        General = GameObject.Find("General");
        Pilot = GameObject.Find("Pilot");
        // The three lookups run once per component, and Story reuses the stored references on
        // every click, so renaming any of these objects in the scene breaks all later Story calls,
        // not just the first.
        DialogText = GameObject.Find("Dialog");
    }

    // Use this for initialization
    public virtual void Start()
    {
        // The counter is reset here explicitly, so the conversation opens at case 1 of
        // CurrentStage each time the component starts.
        CurrentText = 1;
        // Shows the first line without waiting for a click; from here on, only TheStory moves the
        // conversation forward.
        Story(CurrentStage, CurrentText);
    }

    // Update is called once per frame
    public virtual void Update()
    {
        // GetKeyUp is true only in the frame the left mouse button is released, so holding the
        // button down advances one line, not one line per frame.
        if (Input.GetKeyUp(KeyCode.Mouse0))
        {
            // Each release moves exactly one line forward; nothing in this class steps back or
            // skips ahead.
            TheStory();
        }
    }

    /// <summary>
    /// Advances the conversation by one line. It increments CurrentText before calling Story, so
    /// the first call after Start shows case 2. It passes CurrentStage as it is at the moment of
    /// the call rather than a value cached in Start. Example: in stage 7, Start shows case 1, and
    /// the fifth call reaches case 6, which starts the scene load. Any caller of this method
    /// advances the dialogue the same way a click does.
    /// </summary>
    public virtual void TheStory()
    {
        CurrentText++;
        Story(CurrentStage, CurrentText);
    }

    /// <summary>
    /// Shows line Text of stage Level and highlights its speaker. Each stage block has its own if,
    /// but only the block equal to Level can run. Inside a block, cases 1 to N-1 set the text and
    /// the speaker flag, and the final case N loads the mission scene. A Level outside 1 to 30, or
    /// a Text below 1 or above N, matches nothing: the text stays as it was, and the portrait step
    /// at the end still runs with the old flag.
    /// </summary>
    public virtual void Story(int Level, int Text)
    {
        if (Level == 1)
        {
            // Stage 1 has twelve lines and opens with the General. Its final case is 13, so twelve
            // clicks after Start reach the load of scene 6. The strings carry their own \n breaks
            // and the code adds none, so a longer line needs its breaks placed by hand.
            switch (Text)
            {
                //Stage 1
                case 1:
                    // Each case sets the text and the flag together. If a case left out the flag,
                    // the previous line's speaker would stay highlighted for this line.
                    DialogText.guiText.text = "My name is Duncan Steel, General \nof the air force, you will be joining \nmy squadron.";
                    IsGeneralSpeaking = true;
                    break;
                case 2:
                    DialogText.guiText.text = "I heard a lot about you at the academy. \nYour reputation precedes you.";
                    IsGeneralSpeaking = false;
                    break;
                case 3:
                    DialogText.guiText.text = "The Raven squadron is composed \nof the best pilots in the world, it was \nassembled to counter a terrorist \ngroup called P.a.i.n.";
                    IsGeneralSpeaking = true;
                    break;
                case 4:
                    DialogText.guiText.text = "...P.a.i.n";
                    IsGeneralSpeaking = false;
                    break;
                case 5:
                    // Cases 5 and 6 both set the flag to true, so the click from 5 to 6 changes
                    // only the text; the General stays highlighted.
                    DialogText.guiText.text = "All pilots in the squadron must have the \nability to fly within the city walls without \ndamaging the aircrafts.";
                    IsGeneralSpeaking = true;
                    break;
                case 6:
                    DialogText.guiText.text = "You will have to be fast, precise, \nand undetectable.";
                    IsGeneralSpeaking = true;
                    break;
                case 7:
                    DialogText.guiText.text = "...from...WITHIN...the city walls? ";
                    IsGeneralSpeaking = false;
                    break;
                case 8:
                    DialogText.guiText.text = "Affirmative.";
                    IsGeneralSpeaking = true;
                    break;
                case 9:
                    DialogText.guiText.text = "Your first assignment is simple, the \nenemy is blocking our troops up north.";
                    IsGeneralSpeaking = true;
                    break;
                case 10:
                    DialogText.guiText.text = "You must clear the path so they \ncan proceed with their mission.";
                    IsGeneralSpeaking = true;
                    break;
                case 11:
                    DialogText.guiText.text = "On my way...";
                    IsGeneralSpeaking = false;
                    break;
                case 12:
                    DialogText.guiText.text = "Good luck soldier.";
                    IsGeneralSpeaking = true;
                    break;
                // Final step of stage 1. The order matters: the indicator has to be visible before
                // the load begins. LevelManager.RetryLevel must be written before LoadLevel so the next
                // scene can read it. In every stage it is set to the same scene index that is
                // about to load.
                case 13:
                    ShowLoading();
                    LevelManager.RetryLevel = 6;
                    Application.LoadLevel(6);
                    break;
            }
        }

        //Stage 2
        if (Level == 2)
        {
            // Stage 2 has nine lines, General first, and its final case is 10, nine clicks after
            // Start. Like stage 1 it loads scene 6, with the retry value set to the same number in
            // the order described at stage 1's last case.
            switch (Text)
            {
                case 1:
                    // From here on, every stage's case 1 is shown by Start rather than by a click,
                    // so the speaker flag set in case 1 decides the first highlight on screen.
                    DialogText.guiText.text = "Excellent work Lieutenant.";
                    IsGeneralSpeaking = true;
                    break;
                case 2:
                    DialogText.guiText.text = "Thank you, General.";
                    IsGeneralSpeaking = false;
                    break;
                case 3:
                    DialogText.guiText.text = "You' ll be earning money and \nexperience throughout your missions.";
                    IsGeneralSpeaking = true;
                    break;
                case 4:
                    DialogText.guiText.text = "The amount of money earned directly \ndepends on the condition of the \naircraft after the missions.";
                    IsGeneralSpeaking = true;
                    break;
                case 5:
                    DialogText.guiText.text = "I saw a couple of fire hydrants along the \nway, i could probably use them if \ni catch fire.";
                    IsGeneralSpeaking = false;
                    break;
                case 6:
                    // Cases 6 to 8 all set the flag to true, so the General stays highlighted over
                    // these two clicks, and case 9 switches to the pilot.
                    DialogText.guiText.text = "Learning how to perform a Half Flip \nwould also come in handy to \navoid obstacles.";
                    IsGeneralSpeaking = true;
                    break;
                case 7:
                    DialogText.guiText.text = "For your next assignment, you must \ndestroy a convoy bringing fuel \nsupplies to the enemy.";
                    IsGeneralSpeaking = true;
                    break;
                case 8:
                    DialogText.guiText.text = "We MUST cut their ressources.";
                    IsGeneralSpeaking = true;
                    break;
                case 9:
                    DialogText.guiText.text = "I' ll be heading out.";
                    IsGeneralSpeaking = false;
                    break;
                case 10:
                    ShowLoading();
                    LevelManager.RetryLevel = 6;
                    Application.LoadLevel(6);
                    break;
            }
        }

        //Stage 3
        if (Level == 3)
        {
            // Stage 3 opens with the pilot. Case 1 sets the flag to false before the portrait step
            // runs, so right after Start the pilot's portrait is bright and the General's is dim.
            // Eight lines come before case 9, which loads scene 7.
            switch (Text)
            {
                case 1:
                    DialogText.guiText.text = "Sir, what is...this P.a.i.n organization...";
                    IsGeneralSpeaking = false;
                    break;
                case 2:
                    DialogText.guiText.text = "P.a.i.n was created by a mad \nscientist twelve years ago.";
                    IsGeneralSpeaking = true;
                    break;
                case 3:
                    DialogText.guiText.text = "Their two main activities are Nuclear \nphysics and Hydraulic Mechanics.";
                    IsGeneralSpeaking = true;
                    break;
                case 4:
                    DialogText.guiText.text = "Our counter intelligence agency reported \na gathering of all their leaders.";
                    IsGeneralSpeaking = true;
                    break;
                case 5:
                    DialogText.guiText.text = "Your next mission will be to disrupt \nthe chain of command.";
                    IsGeneralSpeaking = true;
                    break;
                case 6:
                    DialogText.guiText.text = "...and create chaos among the troops.";
                    IsGeneralSpeaking = false;
                    break;
                case 7:
                    DialogText.guiText.text = "We can't be missing this opportunity.";
                    IsGeneralSpeaking = true;
                    break;
                case 8:
                    DialogText.guiText.text = "Roger that, heading out.";
                    IsGeneralSpeaking = false;
                    break;
                // This is the first final case in the method that loads scene 7. The retry value
                // and the scene index are the same number here, as in every stage, so changing one
                // without the other would break that pairing.
                case 9:
                    ShowLoading();
                    LevelManager.RetryLevel = 7;
                    Application.LoadLevel(7);
                    break;
            }
        }

        //Stage 4
        if (Level == 4)
        {
            // Stage 4 runs ten lines, cases 1 to 10, General first. Case 11 loads scene 8 ten
            // clicks after Start; this is the first stage to target scene 8.
            switch (Text)
            {
                case 1:
                    DialogText.guiText.text = "Our intel gathered vital information \nconcerning P.a.i.n.";
                    IsGeneralSpeaking = true;
                    break;
                case 2:
                    DialogText.guiText.text = "The organization has been very active \nover the past few weeks, \nregrouping nuclear physicist. ";
                    IsGeneralSpeaking = true;
                    break;
                case 3:
                    DialogText.guiText.text = "They' re up to something, a transporter \nis delivering blueprints to them \nas we speak.";
                    IsGeneralSpeaking = true;
                    break;
                case 4:
                    DialogText.guiText.text = "What kind of blueprints?";
                    IsGeneralSpeaking = false;
                    break;
                case 5:
                    DialogText.guiText.text = "We still don't know yet.";
                    IsGeneralSpeaking = true;
                    break;
                case 6:
                    // This case sets the flag to false, so the pilot's portrait is brightened for
                    // this line, between General lines at cases 5 and 7.
                    DialogText.guiText.text = "Probably a new weapon system, or \nsome kind of technology, this \ncould be dangerous.";
                    IsGeneralSpeaking = false;
                    break;
                case 7:
                    DialogText.guiText.text = "You have to stop the transporter \nand destroy the blueprints.";
                    IsGeneralSpeaking = true;
                    break;
                case 8:
                    DialogText.guiText.text = "Count me in.";
                    IsGeneralSpeaking = false;
                    break;
                case 9:
                    DialogText.guiText.text = "This is a night time operation, \nvisibility will be reduce.";
                    IsGeneralSpeaking = true;
                    break;
                case 10:
                    DialogText.guiText.text = "Be careful.";
                    IsGeneralSpeaking = true;
                    break;
                case 11:
                    ShowLoading();
                    LevelManager.RetryLevel = 8;
                    Application.LoadLevel(8);
                    break;
            }
        }

        //Stage 5
        if (Level == 5)
        {
            // Stage 5 is the longest: fourteen lines before the load at case 15, so fourteen
            // clicks after Start. It opens with the pilot. Cases 5 to 8 all set the flag to false,
            // so across those clicks the pilot stays highlighted and only the text changes.
            switch (Text)
            {
                case 1:
                    DialogText.guiText.text = "Sir...";
                    IsGeneralSpeaking = false;
                    break;
                case 2:
                    DialogText.guiText.text = "What is it?";
                    IsGeneralSpeaking = true;
                    break;
                case 3:
                    DialogText.guiText.text = "There was a rumor back then \nat the academy...";
                    IsGeneralSpeaking = false;
                    break;
                case 4:
                    DialogText.guiText.text = ".....";
                    IsGeneralSpeaking = true;
                    break;
                case 5:
                    DialogText.guiText.text = "On one of your missions, all \nof your squadron was...";
                    IsGeneralSpeaking = false;
                    break;
                case 6:
                    DialogText.guiText.text = "was...eliminated.";
                    IsGeneralSpeaking = false;
                    break;
                case 7:
                    DialogText.guiText.text = "They say you were left alone \nagainst 18 men.";
                    IsGeneralSpeaking = false;
                    break;
                case 8:
                    DialogText.guiText.text = "What happened back there?";
                    IsGeneralSpeaking = false;
                    break;
                case 9:
                    DialogText.guiText.text = "I took them down one at a time.";
                    IsGeneralSpeaking = true;
                    break;
                case 10:
                    DialogText.guiText.text = "That's what happened.";
                    IsGeneralSpeaking = true;
                    break;
                case 11:
                    // The General speaks at cases 9 and 10 and the pilot at 11, so the highlight
                    // flips twice in three clicks.
                    DialogText.guiText.text = "18...one..by one...";
                    IsGeneralSpeaking = false;
                    break;
                case 12:
                    DialogText.guiText.text = "Enough chit chat, \nwe have work to do.";
                    IsGeneralSpeaking = true;
                    break;
                case 13:
                    DialogText.guiText.text = "The orders are to destroy a convoy \ntransporting weapons to \nthe organization.";
                    IsGeneralSpeaking = true;
                    break;
                case 14:
                    DialogText.guiText.text = "I' m on it";
                    IsGeneralSpeaking = false;
                    break;
                // Like every final case, this one writes no text and sets no flag. The pilot's
                // last line stays on screen, still highlighted, while the loading text appears.
                case 15:
                    ShowLoading();
                    LevelManager.RetryLevel = 7;
                    Application.LoadLevel(7);
                    break;
            }
        }

        //Stage 6
        if (Level == 6)
        {
            // Stage 6 has eleven lines, General first, with four General lines in a row at cases 1
            // to 4, so the first three clicks change only the text. The load of scene 6 comes at
            // case 12.
            switch (Text)
            {
                case 1:
                    DialogText.guiText.text = "The last report came in a \nfew hours ago.";
                    IsGeneralSpeaking = true;
                    break;
                case 2:
                    DialogText.guiText.text = "Our infiltrator managed to steal \na couple of blueprints on \nhis last mission.";
                    IsGeneralSpeaking = true;
                    break;
                case 3:
                    DialogText.guiText.text = "It would seem they are trying to build a \nnew technologicaly advanced \nweapon system.";
                    IsGeneralSpeaking = true;
                    break;
                case 4:
                    DialogText.guiText.text = "Once build, his abilities will be practicaly \nendless, it will be able to move on earth, \nair or water, and is also heavily armed.";
                    IsGeneralSpeaking = true;
                    break;
                case 5:
                    DialogText.guiText.text = "It looks like a giant mechanical.. ";
                    IsGeneralSpeaking = false;
                    break;
                case 6:
                    // Cases 5 and 6 both belong to the pilot, so the second of them changes only
                    // the text, not the highlight.
                    DialogText.guiText.text = "Robot...";
                    IsGeneralSpeaking = false;
                    break;
                case 7:
                    DialogText.guiText.text = "Not any kind of robot, this machine \nwill have enough fire power to \ndestroy the whole army.";
                    IsGeneralSpeaking = true;
                    break;
                case 8:
                    DialogText.guiText.text = "It must never see the light of day.";
                    IsGeneralSpeaking = true;
                    break;
                case 9:
                    DialogText.guiText.text = "They are transporting parts to build \nthe left arm not far from here.";
                    IsGeneralSpeaking = true;
                    break;
                case 10:
                    DialogText.guiText.text = "You must prevent this from happening, \nis that clear.";
                    IsGeneralSpeaking = true;
                    break;
                case 11:
                    DialogText.guiText.text = "Loud and clear.";
                    IsGeneralSpeaking = false;
                    break;
                case 12:
                    ShowLoading();
                    LevelManager.RetryLevel = 6;
                    Application.LoadLevel(6);
                    break;
            }
        }

        //Stage 7
        if (Level == 7)
        {
            // Stage 7 has five lines and loads scene 6 at case 6, so five clicks finish it. The
            // text in case 3 is shown exactly as written; no time formatting is applied.
            switch (Text)
            {
                case 1:
                    DialogText.guiText.text = "Headquaters was under attack, the \ninvaders managed to get away with \nclassified information. ";
                    IsGeneralSpeaking = true;
                    break;
                case 2:
                    DialogText.guiText.text = "How far away did they get?";
                    IsGeneralSpeaking = false;
                    break;
                case 3:
                    DialogText.guiText.text = "They took off 1:43 min ago.";
                    IsGeneralSpeaking = true;
                    break;
                case 4:
                    DialogText.guiText.text = "I should be able to catch up \nin less then 10 min.";
                    IsGeneralSpeaking = false;
                    break;
                case 5:
                    DialogText.guiText.text = "We are counting on you.";
                    IsGeneralSpeaking = true;
                    break;
                case 6:
                    ShowLoading();
                    LevelManager.RetryLevel = 6;
                    Application.LoadLevel(6);
                    break;
            }
        }

        //Stage 8
        if (Level == 8)
        {
            // Stage 8 is one of six stages with only four lines, together with stages 13, 22, 27,
            // 29 and 30. Three General lines come before the pilot's reply, and the load of scene
            // 7 at case 5 comes four clicks after Start.
            switch (Text)
            {
                case 1:
                    DialogText.guiText.text = "The infiltration team confirmed the \npresence of a high rank officer moving north.";
                    IsGeneralSpeaking = true;
                    break;
                case 2:
                    DialogText.guiText.text = "He's traveling inside a truck \nescorted by two tanks.";
                    IsGeneralSpeaking = true;
                    break;
                case 3:
                    DialogText.guiText.text = "Take him down.";
                    IsGeneralSpeaking = true;
                    break;
                case 4:
                    DialogText.guiText.text = "I got this.";
                    IsGeneralSpeaking = false;
                    break;
                case 5:
                    ShowLoading();
                    LevelManager.RetryLevel = 7;
                    Application.LoadLevel(7);
                    break;
            }
        }

        //Stage 9
        if (Level == 9)
        {
            // Stage 9 has eight lines and loads scene 7 at case 9. The highlight switches three
            // times: to the pilot at case 3, back to the General at case 4, and to the pilot again
            // at case 8.
            switch (Text)
            {
                case 1:
                    DialogText.guiText.text = "A convoy is transporting a small group \nof engineers and is heavily armed.";
                    IsGeneralSpeaking = true;
                    break;
                case 2:
                    DialogText.guiText.text = "We believe they are on their way to \nbuild the propulsion system for MG-204X.";
                    IsGeneralSpeaking = true;
                    break;
                case 3:
                    DialogText.guiText.text = "MG-204X...?";
                    IsGeneralSpeaking = false;
                    break;
                case 4:
                    DialogText.guiText.text = "That's how we will refer to it \nfrom now on.";
                    IsGeneralSpeaking = true;
                    break;
                case 5:
                    DialogText.guiText.text = "We have reasons to believe the \nreactor is already built.";
                    IsGeneralSpeaking = true;
                    break;
                case 6:
                    DialogText.guiText.text = "We can't let them progress any further.";
                    IsGeneralSpeaking = true;
                    break;
                case 7:
                    DialogText.guiText.text = "You must stop them before they \nreach their destination.";
                    IsGeneralSpeaking = true;
                    break;
                case 8:
                    DialogText.guiText.text = "They will never know what hit them.";
                    IsGeneralSpeaking = false;
                    break;
                case 9:
                    ShowLoading();
                    LevelManager.RetryLevel = 7;
                    Application.LoadLevel(7);
                    break;
            }
        }

        //Stage 10
        if (Level == 10)
        {
            // Stage 10 is the second stage to load scene 8, after stage 4. Its eight lines end
            // with the pilot at case 8, so the pilot is highlighted when case 9 starts the load.
            switch (Text)
            {
                case 1:
                    DialogText.guiText.text = "You have become a fine pilot, \nplay time is over.";
                    IsGeneralSpeaking = true;
                    break;
                case 2:
                    DialogText.guiText.text = "The terrorists have been seen on \nroof tops and down on the streets, \nthey will try to shot you down.";
                    IsGeneralSpeaking = true;
                    break;
                case 3:
                    DialogText.guiText.text = "That's a whole new story.";
                    IsGeneralSpeaking = false;
                    break;
                case 4:
                    DialogText.guiText.text = "Nothing you can't handle.";
                    IsGeneralSpeaking = true;
                    break;
                case 5:
                    DialogText.guiText.text = "A simple barrel roll will help you \ndodge sideways faster, \nuse it wisely.";
                    IsGeneralSpeaking = true;
                    break;
                case 6:
                    DialogText.guiText.text = "I' m going to send you on a test \nmission where not many enemies \nhave been spotted.";
                    IsGeneralSpeaking = true;
                    break;
                case 7:
                    DialogText.guiText.text = "Destroy your target and \nget back to the base.";
                    IsGeneralSpeaking = true;
                    break;
                case 8:
                    DialogText.guiText.text = "Understood.";
                    IsGeneralSpeaking = false;
                    break;
                case 9:
                    ShowLoading();
                    LevelManager.RetryLevel = 8;
                    Application.LoadLevel(8);
                    break;
            }
        }

        //Stage 11
        if (Level == 11)
        {
            // Stage 11 has eight lines, General first. The pilot speaks at cases 2, 6 and 8, and
            // case 9 loads scene 6 after eight clicks.
            switch (Text)
            {
                case 1:
                    DialogText.guiText.text = "Well done.";
                    IsGeneralSpeaking = true;
                    break;
                case 2:
                    DialogText.guiText.text = "It's going to take more than \nthat to take me down.";
                    IsGeneralSpeaking = false;
                    break;
                case 3:
                    DialogText.guiText.text = "Don't get cocky, this \nis not a game.";
                    IsGeneralSpeaking = true;
                    break;
                case 4:
                    DialogText.guiText.text = "The enemy is on the offensive, it's \ngoing to get harder from now on.";
                    IsGeneralSpeaking = true;
                    break;
                case 5:
                    DialogText.guiText.text = "On your next mission you will have \nto take out a truck transporting \ncircuit boards for MG-204X.";
                    IsGeneralSpeaking = true;
                    break;
                case 6:
                    DialogText.guiText.text = "They started building the \nAI already?";
                    IsGeneralSpeaking = false;
                    break;
                case 7:
                    DialogText.guiText.text = "Yes, and it's capabilities are very \nimpressive, it must be destroyed.";
                    IsGeneralSpeaking = true;
                    break;
                case 8:
                    DialogText.guiText.text = "I will take care of it.";
                    IsGeneralSpeaking = false;
                    break;
                case 9:
                    ShowLoading();
                    LevelManager.RetryLevel = 6;
                    Application.LoadLevel(6);
                    break;
            }
        }

        //Stage 12
        if (Level == 12)
        {
            // Stage 12 has five lines: two General lines, then the speakers alternate. Case 6
            // loads scene 6 five clicks after Start.
            switch (Text)
            {
                case 1:
                    DialogText.guiText.text = "We have been investigating a secret \nmilitary base not far from here.";
                    IsGeneralSpeaking = true;
                    break;
                case 2:
                    DialogText.guiText.text = "We believe it's a factory designed \nto assemble MG-204X.";
                    IsGeneralSpeaking = true;
                    break;
                case 3:
                    DialogText.guiText.text = "I know where it is, i have \nseen it on my way here.";
                    IsGeneralSpeaking = false;
                    break;
                case 4:
                    DialogText.guiText.text = "Good, you know what to do.";
                    IsGeneralSpeaking = true;
                    break;
                case 5:
                    DialogText.guiText.text = "I' m on it.";
                    IsGeneralSpeaking = false;
                    break;
                case 6:
                    ShowLoading();
                    LevelManager.RetryLevel = 6;
                    Application.LoadLevel(6);
                    break;
            }
        }

        //Stage 13
        if (Level == 13)
        {
            // Stage 13 is a four-line stage that loads scene 7 at case 5. Its closing line at case
            // 4 is the General's, so the General stays highlighted during loading.
            switch (Text)
            {
                case 1:
                    DialogText.guiText.text = "Our military factory has been bridge, \nthey got away with our latest \nweapon prototype.";
                    IsGeneralSpeaking = true;
                    break;
                case 2:
                    DialogText.guiText.text = "Your new task is to persue \nand destroy them.";
                    IsGeneralSpeaking = true;
                    break;
                case 3:
                    DialogText.guiText.text = "I won't let them get away.";
                    IsGeneralSpeaking = false;
                    break;
                case 4:
                    DialogText.guiText.text = "We are counting on you.";
                    IsGeneralSpeaking = true;
                    break;
                case 5:
                    ShowLoading();
                    LevelManager.RetryLevel = 7;
                    Application.LoadLevel(7);
                    break;
            }
        }

        //Stage 14
        if (Level == 14)
        {
            // Stage 14 has seven lines. Three General lines come before the pilot's question at
            // case 4, and case 8 loads scene 7 after seven clicks.
            switch (Text)
            {
                case 1:
                    DialogText.guiText.text = "Our troops are assaulting a facility \nassociated to P.A.I.N, and \nrequest assistance.";
                    IsGeneralSpeaking = true;
                    break;
                case 2:
                    DialogText.guiText.text = "We need to besiege this facility, \nonce in our possession, we will be \nable to slowdown their production.";
                    IsGeneralSpeaking = true;
                    break;
                case 3:
                    DialogText.guiText.text = "Get near enough to do some damage, \nmake sure you don't hit the facility.";
                    IsGeneralSpeaking = true;
                    break;
                case 4:
                    DialogText.guiText.text = "What kind of facility is it?";
                    IsGeneralSpeaking = false;
                    break;
                case 5:
                    // Cases 5 and 6 are both the General's, so the highlight only moves back to
                    // the pilot at case 7.
                    DialogText.guiText.text = "It is an aeronautic facility involved with \nthe design, and manufacturing of \nair flight-capable machines.";
                    IsGeneralSpeaking = true;
                    break;
                case 6:
                    DialogText.guiText.text = "This thing must never be \nallowed to fly.";
                    IsGeneralSpeaking = true;
                    break;
                case 7:
                    DialogText.guiText.text = "Understood.";
                    IsGeneralSpeaking = false;
                    break;
                case 8:
                    ShowLoading();
                    LevelManager.RetryLevel = 7;
                    Application.LoadLevel(7);
                    break;
            }
        }

        //Stage 15
        if (Level == 15)
        {
            // Stage 15 opens with the pilot and ends on a General line at case 7, so the General
            // is highlighted when case 8 starts the load of scene 8.
            switch (Text)
            {
                case 1:
                    DialogText.guiText.text = "General, i saw an enemy convoy \non my way here.";
                    IsGeneralSpeaking = false;
                    break;
                case 2:
                    DialogText.guiText.text = "That convoy is transporting a \nnuclear warhead.";
                    IsGeneralSpeaking = true;
                    break;
                case 3:
                    DialogText.guiText.text = "It's being escorted by heavily armed \nvehicles, you must destroy them.";
                    IsGeneralSpeaking = true;
                    break;
                case 4:
                    DialogText.guiText.text = "Also make sure you don't arm the \nwarhead, a second team will \nbring it back here.";
                    IsGeneralSpeaking = true;
                    break;
                case 5:
                    DialogText.guiText.text = "You will have to be very precise.";
                    IsGeneralSpeaking = true;
                    break;
                case 6:
                    DialogText.guiText.text = "Better get going.";
                    IsGeneralSpeaking = false;
                    break;
                case 7:
                    DialogText.guiText.text = "Make it back in one piece.";
                    IsGeneralSpeaking = true;
                    break;
                case 8:
                    ShowLoading();
                    LevelManager.RetryLevel = 8;
                    Application.LoadLevel(8);
                    break;
            }
        }

        //Stage 16
        if (Level == 16)
        {
            // Stage 16 has six lines, General first. Case 7 loads scene 6 six clicks after Start,
            // with the retry value set to the same index.
            switch (Text)
            {
                case 1:
                    DialogText.guiText.text = "We have spotted another warhead \nbeing transported to the east.";
                    IsGeneralSpeaking = true;
                    break;
                case 2:
                    DialogText.guiText.text = "We can't allow MG-204X to be \nequipped with nuclear weapons.";
                    IsGeneralSpeaking = true;
                    break;
                case 3:
                    DialogText.guiText.text = "Don't tell me they want to destroy \nthe world, this is madness.";
                    IsGeneralSpeaking = false;
                    break;
                case 4:
                    DialogText.guiText.text = "Not surprising coming from a \nmad scientist.";
                    IsGeneralSpeaking = true;
                    break;
                case 5:
                    DialogText.guiText.text = "Your mission is to destroy their escorts \nwithout arming the warhead.";
                    IsGeneralSpeaking = true;
                    break;
                case 6:
                    DialogText.guiText.text = "Let's do this.";
                    IsGeneralSpeaking = false;
                    break;
                case 7:
                    ShowLoading();
                    LevelManager.RetryLevel = 6;
                    Application.LoadLevel(6);
                    break;
            }
        }

        //Stage 17
        if (Level == 17)
        {
            // Stage 17 has seven lines and loads scene 6 at case 8. Its last two lines go from the
            // pilot at case 6 to the General at case 7, so the General is highlighted during
            // loading.
            switch (Text)
            {
                case 1:
                    DialogText.guiText.text = "Apparently the enemy is \nreinforcing their ranks.";
                    IsGeneralSpeaking = true;
                    break;
                case 2:
                    DialogText.guiText.text = "Our last attack must really have hurt, \nthere are now tanks and armed \nvehicles on your path.";
                    IsGeneralSpeaking = true;
                    break;
                case 3:
                    DialogText.guiText.text = "This is as hard as it gets, \ni' m ready for it.";
                    IsGeneralSpeaking = false;
                    break;
                case 4:
                    DialogText.guiText.text = "Good, that's what i wanted to hear.";
                    IsGeneralSpeaking = true;
                    break;
                case 5:
                    DialogText.guiText.text = "I transferred your target's \ncoordinates, let's see how it goes.";
                    IsGeneralSpeaking = true;
                    break;
                case 6:
                    DialogText.guiText.text = "I hope you're all watching.";
                    IsGeneralSpeaking = false;
                    break;
                case 7:
                    DialogText.guiText.text = "Show me what you got, son.";
                    IsGeneralSpeaking = true;
                    break;
                case 8:
                    ShowLoading();
                    LevelManager.RetryLevel = 6;
                    Application.LoadLevel(6);
                    break;
            }
        }

        //Stage 18
        if (Level == 18)
        {
            // Stage 18 opens with the pilot. Cases 3 to 8 here have the same strings, flags and
            // scene 7 target as the same case numbers in stage 19. They are separate literals, so
            // editing one stage does not change the other.
            switch (Text)
            {
                case 1:
                    DialogText.guiText.text = "Mission accomplished, sir.";
                    IsGeneralSpeaking = false;
                    break;
                case 2:
                    DialogText.guiText.text = "Excellent work.";
                    IsGeneralSpeaking = true;
                    break;
                case 3:
                    DialogText.guiText.text = "Based on our last report, MG-204X \nis completed at 65%.";
                    IsGeneralSpeaking = true;
                    break;
                case 4:
                    DialogText.guiText.text = "They 're taking the lead, \nwe must strike them down.";
                    IsGeneralSpeaking = false;
                    break;
                case 5:
                    DialogText.guiText.text = "They' re moving additional parts from \none base to another as we speak.";
                    IsGeneralSpeaking = true;
                    break;
                case 6:
                    DialogText.guiText.text = "We will take this opportunity to \nprevent any further improvement.";
                    IsGeneralSpeaking = true;
                    break;
                case 7:
                    DialogText.guiText.text = "I' m taking off.";
                    IsGeneralSpeaking = false;
                    break;
                case 8:
                    ShowLoading();
                    LevelManager.RetryLevel = 7;
                    Application.LoadLevel(7);
                    break;
            }
        }

        //Stage 19
        if (Level == 19)
        {
            // Stage 19 differs from stage 18 only in cases 1 and 2, and those two cases also
            // reverse the opening speaker: the General speaks first here. Both stages load scene 7
            // at case 8.
            switch (Text)
            {
                case 1:
                    DialogText.guiText.text = "The enemy stopped all activity \nsince our last strike.";
                    IsGeneralSpeaking = true;
                    break;
                case 2:
                    DialogText.guiText.text = "They must be planning something.";
                    IsGeneralSpeaking = false;
                    break;
                case 3:
                    DialogText.guiText.text = "Based on our last report, MG-204X \nis completed at 65%.";
                    IsGeneralSpeaking = true;
                    break;
                case 4:
                    DialogText.guiText.text = "They 're taking the lead, \nwe must strike them down.";
                    IsGeneralSpeaking = false;
                    break;
                case 5:
                    DialogText.guiText.text = "They' re moving additional parts from \none base to another as we speak.";
                    IsGeneralSpeaking = true;
                    break;
                case 6:
                    DialogText.guiText.text = "We will take this opportunity to \nprevent any further improvement.";
                    IsGeneralSpeaking = true;
                    break;
                case 7:
                    DialogText.guiText.text = "I' m taking off.";
                    IsGeneralSpeaking = false;
                    break;
                case 8:
                    ShowLoading();
                    LevelManager.RetryLevel = 7;
                    Application.LoadLevel(7);
                    break;
            }
        }

        //Stage 20
        if (Level == 20)
        {
            // Stage 20 has four General lines in a row, so the first three clicks change only the
            // text. The pilot replies at case 5, and case 6 loads scene 8.
            switch (Text)
            {
                case 1:
                    DialogText.guiText.text = "An urgent matter just came in.";
                    IsGeneralSpeaking = true;
                    break;
                case 2:
                    DialogText.guiText.text = "During the last operation, the enemy \ncaptured some of our own.";
                    IsGeneralSpeaking = true;
                    break;
                case 3:
                    DialogText.guiText.text = "There's no place for negociations.";
                    IsGeneralSpeaking = true;
                    break;
                case 4:
                    DialogText.guiText.text = "Your mission, free the P.o.w. \nand nuke the enemy.";
                    IsGeneralSpeaking = true;
                    break;
                case 5:
                    DialogText.guiText.text = "I' m on it.";
                    IsGeneralSpeaking = false;
                    break;
                case 6:
                    ShowLoading();
                    LevelManager.RetryLevel = 8;
                    Application.LoadLevel(8);
                    break;
            }
        }

        //Stage 21
        if (Level == 21)
        {
            // Stage 21 opens with the pilot and loads scene 6 at case 6, after five lines and five
            // clicks.
            switch (Text)
            {
                case 1:
                    DialogText.guiText.text = "Mission accomplish, General.";
                    IsGeneralSpeaking = false;
                    break;
                case 2:
                    DialogText.guiText.text = "Well done...";
                    IsGeneralSpeaking = true;
                    break;
                case 3:
                    DialogText.guiText.text = "Your next objective is to destroy \nthe enemy's food supply.";
                    IsGeneralSpeaking = true;
                    break;
                case 4:
                    DialogText.guiText.text = "It has been located, and transmitted \nto your global positioning system.";
                    IsGeneralSpeaking = true;
                    break;
                case 5:
                    DialogText.guiText.text = "I got this.";
                    IsGeneralSpeaking = false;
                    break;
                case 6:
                    ShowLoading();
                    LevelManager.RetryLevel = 6;
                    Application.LoadLevel(6);
                    break;
            }
        }

        //Stage 22
        if (Level == 22)
        {
            // Stage 22 is one of the four-line stages. It alternates General, pilot, General,
            // pilot and loads scene 6 at case 5.
            switch (Text)
            {
                case 1:
                    DialogText.guiText.text = "We have detected troops heading \nour way on the radar.";
                    IsGeneralSpeaking = true;
                    break;
                case 2:
                    DialogText.guiText.text = "They are planning a vicious attack.";
                    IsGeneralSpeaking = false;
                    break;
                case 3:
                    DialogText.guiText.text = "Don't let them get anywhere near.";
                    IsGeneralSpeaking = true;
                    break;
                case 4:
                    DialogText.guiText.text = "Understood.";
                    IsGeneralSpeaking = false;
                    break;
                case 5:
                    ShowLoading();
                    LevelManager.RetryLevel = 6;
                    Application.LoadLevel(6);
                    break;
            }
        }

        //Stage 23
        if (Level == 23)
        {
            // Stage 23 has six lines and loads scene 7 at case 7. Its last line is the pilot's, so
            // the pilot stays bright while loading.
            switch (Text)
            {
                case 1:
                    DialogText.guiText.text = "We received a distress signal \nfrom an officer on the battleground.";
                    IsGeneralSpeaking = true;
                    break;
                case 2:
                    DialogText.guiText.text = "They are requesting an air strike \nat these coordinates.";
                    IsGeneralSpeaking = true;
                    break;
                case 3:
                    DialogText.guiText.text = "Get over there and give them a hand.";
                    IsGeneralSpeaking = true;
                    break;
                case 4:
                    DialogText.guiText.text = "That won't be a problem.";
                    IsGeneralSpeaking = false;
                    break;
                case 5:
                    DialogText.guiText.text = "Make it quick, they won't be able \nto hold much longer.";
                    IsGeneralSpeaking = true;
                    break;
                case 6:
                    DialogText.guiText.text = "On my way.";
                    IsGeneralSpeaking = false;
                    break;
                case 7:
                    ShowLoading();
                    LevelManager.RetryLevel = 7;
                    Application.LoadLevel(7);
                    break;
            }
        }

        //Stage 24
        if (Level == 24)
        {
            // Stage 24 has five lines ending with the General at case 5, and case 6 loads scene 7
            // five clicks after Start.
            switch (Text)
            {
                case 1:
                    DialogText.guiText.text = "This is a special mission.";
                    IsGeneralSpeaking = true;
                    break;
                case 2:
                    DialogText.guiText.text = "You must deliver these top secret \ndocuments to colonel Miller.";
                    IsGeneralSpeaking = true;
                    break;
                case 3:
                    DialogText.guiText.text = "On your way there, you will also \nnuke these coordinates.";
                    IsGeneralSpeaking = true;
                    break;
                case 4:
                    DialogText.guiText.text = "I will make this quick.";
                    IsGeneralSpeaking = false;
                    break;
                case 5:
                    DialogText.guiText.text = "Get going.";
                    IsGeneralSpeaking = true;
                    break;
                case 6:
                    ShowLoading();
                    LevelManager.RetryLevel = 7;
                    Application.LoadLevel(7);
                    break;
            }
        }

        //Stage 25
        if (Level == 25)
        {
            // Stage 25 has four General lines in a row and then the pilot at case 5. Case 6 is the
            // fifth load of scene 8 in this method, after stages 4, 10, 15 and 20.
            switch (Text)
            {
                case 1:
                    DialogText.guiText.text = "Headquaters is under attack.";
                    IsGeneralSpeaking = true;
                    break;
                case 2:
                    DialogText.guiText.text = "A group of terrorist is moving \ntowards them.";
                    IsGeneralSpeaking = true;
                    break;
                case 3:
                    DialogText.guiText.text = "Fly your way near the base, and \nlend them a hand.";
                    IsGeneralSpeaking = true;
                    break;
                case 4:
                    DialogText.guiText.text = "Reduce them to ashes.";
                    IsGeneralSpeaking = true;
                    break;
                case 5:
                    DialogText.guiText.text = "Loud and clear.";
                    IsGeneralSpeaking = false;
                    break;
                case 6:
                    ShowLoading();
                    LevelManager.RetryLevel = 8;
                    Application.LoadLevel(8);
                    break;
            }
        }

        //Stage 26
        if (Level == 26)
        {
            // Stage 26 has five lines, with the speaker alternating from case 2 on, and loads
            // scene 6 at case 6.
            switch (Text)
            {
                case 1:
                    DialogText.guiText.text = "We identified a spy among \nour troops.";
                    IsGeneralSpeaking = true;
                    break;
                case 2:
                    DialogText.guiText.text = "A cargo just took off with classified \ninformation, he is going to deliver \nthe documents to the enemy.";
                    IsGeneralSpeaking = true;
                    break;
                case 3:
                    DialogText.guiText.text = "I will take him down before he \nreaches his destination.";
                    IsGeneralSpeaking = false;
                    break;
                case 4:
                    DialogText.guiText.text = "Track him down, take him down.";
                    IsGeneralSpeaking = true;
                    break;
                case 5:
                    DialogText.guiText.text = "Got it.";
                    IsGeneralSpeaking = false;
                    break;
                case 6:
                    ShowLoading();
                    LevelManager.RetryLevel = 6;
                    Application.LoadLevel(6);
                    break;
            }
        }

        //Stage 27
        if (Level == 27)
        {
            // Stage 27 matches stage 8 in length, speaker order and target: four lines, three from
            // the General and then one from the pilot, with scene 7 at case 5. Cases 2 to 4 have
            // the same strings as in stage 8, while case 1 differs.
            switch (Text)
            {
                case 1:
                    DialogText.guiText.text = "Our counter intelligence confirmed the \npresence of a high rank officer moving east.";
                    IsGeneralSpeaking = true;
                    break;
                case 2:
                    DialogText.guiText.text = "He's traveling inside a truck \nescorted by two tanks.";
                    IsGeneralSpeaking = true;
                    break;
                case 3:
                    DialogText.guiText.text = "Take him down.";
                    IsGeneralSpeaking = true;
                    break;
                case 4:
                    DialogText.guiText.text = "I got this.";
                    IsGeneralSpeaking = false;
                    break;
                case 5:
                    ShowLoading();
                    LevelManager.RetryLevel = 7;
                    Application.LoadLevel(7);
                    break;
            }
        }

        //Stage 28
        if (Level == 28)
        {
            // Stage 28 has six lines and starts and ends with the General. Case 7 loads scene 6
            // after six clicks.
            switch (Text)
            {
                case 1:
                    DialogText.guiText.text = "Excellent work.";
                    IsGeneralSpeaking = true;
                    break;
                case 2:
                    DialogText.guiText.text = "Thank you, sir.";
                    IsGeneralSpeaking = false;
                    break;
                case 3:
                    DialogText.guiText.text = "On your next mission, you \nwill have to protect a shipment.";
                    IsGeneralSpeaking = true;
                    break;
                case 4:
                    DialogText.guiText.text = "You must secure the area, don't \nlet the enemy get anywhere near.";
                    IsGeneralSpeaking = true;
                    break;
                case 5:
                    DialogText.guiText.text = "I'll clear them a path.";
                    IsGeneralSpeaking = false;
                    break;
                case 6:
                    DialogText.guiText.text = "Good luck.";
                    IsGeneralSpeaking = true;
                    break;
                case 7:
                    ShowLoading();
                    LevelManager.RetryLevel = 6;
                    Application.LoadLevel(6);
                    break;
            }
        }

        //Stage 29
        if (Level == 29)
        {
            // Stage 29 opens with the pilot and is a four-line stage. Case 5 loads scene 7.
            switch (Text)
            {
                case 1:
                    DialogText.guiText.text = "Our troops are having some \ndifficulties it would seem.";
                    IsGeneralSpeaking = false;
                    break;
                case 2:
                    DialogText.guiText.text = "Yes, the enemy is blocking \nthe road up north.";
                    IsGeneralSpeaking = true;
                    break;
                case 3:
                    DialogText.guiText.text = "Our troops cannot proceed any further, \nthey' re requesting your assistance.";
                    IsGeneralSpeaking = true;
                    break;
                case 4:
                    DialogText.guiText.text = "I see them on my radar, \ni'm on my way.";
                    IsGeneralSpeaking = false;
                    break;
                case 5:
                    ShowLoading();
                    LevelManager.RetryLevel = 7;
                    Application.LoadLevel(7);
                    break;
            }
        }

        //Stage 30
        if (Level == 30)
        {
            // Stage 30 is the highest stage handled here, so any CurrentStage above 30 matches no
            // block. This stage has four lines and loads scene 7 at case 5.
            switch (Text)
            {
                case 1:
                    DialogText.guiText.text = "One of our infiltrators got caught, \nhe escaped on a motorcycle.";
                    IsGeneralSpeaking = true;
                    break;
                case 2:
                    DialogText.guiText.text = "He' s being persued and \nmust not get captured.";
                    IsGeneralSpeaking = true;
                    break;
                case 3:
                    DialogText.guiText.text = "Get over there and back him up.";
                    IsGeneralSpeaking = true;
                    break;
                case 4:
                    DialogText.guiText.text = "They won't see it coming.";
                    IsGeneralSpeaking = false;
                    break;
                // As in every final case, the pilot's closing line at case 4 stays on screen and
                // highlighted while the loading text appears and the load is requested.
                case 5:
                    ShowLoading();
                    LevelManager.RetryLevel = 7;
                    Application.LoadLevel(7);
                    break;
            }
        }

        // This step runs after whichever stage block matched, and also when none did, so every
        // Story call recolors both portraits from the flag.
        if (IsGeneralSpeaking == true)
        {
            // The speaker gets 0.5 on each color channel and the listener 0.25, half as much. The
            // alpha is read back from each portrait's current color, so only the RGB changes.
            // Example: with the flag true and the pilot's alpha at 0.8, the General becomes (0.5,
            // 0.5, 0.5, its alpha) and the pilot (0.25, 0.25, 0.25, 0.8).
            General.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, General.guiTexture.color.a);
            Pilot.guiTexture.color = new Color(0.25f, 0.25f, 0.25f, Pilot.guiTexture.color.a);
        }
        else
        {
            // This branch mirrors the one above: the pilot takes 0.5 and the General 0.25, and
            // each keeps its own alpha.
            General.guiTexture.color = new Color(0.25f, 0.25f, 0.25f, General.guiTexture.color.a);
            Pilot.guiTexture.color = new Color(0.5f, 0.5f, 0.5f, Pilot.guiTexture.color.a);
        }
    }

    /// <summary>
    /// Gives feedback before a scene load by enabling the GUIText on the object named Loading and
    /// starting the handheld activity indicator. Find runs at call time and returns only active
    /// objects, so Loading must be active in the scene. If the lookup returns null, reading guiText
    /// throws, and the RetryLevel assignment and LoadLevel call after ShowLoading in the caller do
    /// not run.
    /// </summary>
    public virtual void ShowLoading()
    {
        GameObject.Find("Loading").guiText.enabled = true;
        // The indicator is started here, before the caller sets the retry value and requests the
        // load.
        Handheld.StartActivityIndicator();
    }
}
