/*
 * Drives a MOGA gamepad cursor over the pilot upgrades screen, its upgrade confirmation dialog and
 * its in-app store box. The only record of which element has focus is the alpha of each GUI
 * texture: the focused element is set to exactly 0.5 and the others are dimmed to 0.25. Each
 * scroll method reads those alphas, finds the focused element, dims the group and raises the next
 * element in the pressed direction. ActionButton fires whatever holds focus. Update polls the pad
 * each frame and dispatches to these methods. The shared static flag Controls.IsMogaController is
 * cleared by any touch, and the next pad input then resets focus to the first upgrade frame
 * instead of moving.
 */
using System;

/// <summary>
/// Attach this to the GameObject that also carries the Moga_Input component, because Start reads
/// that component from the same GameObject. Awake must be able to find every named scene object
/// listed below, or the scene fails at load.
/// </summary>
[Serializable]
public class PilotUpgradesMogaControls : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Edge latch for the left analog stick. It is cleared when a stick push past 0.5 triggers a
	/// move, and set again only once both axes are back inside ±0.4, so holding the stick produces
	/// one move per push.
	/// </summary>
	private bool OnlyOnce = true;
	/// <summary>
	/// Filled in Start from the Moga_Input component on this same GameObject.
	/// </summary>
	private Moga_Input Input;
	/// <summary>
	/// Supplies the button and axis codes for player one that Update passes to Moga_Input, and
	/// reports whether the connected pad is the Pro model.
	/// </summary>
	private Moga_ControllerManager MogaController;
	/// <summary>
	/// Components whose methods are invoked when their on-screen element is activated. Each one is
	/// cached once in Awake so a button press does not have to look it up again.
	/// </summary>
	private NextButton NextRef;
	private AndroidBackKey AndroidBackKeyRef;
	private Cancel CancelRef;
	private Store StoreRef;
	private MoneyBuy MoneyBuyRef;
	/// <summary>
	/// One reference for each of the eight upgrade frames. The scroll methods call a frame's Select
	/// method when focus lands on it, and ActionButton starts that frame's AllocatePoint coroutine.
	/// </summary>
	private HalfFlip HalfFlipRef;
	private Agility AgilityRef;
	private Rolling RollingRef;
	private Dexterity DexterityRef;
	private Stealth StealthRef;
	private StealthTime StealthTimeRef;
	private EagleEye EagleEyeRef;
	private EagleEyeTime EagleEyeTimeRef;
	/// <summary>
	/// One reference for each of the nine purchase tiles in the in-app box. ActionButton calls the
	/// tile's buy method when that tile is focused.
	/// </summary>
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
	/// Caches every component this controller calls into, looking each one up by its GameObject
	/// name. GameObject.Find returns null when no active object has that name, and the chained
	/// GetComponent call would then throw. Each named object must therefore exist and be active
	/// when this scene awakes. That includes the store tiles, even if they are hidden at that
	/// point.
	/// </summary>
	public virtual void  Awake (){
		// Awake runs before Start, so these references are ready when Start calls
		// SetStartPosition, which uses AndroidBackKeyRef and HalfFlipRef.
		MogaController = ((Moga_ControllerManager)(UnityEngine.GameObject.Find("MogaControllerManager")).GetComponent(typeof(Moga_ControllerManager)));
		NextRef = ((NextButton)(UnityEngine.GameObject.Find("Next")).GetComponent(typeof(NextButton)));
		AndroidBackKeyRef = ((AndroidBackKey)(UnityEngine.GameObject.Find("AndroidBackKey")).GetComponent(typeof(AndroidBackKey)));
		CancelRef = ((Cancel)(UnityEngine.GameObject.Find("Cancel")).GetComponent(typeof(Cancel)));
		StoreRef = ((Store)(UnityEngine.GameObject.Find("Store")).GetComponent(typeof(Store)));
		MoneyBuyRef = ((MoneyBuy)(UnityEngine.GameObject.Find("MoneyBuy")).GetComponent(typeof(MoneyBuy)));
		// The upgrade frames are found by names that end in "Frame". The scroll and action methods
		// look up the same names to read and write the focus alpha.
		HalfFlipRef = ((HalfFlip)(UnityEngine.GameObject.Find("HalfFlipFrame")).GetComponent(typeof(HalfFlip)));
		AgilityRef = ((Agility)(UnityEngine.GameObject.Find("AgilityFrame")).GetComponent(typeof(Agility)));
		RollingRef = ((Rolling)(UnityEngine.GameObject.Find("RollingFrame")).GetComponent(typeof(Rolling)));
		DexterityRef = ((Dexterity)(UnityEngine.GameObject.Find("DexterityFrame")).GetComponent(typeof(Dexterity)));
		StealthRef = ((Stealth)(UnityEngine.GameObject.Find("StealthFrame")).GetComponent(typeof(Stealth)));
		StealthTimeRef = ((StealthTime)(UnityEngine.GameObject.Find("StealthTimeFrame")).GetComponent(typeof(StealthTime)));
		EagleEyeRef = ((EagleEye)(UnityEngine.GameObject.Find("EagleEyeFrame")).GetComponent(typeof(EagleEye)));
		EagleEyeTimeRef = ((EagleEyeTime)(UnityEngine.GameObject.Find("EagleEyeTimeFrame")).GetComponent(typeof(EagleEyeTime)));
		// The store tiles have names that begin with digits, and the type names spell the digits
		// out. The lookup string and the component type must be renamed together.
		OneMDollarsRef = ((OneMDollars)(UnityEngine.GameObject.Find("1MDollars")).GetComponent(typeof(OneMDollars)));
		FourMDollarsRef = ((FourMDollars)(UnityEngine.GameObject.Find("4MDollars")).GetComponent(typeof(FourMDollars)));
		TenMDollarsRef = ((TenMDollars)(UnityEngine.GameObject.Find("10MDollars")).GetComponent(typeof(TenMDollars)));
		TwoSPRef = ((TwoSP)(UnityEngine.GameObject.Find("2SP")).GetComponent(typeof(TwoSP)));
		SixSPRef = ((SixSP)(UnityEngine.GameObject.Find("6SP")).GetComponent(typeof(SixSP)));
		TenSPRef = ((TenSP)(UnityEngine.GameObject.Find("10SP")).GetComponent(typeof(TenSP)));
		TwentyMDollarsTenSPRef = ((TwentyMDollarsTenSP)(UnityEngine.GameObject.Find("20MDollars10SP")).GetComponent(typeof(TwentyMDollarsTenSP)));
		ThirtyMDollarsFifteenSPRef = ((ThirtyMDollarsFifteenSP)(UnityEngine.GameObject.Find("30MDollars15SP")).GetComponent(typeof(ThirtyMDollarsFifteenSP)));
		FiftyMDollarsTwentyFourSPRef = ((FiftyMDollarsTwentyFourSP)(UnityEngine.GameObject.Find("50MDollars24SP")).GetComponent(typeof(FiftyMDollarsTwentyFourSP)));
	}
	
	/// <summary>
	/// If the pad was already active when this scene loads, focus is placed at once. Otherwise the
	/// first navigation input places it. The pad is registered after that.
	/// </summary>
	public virtual void  Start (){
		// The flag is static on Controls, so its value carries over from whatever code set it
		// before this scene started.
		if (((Controls.IsMogaController) == (true))){
			SetStartPosition();
		}
		// Moga_Input is read from this GameObject, so that component has to sit next to this
		// script.
		Input = ((Moga_Input)(gameObject.GetComponent(typeof(Moga_Input))));
		Moga_Input.RegisterMogaController();
	}
	
	/// <summary>
	/// Puts the cursor in its starting state. It dims all tagged GUI, gives focus to HalfFlipFrame,
	/// stops the Next button's animation and, if the store box is open, sends a back action. It
	/// then marks the pad as the active input. Every scroll method and ActionButton calls this
	/// instead of acting when the flag is false, so the first pad press after a touch only restores
	/// focus.
	/// </summary>
	public virtual void  SetStartPosition (){
		// Same dimming as DimGui. It is repeated inline here so that every element tagged
		// UnselectedGui starts at 0.25 before one element is raised.
		foreach (UnityEngine.GameObject unselectedGui in UnityEngine.GameObject.FindGameObjectsWithTag("UnselectedGui")){
			float dimAlpha = 0.25f;
			// Color is a struct, so its alpha cannot be set through the property. The value is
			// copied, changed and written back, and every alpha change in this class follows that
			// pattern.
			UnityEngine.Color dimColor = unselectedGui.guiTexture.color;
			dimColor.a = dimAlpha;
			unselectedGui.guiTexture.color = dimColor;
		}
		// 0.5 is the focus marker that the scroll methods compare against exactly. The code only
		// ever writes the literals 0.5f and 0.25f, so the exact float comparison holds.
		float alpha = 0.5f;
		UnityEngine.Color color = (UnityEngine.GameObject.Find("HalfFlipFrame").guiTexture.color);
		color.a = alpha;
		UnityEngine.GameObject.Find("HalfFlipFrame").guiTexture.color = color;
		// Stops the Next button's animation so that it does not run under the pad cursor.
		UnityEngine.GameObject.Find("Next").animation.Stop();
		// When the store box is showing, a back action is sent through the same handler the B
		// button uses.
		if (((UnityEngine.GameObject.Find("InAppsBox").guiTexture.enabled) == (true))){
			AndroidBackKeyRef.Back();
		}
		// The flag is set before SelectHalfFlip, so later pad input navigates instead of calling
		// this method again.
		Controls.IsMogaController = true;
		HalfFlipRef.SelectHalfFlip();
	}
	
	/// <summary>
	/// Sets alpha 0.25 on every object tagged UnselectedGui. Run this before raising a new element
	/// so that only one element is left at 0.5. If two were left at 0.5, the first branch that
	/// matched in a scroll method would win.
	/// </summary>
	public virtual void  DimGui (){
		foreach (UnityEngine.GameObject guiObject in UnityEngine.GameObject.FindGameObjectsWithTag("UnselectedGui")){
			float alpha = 0.25f;
			UnityEngine.Color color = guiObject.guiTexture.color;
			color.a = alpha;
			guiObject.guiTexture.color = color;
		}
	}
	
	/// <summary>
	/// The store-box counterpart of DimGui. It clears focus from every object tagged InApps before
	/// the next tile is raised.
	/// </summary>
	public virtual void  DimInApps (){
		foreach (UnityEngine.GameObject guiObject in UnityEngine.GameObject.FindGameObjectsWithTag("InApps")){
			float alpha = 0.25f;
			UnityEngine.Color color = guiObject.guiTexture.color;
			color.a = alpha;
			guiObject.guiTexture.color = color;
		}
	}
	
	/// <summary>
	/// Dims the named buttons of the purchase confirmation and the Cancel button by name rather
	/// than by tag. ScrollMenuLeft and ScrollMenuRight call it before raising Cancel or MoneyBuy.
	/// </summary>
	public virtual void  DimComfirmation (){
		float accelerationAlpha = 0.25f;
		UnityEngine.Color accelerationColor = (UnityEngine.GameObject.Find("AccelerationBuy").guiTexture.color);
		accelerationColor.a = accelerationAlpha;
		UnityEngine.GameObject.Find("AccelerationBuy").guiTexture.color = accelerationColor;
		float aircraftAlpha = 0.25f;
		UnityEngine.Color aircraftColor = (UnityEngine.GameObject.Find("AirCraftBuy").guiTexture.color);
		aircraftColor.a = aircraftAlpha;
		UnityEngine.GameObject.Find("AirCraftBuy").guiTexture.color = aircraftColor;
		float topSpeedAlpha = 0.25f;
		UnityEngine.Color topSpeedColor = (UnityEngine.GameObject.Find("TopSpeedBuy").guiTexture.color);
		topSpeedColor.a = topSpeedAlpha;
		UnityEngine.GameObject.Find("TopSpeedBuy").guiTexture.color = topSpeedColor;
		float secondAccelerationAlpha = 0.25f;
		UnityEngine.Color secondAccelerationColor = (UnityEngine.GameObject.Find("AccelerationBuy").guiTexture.color);
		secondAccelerationColor.a = secondAccelerationAlpha;
		UnityEngine.GameObject.Find("AccelerationBuy").guiTexture.color = secondAccelerationColor;
		float handlingAlpha = 0.25f;
		UnityEngine.Color handlingColor = (UnityEngine.GameObject.Find("HandlingBuy").guiTexture.color);
		handlingColor.a = handlingAlpha;
		UnityEngine.GameObject.Find("HandlingBuy").guiTexture.color = handlingColor;
		float moneyAlpha = 0.25f;
		UnityEngine.Color moneyColor = (UnityEngine.GameObject.Find("MoneyBuy").guiTexture.color);
		moneyColor.a = moneyAlpha;
		UnityEngine.GameObject.Find("MoneyBuy").guiTexture.color = moneyColor;
		float cancelAlpha = 0.25f;
		UnityEngine.Color cancelColor = (UnityEngine.GameObject.Find("Cancel").guiTexture.color);
		cancelColor.a = cancelAlpha;
		UnityEngine.GameObject.Find("Cancel").guiTexture.color = cancelColor;
	}
	
	/// <summary>
	/// Moves focus down. It uses the upgrade layout when neither overlay is shown and the store
	/// layout when the store box is shown. In the main layout both columns wrap: HalfFlip → Rolling
	/// → Stealth → EagleEye → HalfFlip, and Agility → Dexterity → StealthTime → EagleEyeTime →
	/// Agility. Store moves down to Back.
	/// </summary>
	public virtual void  ScrollMenuDown (){
		// After a touch the flag is false. The press then only resets focus through
		// SetStartPosition and does not move.
		if ((Controls.IsMogaController) != (true)){
			SetStartPosition();
		}
		else {
			// Main-layout navigation applies only when neither the store box nor the confirmation
			// dialog is showing. In the confirmation dialog, down does nothing.
			if (((UnityEngine.GameObject.Find("InAppsBox").guiTexture.enabled) != (true)) && ((UnityEngine.GameObject.Find("UpgradeConfirmation").guiTexture.enabled) != (true))){
				// The chain tests one element after another and takes the first that is at 0.5.
				// For example, if RollingFrame is focused, the first test fails, the second
				// matches, and focus moves to StealthFrame.
				if (((UnityEngine.GameObject.Find("HalfFlipFrame").guiTexture.color.a) == (0.5f))){
					DimGui();
					float alpha = 0.5f;
					UnityEngine.Color color = (UnityEngine.GameObject.Find("RollingFrame").guiTexture.color);
					color.a = alpha;
					UnityEngine.GameObject.Find("RollingFrame").guiTexture.color = color;
					// Each frame's Select method is called after its alpha is raised, so the
					// frame's own content follows the cursor.
					RollingRef.SelectRolling();
					// Returning here means one press moves focus once and the store-box section
					// below is not evaluated.
					return;
				}
				else {
					if (((UnityEngine.GameObject.Find("RollingFrame").guiTexture.color.a) == (0.5f))){
						DimGui();
						float alpha = 0.5f;
						UnityEngine.Color color = (UnityEngine.GameObject.Find("StealthFrame").guiTexture.color);
						color.a = alpha;
						UnityEngine.GameObject.Find("StealthFrame").guiTexture.color = color;
						StealthRef.SelectStealth();
						return;
					}
					else {
						if (((UnityEngine.GameObject.Find("StealthFrame").guiTexture.color.a) == (0.5f))){
							DimGui();
							float alpha = 0.5f;
							UnityEngine.Color color = (UnityEngine.GameObject.Find("EagleEyeFrame").guiTexture.color);
							color.a = alpha;
							UnityEngine.GameObject.Find("EagleEyeFrame").guiTexture.color = color;
							EagleEyeRef.SelectEagleEye();
							return;
						}
						else {
							if (((UnityEngine.GameObject.Find("EagleEyeFrame").guiTexture.color.a) == (0.5f))){
								DimGui();
								float alpha = 0.5f;
								UnityEngine.Color color = (UnityEngine.GameObject.Find("HalfFlipFrame").guiTexture.color);
								color.a = alpha;
								UnityEngine.GameObject.Find("HalfFlipFrame").guiTexture.color = color;
								HalfFlipRef.SelectHalfFlip();
								return;
							}
							else {
								// The second column starts here. Agility moves down to Dexterity,
								// and from the bottom, EagleEyeTime, focus wraps back to Agility.
								if (((UnityEngine.GameObject.Find("AgilityFrame").guiTexture.color.a) == (0.5f))){
									DimGui();
									float alpha = 0.5f;
									UnityEngine.Color color = (UnityEngine.GameObject.Find("DexterityFrame").guiTexture.color);
									color.a = alpha;
									UnityEngine.GameObject.Find("DexterityFrame").guiTexture.color = color;
									DexterityRef.SelectDexterity();
									return;
								}
								else {
									if (((UnityEngine.GameObject.Find("DexterityFrame").guiTexture.color.a) == (0.5f))){
										DimGui();
										float alpha = 0.5f;
										UnityEngine.Color color = (UnityEngine.GameObject.Find("StealthTimeFrame").guiTexture.color);
										color.a = alpha;
										UnityEngine.GameObject.Find("StealthTimeFrame").guiTexture.color = color;
										StealthTimeRef.SelectStealthTime();
										return;
									}
									else {
										if (((UnityEngine.GameObject.Find("StealthTimeFrame").guiTexture.color.a) == (0.5f))){
											DimGui();
											float alpha = 0.5f;
											UnityEngine.Color color = (UnityEngine.GameObject.Find("EagleEyeTimeFrame").guiTexture.color);
											color.a = alpha;
											UnityEngine.GameObject.Find("EagleEyeTimeFrame").guiTexture.color = color;
											EagleEyeTimeRef.SelectEagleEyeTime();
											return;
										}
										else {
											if (((UnityEngine.GameObject.Find("EagleEyeTimeFrame").guiTexture.color.a) == (0.5f))){
												DimGui();
												float alpha = 0.5f;
												UnityEngine.Color color = (UnityEngine.GameObject.Find("AgilityFrame").guiTexture.color);
												color.a = alpha;
												UnityEngine.GameObject.Find("AgilityFrame").guiTexture.color = color;
												AgilityRef.SelectAgility();
												return;
											}
											else {
												// The Store button moves down to Back. Buttons
												// outside the frames have no Select method, so only
												// the alpha changes. When Back or Next is focused,
												// down has no matching branch and nothing changes.
												if (((UnityEngine.GameObject.Find("Store").guiTexture.color.a) == (0.5f))){
													DimGui();
													float alpha = 0.5f;
													UnityEngine.Color color = (UnityEngine.GameObject.Find("Back").guiTexture.color);
													color.a = alpha;
													UnityEngine.GameObject.Find("Back").guiTexture.color = color;
													return;
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			// Store-box navigation. These branches have no return, but the nested else chain still
			// lets only one move happen per press.
			if (((UnityEngine.GameObject.Find("InAppsBox").guiTexture.enabled) == (true))){
				// The first column cycles downward: 1MDollars → 2SP → 20MDollars10SP → 1MDollars.
				if (((UnityEngine.GameObject.Find("1MDollars").guiTexture.color.a) == (0.5f))){
					DimInApps();
					float alpha = 0.5f;
					UnityEngine.Color color = (UnityEngine.GameObject.Find("2SP").guiTexture.color);
					color.a = alpha;
					UnityEngine.GameObject.Find("2SP").guiTexture.color = color;
				}
				else {
					if (((UnityEngine.GameObject.Find("2SP").guiTexture.color.a) == (0.5f))){
						DimInApps();
						float alpha = 0.5f;
						UnityEngine.Color color = (UnityEngine.GameObject.Find("20MDollars10SP").guiTexture.color);
						color.a = alpha;
						UnityEngine.GameObject.Find("20MDollars10SP").guiTexture.color = color;
					}
					else {
						if (((UnityEngine.GameObject.Find("20MDollars10SP").guiTexture.color.a) == (0.5f))){
							DimInApps();
							float alpha = 0.5f;
							UnityEngine.Color color = (UnityEngine.GameObject.Find("1MDollars").guiTexture.color);
							color.a = alpha;
							UnityEngine.GameObject.Find("1MDollars").guiTexture.color = color;
						}
						else {
							// The second column: 4MDollars → 6SP → 30MDollars15SP → 4MDollars.
							if (((UnityEngine.GameObject.Find("4MDollars").guiTexture.color.a) == (0.5f))){
								DimInApps();
								float alpha = 0.5f;
								UnityEngine.Color color = (UnityEngine.GameObject.Find("6SP").guiTexture.color);
								color.a = alpha;
								UnityEngine.GameObject.Find("6SP").guiTexture.color = color;
							}
							else {
								if (((UnityEngine.GameObject.Find("6SP").guiTexture.color.a) == (0.5f))){
									DimInApps();
									float alpha = 0.5f;
									UnityEngine.Color color = (UnityEngine.GameObject.Find("30MDollars15SP").guiTexture.color);
									color.a = alpha;
									UnityEngine.GameObject.Find("30MDollars15SP").guiTexture.color = color;
								}
								else {
									if (((UnityEngine.GameObject.Find("30MDollars15SP").guiTexture.color.a) == (0.5f))){
										DimInApps();
										float alpha = 0.5f;
										UnityEngine.Color color = (UnityEngine.GameObject.Find("4MDollars").guiTexture.color);
										color.a = alpha;
										UnityEngine.GameObject.Find("4MDollars").guiTexture.color = color;
									}
									else {
										// The third column: 10MDollars → 10SP → 50MDollars24SP →
										// 10MDollars.
										if (((UnityEngine.GameObject.Find("10MDollars").guiTexture.color.a) == (0.5f))){
											DimInApps();
											float alpha = 0.5f;
											UnityEngine.Color color = (UnityEngine.GameObject.Find("10SP").guiTexture.color);
											color.a = alpha;
											UnityEngine.GameObject.Find("10SP").guiTexture.color = color;
										}
										else {
											if (((UnityEngine.GameObject.Find("10SP").guiTexture.color.a) == (0.5f))){
												DimInApps();
												float alpha = 0.5f;
												UnityEngine.Color color = (UnityEngine.GameObject.Find("50MDollars24SP").guiTexture.color);
												color.a = alpha;
												UnityEngine.GameObject.Find("50MDollars24SP").guiTexture.color = color;
											}
											else {
												if (((UnityEngine.GameObject.Find("50MDollars24SP").guiTexture.color.a) == (0.5f))){
													DimInApps();
													float alpha = 0.5f;
													UnityEngine.Color color = (UnityEngine.GameObject.Find("10MDollars").guiTexture.color);
													color.a = alpha;
													UnityEngine.GameObject.Find("10MDollars").guiTexture.color = color;
												}
												else {
													// Down from the close cross lands on 10MDollars, the
													// top of the third column.
													if (((UnityEngine.GameObject.Find("CloseCross").guiTexture.color.a) == (0.5f))){
														DimInApps();
														float alpha = 0.5f;
														UnityEngine.Color color = (UnityEngine.GameObject.Find("10MDollars").guiTexture.color);
														color.a = alpha;
														UnityEngine.GameObject.Find("10MDollars").guiTexture.color = color;
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Moves focus up. It mirrors ScrollMenuDown, with the same wrap-around in each column and with
	/// the buttons outside the frames leading back to Store.
	/// </summary>
	public virtual void  ScrollMenuUp (){
		if ((Controls.IsMogaController) != (true)){
			SetStartPosition();
		}
		else {
			// The same guard as ScrollMenuDown. Up has no effect inside the confirmation dialog.
			if (((UnityEngine.GameObject.Find("InAppsBox").guiTexture.enabled) != (true)) && ((UnityEngine.GameObject.Find("UpgradeConfirmation").guiTexture.enabled) != (true))){
				// The first column in reverse: HalfFlip → EagleEye → Stealth → Rolling → HalfFlip.
				// From the top frame, up wraps to the bottom frame.
				if (((UnityEngine.GameObject.Find("HalfFlipFrame").guiTexture.color.a) == (0.5f))){
					DimGui();
					float alpha = 0.5f;
					UnityEngine.Color color = (UnityEngine.GameObject.Find("EagleEyeFrame").guiTexture.color);
					color.a = alpha;
					UnityEngine.GameObject.Find("EagleEyeFrame").guiTexture.color = color;
					EagleEyeRef.SelectEagleEye();
					return;
				}
				else {
					if (((UnityEngine.GameObject.Find("EagleEyeFrame").guiTexture.color.a) == (0.5f))){
						DimGui();
						float alpha = 0.5f;
						UnityEngine.Color color = (UnityEngine.GameObject.Find("StealthFrame").guiTexture.color);
						color.a = alpha;
						UnityEngine.GameObject.Find("StealthFrame").guiTexture.color = color;
						StealthRef.SelectStealth();
						return;
					}
					else {
						if (((UnityEngine.GameObject.Find("StealthFrame").guiTexture.color.a) == (0.5f))){
							DimGui();
							float alpha = 0.5f;
							UnityEngine.Color color = (UnityEngine.GameObject.Find("RollingFrame").guiTexture.color);
							color.a = alpha;
							UnityEngine.GameObject.Find("RollingFrame").guiTexture.color = color;
							RollingRef.SelectRolling();
							return;
						}
						else {
							if (((UnityEngine.GameObject.Find("RollingFrame").guiTexture.color.a) == (0.5f))){
								DimGui();
								float alpha = 0.5f;
								UnityEngine.Color color = (UnityEngine.GameObject.Find("HalfFlipFrame").guiTexture.color);
								color.a = alpha;
								UnityEngine.GameObject.Find("HalfFlipFrame").guiTexture.color = color;
								HalfFlipRef.SelectHalfFlip();
								return;
							}
							else {
								// The second column in reverse: Agility → EagleEyeTime →
								// StealthTime → Dexterity → Agility.
								if (((UnityEngine.GameObject.Find("AgilityFrame").guiTexture.color.a) == (0.5f))){
									DimGui();
									float alpha = 0.5f;
									UnityEngine.Color color = (UnityEngine.GameObject.Find("EagleEyeTimeFrame").guiTexture.color);
									color.a = alpha;
									UnityEngine.GameObject.Find("EagleEyeTimeFrame").guiTexture.color = color;
									EagleEyeTimeRef.SelectEagleEyeTime();
									return;
								}
								else {
									if (((UnityEngine.GameObject.Find("EagleEyeTimeFrame").guiTexture.color.a) == (0.5f))){
										DimGui();
										float alpha = 0.5f;
										UnityEngine.Color color = (UnityEngine.GameObject.Find("StealthTimeFrame").guiTexture.color);
										color.a = alpha;
										UnityEngine.GameObject.Find("StealthTimeFrame").guiTexture.color = color;
										StealthTimeRef.SelectStealthTime();
										return;
									}
									else {
										if (((UnityEngine.GameObject.Find("StealthTimeFrame").guiTexture.color.a) == (0.5f))){
											DimGui();
											float alpha = 0.5f;
											UnityEngine.Color color = (UnityEngine.GameObject.Find("DexterityFrame").guiTexture.color);
											color.a = alpha;
											UnityEngine.GameObject.Find("DexterityFrame").guiTexture.color = color;
											DexterityRef.SelectDexterity();
											return;
										}
										else {
											if (((UnityEngine.GameObject.Find("DexterityFrame").guiTexture.color.a) == (0.5f))){
												DimGui();
												float alpha = 0.5f;
												UnityEngine.Color color = (UnityEngine.GameObject.Find("AgilityFrame").guiTexture.color);
												color.a = alpha;
												UnityEngine.GameObject.Find("AgilityFrame").guiTexture.color = color;
												AgilityRef.SelectAgility();
												return;
											}
											else {
												// Both Back and Next move up to Store, so Store sits
												// above both of them in this layout.
												if (((UnityEngine.GameObject.Find("Back").guiTexture.color.a) == (0.5f))){
													DimGui();
													float alpha = 0.5f;
													UnityEngine.Color color = (UnityEngine.GameObject.Find("Store").guiTexture.color);
													color.a = alpha;
													UnityEngine.GameObject.Find("Store").guiTexture.color = color;
													return;
												}
												else {
													if (((UnityEngine.GameObject.Find("Next").guiTexture.color.a) == (0.5f))){
														DimGui();
														float alpha = 0.5f;
														UnityEngine.Color color = (UnityEngine.GameObject.Find("Store").guiTexture.color);
														color.a = alpha;
														UnityEngine.GameObject.Find("Store").guiTexture.color = color;
														return;
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			// In the store box, up reverses each column of ScrollMenuDown. From 10MDollars, up
			// also reaches the close cross.
			if (((UnityEngine.GameObject.Find("InAppsBox").guiTexture.enabled) == (true))){
				// The first column upward: 20MDollars10SP → 2SP → 1MDollars → 20MDollars10SP.
				if (((UnityEngine.GameObject.Find("20MDollars10SP").guiTexture.color.a) == (0.5f))){
					DimInApps();
					float alpha = 0.5f;
					UnityEngine.Color color = (UnityEngine.GameObject.Find("2SP").guiTexture.color);
					color.a = alpha;
					UnityEngine.GameObject.Find("2SP").guiTexture.color = color;
				}
				else {
					if (((UnityEngine.GameObject.Find("2SP").guiTexture.color.a) == (0.5f))){
						DimInApps();
						float alpha = 0.5f;
						UnityEngine.Color color = (UnityEngine.GameObject.Find("1MDollars").guiTexture.color);
						color.a = alpha;
						UnityEngine.GameObject.Find("1MDollars").guiTexture.color = color;
					}
					else {
						if (((UnityEngine.GameObject.Find("1MDollars").guiTexture.color.a) == (0.5f))){
							DimInApps();
							float alpha = 0.5f;
							UnityEngine.Color color = (UnityEngine.GameObject.Find("20MDollars10SP").guiTexture.color);
							color.a = alpha;
							UnityEngine.GameObject.Find("20MDollars10SP").guiTexture.color = color;
						}
						else {
							// The second column upward: 30MDollars15SP → 6SP → 4MDollars →
							// 30MDollars15SP.
							if (((UnityEngine.GameObject.Find("30MDollars15SP").guiTexture.color.a) == (0.5f))){
								DimInApps();
								float alpha = 0.5f;
								UnityEngine.Color color = (UnityEngine.GameObject.Find("6SP").guiTexture.color);
								color.a = alpha;
								UnityEngine.GameObject.Find("6SP").guiTexture.color = color;
							}
							else {
								if (((UnityEngine.GameObject.Find("6SP").guiTexture.color.a) == (0.5f))){
									DimInApps();
									float alpha = 0.5f;
									UnityEngine.Color color = (UnityEngine.GameObject.Find("4MDollars").guiTexture.color);
									color.a = alpha;
									UnityEngine.GameObject.Find("4MDollars").guiTexture.color = color;
								}
								else {
									if (((UnityEngine.GameObject.Find("4MDollars").guiTexture.color.a) == (0.5f))){
										DimInApps();
										float alpha = 0.5f;
										UnityEngine.Color color = (UnityEngine.GameObject.Find("30MDollars15SP").guiTexture.color);
										color.a = alpha;
										UnityEngine.GameObject.Find("30MDollars15SP").guiTexture.color = color;
									}
									else {
										// The third column runs 50MDollars24SP → 10SP → 10MDollars
										// → CloseCross. Up from CloseCross wraps to
										// 50MDollars24SP, so the cross takes part in this cycle of
										// four.
										if (((UnityEngine.GameObject.Find("50MDollars24SP").guiTexture.color.a) == (0.5f))){
											DimInApps();
											float alpha = 0.5f;
											UnityEngine.Color color = (UnityEngine.GameObject.Find("10SP").guiTexture.color);
											color.a = alpha;
											UnityEngine.GameObject.Find("10SP").guiTexture.color = color;
										}
										else {
											if (((UnityEngine.GameObject.Find("10SP").guiTexture.color.a) == (0.5f))){
												DimInApps();
												float alpha = 0.5f;
												UnityEngine.Color color = (UnityEngine.GameObject.Find("10MDollars").guiTexture.color);
												color.a = alpha;
												UnityEngine.GameObject.Find("10MDollars").guiTexture.color = color;
											}
											else {
												if (((UnityEngine.GameObject.Find("10MDollars").guiTexture.color.a) == (0.5f))){
													DimInApps();
													float alpha = 0.5f;
													UnityEngine.Color color = (UnityEngine.GameObject.Find("CloseCross").guiTexture.color);
													color.a = alpha;
													UnityEngine.GameObject.Find("CloseCross").guiTexture.color = color;
												}
												else {
													if (((UnityEngine.GameObject.Find("CloseCross").guiTexture.color.a) == (0.5f))){
														DimInApps();
														float alpha = 0.5f;
														UnityEngine.Color color = (UnityEngine.GameObject.Find("50MDollars24SP").guiTexture.color);
														color.a = alpha;
														UnityEngine.GameObject.Find("50MDollars24SP").guiTexture.color = color;
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Moves focus left. In the confirmation dialog, left always puts focus on Cancel. In the main
	/// layout, each frame in the second column goes to the frame beside it in the first column, and
	/// the buttons outside the frames step toward the grid.
	/// </summary>
	public virtual void  ScrollMenuLeft (){
		if ((Controls.IsMogaController) != (true)){
			SetStartPosition();
		}
		else {
			// Whatever had focus inside the confirmation dialog, left dims the dialog buttons and
			// raises Cancel. The next block requires UpgradeConfirmation to be hidden, so it is
			// skipped.
			if (((UnityEngine.GameObject.Find("UpgradeConfirmation").guiTexture.enabled) == (true))){
				DimComfirmation();
				float alpha = 0.5f;
				UnityEngine.Color color = (UnityEngine.GameObject.Find("Cancel").guiTexture.color);
				color.a = alpha;
				UnityEngine.GameObject.Find("Cancel").guiTexture.color = color;
			}
			// The main-layout moves below pair each row: Agility with HalfFlip, Dexterity with
			// Rolling, StealthTime with Stealth, EagleEyeTime with EagleEye. Left from a
			// first-column frame has no branch and leaves focus where it is.
			if (((UnityEngine.GameObject.Find("InAppsBox").guiTexture.enabled) != (true)) && ((UnityEngine.GameObject.Find("UpgradeConfirmation").guiTexture.enabled) != (true))){
				if (((UnityEngine.GameObject.Find("AgilityFrame").guiTexture.color.a) == (0.5f))){
					DimGui();
					float alpha = 0.5f;
					UnityEngine.Color color = (UnityEngine.GameObject.Find("HalfFlipFrame").guiTexture.color);
					color.a = alpha;
					UnityEngine.GameObject.Find("HalfFlipFrame").guiTexture.color = color;
					HalfFlipRef.SelectHalfFlip();
					return;
				}
				else {
					if (((UnityEngine.GameObject.Find("DexterityFrame").guiTexture.color.a) == (0.5f))){
						DimGui();
						float alpha = 0.5f;
						UnityEngine.Color color = (UnityEngine.GameObject.Find("RollingFrame").guiTexture.color);
						color.a = alpha;
						UnityEngine.GameObject.Find("RollingFrame").guiTexture.color = color;
						RollingRef.SelectRolling();
						return;
					}
					else {
						if (((UnityEngine.GameObject.Find("StealthTimeFrame").guiTexture.color.a) == (0.5f))){
							DimGui();
							float alpha = 0.5f;
							UnityEngine.Color color = (UnityEngine.GameObject.Find("StealthFrame").guiTexture.color);
							color.a = alpha;
							UnityEngine.GameObject.Find("StealthFrame").guiTexture.color = color;
							StealthRef.SelectStealth();
							return;
						}
						else {
							if (((UnityEngine.GameObject.Find("EagleEyeTimeFrame").guiTexture.color.a) == (0.5f))){
								DimGui();
								float alpha = 0.5f;
								UnityEngine.Color color = (UnityEngine.GameObject.Find("EagleEyeFrame").guiTexture.color);
								color.a = alpha;
								UnityEngine.GameObject.Find("EagleEyeFrame").guiTexture.color = color;
								EagleEyeRef.SelectEagleEye();
								return;
							}
							else {
								// Left from Store enters the grid at AgilityFrame.
								if (((UnityEngine.GameObject.Find("Store").guiTexture.color.a) == (0.5f))){
									DimGui();
									float alpha = 0.5f;
									UnityEngine.Color color = (UnityEngine.GameObject.Find("AgilityFrame").guiTexture.color);
									color.a = alpha;
									UnityEngine.GameObject.Find("AgilityFrame").guiTexture.color = color;
									AgilityRef.SelectAgility();
									return;
								}
								else {
									// Left from Back enters the grid at EagleEyeTimeFrame, the
									// bottom frame of the second column.
									if (((UnityEngine.GameObject.Find("Back").guiTexture.color.a) == (0.5f))){
										DimGui();
										float alpha = 0.5f;
										UnityEngine.Color color = (UnityEngine.GameObject.Find("EagleEyeTimeFrame").guiTexture.color);
										color.a = alpha;
										UnityEngine.GameObject.Find("EagleEyeTimeFrame").guiTexture.color = color;
										EagleEyeTimeRef.SelectEagleEyeTime();
										return;
									}
									else {
										// Next moves left to Back. Going right from Back moves to
										// Next, so the two buttons form a pair.
										if (((UnityEngine.GameObject.Find("Next").guiTexture.color.a) == (0.5f))){
											DimGui();
											float alpha = 0.5f;
											UnityEngine.Color color = (UnityEngine.GameObject.Find("Back").guiTexture.color);
											color.a = alpha;
											UnityEngine.GameObject.Find("Back").guiTexture.color = color;
											return;
										}
									}
								}
							}
						}
					}
				}
			}
			// Left in the store box cycles through each row: 10M → 4M → 1M → 10M, 10SP → 6SP → 2SP
			// → 10SP, and 50M24SP → 30M15SP → 20M10SP → 50M24SP.
			if (((UnityEngine.GameObject.Find("InAppsBox").guiTexture.enabled) == (true))){
				if (((UnityEngine.GameObject.Find("10MDollars").guiTexture.color.a) == (0.5f))){
					DimInApps();
					float alpha = 0.5f;
					UnityEngine.Color color = (UnityEngine.GameObject.Find("4MDollars").guiTexture.color);
					color.a = alpha;
					UnityEngine.GameObject.Find("4MDollars").guiTexture.color = color;
				}
				else {
					if (((UnityEngine.GameObject.Find("4MDollars").guiTexture.color.a) == (0.5f))){
						DimInApps();
						float alpha = 0.5f;
						UnityEngine.Color color = (UnityEngine.GameObject.Find("1MDollars").guiTexture.color);
						color.a = alpha;
						UnityEngine.GameObject.Find("1MDollars").guiTexture.color = color;
					}
					else {
						if (((UnityEngine.GameObject.Find("1MDollars").guiTexture.color.a) == (0.5f))){
							DimInApps();
							float alpha = 0.5f;
							UnityEngine.Color color = (UnityEngine.GameObject.Find("10MDollars").guiTexture.color);
							color.a = alpha;
							UnityEngine.GameObject.Find("10MDollars").guiTexture.color = color;
						}
						else {
							// The middle row, which holds the SP tiles, cycles leftward from 10SP.
							if (((UnityEngine.GameObject.Find("10SP").guiTexture.color.a) == (0.5f))){
								DimInApps();
								float alpha = 0.5f;
								UnityEngine.Color color = (UnityEngine.GameObject.Find("6SP").guiTexture.color);
								color.a = alpha;
								UnityEngine.GameObject.Find("6SP").guiTexture.color = color;
							}
							else {
								if (((UnityEngine.GameObject.Find("6SP").guiTexture.color.a) == (0.5f))){
									DimInApps();
									float alpha = 0.5f;
									UnityEngine.Color color = (UnityEngine.GameObject.Find("2SP").guiTexture.color);
									color.a = alpha;
									UnityEngine.GameObject.Find("2SP").guiTexture.color = color;
								}
								else {
									if (((UnityEngine.GameObject.Find("2SP").guiTexture.color.a) == (0.5f))){
										DimInApps();
										float alpha = 0.5f;
										UnityEngine.Color color = (UnityEngine.GameObject.Find("10SP").guiTexture.color);
										color.a = alpha;
										UnityEngine.GameObject.Find("10SP").guiTexture.color = color;
									}
									else {
										// The bottom row, which holds the combined tiles, cycles
										// leftward from 50MDollars24SP.
										if (((UnityEngine.GameObject.Find("50MDollars24SP").guiTexture.color.a) == (0.5f))){
											DimInApps();
											float alpha = 0.5f;
											UnityEngine.Color color = (UnityEngine.GameObject.Find("30MDollars15SP").guiTexture.color);
											color.a = alpha;
											UnityEngine.GameObject.Find("30MDollars15SP").guiTexture.color = color;
										}
										else {
											if (((UnityEngine.GameObject.Find("30MDollars15SP").guiTexture.color.a) == (0.5f))){
												DimInApps();
												float alpha = 0.5f;
												UnityEngine.Color color = (UnityEngine.GameObject.Find("20MDollars10SP").guiTexture.color);
												color.a = alpha;
												UnityEngine.GameObject.Find("20MDollars10SP").guiTexture.color = color;
											}
											else {
												if (((UnityEngine.GameObject.Find("20MDollars10SP").guiTexture.color.a) == (0.5f))){
													DimInApps();
													float alpha = 0.5f;
													UnityEngine.Color color = (UnityEngine.GameObject.Find("50MDollars24SP").guiTexture.color);
													color.a = alpha;
													UnityEngine.GameObject.Find("50MDollars24SP").guiTexture.color = color;
												}
												else {
													// Left from the close cross lands on 10MDollars, the
													// same tile that down from the cross reaches.
													if (((UnityEngine.GameObject.Find("CloseCross").guiTexture.color.a) == (0.5f))){
														DimInApps();
														float alpha = 0.5f;
														UnityEngine.Color color = (UnityEngine.GameObject.Find("10MDollars").guiTexture.color);
														color.a = alpha;
														UnityEngine.GameObject.Find("10MDollars").guiTexture.color = color;
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Moves focus right. It inverts ScrollMenuLeft for the frames, sends the second column on to
	/// the buttons outside the frames, and in the confirmation dialog moves from Cancel to
	/// MoneyBuy.
	/// </summary>
	public virtual void  ScrollMenuRight (){
		if ((Controls.IsMogaController) != (true)){
			SetStartPosition();
		}
		else {
			// Right acts in the confirmation dialog only when Cancel is focused. From MoneyBuy it
			// does nothing.
			if (((UnityEngine.GameObject.Find("UpgradeConfirmation").guiTexture.enabled) == (true))){
				if (((UnityEngine.GameObject.Find("Cancel").guiTexture.color.a) == (0.5f))){
					DimComfirmation();
					float alpha = 0.5f;
					UnityEngine.Color color = (UnityEngine.GameObject.Find("MoneyBuy").guiTexture.color);
					color.a = alpha;
					UnityEngine.GameObject.Find("MoneyBuy").guiTexture.color = color;
				}
			}
			// First-column frames move right to the frame beside them in the second column.
			// Stealth is tested before StealthTime, and only the frame at 0.5 matches.
			if (((UnityEngine.GameObject.Find("InAppsBox").guiTexture.enabled) != (true)) && ((UnityEngine.GameObject.Find("UpgradeConfirmation").guiTexture.enabled) != (true))){
				if (((UnityEngine.GameObject.Find("HalfFlipFrame").guiTexture.color.a) == (0.5f))){
					DimGui();
					float alpha = 0.5f;
					UnityEngine.Color color = (UnityEngine.GameObject.Find("AgilityFrame").guiTexture.color);
					color.a = alpha;
					UnityEngine.GameObject.Find("AgilityFrame").guiTexture.color = color;
					AgilityRef.SelectAgility();
					return;
				}
				else {
					if (((UnityEngine.GameObject.Find("RollingFrame").guiTexture.color.a) == (0.5f))){
						DimGui();
						float alpha = 0.5f;
						UnityEngine.Color color = (UnityEngine.GameObject.Find("DexterityFrame").guiTexture.color);
						color.a = alpha;
						UnityEngine.GameObject.Find("DexterityFrame").guiTexture.color = color;
						DexterityRef.SelectDexterity();
						return;
					}
					else {
						if (((UnityEngine.GameObject.Find("StealthFrame").guiTexture.color.a) == (0.5f))){
							DimGui();
							float alpha = 0.5f;
							UnityEngine.Color color = (UnityEngine.GameObject.Find("StealthTimeFrame").guiTexture.color);
							color.a = alpha;
							UnityEngine.GameObject.Find("StealthTimeFrame").guiTexture.color = color;
							StealthTimeRef.SelectStealthTime();
							return;
						}
						else {
							if (((UnityEngine.GameObject.Find("EagleEyeFrame").guiTexture.color.a) == (0.5f))){
								DimGui();
								float alpha = 0.5f;
								UnityEngine.Color color = (UnityEngine.GameObject.Find("EagleEyeTimeFrame").guiTexture.color);
								color.a = alpha;
								UnityEngine.GameObject.Find("EagleEyeTimeFrame").guiTexture.color = color;
								EagleEyeTimeRef.SelectEagleEyeTime();
								return;
							}
							else {
								// From the lower two frames of the second column, right leaves the
								// grid for Back. Every object tagged Contour is hidden first, so
								// no frame outline stays visible while a button has focus.
								if (((UnityEngine.GameObject.Find("StealthTimeFrame").guiTexture.color.a) == (0.5f))){
									DimGui();
									foreach (UnityEngine.GameObject contour in UnityEngine.GameObject.FindGameObjectsWithTag("Contour")){
										contour.guiTexture.enabled = false;
									}
									float alpha = 0.5f;
									UnityEngine.Color color = (UnityEngine.GameObject.Find("Back").guiTexture.color);
									color.a = alpha;
									UnityEngine.GameObject.Find("Back").guiTexture.color = color;
									return;
								}
								else {
									if (((UnityEngine.GameObject.Find("EagleEyeTimeFrame").guiTexture.color.a) == (0.5f))){
										DimGui();
										foreach (UnityEngine.GameObject contour in UnityEngine.GameObject.FindGameObjectsWithTag("Contour")){
											contour.guiTexture.enabled = false;
										}
										float alpha = 0.5f;
										UnityEngine.Color color = (UnityEngine.GameObject.Find("Back").guiTexture.color);
										color.a = alpha;
										UnityEngine.GameObject.Find("Back").guiTexture.color = color;
										return;
									}
									else {
										// Back moves right to Next. Neither is a frame, so nothing
										// is selected and no outline is touched.
										if (((UnityEngine.GameObject.Find("Back").guiTexture.color.a) == (0.5f))){
											DimGui();
											float alpha = 0.5f;
											UnityEngine.Color color = (UnityEngine.GameObject.Find("Next").guiTexture.color);
											color.a = alpha;
											UnityEngine.GameObject.Find("Next").guiTexture.color = color;
											return;
										}
										else {
											// From the upper two frames of the second column,
											// right goes to Store. The Contour outlines are hidden
											// in the same way as for Back.
											if (((UnityEngine.GameObject.Find("AgilityFrame").guiTexture.color.a) == (0.5f))){
												DimGui();
												foreach (UnityEngine.GameObject contour in UnityEngine.GameObject.FindGameObjectsWithTag("Contour")){
													contour.guiTexture.enabled = false;
												}
												float alpha = 0.5f;
												UnityEngine.Color color = (UnityEngine.GameObject.Find("Store").guiTexture.color);
												color.a = alpha;
												UnityEngine.GameObject.Find("Store").guiTexture.color = color;
												return;
											}
											else {
												if (((UnityEngine.GameObject.Find("DexterityFrame").guiTexture.color.a) == (0.5f))){
													DimGui();
													foreach (UnityEngine.GameObject contour in UnityEngine.GameObject.FindGameObjectsWithTag("Contour")){
														contour.guiTexture.enabled = false;
													}
													float alpha = 0.5f;
													UnityEngine.Color color = (UnityEngine.GameObject.Find("Store").guiTexture.color);
													color.a = alpha;
													UnityEngine.GameObject.Find("Store").guiTexture.color = color;
													return;
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			// Right in the store box cycles each row: 1M → 4M → 10M → CloseCross → 1M. The top row
			// includes the close cross.
			if (((UnityEngine.GameObject.Find("InAppsBox").guiTexture.enabled) == (true))){
				if (((UnityEngine.GameObject.Find("1MDollars").guiTexture.color.a) == (0.5f))){
					DimInApps();
					float alpha = 0.5f;
					UnityEngine.Color color = (UnityEngine.GameObject.Find("4MDollars").guiTexture.color);
					color.a = alpha;
					UnityEngine.GameObject.Find("4MDollars").guiTexture.color = color;
				}
				else {
					if (((UnityEngine.GameObject.Find("4MDollars").guiTexture.color.a) == (0.5f))){
						DimInApps();
						float alpha = 0.5f;
						UnityEngine.Color color = (UnityEngine.GameObject.Find("10MDollars").guiTexture.color);
						color.a = alpha;
						UnityEngine.GameObject.Find("10MDollars").guiTexture.color = color;
					}
					else {
						if (((UnityEngine.GameObject.Find("10MDollars").guiTexture.color.a) == (0.5f))){
							DimInApps();
							float alpha = 0.5f;
							UnityEngine.Color color = (UnityEngine.GameObject.Find("CloseCross").guiTexture.color);
							color.a = alpha;
							UnityEngine.GameObject.Find("CloseCross").guiTexture.color = color;
						}
						else {
							if (((UnityEngine.GameObject.Find("CloseCross").guiTexture.color.a) == (0.5f))){
								DimInApps();
								float alpha = 0.5f;
								UnityEngine.Color color = (UnityEngine.GameObject.Find("1MDollars").guiTexture.color);
								color.a = alpha;
								UnityEngine.GameObject.Find("1MDollars").guiTexture.color = color;
							}
							else {
								// The middle row: 2SP → 6SP → 10SP → 2SP.
								if (((UnityEngine.GameObject.Find("2SP").guiTexture.color.a) == (0.5f))){
									DimInApps();
									float alpha = 0.5f;
									UnityEngine.Color color = (UnityEngine.GameObject.Find("6SP").guiTexture.color);
									color.a = alpha;
									UnityEngine.GameObject.Find("6SP").guiTexture.color = color;
								}
								else {
									if (((UnityEngine.GameObject.Find("6SP").guiTexture.color.a) == (0.5f))){
										DimInApps();
										float alpha = 0.5f;
										UnityEngine.Color color = (UnityEngine.GameObject.Find("10SP").guiTexture.color);
										color.a = alpha;
										UnityEngine.GameObject.Find("10SP").guiTexture.color = color;
									}
									else {
										if (((UnityEngine.GameObject.Find("10SP").guiTexture.color.a) == (0.5f))){
											DimInApps();
											float alpha = 0.5f;
											UnityEngine.Color color = (UnityEngine.GameObject.Find("2SP").guiTexture.color);
											color.a = alpha;
											UnityEngine.GameObject.Find("2SP").guiTexture.color = color;
										}
										else {
											// The bottom row: 20M10SP → 30M15SP → 50M24SP →
											// 20M10SP.
											if (((UnityEngine.GameObject.Find("20MDollars10SP").guiTexture.color.a) == (0.5f))){
												DimInApps();
												float alpha = 0.5f;
												UnityEngine.Color color = (UnityEngine.GameObject.Find("30MDollars15SP").guiTexture.color);
												color.a = alpha;
												UnityEngine.GameObject.Find("30MDollars15SP").guiTexture.color = color;
											}
											else {
												if (((UnityEngine.GameObject.Find("30MDollars15SP").guiTexture.color.a) == (0.5f))){
													DimInApps();
													float alpha = 0.5f;
													UnityEngine.Color color = (UnityEngine.GameObject.Find("50MDollars24SP").guiTexture.color);
													color.a = alpha;
													UnityEngine.GameObject.Find("50MDollars24SP").guiTexture.color = color;
												}
												else {
													if (((UnityEngine.GameObject.Find("50MDollars24SP").guiTexture.color.a) == (0.5f))){
														DimInApps();
														float alpha = 0.5f;
														UnityEngine.Color color = (UnityEngine.GameObject.Find("20MDollars10SP").guiTexture.color);
														color.a = alpha;
														UnityEngine.GameObject.Find("20MDollars10SP").guiTexture.color = color;
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Activates the focused element. The confirmation dialog is checked first, then the main
	/// layout, then the store box. Most branches return, so one press performs one action. The
	/// store-box section does not return after a purchase.
	/// </summary>
	public virtual void  ActionButton (){
		if ((Controls.IsMogaController) != (true)){
			SetStartPosition();
		}
		else {
			// In the confirmation dialog, Cancel closes the dialog. MoneyBuy opens the store and
			// moves focus to its first tile, 1MDollars.
			if (((UnityEngine.GameObject.Find("UpgradeConfirmation").guiTexture.enabled) == (true))){
				if (((UnityEngine.GameObject.Find("Cancel").guiTexture.color.a) == (0.5f))){
					CancelRef.RemoveConfirmationScreen();
					return;
				}
				else {
					// BringTheStore is called before DimInApps. The tiles tagged InApps have to be
					// in place when DimInApps dims them by tag.
					if (((UnityEngine.GameObject.Find("MoneyBuy").guiTexture.color.a) == (0.5f))){
						MoneyBuyRef.BringTheStore();
						DimInApps();
						float alpha = 0.5f;
						UnityEngine.Color color = (UnityEngine.GameObject.Find("1MDollars").guiTexture.color);
						color.a = alpha;
						UnityEngine.GameObject.Find("1MDollars").guiTexture.color = color;
						return;
					}
				}
			}
			// Main-layout actions are gated only on the store box being hidden, not on the
			// confirmation dialog.
			if (((UnityEngine.GameObject.Find("InAppsBox").guiTexture.enabled) != (true))){
				// StartCoroutine runs AllocatePoint at once, up to its first yield. Anything it
				// shows before that yield, such as the MoneyBuy button, is already visible when
				// the next line checks for it.
				if (((UnityEngine.GameObject.Find("HalfFlipFrame").guiTexture.color.a) == (0.5f))){
					StartCoroutine(HalfFlipRef.AllocatePoint());
					// If allocating the point brought up the confirmation dialog, focus moves onto
					// MoneyBuy. This way the pad is never left without a focused element inside
					// the dialog.
					if (((UnityEngine.GameObject.Find("MoneyBuy").guiTexture.enabled) == (true))){
						DimComfirmation();
						float alpha = 0.5f;
						UnityEngine.Color color = (UnityEngine.GameObject.Find("MoneyBuy").guiTexture.color);
						color.a = alpha;
						UnityEngine.GameObject.Find("MoneyBuy").guiTexture.color = color;
					}
					return;
				}
				else {
					if (((UnityEngine.GameObject.Find("RollingFrame").guiTexture.color.a) == (0.5f))){
						StartCoroutine(RollingRef.AllocatePoint());
						if (((UnityEngine.GameObject.Find("MoneyBuy").guiTexture.enabled) == (true))){
							DimComfirmation();
							float alpha = 0.5f;
							UnityEngine.Color color = (UnityEngine.GameObject.Find("MoneyBuy").guiTexture.color);
							color.a = alpha;
							UnityEngine.GameObject.Find("MoneyBuy").guiTexture.color = color;
						}
						return;
					}
					else {
						if (((UnityEngine.GameObject.Find("StealthFrame").guiTexture.color.a) == (0.5f))){
							StartCoroutine(StealthRef.AllocatePoint());
							if (((UnityEngine.GameObject.Find("MoneyBuy").guiTexture.enabled) == (true))){
								DimComfirmation();
								float alpha = 0.5f;
								UnityEngine.Color color = (UnityEngine.GameObject.Find("MoneyBuy").guiTexture.color);
								color.a = alpha;
								UnityEngine.GameObject.Find("MoneyBuy").guiTexture.color = color;
							}
							return;
						}
						else {
							if (((UnityEngine.GameObject.Find("EagleEyeFrame").guiTexture.color.a) == (0.5f))){
								StartCoroutine(EagleEyeRef.AllocatePoint());
								if (((UnityEngine.GameObject.Find("MoneyBuy").guiTexture.enabled) == (true))){
									DimComfirmation();
									float alpha = 0.5f;
									UnityEngine.Color color = (UnityEngine.GameObject.Find("MoneyBuy").guiTexture.color);
									color.a = alpha;
									UnityEngine.GameObject.Find("MoneyBuy").guiTexture.color = color;
								}
								return;
							}
							else {
								if (((UnityEngine.GameObject.Find("AgilityFrame").guiTexture.color.a) == (0.5f))){
									StartCoroutine(AgilityRef.AllocatePoint());
									if (((UnityEngine.GameObject.Find("MoneyBuy").guiTexture.enabled) == (true))){
										DimComfirmation();
										float alpha = 0.5f;
										UnityEngine.Color color = (UnityEngine.GameObject.Find("MoneyBuy").guiTexture.color);
										color.a = alpha;
										UnityEngine.GameObject.Find("MoneyBuy").guiTexture.color = color;
									}
									return;
								}
								else {
									if (((UnityEngine.GameObject.Find("DexterityFrame").guiTexture.color.a) == (0.5f))){
										StartCoroutine(DexterityRef.AllocatePoint());
										if (((UnityEngine.GameObject.Find("MoneyBuy").guiTexture.enabled) == (true))){
											DimComfirmation();
											float alpha = 0.5f;
											UnityEngine.Color color = (UnityEngine.GameObject.Find("MoneyBuy").guiTexture.color);
											color.a = alpha;
											UnityEngine.GameObject.Find("MoneyBuy").guiTexture.color = color;
										}
										return;
									}
									else {
										if (((UnityEngine.GameObject.Find("StealthTimeFrame").guiTexture.color.a) == (0.5f))){
											StartCoroutine(StealthTimeRef.AllocatePoint());
											if (((UnityEngine.GameObject.Find("MoneyBuy").guiTexture.enabled) == (true))){
												DimComfirmation();
												float alpha = 0.5f;
												UnityEngine.Color color = (UnityEngine.GameObject.Find("MoneyBuy").guiTexture.color);
												color.a = alpha;
												UnityEngine.GameObject.Find("MoneyBuy").guiTexture.color = color;
											}
											return;
										}
										else {
											if (((UnityEngine.GameObject.Find("EagleEyeTimeFrame").guiTexture.color.a) == (0.5f))){
												StartCoroutine(EagleEyeTimeRef.AllocatePoint());
												if (((UnityEngine.GameObject.Find("MoneyBuy").guiTexture.enabled) == (true))){
													DimComfirmation();
													float alpha = 0.5f;
													UnityEngine.Color color = (UnityEngine.GameObject.Find("MoneyBuy").guiTexture.color);
													color.a = alpha;
													UnityEngine.GameObject.Find("MoneyBuy").guiTexture.color = color;
												}
												return;
											}
											else {
												// Back and Next perform the same actions as the B
												// and Start buttons in Update.
												if (((UnityEngine.GameObject.Find("Back").guiTexture.color.a) == (0.5f))){
													AndroidBackKeyRef.Back();
													return;
												}
												else {
													if (((UnityEngine.GameObject.Find("Next").guiTexture.color.a) == (0.5f))){
														NextRef.Next();
														return;
													}
													else {
														// The Store button opens the store box and places
														// focus on 1MDollars, the same way as MoneyBuy in
														// the confirmation dialog.
														if (((UnityEngine.GameObject.Find("Store").guiTexture.color.a) == (0.5f))){
															StoreRef.BringTheStore();
															DimInApps();
															float alpha = 0.5f;
															UnityEngine.Color color = (UnityEngine.GameObject.Find("1MDollars").guiTexture.color);
															color.a = alpha;
															UnityEngine.GameObject.Find("1MDollars").guiTexture.color = color;
															return;
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			// Store-box actions. Each tile is tested separately with no else and no return, so
			// every tile at 0.5 is bought. Under normal navigation, DimInApps leaves only one tile
			// at 0.5.
			if (((UnityEngine.GameObject.Find("InAppsBox").guiTexture.enabled) == (true))){
				if (((UnityEngine.GameObject.Find("1MDollars").guiTexture.color.a) == (0.5f))){
					OneMDollarsRef.BuyOneMillion();
				}
				if (((UnityEngine.GameObject.Find("4MDollars").guiTexture.color.a) == (0.5f))){
					FourMDollarsRef.BuyFourMillion();
				}
				if (((UnityEngine.GameObject.Find("10MDollars").guiTexture.color.a) == (0.5f))){
					TenMDollarsRef.BuyTenMillion();
				}
				// The purchases that grant SP only are coroutines and are started. The other
				// purchases are called directly.
				if (((UnityEngine.GameObject.Find("2SP").guiTexture.color.a) == (0.5f))){
					StartCoroutine(TwoSPRef.BuyTwoSP());
				}
				if (((UnityEngine.GameObject.Find("6SP").guiTexture.color.a) == (0.5f))){
					StartCoroutine(SixSPRef.BuySixSP());
				}
				if (((UnityEngine.GameObject.Find("10SP").guiTexture.color.a) == (0.5f))){
					StartCoroutine(TenSPRef.BuyTenSP());
				}
				if (((UnityEngine.GameObject.Find("20MDollars10SP").guiTexture.color.a) == (0.5f))){
					TwentyMDollarsTenSPRef.Buy20M10SP();
				}
				if (((UnityEngine.GameObject.Find("30MDollars15SP").guiTexture.color.a) == (0.5f))){
					ThirtyMDollarsFifteenSPRef.Buy30M15SP();
				}
				if (((UnityEngine.GameObject.Find("50MDollars24SP").guiTexture.color.a) == (0.5f))){
					FiftyMDollarsTwentyFourSPRef.Buy50M24SP();
				}
				// The close cross uses the same back handler as the B button.
				if (((UnityEngine.GameObject.Find("CloseCross").guiTexture.color.a) == (0.5f))){
					AndroidBackKeyRef.Back();
				}
			}
		}
	}
	
	/// <summary>
	/// Called every frame. It polls the MOGA pad and turns presses into navigation, activation or
	/// back actions. Buttons that are not mapped only write their name to the log.
	/// </summary>
	public virtual void  Update (){
		// Any new touch hands control back to touch input. The next pad navigation or action press
		// then calls SetStartPosition instead of moving.
		foreach (UnityEngine.Touch touch in Moga_Input.touches){
			if (((touch.phase) == (UnityEngine.TouchPhase.Began))){
				Controls.IsMogaController = false;
			}
		}
		// GetKeyDown is true only on the frame the button goes down, so holding A runs
		// ActionButton once.
		if (Moga_Input.GetKeyDown(MogaController.p1ButtonA)){
			ActionButton();
			UnityEngine.Debug.Log("A");
		}
		// B is always a back action, whatever has focus.
		if (Moga_Input.GetKeyDown(MogaController.p1ButtonB)){
			AndroidBackKeyRef.Back();
			UnityEngine.Debug.Log("B");
		}
		// X, Y, L1, Select, L3, R3 and the right stick are only logged. They have no behaviour on
		// this screen.
		if (Moga_Input.GetKeyDown(MogaController.p1ButtonX)){
			UnityEngine.Debug.Log("X");
		}
		if (Moga_Input.GetKeyDown(MogaController.p1ButtonY)){
			UnityEngine.Debug.Log("Y");
		}
		if (Moga_Input.GetKeyDown(MogaController.p1ButtonL1)){
			UnityEngine.Debug.Log("L1");
		}
		// A trigger counts when its button goes down or when its analog axis is non-zero. Either
		// way it is only logged.
		if ((Moga_Input.GetKeyDown(MogaController.p1ButtonL2)) || ((Moga_Input.GetAxis(MogaController.p1AxisL2)) != (0f))){
			UnityEngine.Debug.Log("L2");
		}
		if (Moga_Input.GetKeyDown(MogaController.p1ButtonR1)){
			UnityEngine.Debug.Log("R1");
		}
		if ((Moga_Input.GetKeyDown(MogaController.p1ButtonR2)) || ((Moga_Input.GetAxis(MogaController.p1AxisR2)) != (0f))){
			UnityEngine.Debug.Log("R2");
		}
		if (Moga_Input.GetKeyDown(MogaController.p1ButtonSelect)){
			UnityEngine.Debug.Log("Select");
		}
		// Start advances exactly as activating the Next button does.
		if (Moga_Input.GetKeyDown(MogaController.p1ButtonStart)){
			NextRef.Next();
			UnityEngine.Debug.Log("Start");
		}
		// The D-pad is read only on a pad that reports itself as the Pro model. Other pads
		// navigate with the left stick alone.
		bool isMogaPro = MogaController.isControllerMogaPro();
		if ((isMogaPro) == (true)){
			if (Moga_Input.GetKeyDown(MogaController.p1ButtonDPadUp)){
				ScrollMenuUp();
				UnityEngine.Debug.Log("DPadUp");
			}
			if (Moga_Input.GetKeyDown(MogaController.p1ButtonDPadDown)){
				ScrollMenuDown();
				UnityEngine.Debug.Log("DPadDown");
			}
			if (Moga_Input.GetKeyDown(MogaController.p1ButtonDPadRight)){
				ScrollMenuRight();
				UnityEngine.Debug.Log("DPadRight");
			}
			if (Moga_Input.GetKeyDown(MogaController.p1ButtonDPadLeft)){
				ScrollMenuLeft();
				UnityEngine.Debug.Log("DPadLeft");
			}
		}
		// Stick moves fire at a deflection beyond ±0.5 and only while OnlyOnce is set. The checks
		// run in the order left, right, up, down, and the first one that fires clears the latch.
		// For example, a diagonal push of horizontal 0.7 and vertical 0.7 runs ScrollMenuRight
		// only.
		if (((Moga_Input.GetAxis(MogaController.p1AxisHorizontal)) < (-0.5f)) && ((OnlyOnce) == (true))){
			OnlyOnce = false;
			ScrollMenuLeft();
			UnityEngine.Debug.Log("LeftJoyStickLeft");
		}
		if (((Moga_Input.GetAxis(MogaController.p1AxisHorizontal)) > (0.5f)) && ((OnlyOnce) == (true))){
			OnlyOnce = false;
			ScrollMenuRight();
			UnityEngine.Debug.Log("LeftJoyStickRight");
		}
		// On the vertical axis, a negative value means up.
		if (((Moga_Input.GetAxis(MogaController.p1AxisVertical)) < (-0.5f)) && ((OnlyOnce) == (true))){
			OnlyOnce = false;
			ScrollMenuUp();
			UnityEngine.Debug.Log("LeftJoyStickUp");
		}
		if (((Moga_Input.GetAxis(MogaController.p1AxisVertical)) > (0.5f)) && ((OnlyOnce) == (true))){
			OnlyOnce = false;
			ScrollMenuDown();
			UnityEngine.Debug.Log("LeftJoyStickDown");
		}
		// The latch resets only when both axes are inside ±0.4. The band between 0.4 and 0.5 keeps
		// a stick hovering near 0.5 from firing again and again. For example, a push to 0.8 moves
		// once. Easing back to 0.45 does nothing, and the stick must come back below 0.4 before
		// the next push counts.
		if (((((((Moga_Input.GetAxis(MogaController.p1AxisHorizontal)) > (-0.4f)) && ((Moga_Input.GetAxis(MogaController.p1AxisHorizontal)) < (0.4f))) && ((Moga_Input.GetAxis(MogaController.p1AxisVertical)) > (-0.4f))) && ((Moga_Input.GetAxis(MogaController.p1AxisVertical)) < (0.4f))))){
			OnlyOnce = true;
		}
		if (Moga_Input.GetKeyDown(MogaController.p1ButtonL3)){
			UnityEngine.Debug.Log("L3");
		}
		// The right stick logs any non-zero deflection, with no threshold and no latch, so it
		// writes a line every frame it is off centre.
		if ((Moga_Input.GetAxis(MogaController.p1AxisLookHorizontal)) < (0f)){
			UnityEngine.Debug.Log("RightJoyStickLeft");
		}
		if ((Moga_Input.GetAxis(MogaController.p1AxisLookHorizontal)) > (0f)){
			UnityEngine.Debug.Log("RightJoyStickRight");
		}
		if ((Moga_Input.GetAxis(MogaController.p1AxisLookVertical)) < (0f)){
			UnityEngine.Debug.Log("RightJoyStickUp");
		}
		if ((Moga_Input.GetAxis(MogaController.p1AxisLookVertical)) > (0f)){
			UnityEngine.Debug.Log("RightJoyStickDown");
		}
		if (Moga_Input.GetKeyDown(MogaController.p1ButtonR3)){
			UnityEngine.Debug.Log("R3");
		}
	}
}
