/*
 * Drives the plane-upgrade screen from a MOGA gamepad by using GUITexture alpha as the focus
 * marker: the item at alpha 0.5 is the highlighted one, and each move first dims a group to 0.25
 * and then lights the next item. Update polls the pad every frame and routes A, B, the D-pad and
 * the left stick to ActionButton, BackButton and the four ScrollMenu methods. Those methods choose
 * their behaviour from which panel is showing: the main screen, the upgrade confirmation
 * (UpgradeConfirmation enabled), the in-app store (InAppsBox enabled) or colour selection
 * (IsSelectingColor). Shared statics tie it to the rest of the game: Controls.IsMogaController
 * switches between touch and pad mode, and PlaneTexture.SelectedColor and InstPlayer.SelectedPlane
 * steer colour and arrow handling. Awake must run before any handler, because the handlers call
 * the component references it caches.
 */
using System;
using UnityEngine;
[System.Serializable]
public class PlaneUpgradesMogaControls : MonoBehaviour {

/// <summary>
/// Latch for the left stick. A push past 0.5 on either axis fires one scroll and clears it, and
/// Update sets it again only once both axes are back inside ±0.4, so holding the stick scrolls once
/// rather than every frame.
/// </summary>
private bool LeftOnlyOnce = true;

/// <summary>
/// Same latch for the right stick, whose pushes are only logged.
/// </summary>
private bool RightOnlyOnce = true;

/// <summary>
/// True while the colour swatches have focus. PlaneSelected sets it, and confirming a swatch in
/// ActionButton or pressing B in BackButton clears it. While it is set and no panel is open, left
/// and right cycle colours instead of planes.
/// </summary>
private bool IsSelectingColor = false;

/// <summary>
/// Inside this class the simple name Input resolves to this field, so Unity's own Input class has
/// to be written as UnityEngine.Input here.
/// </summary>
private Moga_Input Input;

/// <summary>
/// Supplies the key codes and axis names for player one that Update polls, plus the
/// isControllerMogaPro check that gates the D-pad.
/// </summary>
private Moga_ControllerManager MogaController;

private RightArrow RightArrowRef;

private LeftArrow LeftArrowRef;

private SelectColor SelectColorRef;

private AndroidBackKey AndroidBackKeyRef;

private Store StoreRef;

private AccelerationBar AccelerationBarRef;

private TopSpeedBar TopSpeedBarRef;

private HandlingBar HandlingBarRef;

private NextButton NextRef;

private Purchase PurchaseRef;

private TopSpeedBuy TopSpeedBuyRef;

private AccelerationBuy AccelerationBuyRef;

private HandlingBuy HandlingBuyRef;

private AirCraftBuy AirCraftBuyRef;

private Cancel CancelRef;

private MoneyBuy MoneyBuyRef;

private OneMDollars OneMDollarsRef;

private FourMDollars FourMDollarsRef;

private TenMDollars TenMDollarsRef;

private TwoSP TwoSPRef;

private SixSP SixSPRef;

private TenSP TenSPRef;

private TwentyMDollarsTenSP TwentyMDollarsTenSPRef;

private ThirtyMDollarsFifteenSP ThirtyMDollarsFifteenSPRef;

private FiftyMDollarsTwentyFourSP FiftyMDollarsTwentyFourSPRef;

/// <summary>
/// Caches components from scene objects found by name. GameObject.Find only returns active objects
/// and returns null when there is no match, so each named object must exist and be active when
/// Awake runs, or the GetComponent call on that line throws.
/// </summary>
public virtual void Awake (){
		MogaController = (Moga_ControllerManager )GameObject.Find("MogaControllerManager").GetComponent(typeof(Moga_ControllerManager));
		RightArrowRef = (RightArrow )GameObject.Find("RightArrow").GetComponent(typeof(RightArrow));
		LeftArrowRef = (LeftArrow )GameObject.Find("LeftArrow").GetComponent(typeof(LeftArrow));
		// The SelectColor component is taken from the Army swatch object; the colour-cycling code
		// calls all three colour methods through this one reference.
		SelectColorRef = (SelectColor )GameObject.Find("Army").GetComponent(typeof(SelectColor));
		AndroidBackKeyRef = (AndroidBackKey )GameObject.Find("AndroidBackKey").GetComponent(typeof(AndroidBackKey));
		StoreRef = (Store )GameObject.Find("Store").GetComponent(typeof(Store));
		AccelerationBarRef = (AccelerationBar )GameObject.Find("AccelerationBar").GetComponent(typeof(AccelerationBar));
		TopSpeedBarRef = (TopSpeedBar )GameObject.Find("TopSpeedBar").GetComponent(typeof(TopSpeedBar));
		HandlingBarRef = (HandlingBar )GameObject.Find("HandlingBar").GetComponent(typeof(HandlingBar));
		NextRef = (NextButton)GameObject.Find("Next").GetComponent(typeof(NextButton));
		PurchaseRef = (Purchase )GameObject.Find("Purchase").GetComponent(typeof(Purchase));
		TopSpeedBuyRef = (TopSpeedBuy )GameObject.Find("TopSpeedBuy").GetComponent(typeof(TopSpeedBuy));
		AccelerationBuyRef = (AccelerationBuy )GameObject.Find("AccelerationBuy").GetComponent(typeof(AccelerationBuy));
		HandlingBuyRef = (HandlingBuy )GameObject.Find("HandlingBuy").GetComponent(typeof(HandlingBuy));
		AirCraftBuyRef = (AirCraftBuy )GameObject.Find("AirCraftBuy").GetComponent(typeof(AirCraftBuy));
		CancelRef = (Cancel )GameObject.Find("Cancel").GetComponent(typeof(Cancel));
		MoneyBuyRef = (MoneyBuy )GameObject.Find("MoneyBuy").GetComponent(typeof(MoneyBuy));
		OneMDollarsRef = (OneMDollars )GameObject.Find("1MDollars").GetComponent(typeof(OneMDollars));
		FourMDollarsRef = (FourMDollars )GameObject.Find("4MDollars").GetComponent(typeof(FourMDollars));
		TenMDollarsRef = (TenMDollars )GameObject.Find("10MDollars").GetComponent(typeof(TenMDollars));
		TwoSPRef = (TwoSP )GameObject.Find("2SP").GetComponent(typeof(TwoSP));
		SixSPRef = (SixSP )GameObject.Find("6SP").GetComponent(typeof(SixSP));
		TenSPRef = (TenSP )GameObject.Find("10SP").GetComponent(typeof(TenSP));
		TwentyMDollarsTenSPRef = (TwentyMDollarsTenSP )GameObject.Find("20MDollars10SP").GetComponent(typeof(TwentyMDollarsTenSP));
		ThirtyMDollarsFifteenSPRef = (ThirtyMDollarsFifteenSP )GameObject.Find("30MDollars15SP").GetComponent(typeof(ThirtyMDollarsFifteenSP));
		FiftyMDollarsTwentyFourSPRef = (FiftyMDollarsTwentyFourSP )GameObject.Find("50MDollars24SP").GetComponent(typeof(FiftyMDollarsTwentyFourSP));
	}
/// <summary>
/// If pad mode is already on when the screen opens, the screen is reset to its pad state straight
/// away instead of waiting for the first press.
/// </summary>
public virtual void Start (){
		if (Controls.IsMogaController == true)
		SetStartPosition();
		Input = (Moga_Input )gameObject.GetComponent(typeof(Moga_Input));
		// Called on the Moga_Input type itself, not on the component fetched on the line before.
		Moga_Input.RegisterMogaController();
	}
/// <summary>
/// Puts the screen into pad mode. Each pad handler calls it instead of acting whenever
/// Controls.IsMogaController is false, so the first press after a touch is spent on this reset.
/// </summary>
public virtual void SetStartPosition (){
		
		// new Color(r, g, b, 0.25f) keeps the tint and changes only alpha. Dropping every
		// UnselectedGui item to 0.25 leaves none of them lit, so no later test for 0.5 matches a
		// stale highlight.
		foreach (GameObject  gameObjectx in GameObject.FindGameObjectsWithTag ("UnselectedGui") ){
			gameObjectx.guiTexture.color = new Color(gameObjectx.guiTexture.color.r, gameObjectx.guiTexture.color.g, gameObjectx.guiTexture.color.b, 0.25f);	
		}
		GameObject.Find("Next").animation.Stop();	
		// If the in-app store is open, it is closed through the same path as the Android back key
		// before pad navigation starts.
		if (GameObject.Find("InAppsBox").guiTexture.enabled == true)
		AndroidBackKeyRef.Back();
		// Also dismisses any open upgrade confirmation, so pad navigation starts on the main
		// screen.
		CancelRef.RemoveConfirmationScreen();
		// The flag is set last. Update clears it again whenever a touch begins, which sends the
		// next pad press back through this method.
		Controls.IsMogaController = true;
	}
/// <summary>
/// Clears the main-screen highlight. Every main-screen move calls it before lighting the new item,
/// so at most one tagged item holds alpha 0.5 at a time.
/// </summary>
public virtual void DimGui (){
		foreach (GameObject  gameObjectx in GameObject.FindGameObjectsWithTag ("UnselectedGui") ){
			gameObjectx.guiTexture.color = new Color(gameObjectx.guiTexture.color.r, gameObjectx.guiTexture.color.g, gameObjectx.guiTexture.color.b, 0.25f);	
		}
	}
/// <summary>
/// The in-app counterpart of DimGui: it dims every item tagged InApps before the store's next item
/// is lit.
/// </summary>
public virtual void DimInApps (){
		foreach (GameObject  gameObjectx in GameObject.FindGameObjectsWithTag ("InApps") ){
			gameObjectx.guiTexture.color = new Color(gameObjectx.guiTexture.color.r, gameObjectx.guiTexture.color.g, gameObjectx.guiTexture.color.b, 0.25f);	
		}
	}
/// <summary>
/// Dims the buttons of the upgrade confirmation. It is usually followed by SetStart, or by lighting
/// one button such as Cancel or MoneyBuy.
/// </summary>
public virtual void DimComfirmation (){
		GameObject.Find("AccelerationBuy").guiTexture.color = new Color(GameObject.Find("AccelerationBuy").guiTexture.color.r, GameObject.Find("AccelerationBuy").guiTexture.color.g, GameObject.Find("AccelerationBuy").guiTexture.color.b, 0.25f);	
		GameObject.Find("AirCraftBuy").guiTexture.color = new Color(GameObject.Find("AirCraftBuy").guiTexture.color.r, GameObject.Find("AirCraftBuy").guiTexture.color.g, GameObject.Find("AirCraftBuy").guiTexture.color.b, 0.25f);	
		GameObject.Find("TopSpeedBuy").guiTexture.color = new Color(GameObject.Find("TopSpeedBuy").guiTexture.color.r, GameObject.Find("TopSpeedBuy").guiTexture.color.g, GameObject.Find("TopSpeedBuy").guiTexture.color.b, 0.25f);	
		GameObject.Find("AccelerationBuy").guiTexture.color = new Color(GameObject.Find("AccelerationBuy").guiTexture.color.r, GameObject.Find("AccelerationBuy").guiTexture.color.g, GameObject.Find("AccelerationBuy").guiTexture.color.b, 0.25f);	
		GameObject.Find("HandlingBuy").guiTexture.color = new Color(GameObject.Find("HandlingBuy").guiTexture.color.r, GameObject.Find("HandlingBuy").guiTexture.color.g, GameObject.Find("HandlingBuy").guiTexture.color.b, 0.25f);	
		GameObject.Find("MoneyBuy").guiTexture.color = new Color(GameObject.Find("MoneyBuy").guiTexture.color.r, GameObject.Find("MoneyBuy").guiTexture.color.g, GameObject.Find("MoneyBuy").guiTexture.color.b, 0.25f);	
		GameObject.Find("Cancel").guiTexture.color = new Color(GameObject.Find("Cancel").guiTexture.color.r, GameObject.Find("Cancel").guiTexture.color.g, GameObject.Find("Cancel").guiTexture.color.b, 0.25f);	
	}
/// <summary>
/// Dims the three colour swatches before the newly chosen one is lit.
/// </summary>
public virtual void DimColors (){
		GameObject.Find("Army").guiTexture.color = new Color(GameObject.Find("Army").guiTexture.color.r, GameObject.Find("Army").guiTexture.color.g, GameObject.Find("Army").guiTexture.color.b, 0.25f);	
		GameObject.Find("Black").guiTexture.color = new Color(GameObject.Find("Black").guiTexture.color.r, GameObject.Find("Black").guiTexture.color.g, GameObject.Find("Black").guiTexture.color.b, 0.25f);	
		GameObject.Find("Grey").guiTexture.color = new Color(GameObject.Find("Grey").guiTexture.color.r, GameObject.Find("Grey").guiTexture.color.g, GameObject.Find("Grey").guiTexture.color.b, 0.25f);	
	}
/// <summary>
/// Lights each confirmation button whose GUITexture is enabled and leaves hidden ones at the alpha
/// DimComfirmation gave them. Several buttons can be lit at once; ActionButton then acts on the
/// first lit one in its own test order.
/// </summary>
public virtual void SetStart (){
		if (GameObject.Find("AccelerationBuy").guiTexture.enabled == true)
		GameObject.Find("AccelerationBuy").guiTexture.color = new Color(GameObject.Find("AccelerationBuy").guiTexture.color.r, GameObject.Find("AccelerationBuy").guiTexture.color.g, GameObject.Find("AccelerationBuy").guiTexture.color.b, 0.5f);	
		if (GameObject.Find("AirCraftBuy").guiTexture.enabled == true)
		GameObject.Find("AirCraftBuy").guiTexture.color = new Color(GameObject.Find("AirCraftBuy").guiTexture.color.r, GameObject.Find("AirCraftBuy").guiTexture.color.g, GameObject.Find("AirCraftBuy").guiTexture.color.b, 0.5f);	
		if (GameObject.Find("TopSpeedBuy").guiTexture.enabled == true)
		GameObject.Find("TopSpeedBuy").guiTexture.color = new Color(GameObject.Find("TopSpeedBuy").guiTexture.color.r, GameObject.Find("TopSpeedBuy").guiTexture.color.g, GameObject.Find("TopSpeedBuy").guiTexture.color.b, 0.5f);	
		if (GameObject.Find("AccelerationBuy").guiTexture.enabled == true)
		GameObject.Find("AccelerationBuy").guiTexture.color = new Color(GameObject.Find("AccelerationBuy").guiTexture.color.r, GameObject.Find("AccelerationBuy").guiTexture.color.g, GameObject.Find("AccelerationBuy").guiTexture.color.b, 0.5f);	
		if (GameObject.Find("HandlingBuy").guiTexture.enabled == true)
		GameObject.Find("HandlingBuy").guiTexture.color = new Color(GameObject.Find("HandlingBuy").guiTexture.color.r, GameObject.Find("HandlingBuy").guiTexture.color.g, GameObject.Find("HandlingBuy").guiTexture.color.b, 0.5f);	
		if (GameObject.Find("MoneyBuy").guiTexture.enabled == true)
		GameObject.Find("MoneyBuy").guiTexture.color = new Color(GameObject.Find("MoneyBuy").guiTexture.color.r, GameObject.Find("MoneyBuy").guiTexture.color.g, GameObject.Find("MoneyBuy").guiTexture.color.b, 0.5f);	
	}
/// <summary>
/// Moves focus one step down within whichever panel is showing. No branch runs while the upgrade
/// confirmation is open.
/// </summary>
public virtual void ScrollMenuDown (){
		if (Controls.IsMogaController == false)
		SetStartPosition();
		
		else {
			
			// Main screen: focus cycles Next, Store, TopSpeedBar, AccelerationBar, HandlingBar and
			// back to Next, with the Select sound on each step.
			if (GameObject.Find("UpgradeConfirmation").guiTexture.enabled == false && GameObject.Find("InAppsBox").guiTexture.enabled == false ){
				// Focus is read with an exact float comparison. This works because every highlight
				// here writes the literal 0.5f, but an alpha set elsewhere to a nearby value would
				// not count as focused.
				if (GameObject.Find("Next").guiTexture.color.a == 0.5f){
					DimGui();
					GameObject.Find("Select").audio.Play();	
					GameObject.Find("Store").guiTexture.color = new Color(GameObject.Find("Store").guiTexture.color.r, GameObject.Find("Store").guiTexture.color.g, GameObject.Find("Store").guiTexture.color.b, 0.5f);	
					// Each step returns at once. Without the return, the next test would see the
					// item just lit and keep advancing, so one press would run through the whole
					// cycle.
					return;
				}
				
				if (GameObject.Find("Store").guiTexture.color.a == 0.5f){
					DimGui();
					GameObject.Find("Select").audio.Play();	
					GameObject.Find("TopSpeedBar").guiTexture.color = new Color(GameObject.Find("TopSpeedBar").guiTexture.color.r, GameObject.Find("TopSpeedBar").guiTexture.color.g, GameObject.Find("TopSpeedBar").guiTexture.color.b, 0.5f);	
					return;
				}
				
				if (GameObject.Find("TopSpeedBar").guiTexture.color.a == 0.5f){
					DimGui();
					GameObject.Find("Select").audio.Play();	
					GameObject.Find("AccelerationBar").guiTexture.color = new Color(GameObject.Find("AccelerationBar").guiTexture.color.r, GameObject.Find("AccelerationBar").guiTexture.color.g, GameObject.Find("AccelerationBar").guiTexture.color.b, 0.5f);	
					return;
				}
				
				if (GameObject.Find("AccelerationBar").guiTexture.color.a == 0.5f){
					DimGui();
					GameObject.Find("Select").audio.Play();	
					GameObject.Find("HandlingBar").guiTexture.color = new Color(GameObject.Find("HandlingBar").guiTexture.color.r, GameObject.Find("HandlingBar").guiTexture.color.g, GameObject.Find("HandlingBar").guiTexture.color.b, 0.5f);	
					return;
				}
				
				if (GameObject.Find("HandlingBar").guiTexture.color.a == 0.5f){
					DimGui();
					GameObject.Find("Select").audio.Play();	
					GameObject.Find("Next").guiTexture.color = new Color(GameObject.Find("Next").guiTexture.color.r, GameObject.Find("Next").guiTexture.color.g, GameObject.Find("Next").guiTexture.color.b, 0.5f);	
					return;
				}
			}
			
			// In-app store: an else-if chain gives one step per press. Down cycles 1MDollars, 2SP,
			// 20MDollars10SP; 4MDollars, 6SP, 30MDollars15SP; and 10MDollars, 10SP,
			// 50MDollars24SP, each looping back to its first item. CloseCross goes to 10MDollars.
			// These moves play no sound.
			if (GameObject.Find("InAppsBox").guiTexture.enabled == true){
				if (GameObject.Find("1MDollars").guiTexture.color.a == 0.5f){
					DimInApps();
					GameObject.Find("2SP").guiTexture.color = new Color(GameObject.Find("2SP").guiTexture.color.r, GameObject.Find("2SP").guiTexture.color.g, GameObject.Find("2SP").guiTexture.color.b, 0.5f);	
				}
				else 
				if (GameObject.Find("2SP").guiTexture.color.a == 0.5f){
					DimInApps();
					GameObject.Find("20MDollars10SP").guiTexture.color = new Color(GameObject.Find("20MDollars10SP").guiTexture.color.r, GameObject.Find("20MDollars10SP").guiTexture.color.g, GameObject.Find("20MDollars10SP").guiTexture.color.b, 0.5f);	
				}
				else 
				if (GameObject.Find("20MDollars10SP").guiTexture.color.a == 0.5f){
					DimInApps();
					GameObject.Find("1MDollars").guiTexture.color = new Color(GameObject.Find("1MDollars").guiTexture.color.r, GameObject.Find("1MDollars").guiTexture.color.g, GameObject.Find("1MDollars").guiTexture.color.b, 0.5f);	
				}
				else 
				if (GameObject.Find("4MDollars").guiTexture.color.a == 0.5f){
					DimInApps();
					GameObject.Find("6SP").guiTexture.color = new Color(GameObject.Find("6SP").guiTexture.color.r, GameObject.Find("6SP").guiTexture.color.g, GameObject.Find("6SP").guiTexture.color.b, 0.5f);	
				}
				else 
				if (GameObject.Find("6SP").guiTexture.color.a == 0.5f){
					DimInApps();
					GameObject.Find("30MDollars15SP").guiTexture.color = new Color(GameObject.Find("30MDollars15SP").guiTexture.color.r, GameObject.Find("30MDollars15SP").guiTexture.color.g, GameObject.Find("30MDollars15SP").guiTexture.color.b, 0.5f);	
				}
				else 
				if (GameObject.Find("30MDollars15SP").guiTexture.color.a == 0.5f){
					DimInApps();
					GameObject.Find("4MDollars").guiTexture.color = new Color(GameObject.Find("4MDollars").guiTexture.color.r, GameObject.Find("4MDollars").guiTexture.color.g, GameObject.Find("4MDollars").guiTexture.color.b, 0.5f);	
				}
				else 
				if (GameObject.Find("10MDollars").guiTexture.color.a == 0.5f){
					DimInApps();
					GameObject.Find("10SP").guiTexture.color = new Color(GameObject.Find("10SP").guiTexture.color.r, GameObject.Find("10SP").guiTexture.color.g, GameObject.Find("10SP").guiTexture.color.b, 0.5f);	
				}
				else 
				if (GameObject.Find("10SP").guiTexture.color.a == 0.5f){
					DimInApps();
					GameObject.Find("50MDollars24SP").guiTexture.color = new Color(GameObject.Find("50MDollars24SP").guiTexture.color.r, GameObject.Find("50MDollars24SP").guiTexture.color.g, GameObject.Find("50MDollars24SP").guiTexture.color.b, 0.5f);	
				}
				else 
				if (GameObject.Find("50MDollars24SP").guiTexture.color.a == 0.5f){
					DimInApps();
					GameObject.Find("10MDollars").guiTexture.color = new Color(GameObject.Find("10MDollars").guiTexture.color.r, GameObject.Find("10MDollars").guiTexture.color.g, GameObject.Find("10MDollars").guiTexture.color.b, 0.5f);	
				}
				else 
				if (GameObject.Find("CloseCross").guiTexture.color.a == 0.5f){
					DimInApps();
					GameObject.Find("10MDollars").guiTexture.color = new Color(GameObject.Find("10MDollars").guiTexture.color.r, GameObject.Find("10MDollars").guiTexture.color.g, GameObject.Find("10MDollars").guiTexture.color.b, 0.5f);	
				}
			}
		}
	}
/// <summary>
/// Mirror of ScrollMenuDown: each main-screen and store path runs in the opposite direction.
/// </summary>
public virtual void ScrollMenuUp (){
		if (Controls.IsMogaController == false)
		SetStartPosition();
		
		else {
			
			// Main screen, reversed: Next, HandlingBar, AccelerationBar, TopSpeedBar, Store and
			// back to Next. The returns matter here for the same reason as in ScrollMenuDown.
			if (GameObject.Find("UpgradeConfirmation").guiTexture.enabled == false && GameObject.Find("InAppsBox").guiTexture.enabled == false ){
				if (GameObject.Find("Next").guiTexture.color.a == 0.5f){
					DimGui();
					GameObject.Find("Select").audio.Play();	
					GameObject.Find("HandlingBar").guiTexture.color = new Color(GameObject.Find("HandlingBar").guiTexture.color.r, GameObject.Find("HandlingBar").guiTexture.color.g, GameObject.Find("HandlingBar").guiTexture.color.b, 0.5f);	
					return;
				}
				
				if (GameObject.Find("HandlingBar").guiTexture.color.a == 0.5f){
					DimGui();
					GameObject.Find("Select").audio.Play();	
					GameObject.Find("AccelerationBar").guiTexture.color = new Color(GameObject.Find("AccelerationBar").guiTexture.color.r, GameObject.Find("AccelerationBar").guiTexture.color.g, GameObject.Find("AccelerationBar").guiTexture.color.b, 0.5f);	
					return;
				}
				
				if (GameObject.Find("AccelerationBar").guiTexture.color.a == 0.5f){
					DimGui();
					GameObject.Find("Select").audio.Play();	
					GameObject.Find("TopSpeedBar").guiTexture.color = new Color(GameObject.Find("TopSpeedBar").guiTexture.color.r, GameObject.Find("TopSpeedBar").guiTexture.color.g, GameObject.Find("TopSpeedBar").guiTexture.color.b, 0.5f);	
					return;
				}
				
				if (GameObject.Find("TopSpeedBar").guiTexture.color.a == 0.5f){
					DimGui();
					GameObject.Find("Select").audio.Play();	
					GameObject.Find("Store").guiTexture.color = new Color(GameObject.Find("Store").guiTexture.color.r, GameObject.Find("Store").guiTexture.color.g, GameObject.Find("Store").guiTexture.color.b, 0.5f);	
					return;
				}
				
				if (GameObject.Find("Store").guiTexture.color.a == 0.5f){
					DimGui();
					GameObject.Find("Select").audio.Play();	
					GameObject.Find("Next").guiTexture.color = new Color(GameObject.Find("Next").guiTexture.color.r, GameObject.Find("Next").guiTexture.color.g, GameObject.Find("Next").guiTexture.color.b, 0.5f);
					return;
				}
			}
			
			// Store, reversed: 20MDollars10SP goes to 2SP and then 1MDollars, and so on for each
			// group of three. The exception is 10MDollars, which goes up to CloseCross, and
			// CloseCross goes on to 50MDollars24SP.
			if (GameObject.Find("InAppsBox").guiTexture.enabled == true){
				if (GameObject.Find("20MDollars10SP").guiTexture.color.a == 0.5f){
					DimInApps();
					GameObject.Find("2SP").guiTexture.color = new Color(GameObject.Find("2SP").guiTexture.color.r, GameObject.Find("2SP").guiTexture.color.g, GameObject.Find("2SP").guiTexture.color.b, 0.5f);	
				}
				else 
				if (GameObject.Find("2SP").guiTexture.color.a == 0.5f){
					DimInApps();
					GameObject.Find("1MDollars").guiTexture.color = new Color(GameObject.Find("1MDollars").guiTexture.color.r, GameObject.Find("1MDollars").guiTexture.color.g, GameObject.Find("1MDollars").guiTexture.color.b, 0.5f);	
				}
				else 
				if (GameObject.Find("1MDollars").guiTexture.color.a == 0.5f){
					DimInApps();
					GameObject.Find("20MDollars10SP").guiTexture.color = new Color(GameObject.Find("20MDollars10SP").guiTexture.color.r, GameObject.Find("20MDollars10SP").guiTexture.color.g, GameObject.Find("20MDollars10SP").guiTexture.color.b, 0.5f);	
				}
				else 
				if (GameObject.Find("30MDollars15SP").guiTexture.color.a == 0.5f){
					DimInApps();
					GameObject.Find("6SP").guiTexture.color = new Color(GameObject.Find("6SP").guiTexture.color.r, GameObject.Find("6SP").guiTexture.color.g, GameObject.Find("6SP").guiTexture.color.b, 0.5f);	
				}
				else 
				if (GameObject.Find("6SP").guiTexture.color.a == 0.5f){
					DimInApps();
					GameObject.Find("4MDollars").guiTexture.color = new Color(GameObject.Find("4MDollars").guiTexture.color.r, GameObject.Find("4MDollars").guiTexture.color.g, GameObject.Find("4MDollars").guiTexture.color.b, 0.5f);	
				}
				else 
				if (GameObject.Find("4MDollars").guiTexture.color.a == 0.5f){
					DimInApps();
					GameObject.Find("30MDollars15SP").guiTexture.color = new Color(GameObject.Find("30MDollars15SP").guiTexture.color.r, GameObject.Find("30MDollars15SP").guiTexture.color.g, GameObject.Find("30MDollars15SP").guiTexture.color.b, 0.5f);	
				}
				else 
				if (GameObject.Find("50MDollars24SP").guiTexture.color.a == 0.5f){
					DimInApps();
					GameObject.Find("10SP").guiTexture.color = new Color(GameObject.Find("10SP").guiTexture.color.r, GameObject.Find("10SP").guiTexture.color.g, GameObject.Find("10SP").guiTexture.color.b, 0.5f);	
				}
				else 
				if (GameObject.Find("10SP").guiTexture.color.a == 0.5f){
					DimInApps();
					GameObject.Find("10MDollars").guiTexture.color = new Color(GameObject.Find("10MDollars").guiTexture.color.r, GameObject.Find("10MDollars").guiTexture.color.g, GameObject.Find("10MDollars").guiTexture.color.b, 0.5f);	
				}
				else 
				if (GameObject.Find("10MDollars").guiTexture.color.a == 0.5f){
					DimInApps();
					GameObject.Find("CloseCross").guiTexture.color = new Color(GameObject.Find("CloseCross").guiTexture.color.r, GameObject.Find("CloseCross").guiTexture.color.g, GameObject.Find("CloseCross").guiTexture.color.b, 0.5f);	
				}
				else 
				if (GameObject.Find("CloseCross").guiTexture.color.a == 0.5f){
					DimInApps();
					GameObject.Find("50MDollars24SP").guiTexture.color = new Color(GameObject.Find("50MDollars24SP").guiTexture.color.r, GameObject.Find("50MDollars24SP").guiTexture.color.g, GameObject.Find("50MDollars24SP").guiTexture.color.b, 0.5f);	
				}
			}
		}
	}
/// <summary>
/// Left press. On the main screen it steps the plane choice, in the confirmation it focuses Cancel,
/// in colour mode it cycles the swatch and in the store it moves along a row. The blocks are
/// separate ifs, so a block that changes state can let a later block run in the same call.
/// </summary>
public virtual void ScrollMenuLeft (){
		if (Controls.IsMogaController == false)
		SetStartPosition();
		
		else {
			
			// Plane choice is only active while the left arrow is shown. DimGui runs first so no
			// main-screen item stays lit while the plane changes.
			if (GameObject.Find("UpgradeConfirmation").guiTexture.enabled == false && GameObject.Find("InAppsBox").guiTexture.enabled == false && GameObject.Find("LeftArrow").guiTexture.enabled == true){
				DimGui();
				LeftArrowRef.NextButton();	
			}
			
			// Any left press inside the confirmation moves focus to Cancel, whichever button was
			// lit before.
			if (GameObject.Find("UpgradeConfirmation").guiTexture.enabled == true){
				DimComfirmation();
				GameObject.Find("Cancel").guiTexture.color = new Color(GameObject.Find("Cancel").guiTexture.color.r, GameObject.Find("Cancel").guiTexture.color.g, GameObject.Find("Cancel").guiTexture.color.b, 0.5f);	
			}
			
			// Colour mode reads the current colour from PlaneTexture.SelectedColor, not from
			// swatch alpha. Left cycles Army, then Black, then Grey, then Army again.
			if (GameObject.Find("UpgradeConfirmation").guiTexture.enabled == false && GameObject.Find("InAppsBox").guiTexture.enabled == false && IsSelectingColor == true){
				if (PlaneTexture.SelectedColor == "Army"){
					DimColors();
					SelectColorRef.BlackColor();
					GameObject.Find("Black").guiTexture.color = new Color(GameObject.Find("Black").guiTexture.color.r, GameObject.Find("Black").guiTexture.color.g, GameObject.Find("Black").guiTexture.color.b, 0.5f);	
					// If the SelectColor call updates SelectedColor, this return keeps the next
					// test from matching the new value and stepping a second time.
					return;
				}
				
				if (PlaneTexture.SelectedColor == "Black"){
					DimColors();
					SelectColorRef.GreyColor();
					GameObject.Find("Grey").guiTexture.color = new Color(GameObject.Find("Grey").guiTexture.color.r, GameObject.Find("Grey").guiTexture.color.g, GameObject.Find("Grey").guiTexture.color.b, 0.5f);	
					return;
				}
				
				if (PlaneTexture.SelectedColor == "Grey"){
					DimColors();
					SelectColorRef.ArmyColor();
					GameObject.Find("Army").guiTexture.color = new Color(GameObject.Find("Army").guiTexture.color.r, GameObject.Find("Army").guiTexture.color.g, GameObject.Find("Army").guiTexture.color.b, 0.5f);
					return;
				}
			}
			
			// Store, leftward: 10MDollars goes to 4MDollars and then 1MDollars, looping back. The
			// same applies to 10SP, 6SP, 2SP and to 50MDollars24SP, 30MDollars15SP,
			// 20MDollars10SP. CloseCross goes to 10MDollars.
			if (GameObject.Find("InAppsBox").guiTexture.enabled == true){
				if (GameObject.Find("10MDollars").guiTexture.color.a == 0.5f){
					DimInApps();
					GameObject.Find("4MDollars").guiTexture.color = new Color(GameObject.Find("4MDollars").guiTexture.color.r, GameObject.Find("4MDollars").guiTexture.color.g, GameObject.Find("4MDollars").guiTexture.color.b, 0.5f);	
				}
				else 
				if (GameObject.Find("4MDollars").guiTexture.color.a == 0.5f){
					DimInApps();
					GameObject.Find("1MDollars").guiTexture.color = new Color(GameObject.Find("1MDollars").guiTexture.color.r, GameObject.Find("1MDollars").guiTexture.color.g, GameObject.Find("1MDollars").guiTexture.color.b, 0.5f);	
				}
				else 
				if (GameObject.Find("1MDollars").guiTexture.color.a == 0.5f){
					DimInApps();
					GameObject.Find("10MDollars").guiTexture.color = new Color(GameObject.Find("10MDollars").guiTexture.color.r, GameObject.Find("10MDollars").guiTexture.color.g, GameObject.Find("10MDollars").guiTexture.color.b, 0.5f);	
				}
				else 
				if (GameObject.Find("10SP").guiTexture.color.a == 0.5f){
					DimInApps();
					GameObject.Find("6SP").guiTexture.color = new Color(GameObject.Find("6SP").guiTexture.color.r, GameObject.Find("6SP").guiTexture.color.g, GameObject.Find("6SP").guiTexture.color.b, 0.5f);	
				}
				else 
				if (GameObject.Find("6SP").guiTexture.color.a == 0.5f){
					DimInApps();
					GameObject.Find("2SP").guiTexture.color = new Color(GameObject.Find("2SP").guiTexture.color.r, GameObject.Find("2SP").guiTexture.color.g, GameObject.Find("2SP").guiTexture.color.b, 0.5f);	
				}
				else 
				if (GameObject.Find("2SP").guiTexture.color.a == 0.5f){
					DimInApps();
					GameObject.Find("10SP").guiTexture.color = new Color(GameObject.Find("10SP").guiTexture.color.r, GameObject.Find("10SP").guiTexture.color.g, GameObject.Find("10SP").guiTexture.color.b, 0.5f);	
				}
				else 
				if (GameObject.Find("50MDollars24SP").guiTexture.color.a == 0.5f){
					DimInApps();
					GameObject.Find("30MDollars15SP").guiTexture.color = new Color(GameObject.Find("30MDollars15SP").guiTexture.color.r, GameObject.Find("30MDollars15SP").guiTexture.color.g, GameObject.Find("30MDollars15SP").guiTexture.color.b, 0.5f);	
				}
				else 
				if (GameObject.Find("30MDollars15SP").guiTexture.color.a == 0.5f){
					DimInApps();
					GameObject.Find("20MDollars10SP").guiTexture.color = new Color(GameObject.Find("20MDollars10SP").guiTexture.color.r, GameObject.Find("20MDollars10SP").guiTexture.color.g, GameObject.Find("20MDollars10SP").guiTexture.color.b, 0.5f);	
				}
				else 
				if (GameObject.Find("20MDollars10SP").guiTexture.color.a == 0.5f){
					DimInApps();
					GameObject.Find("50MDollars24SP").guiTexture.color = new Color(GameObject.Find("50MDollars24SP").guiTexture.color.r, GameObject.Find("50MDollars24SP").guiTexture.color.g, GameObject.Find("50MDollars24SP").guiTexture.color.b, 0.5f);	
				}
				else 
				if (GameObject.Find("CloseCross").guiTexture.color.a == 0.5f){
					DimInApps();
					GameObject.Find("10MDollars").guiTexture.color = new Color(GameObject.Find("10MDollars").guiTexture.color.r, GameObject.Find("10MDollars").guiTexture.color.g, GameObject.Find("10MDollars").guiTexture.color.b, 0.5f);	
				}
			}
		}
	}
/// <summary>
/// Right press: the mirror of ScrollMenuLeft for plane, colour and store, with its own rule inside
/// the confirmation.
/// </summary>
public virtual void ScrollMenuRight (){
		if (Controls.IsMogaController == false)
		SetStartPosition();
		
		else {
			
			// Plane choice is only active while the right arrow is shown.
			if (GameObject.Find("UpgradeConfirmation").guiTexture.enabled == false && GameObject.Find("InAppsBox").guiTexture.enabled == false && GameObject.Find("RightArrow").guiTexture.enabled == true){
				DimGui();
				RightArrowRef.NextButton();
			}
			
			// Inside the confirmation, right only acts when Cancel has focus. It then relights the
			// enabled purchase buttons through SetStart, which undoes the left press that focused
			// Cancel.
			if (GameObject.Find("UpgradeConfirmation").guiTexture.enabled == true)
			if (GameObject.Find("Cancel").guiTexture.color.a == 0.5f){
				DimComfirmation();
				SetStart();
			}
			
			// Colour mode, rightward: Army goes to Grey, Grey to Black and Black to Army, the
			// reverse of the left cycle. The returns play the same role.
			if (GameObject.Find("UpgradeConfirmation").guiTexture.enabled == false && GameObject.Find("InAppsBox").guiTexture.enabled == false && IsSelectingColor == true){
				if (PlaneTexture.SelectedColor == "Army"){
					DimColors();
					SelectColorRef.GreyColor();
					GameObject.Find("Grey").guiTexture.color = new Color(GameObject.Find("Grey").guiTexture.color.r, GameObject.Find("Grey").guiTexture.color.g, GameObject.Find("Grey").guiTexture.color.b, 0.5f);	
					return;
				}
				
				if (PlaneTexture.SelectedColor == "Black"){
					DimColors();
					SelectColorRef.ArmyColor();
					GameObject.Find("Army").guiTexture.color = new Color(GameObject.Find("Army").guiTexture.color.r, GameObject.Find("Army").guiTexture.color.g, GameObject.Find("Army").guiTexture.color.b, 0.5f);	
					return;
				}
				
				if (PlaneTexture.SelectedColor == "Grey"){
					DimColors();
					SelectColorRef.BlackColor();
					GameObject.Find("Black").guiTexture.color = new Color(GameObject.Find("Black").guiTexture.color.r, GameObject.Find("Black").guiTexture.color.g, GameObject.Find("Black").guiTexture.color.b, 0.5f);	
					return;
				}
			}
			
			// Store, rightward: 1MDollars, 4MDollars, 10MDollars, CloseCross and back to
			// 1MDollars. The other rows loop among three items: 2SP, 6SP, 10SP and 20MDollars10SP,
			// 30MDollars15SP, 50MDollars24SP.
			if (GameObject.Find("InAppsBox").guiTexture.enabled == true){
				if (GameObject.Find("1MDollars").guiTexture.color.a == 0.5f){
					DimInApps();
					GameObject.Find("4MDollars").guiTexture.color = new Color(GameObject.Find("4MDollars").guiTexture.color.r, GameObject.Find("4MDollars").guiTexture.color.g, GameObject.Find("4MDollars").guiTexture.color.b, 0.5f);	
				}
				else 
				if (GameObject.Find("4MDollars").guiTexture.color.a == 0.5f){
					DimInApps();
					GameObject.Find("10MDollars").guiTexture.color = new Color(GameObject.Find("10MDollars").guiTexture.color.r, GameObject.Find("10MDollars").guiTexture.color.g, GameObject.Find("10MDollars").guiTexture.color.b, 0.5f);	
				}
				else 
				if (GameObject.Find("10MDollars").guiTexture.color.a == 0.5f){
					DimInApps();
					GameObject.Find("CloseCross").guiTexture.color = new Color(GameObject.Find("CloseCross").guiTexture.color.r, GameObject.Find("CloseCross").guiTexture.color.g, GameObject.Find("CloseCross").guiTexture.color.b, 0.5f);	
				}
				else 
				if (GameObject.Find("CloseCross").guiTexture.color.a == 0.5f){
					DimInApps();
					GameObject.Find("1MDollars").guiTexture.color = new Color(GameObject.Find("1MDollars").guiTexture.color.r, GameObject.Find("1MDollars").guiTexture.color.g, GameObject.Find("1MDollars").guiTexture.color.b, 0.5f);	
				}
				else 
				if (GameObject.Find("2SP").guiTexture.color.a == 0.5f){
					DimInApps();
					GameObject.Find("6SP").guiTexture.color = new Color(GameObject.Find("6SP").guiTexture.color.r, GameObject.Find("6SP").guiTexture.color.g, GameObject.Find("6SP").guiTexture.color.b, 0.5f);	
				}
				else 
				if (GameObject.Find("6SP").guiTexture.color.a == 0.5f){
					DimInApps();
					GameObject.Find("10SP").guiTexture.color = new Color(GameObject.Find("10SP").guiTexture.color.r, GameObject.Find("10SP").guiTexture.color.g, GameObject.Find("10SP").guiTexture.color.b, 0.5f);	
				}
				else 
				if (GameObject.Find("10SP").guiTexture.color.a == 0.5f){
					DimInApps();
					GameObject.Find("2SP").guiTexture.color = new Color(GameObject.Find("2SP").guiTexture.color.r, GameObject.Find("2SP").guiTexture.color.g, GameObject.Find("2SP").guiTexture.color.b, 0.5f);	
				}
				else 
				if (GameObject.Find("20MDollars10SP").guiTexture.color.a == 0.5f){
					DimInApps();
					GameObject.Find("30MDollars15SP").guiTexture.color = new Color(GameObject.Find("30MDollars15SP").guiTexture.color.r, GameObject.Find("30MDollars15SP").guiTexture.color.g, GameObject.Find("30MDollars15SP").guiTexture.color.b, 0.5f);	
				}
				else 
				if (GameObject.Find("30MDollars15SP").guiTexture.color.a == 0.5f){
					DimInApps();
					GameObject.Find("50MDollars24SP").guiTexture.color = new Color(GameObject.Find("50MDollars24SP").guiTexture.color.r, GameObject.Find("50MDollars24SP").guiTexture.color.g, GameObject.Find("50MDollars24SP").guiTexture.color.b, 0.5f);	
				}
				else 
				if (GameObject.Find("50MDollars24SP").guiTexture.color.a == 0.5f){
					DimInApps();
					GameObject.Find("20MDollars10SP").guiTexture.color = new Color(GameObject.Find("20MDollars10SP").guiTexture.color.r, GameObject.Find("20MDollars10SP").guiTexture.color.g, GameObject.Find("20MDollars10SP").guiTexture.color.b, 0.5f);	
				}
			}
		}
	}
/// <summary>
/// A button: activates the focused item for the panel that is showing. The tests run in a fixed
/// order, and most branches return so one press triggers one action.
/// </summary>
public virtual void ActionButton (){
		if (Controls.IsMogaController == false)
		SetStartPosition();
		
		else {
			
			// While either plane arrow is shown, A commits the current plane through
			// IsPlaneLocked. That branch comes first, so a lit Store or bar does not react while a
			// plane is being chosen.
			if (GameObject.Find("UpgradeConfirmation").guiTexture.enabled == false && GameObject.Find("InAppsBox").guiTexture.enabled == false ){
				if (GameObject.Find("LeftArrow").guiTexture.enabled == true || GameObject.Find("RightArrow").guiTexture.enabled == true){
					IsPlaneLocked();
					return;
				}
			}
			
			if (GameObject.Find("UpgradeConfirmation").guiTexture.enabled == false && GameObject.Find("InAppsBox").guiTexture.enabled == false ){
				// Opening the store from the main screen puts focus on 1MDollars, the item the
				// store's movement chains start from.
				if (GameObject.Find("Store").guiTexture.color.a == 0.5f){
					StoreRef.BringTheStore();
					DimInApps();
					GameObject.Find("1MDollars").guiTexture.color = new Color(GameObject.Find("1MDollars").guiTexture.color.r, GameObject.Find("1MDollars").guiTexture.color.g, GameObject.Find("1MDollars").guiTexture.color.b, 0.5f);	
					return;
				}
				
				// Each upgrade bar opens its confirmation screen, and then the confirmation's
				// enabled buttons are dimmed and relit so they all start lit at 0.5.
				if (GameObject.Find("TopSpeedBar").guiTexture.color.a == 0.5f){
					TopSpeedBarRef.ShowConfirmationScreen();
					DimComfirmation();
					SetStart();
					return;
				}
				
				if (GameObject.Find("AccelerationBar").guiTexture.color.a == 0.5f){
					AccelerationBarRef.ShowConfirmationScreen();
					DimComfirmation();
					SetStart();
					return;
				}
				
				if (GameObject.Find("HandlingBar").guiTexture.color.a == 0.5f){
					HandlingBarRef.ShowConfirmationScreen();
					DimComfirmation();
					SetStart();
					return;
				}
				
				if (GameObject.Find("Next").guiTexture.color.a == 0.5f){
					NextRef.Next();
					return;
				}
			}
			
			// Confirmation: buttons are tested in the order TopSpeedBuy, AccelerationBuy,
			// HandlingBuy, AirCraftBuy, Cancel, MoneyBuy, and the first lit one acts.
			if (GameObject.Find("UpgradeConfirmation").guiTexture.enabled == true){
				if (GameObject.Find("TopSpeedBuy").guiTexture.color.a == 0.5f){
					TopSpeedBuyRef.BuyTopSpeedUpgrade();
					// The test comes after the purchase call, so it sees the MoneyBuy visibility
					// that call leaves behind. If MoneyBuy is now shown, focus moves onto it
					// alone.
					if (GameObject.Find("MoneyBuy").guiTexture.enabled == true){
						DimComfirmation();
						GameObject.Find("MoneyBuy").guiTexture.color = new Color(GameObject.Find("MoneyBuy").guiTexture.color.r, GameObject.Find("MoneyBuy").guiTexture.color.g, GameObject.Find("MoneyBuy").guiTexture.color.b, 0.5f);	
					}
					return;
				}
				
				if (GameObject.Find("AccelerationBuy").guiTexture.color.a == 0.5f){
					AccelerationBuyRef.BuyAccelerationUpgrade();
					if (GameObject.Find("MoneyBuy").guiTexture.enabled == true){
						DimComfirmation();
						GameObject.Find("MoneyBuy").guiTexture.color = new Color(GameObject.Find("MoneyBuy").guiTexture.color.r, GameObject.Find("MoneyBuy").guiTexture.color.g, GameObject.Find("MoneyBuy").guiTexture.color.b, 0.5f);	
					}
					return;
				}
				
				if (GameObject.Find("HandlingBuy").guiTexture.color.a == 0.5f){
					HandlingBuyRef.BuyHandlingUpgrade();
					if (GameObject.Find("MoneyBuy").guiTexture.enabled == true){
						DimComfirmation();
						GameObject.Find("MoneyBuy").guiTexture.color = new Color(GameObject.Find("MoneyBuy").guiTexture.color.r, GameObject.Find("MoneyBuy").guiTexture.color.g, GameObject.Find("MoneyBuy").guiTexture.color.b, 0.5f);	
					}
					return;
				}
				
				if (GameObject.Find("AirCraftBuy").guiTexture.color.a == 0.5f){
					AirCraftBuyRef.BuyNewAirCraft();
					if (GameObject.Find("MoneyBuy").guiTexture.enabled == true){
						DimComfirmation();
						GameObject.Find("MoneyBuy").guiTexture.color = new Color(GameObject.Find("MoneyBuy").guiTexture.color.r, GameObject.Find("MoneyBuy").guiTexture.color.g, GameObject.Find("MoneyBuy").guiTexture.color.b, 0.5f);	
					}
					return;
				}
				
				if (GameObject.Find("Cancel").guiTexture.color.a == 0.5f){
					CancelRef.RemoveConfirmationScreen();
					return;
				}
				
				// MoneyBuy opens the store the same way as the main-screen Store item and also
				// lands focus on 1MDollars.
				if (GameObject.Find("MoneyBuy").guiTexture.color.a == 0.5f){
					MoneyBuyRef.BringTheStore();
					DimInApps();
					GameObject.Find("1MDollars").guiTexture.color = new Color(GameObject.Find("1MDollars").guiTexture.color.r, GameObject.Find("1MDollars").guiTexture.color.g, GameObject.Find("1MDollars").guiTexture.color.b, 0.5f);	
					return;
				}
			}
			
			// Store: these are independent ifs with no returns, so each lit item's purchase runs,
			// not only the first. Focus normally leaves just one item lit.
			if (GameObject.Find("InAppsBox").guiTexture.enabled == true){
				if (GameObject.Find("1MDollars").guiTexture.color.a == 0.5f)
				OneMDollarsRef.BuyOneMillion();
				if (GameObject.Find("4MDollars").guiTexture.color.a == 0.5f)
				FourMDollarsRef.BuyFourMillion();
				if (GameObject.Find("10MDollars").guiTexture.color.a == 0.5f)
				TenMDollarsRef.BuyTenMillion();
				// The SP purchases are coroutines. StartCoroutine ties them to this behaviour, so
				// they run over later frames and stop if this object is disabled or destroyed.
				if (GameObject.Find("2SP").guiTexture.color.a == 0.5f)
				StartCoroutine(TwoSPRef.BuyTwoSP());
				if (GameObject.Find("6SP").guiTexture.color.a == 0.5f)
				StartCoroutine(SixSPRef.BuySixSP());
				if (GameObject.Find("10SP").guiTexture.color.a == 0.5f)
				StartCoroutine(TenSPRef.BuyTenSP());
				if (GameObject.Find("20MDollars10SP").guiTexture.color.a == 0.5f)
				TwentyMDollarsTenSPRef.Buy20M10SP();
				if (GameObject.Find("30MDollars15SP").guiTexture.color.a == 0.5f)
				ThirtyMDollarsFifteenSPRef.Buy30M15SP();
				if (GameObject.Find("50MDollars24SP").guiTexture.color.a == 0.5f)
				FiftyMDollarsTwentyFourSPRef.Buy50M24SP();
				// Only the close cross returns, so after a purchase the colour-confirm tests below
				// still run if IsSelectingColor is set.
				if (GameObject.Find("CloseCross").guiTexture.color.a == 0.5f){
					AndroidBackKeyRef.Back();
					return;
				}
			}
			
			// The else-if chain binds to this inner if, so all three swatch checks need
			// IsSelectingColor. A swatch confirms only when it is lit and also matches
			// PlaneTexture.SelectedColor. Confirming leaves colour mode and moves focus to
			// TopSpeedBar.
			if (IsSelectingColor == true)
			if (GameObject.Find("Army").guiTexture.color.a == 0.5f && PlaneTexture.SelectedColor == "Army"){
				IsSelectingColor = false;
				GameObject.Find("TitleHit").audio.Play();	
				GameObject.Find("TopSpeedBar").guiTexture.color = new Color(GameObject.Find("TopSpeedBar").guiTexture.color.r, GameObject.Find("TopSpeedBar").guiTexture.color.g, GameObject.Find("TopSpeedBar").guiTexture.color.b, 0.5f);	
			}
			
			else if (GameObject.Find("Black").guiTexture.color.a == 0.5f && PlaneTexture.SelectedColor == "Black"){
				IsSelectingColor = false;
				GameObject.Find("TitleHit").audio.Play();	
				GameObject.Find("TopSpeedBar").guiTexture.color = new Color(GameObject.Find("TopSpeedBar").guiTexture.color.r, GameObject.Find("TopSpeedBar").guiTexture.color.g, GameObject.Find("TopSpeedBar").guiTexture.color.b, 0.5f);	
			}
			
			else if (GameObject.Find("Grey").guiTexture.color.a == 0.5f && PlaneTexture.SelectedColor == "Grey"){
				IsSelectingColor = false;
				GameObject.Find("TitleHit").audio.Play();	
				GameObject.Find("TopSpeedBar").guiTexture.color = new Color(GameObject.Find("TopSpeedBar").guiTexture.color.r, GameObject.Find("TopSpeedBar").guiTexture.color.g, GameObject.Find("TopSpeedBar").guiTexture.color.b, 0.5f);	
			}
		}
	}
/// <summary>
/// B button: leaves colour mode back to plane choice, or else sends the Android back action.
/// </summary>
public virtual void BackButton (){
		if (Controls.IsMogaController == false)
		SetStartPosition();
		
		else {
			
			// Both arrows hidden and no panel open means the plane is already chosen. B then
			// clears colour mode and shows the arrows again according to the plane index.
			if (GameObject.Find("UpgradeConfirmation").guiTexture.enabled == false && GameObject.Find("InAppsBox").guiTexture.enabled == false && GameObject.Find("LeftArrow").guiTexture.enabled == false && GameObject.Find("RightArrow").guiTexture.enabled == false){
				DimGui();
				IsSelectingColor = false;
				// Index 0 shows only the right arrow, 1 to 7 show both and 8 shows only the left.
				// For example, SelectedPlane 3 shows both arrows. Any other index matches no
				// branch, so control falls through to the back-key check below.
				if (InstPlayer.SelectedPlane == 0){
					GameObject.Find("LeftArrow").guiTexture.enabled = false;
					GameObject.Find("RightArrow").guiTexture.enabled = true;
					return;
				}
				
				if (InstPlayer.SelectedPlane > 0 && InstPlayer.SelectedPlane < 8){
					GameObject.Find("LeftArrow").guiTexture.enabled = true;
					GameObject.Find("RightArrow").guiTexture.enabled = true;
					return;
				}
				
				if (InstPlayer.SelectedPlane == 8){
					GameObject.Find("LeftArrow").guiTexture.enabled = true;
					GameObject.Find("RightArrow").guiTexture.enabled = false;
					return;
				}
			}
			
			// Reached when a panel is open, an arrow is shown or the index is outside 0 to 8. The
			// back action is skipped while the Box GUITexture is enabled.
			if (GameObject.Find("Box").guiTexture.enabled != true)
			AndroidBackKeyRef.Back();
		}
	}
/// <summary>
/// Polls the pad once per frame. Button handlers run through GetKeyDown, so holding a button fires
/// it only once.
/// </summary>
public virtual void Update (){
		
		// A touch that begins switches the screen back to touch mode, so the next pad press goes
		// to SetStartPosition instead of acting.
		foreach (Touch  touchx in Moga_Input.touches ){
			if (touchx.phase == TouchPhase.Began)
			Controls.IsMogaController = false;
		}
		
		// A and B reach the handlers, which check pad mode themselves. X, Y, L2, R2, Select, L3
		// and R3 are only logged.
		if (Moga_Input.GetKeyDown(MogaController.p1ButtonA)) {
			ActionButton();
			Debug.Log("A");
		}
		
		if (Moga_Input.GetKeyDown(MogaController.p1ButtonB)) {
			BackButton();
			Debug.Log("B");
		}
		
		if (Moga_Input.GetKeyDown(MogaController.p1ButtonX)) {
			Debug.Log("X");
		}
		
		if (Moga_Input.GetKeyDown(MogaController.p1ButtonY)) {
			Debug.Log("Y");
		}
		
		// L1 and R1 call the arrow buttons directly, without checking whether the arrows are shown
		// or whether pad mode is on.
		if (Moga_Input.GetKeyDown(MogaController.p1ButtonL1)) {
			LeftArrowRef.NextButton();
			Debug.Log("L1");
		}
		
		// L2 and R2 count as pressed on either the button or any non-zero trigger axis, but they
		// only log.
		if (Moga_Input.GetKeyDown(MogaController.p1ButtonL2) || Moga_Input.GetAxis(MogaController.p1AxisL2) != 0) {
			Debug.Log("L2");
		}
		
		if (Moga_Input.GetKeyDown(MogaController.p1ButtonR1)) {
			RightArrowRef.NextButton();
			Debug.Log("R1");
		}
		
		if (Moga_Input.GetKeyDown(MogaController.p1ButtonR2) || Moga_Input.GetAxis(MogaController.p1AxisR2) != 0) {
			Debug.Log("R2");
		}
		
		if (Moga_Input.GetKeyDown(MogaController.p1ButtonSelect)) {
			Debug.Log("Select");
		}
		
		// Start advances through NextButton.Next directly, without the pad-mode check the A path
		// uses for Next.
		if (Moga_Input.GetKeyDown(MogaController.p1ButtonStart)) {
			NextRef.Next();
			Debug.Log("Start");
		}
		
		// The D-pad is only read when the manager reports a Pro controller. The left stick below
		// works on every model.
		if (MogaController.isControllerMogaPro() == true){
			if (Moga_Input.GetKeyDown(MogaController.p1ButtonDPadUp)) {
				ScrollMenuUp();
				Debug.Log("DPadUp");
			}
			
			if (Moga_Input.GetKeyDown(MogaController.p1ButtonDPadDown)) {
				ScrollMenuDown();
				Debug.Log("DPadDown");
			}
			
			if (Moga_Input.GetKeyDown(MogaController.p1ButtonDPadRight)) {
				ScrollMenuRight();
				Debug.Log("DPadRight");
			}
			
			if (Moga_Input.GetKeyDown(MogaController.p1ButtonDPadLeft)) {
				ScrollMenuLeft();
				Debug.Log("DPadLeft");
			}
		}
		
		// The left stick fires a scroll when an axis passes ±0.5 and the latch is set. All four
		// tests share the one latch, so on a diagonal only the first match fires, checked in the
		// order left, right, up, down. A negative vertical value scrolls up and a positive one
		// scrolls down.
		if (Moga_Input.GetAxis(MogaController.p1AxisHorizontal) < -0.5f && LeftOnlyOnce == true){
			LeftOnlyOnce = false;
			ScrollMenuLeft();
			Debug.Log("LeftJoyStickLeft");
		}
		
		if (Moga_Input.GetAxis(MogaController.p1AxisHorizontal) > 0.5f && LeftOnlyOnce == true){
			LeftOnlyOnce = false;
			ScrollMenuRight();
			Debug.Log("LeftJoyStickRight");
		}
		
		if (Moga_Input.GetAxis(MogaController.p1AxisVertical) < -0.5f && LeftOnlyOnce == true){
			LeftOnlyOnce = false;
			ScrollMenuUp();
			Debug.Log("LeftJoyStickUp");
		}
		
		if (Moga_Input.GetAxis(MogaController.p1AxisVertical) > 0.5f && LeftOnlyOnce == true){
			LeftOnlyOnce = false;
			ScrollMenuDown();
			Debug.Log("LeftJoyStickDown");
		}
		
		// The latch resets only when both axes are strictly inside ±0.4. Example: horizontal 0.7
		// scrolls right, 0.45 does nothing either way, and a drop to 0.3 with vertical at 0.1
		// re-arms it. The gap between 0.4 and 0.5 keeps a stick resting near the threshold from
		// firing repeatedly.
		if (Moga_Input.GetAxis(MogaController.p1AxisHorizontal) > -0.4f && Moga_Input.GetAxis(MogaController.p1AxisHorizontal) < 0.4f && Moga_Input.GetAxis(MogaController.p1AxisVertical) > -0.4f && Moga_Input.GetAxis(MogaController.p1AxisVertical) < 0.4f)
		LeftOnlyOnce = true;
		
		if (Moga_Input.GetKeyDown(MogaController.p1ButtonL3)) {
			Debug.Log("L3");
		}
		
		// Right stick: same latch and thresholds as the left stick, but pushes are only logged.
		if (Moga_Input.GetAxis(MogaController.p1AxisLookHorizontal) < -0.5f && RightOnlyOnce == true){
			RightOnlyOnce = false;
			Debug.Log("RightJoyStickLeft");
		}
		
		if (Moga_Input.GetAxis(MogaController.p1AxisLookHorizontal) > 0.5f && RightOnlyOnce == true){
			RightOnlyOnce = false;
			Debug.Log("RightJoyStickRight");
		}
		
		if (Moga_Input.GetAxis(MogaController.p1AxisLookVertical) < -0.5f && RightOnlyOnce == true){
			RightOnlyOnce = false;
			Debug.Log("RightJoyStickUp");
		}
		
		if (Moga_Input.GetAxis(MogaController.p1AxisLookVertical) > 0.5f && RightOnlyOnce == true){
			RightOnlyOnce = false;
			Debug.Log("RightJoyStickDown");
		}
		
		if (Moga_Input.GetAxis(MogaController.p1AxisLookHorizontal) > -0.4f && Moga_Input.GetAxis(MogaController.p1AxisLookHorizontal) < 0.4f && Moga_Input.GetAxis(MogaController.p1AxisLookVertical) > -0.4f && Moga_Input.GetAxis(MogaController.p1AxisLookVertical) < 0.4f)
		RightOnlyOnce = true;
		
		if (Moga_Input.GetKeyDown(MogaController.p1ButtonR3)) {
			Debug.Log("R3");
		}
	}
/// <summary>
/// Commits the plane currently on screen, found by which "(Clone)" object exists. An unlocked plane
/// goes to colour selection, and a locked one opens the purchase confirmation with its buttons lit.
/// </summary>
public virtual void IsPlaneLocked (){
		// SpitFire has no lock test, so its clone always leads to PlaneSelected.
		if (GameObject.Find("SpitFire(Clone)") != null)
		PlaneSelected();
		
		// Each else binds to the inner lock test, so PlaneSelected runs only when this clone
		// exists and is unlocked. The per-plane blocks are independent, so the result depends on
		// which clone objects are present when this runs.
		if (GameObject.Find("P38(Clone)") != null)
		if (NextButton.IsP38Locked == true){
			PurchaseRef.ShowConfirmationScreen();
			DimComfirmation();
			SetStart();
		}
		
		else 
		PlaneSelected();
		
		if (GameObject.Find("A10(Clone)") != null)
		if (NextButton.IsA10Locked == true){
			PurchaseRef.ShowConfirmationScreen();
			DimComfirmation();
			SetStart();
		}
		
		else 
		PlaneSelected();
		
		if (GameObject.Find("Harrier(Clone)") != null)
		if (NextButton.IsHarrierLocked == true){
			PurchaseRef.ShowConfirmationScreen();
			DimComfirmation();
			SetStart();
		}
		
		else 
		PlaneSelected();
		
		if (GameObject.Find("F14(Clone)") != null)
		if (NextButton.IsF14Locked == true){
			PurchaseRef.ShowConfirmationScreen();
			DimComfirmation();
			SetStart();
		}
		
		else 
		PlaneSelected();
		
		if (GameObject.Find("F16(Clone)") != null)
		if (NextButton.IsF16Locked == true){
			PurchaseRef.ShowConfirmationScreen();
			DimComfirmation();
			SetStart();
		}
		
		else 
		PlaneSelected();
		
		if (GameObject.Find("F22(Clone)") != null)
		if (NextButton.IsF22Locked == true){
			PurchaseRef.ShowConfirmationScreen();
			DimComfirmation();
			SetStart();
		}
		
		else 
		PlaneSelected();
		
		if (GameObject.Find("S37(Clone)") != null)
		if (NextButton.IsS37Locked == true){
			PurchaseRef.ShowConfirmationScreen();
			DimComfirmation();
			SetStart();
		}
		
		else 
		PlaneSelected();
		
		if (GameObject.Find("StealthFighter(Clone)") != null)
		if (NextButton.IsStealthFighterLocked == true){
			PurchaseRef.ShowConfirmationScreen();
			DimComfirmation();
			SetStart();
		}
		
		else 
		PlaneSelected();
	}
/// <summary>
/// Enters colour selection. It clears the main-screen highlight and hides both arrows, which sends
/// later left and right presses to colour cycling and makes B return to plane choice. It then
/// lights the swatch named by PlaneTexture.SelectedColor.
/// </summary>
public virtual void PlaneSelected (){
		DimGui();
		GameObject.Find("LeftArrow").guiTexture.enabled = false;
		GameObject.Find("RightArrow").guiTexture.enabled = false;
		IsSelectingColor = true;
		
		// Only the values "Army", "Black" and "Grey" light a swatch. Any other SelectedColor
		// leaves every swatch dimmed, and the left, right and A colour branches also match none.
		if (PlaneTexture.SelectedColor == "Army"){
			GameObject.Find("Army").guiTexture.color = new Color(GameObject.Find("Army").guiTexture.color.r, GameObject.Find("Army").guiTexture.color.g, GameObject.Find("Army").guiTexture.color.b, 0.5f);	
		}
		
		if (PlaneTexture.SelectedColor == "Black"){
			GameObject.Find("Black").guiTexture.color = new Color(GameObject.Find("Black").guiTexture.color.r, GameObject.Find("Black").guiTexture.color.g, GameObject.Find("Black").guiTexture.color.b, 0.5f);	
		}
		
		if (PlaneTexture.SelectedColor == "Grey"){
			GameObject.Find("Grey").guiTexture.color = new Color(GameObject.Find("Grey").guiTexture.color.r, GameObject.Find("Grey").guiTexture.color.g, GameObject.Find("Grey").guiTexture.color.b, 0.5f);	
		}
		
		GameObject.Find("TitleHit").audio.Play();
	}
}
