/*
 * Runs a top-speed upgrade shop for nine aircraft and keeps each aircraft's level, 1 to 4, in a
 * static field shared by every instance. Each frame, Update looks for each aircraft's spawned
 * clone by name and calls the matching levels method. That method stores the level's price in
 * UpgradeTopSpeedCost and its speed factor in TopSpeedUpgrade, and resizes the on-screen bar and
 * marker line. A click passes from OnMouseDown to BuyTopSpeedUpgrade, which closes any open panel
 * and then checks each shown aircraft's lock flag and Earnings.TotalEarnings against the stored
 * price. It either calls that aircraft's Upgrade method, which raises the level by one and
 * subtracts the price, or starts a coroutine that shows a refusal. A purchase therefore pays the
 * price Update stored earlier, so the levels method must have run while that aircraft was present.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Component for a clickable shop object. All of its state is static, so several instances, and
/// later scenes in the same session, see the same levels, price and factor.
/// </summary>
public class TopSpeedBuy : MonoBehaviour {

   /// <summary>
   /// Price of the next step for the aircraft Update handled last. Each price is the cost of
   /// leaving the level that set it: UpgradeSpitFire subtracts 125650 when moving from 1 to 2. It
   /// is 0 at max level and, being a static int, also 0 before any levels method has run.
   /// </summary>
   public static int UpgradeTopSpeedCost;
   /// <summary>
   /// Levels start at 1. The levels methods read the values 1 to 4, and the Upgrade methods move a
   /// level only 1 to 2 to 3 to 4. A value outside 1–4 matches no branch, so price, factor, label
   /// and bar keep whatever the last matching call set. Nothing in this class saves these values.
   /// </summary>
   public static int SpitFireTopSpeedLevel = 1;
   public static int P38TopSpeedLevel = 1;
   public static int A10TopSpeedLevel = 1;
   public static int HarrierTopSpeedLevel = 1;
   public static int F14TopSpeedLevel = 1;
   public static int F16TopSpeedLevel = 1;
   public static int F22TopSpeedLevel = 1;
   public static int S37TopSpeedLevel = 1;
   public static int StealthFighterTopSpeedLevel = 1;
   /// <summary>
   /// Speed factor for the current level of the shown aircraft, written by the levels methods. In
   /// every table it follows the bar width: factor ≈ 1 + 0.111 × (bar width in 32nds of the screen
   /// − 3). For example, SpitFire at 3/32 gives 1 and S37's max of 10/32 gives 1.777.
   /// </summary>
   public static float TopSpeedUpgrade = 1;
   
   /// <summary>
   /// Polls each frame for every aircraft clone. Instantiate names a copy after its prefab plus
   /// "(Clone)", so these names match spawned aircraft, not the prefabs. When two clones are
   /// present, the later check overwrites the shared price, factor and bar, and StealthFighter is
   /// checked last. This costs nine scene searches per frame even when nothing changes.
   /// </summary>
   public virtual void Update () {
      
      // Refreshing every frame is what makes the display follow a purchase. The Upgrade methods
      // change only the level and the label, and the next Update redraws the price, bar and line
      // for the new level.
      if(GameObject.Find("SpitFire(Clone)") != null) 
      SpitFireTopSpeedLevels();
      
      if(GameObject.Find("P38(Clone)") != null) 
      P38TopSpeedLevels();
      
      if(GameObject.Find("A10(Clone)") != null) 
      A10TopSpeedLevels();
      
      if(GameObject.Find("Harrier(Clone)") != null) 
      HarrierTopSpeedLevels();
      
      if(GameObject.Find("F14(Clone)") != null) 
      F14TopSpeedLevels();
      
      if(GameObject.Find("F16(Clone)") != null) 
      F16TopSpeedLevels();
      
      if(GameObject.Find("F22(Clone)") != null) 
      F22TopSpeedLevels();
      
      if(GameObject.Find("S37(Clone)") != null) 
      S37TopSpeedLevels();
      
      if(GameObject.Find("StealthFighter(Clone)") != null) 
      StealthFighterTopSpeedLevels();
      
   }

   /// <summary>
   /// Unity calls this when the mouse is pressed over this object's collider or GUI element, and
   /// the whole purchase runs from here.
   /// </summary>
   public virtual void OnMouseDown() {
      BuyTopSpeedUpgrade();
   } 

   /// <summary>
   /// Handles one purchase attempt. The aircraft checks are separate ifs rather than else-ifs, so
   /// every aircraft clone present gets its own lock, money and upgrade handling in the same click.
   /// All of them compare against the one shared UpgradeTopSpeedCost, which holds the price from
   /// whichever aircraft Update handled last.
   /// </summary>
   public virtual void BuyTopSpeedUpgrade() {
      // Closing the panel first clears a "Not enough money" panel left open by an earlier attempt.
      // If money is still short, BringTheMoney below opens it again.
      RemoveConfirmationScreen();
      
      
      // SpitFire has no lock check, so it is upgraded whenever the balance covers the price.
      // Example: at level 1 the price is 125650, so 200000 earned passes and leaves 74350, while
      // 100000 earned starts BringTheMoney instead.
      if(GameObject.Find("SpitFire(Clone)") != null) {
         // Because the test is >=, a balance equal to the price can buy the step and leaves 0. At
         // max level the price is 0, so the test passes and UpgradeSpitFire runs: it plays the buy
         // sound and changes nothing.
         if(Earnings.TotalEarnings >= UpgradeTopSpeedCost)
         UpgradeSpitFire();
         else
         StartCoroutine(BringTheMoney());
      } 

      if(GameObject.Find("P38(Clone)") != null) {
         // A locked aircraft goes to PlaneIsLocked before the money check, so a locked plane never
         // shows the not-enough-money panel whatever the balance.
         if(!NextButton.IsP38Locked){
            if(Earnings.TotalEarnings >= UpgradeTopSpeedCost)
            UpgradeP38();
            else
            StartCoroutine(BringTheMoney());
         }else
         StartCoroutine(PlaneIsLocked());
      }
      
      if(GameObject.Find("A10(Clone)") != null) {
         if(!NextButton.IsA10Locked){
            // Example: A10 unlocked at level 1 with the stored price 132560. With 132560 earned
            // exactly, the test passes and the balance becomes 0. With 132559 it fails.
            if(Earnings.TotalEarnings >= UpgradeTopSpeedCost)
            UpgradeA10();
            else
            StartCoroutine(BringTheMoney());
         }else
         StartCoroutine(PlaneIsLocked());
      }

      if(GameObject.Find("Harrier(Clone)") != null) {
         if(!NextButton.IsHarrierLocked){
            // Example: Harrier at level 2 has the stored price 249620, so the step to level 3
            // needs at least that much.
            if(Earnings.TotalEarnings >= UpgradeTopSpeedCost)
            UpgradeHarrier();
            else
            StartCoroutine(BringTheMoney());
         }else
         StartCoroutine(PlaneIsLocked());
      }
      
      if(GameObject.Find("F14(Clone)") != null) {
         if(!NextButton.IsF14Locked){
            // Example: F14 at level 3 has the stored price 506840, the last paid step before max
            // level.
            if(Earnings.TotalEarnings >= UpgradeTopSpeedCost)
            UpgradeF14();
            else
            StartCoroutine(BringTheMoney());
         }else
         StartCoroutine(PlaneIsLocked());
      }
      
      if(GameObject.Find("F16(Clone)") != null) {
         if(!NextButton.IsF16Locked){
            // Example: F16 at level 1 has the stored price 128650, the lowest first step among the
            // aircraft after P38 and SpitFire.
            if(Earnings.TotalEarnings >= UpgradeTopSpeedCost)
            UpgradeF16();
            else
            StartCoroutine(BringTheMoney());
         }else
         StartCoroutine(PlaneIsLocked());
      } 
      
      if(GameObject.Find("F22(Clone)") != null) {
         if(!NextButton.IsF22Locked){
            // Example: F22 at level 2 has the stored price 221950, which is cheaper than the same
            // step on most other aircraft.
            if(Earnings.TotalEarnings >= UpgradeTopSpeedCost)
            UpgradeF22();
            else
            StartCoroutine(BringTheMoney());
         }else
         StartCoroutine(PlaneIsLocked());
      }
      
      if(GameObject.Find("S37(Clone)") != null) {
         if(!NextButton.IsS37Locked){
            // Example: S37 at level 3 has the stored price 580450, the largest single step in the
            // class.
            if(Earnings.TotalEarnings >= UpgradeTopSpeedCost)
            UpgradeS37();
            else
            StartCoroutine(BringTheMoney());
         }else
         StartCoroutine(PlaneIsLocked());
      }
      
      if(GameObject.Find("StealthFighter(Clone)") != null) {
         if(!NextButton.IsStealthFighterLocked){
            // StealthFighter is the last check. If several aircraft are present, a single click
            // can start several coroutines and upgrades here in turn.
            if(Earnings.TotalEarnings >= UpgradeTopSpeedCost)
            UpgradeStealthFighter();
            else
            StartCoroutine(BringTheMoney());
         }else
         StartCoroutine(PlaneIsLocked());
      }
      
   }

   /// <summary>
   /// Sets the shop display for SpitFire's current level: price, factor, label, bar width and the x
   /// position of the marker line. Each position is a fraction of Screen.width, so the layout
   /// scales with resolution. Only the branch equal to the level runs, and because nothing here
   /// changes the level, the order of the branches does not matter.
   /// </summary>
   public virtual void SpitFireTopSpeedLevels (){
         // The price label is written before the branch below updates UpgradeTopSpeedCost, so it
         // shows the value stored by the previous call. Since Update calls this every frame, the
         // label matches one frame later. C0 formats as currency with no decimals in the current
         // culture, for example 125650 as $125,650 under en-US.
         GameObject.Find("TopSpeedCost").guiText.text = UpgradeTopSpeedCost.ToString("C0");

            if (SpitFireTopSpeedLevel == 1){
               // Bar widths step by Screen.width/32 per level. Here 1/10.666 ≈ 3/32, followed by
               // 4/32, 5/32 and 6/32. At 1280 pixels wide that gives 120, 160, 200 and 240.
               UpgradeTopSpeedCost = 125650;
               TopSpeedUpgrade = 1;
               GameObject.Find("TopSpeedLevels").guiText.text = "Level 1";
               float TopSpeedBarMove = Screen.width/10.666f;
               // pixelInset returns a Rect struct, so the code copies it out, changes the copy and
               // assigns it back. Changing the copy alone would not resize the texture.
               Rect TopSpeedSize = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
               TopSpeedSize.width = TopSpeedBarMove;
               GameObject.Find("TopSpeedBar").guiTexture.pixelInset = TopSpeedSize;
               // For levels 1 to 3, the line's x is the bar width plus about 0.1646 of the screen
               // width. At 1280, 1280/3.8709 ≈ 330.7, which is 120 + 210.7.
               float TopSpeedLineMove = Screen.width/3.8709f;
               Rect TopSpeedLineSize = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
               TopSpeedLineSize.x = TopSpeedLineMove;
               GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = TopSpeedLineSize;
            }

            if (SpitFireTopSpeedLevel == 2){
               UpgradeTopSpeedCost = 245370;
               TopSpeedUpgrade = 1.111f;
               GameObject.Find("TopSpeedLevels").guiText.text = "Level 2";
               // Declared int: Screen.width/8 is integer division and drops the remainder, so
               // 1366/8 gives 170 rather than 170.75. The branches that divide by a float keep the
               // fraction.
               int TopSpeedBarMove = Screen.width/8;
               Rect TopSpeedSize = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
               TopSpeedSize.width = TopSpeedBarMove;
               GameObject.Find("TopSpeedBar").guiTexture.pixelInset = TopSpeedSize;
               float TopSpeedLineMove = Screen.width/3.4532f;
               Rect TopSpeedLineSize = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
               TopSpeedLineSize.x = TopSpeedLineMove;
               GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = TopSpeedLineSize;
            }
            
            // At 1280 wide, level 3 gives a bar of 200 and a line at 1280/3.1168 ≈ 410.7.
            if (SpitFireTopSpeedLevel == 3){
               UpgradeTopSpeedCost = 495650;
               TopSpeedUpgrade = 1.222f;
               GameObject.Find("TopSpeedLevels").guiText.text = "Level 3";
               float TopSpeedBarMove = Screen.width/6.4f;
               Rect TopSpeedSize = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
               TopSpeedSize.width = TopSpeedBarMove;
               GameObject.Find("TopSpeedBar").guiTexture.pixelInset = TopSpeedSize;
               float TopSpeedLineMove = Screen.width/3.1168f;
               Rect TopSpeedLineSize = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
               TopSpeedLineSize.x = TopSpeedLineMove;
               GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = TopSpeedLineSize;
            }
                       
            if (SpitFireTopSpeedLevel == 4){
               // Max level stores a price of 0 and the "Max Level" label. The bar grows one more
               // step, but the line keeps level 3's x because the divisor 3.1168 is repeated.
               // Every table in this class does the same.
               UpgradeTopSpeedCost = 0;
               TopSpeedUpgrade = 1.333f;
               GameObject.Find("TopSpeedLevels").guiText.text = "Max Level";
               float TopSpeedBarMove = Screen.width/5.333f;
               Rect TopSpeedSize = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
               TopSpeedSize.width = TopSpeedBarMove;
               GameObject.Find("TopSpeedBar").guiTexture.pixelInset = TopSpeedSize;
               float TopSpeedLineMove = Screen.width/3.1168f;
               Rect TopSpeedLineSize = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
               TopSpeedLineSize.x = TopSpeedLineMove;
               GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = TopSpeedLineSize;
            }
            
   }

   /// <summary>
   /// Same layout as the SpitFire table with every value half a step higher. Bars run from 3.5/32
   /// to 6.5/32 of the width, and factors run from 1.055 to 1.388.
   /// </summary>
   public virtual void P38TopSpeedLevels (){
         GameObject.Find("TopSpeedCost").guiText.text = UpgradeTopSpeedCost.ToString("C0");

            if (P38TopSpeedLevel == 1){
               UpgradeTopSpeedCost = 124540;
               TopSpeedUpgrade = 1.055f;
               GameObject.Find("TopSpeedLevels").guiText.text = "Level 1";
               // At 1280 wide the bar is 1280/9.142 ≈ 140 and the line is at 1280/3.6501 ≈ 350.7,
               // again the bar plus about 210.7.
               float TopSpeedBarMove = Screen.width/9.142f;
               Rect TopSpeedSize = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
               TopSpeedSize.width = TopSpeedBarMove;
               GameObject.Find("TopSpeedBar").guiTexture.pixelInset = TopSpeedSize;
               float TopSpeedLineMove = Screen.width/3.6501f;
               Rect TopSpeedLineSize = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
               TopSpeedLineSize.x = TopSpeedLineMove;
               GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = TopSpeedLineSize;
            }
            
            if (P38TopSpeedLevel == 2){
               // This level 2 price, 232180, is what UpgradeP38 subtracts for the step to level 3.
               UpgradeTopSpeedCost = 232180;
               TopSpeedUpgrade = 1.166f;
               GameObject.Find("TopSpeedLevels").guiText.text = "Level 2";
               float TopSpeedBarMove = Screen.width/7.111f;
               Rect TopSpeedSize = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
               TopSpeedSize.width = TopSpeedBarMove;
               GameObject.Find("TopSpeedBar").guiTexture.pixelInset = TopSpeedSize;
               float TopSpeedLineMove = Screen.width/3.2764f;
               Rect TopSpeedLineSize = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
               TopSpeedLineSize.x = TopSpeedLineMove;
               GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = TopSpeedLineSize;
            }

            if (P38TopSpeedLevel == 3){
               UpgradeTopSpeedCost = 492550;
               TopSpeedUpgrade = 1.277f;
               GameObject.Find("TopSpeedLevels").guiText.text = "Level 3";
               float TopSpeedBarMove = Screen.width/5.818f;
               Rect TopSpeedSize = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
               TopSpeedSize.width = TopSpeedBarMove;
               GameObject.Find("TopSpeedBar").guiTexture.pixelInset = TopSpeedSize;
               float TopSpeedLineMove = Screen.width/2.9721f;
               Rect TopSpeedLineSize = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
               TopSpeedLineSize.x = TopSpeedLineMove;
               GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = TopSpeedLineSize;
            }

            if (P38TopSpeedLevel == 4){
               UpgradeTopSpeedCost = 0;
               TopSpeedUpgrade = 1.388f;
               GameObject.Find("TopSpeedLevels").guiText.text = "Max Level";
               float TopSpeedBarMove = Screen.width/4.923f;
               Rect TopSpeedSize = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
               TopSpeedSize.width = TopSpeedBarMove;
               GameObject.Find("TopSpeedBar").guiTexture.pixelInset = TopSpeedSize;
               // Max level keeps the line at level 3's x, 1280/2.9721 ≈ 430.7 at 1280 wide.
               float TopSpeedLineMove = Screen.width/2.9721f;
               Rect TopSpeedLineSize = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
               TopSpeedLineSize.x = TopSpeedLineMove;
               GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = TopSpeedLineSize;
            }
                        
   }

   /// <summary>
   /// A10's table starts where SpitFire's second level does. Level 1 reuses the 4/32 bar, the 1.111
   /// factor and the 3.4532 line divisor, and each later level follows the same one-step shift up
   /// to 7/32 and 1.444.
   /// </summary>
   public virtual void A10TopSpeedLevels (){
         GameObject.Find("TopSpeedCost").guiText.text = UpgradeTopSpeedCost.ToString("C0");

            if (A10TopSpeedLevel == 1){
               UpgradeTopSpeedCost = 132560;
               TopSpeedUpgrade = 1.111f;
               GameObject.Find("TopSpeedLevels").guiText.text = "Level 1";
               // Integer division again: 1280/8 is exactly 160, but widths that are not multiples
               // of 8 lose their remainder.
               int TopSpeedBarMove = Screen.width/8;
               Rect TopSpeedSize = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
               TopSpeedSize.width = TopSpeedBarMove;
               GameObject.Find("TopSpeedBar").guiTexture.pixelInset = TopSpeedSize;
               float TopSpeedLineMove = Screen.width/3.4532f;
               Rect TopSpeedLineSize = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
               TopSpeedLineSize.x = TopSpeedLineMove;
               GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = TopSpeedLineSize;
            }

            if (A10TopSpeedLevel == 2){
               UpgradeTopSpeedCost = 250950;
               TopSpeedUpgrade = 1.222f;
               GameObject.Find("TopSpeedLevels").guiText.text = "Level 2";
               float TopSpeedBarMove = Screen.width/6.4f;
               Rect TopSpeedSize = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
               TopSpeedSize.width = TopSpeedBarMove;
               GameObject.Find("TopSpeedBar").guiTexture.pixelInset = TopSpeedSize;
               float TopSpeedLineMove = Screen.width/3.1168f;
               Rect TopSpeedLineSize = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
               TopSpeedLineSize.x = TopSpeedLineMove;
               GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = TopSpeedLineSize;
            }
            
            if (A10TopSpeedLevel == 3){
               UpgradeTopSpeedCost = 510160;
               TopSpeedUpgrade = 1.333f;
               GameObject.Find("TopSpeedLevels").guiText.text = "Level 3";
               // At 1280 wide, level 3 gives a bar of 1280/5.333 ≈ 240 and a line at 1280/2.8402 ≈
               // 450.7.
               float TopSpeedBarMove = Screen.width/5.333f;
               Rect TopSpeedSize = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
               TopSpeedSize.width = TopSpeedBarMove;
               GameObject.Find("TopSpeedBar").guiTexture.pixelInset = TopSpeedSize;
               float TopSpeedLineMove = Screen.width/2.8402f;
               Rect TopSpeedLineSize = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
               TopSpeedLineSize.x = TopSpeedLineMove;
               GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = TopSpeedLineSize;
            }

            if (A10TopSpeedLevel == 4){
               UpgradeTopSpeedCost = 0;
               TopSpeedUpgrade = 1.444f;
               GameObject.Find("TopSpeedLevels").guiText.text = "Max Level";
               float TopSpeedBarMove = Screen.width/4.571f;
               Rect TopSpeedSize = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
               TopSpeedSize.width = TopSpeedBarMove;
               GameObject.Find("TopSpeedBar").guiTexture.pixelInset = TopSpeedSize;
               float TopSpeedLineMove = Screen.width/2.8402f;
               Rect TopSpeedLineSize = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
               TopSpeedLineSize.x = TopSpeedLineMove;
               GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = TopSpeedLineSize;
            }
            
   }

   /// <summary>
   /// Harrier sits half a step above A10. Bars run from 4.5/32 to 7.5/32, reaching 1280/4.266 ≈ 300
   /// at max, and factors run from 1.166 to 1.499.
   /// </summary>
   public virtual void HarrierTopSpeedLevels (){
         GameObject.Find("TopSpeedCost").guiText.text = UpgradeTopSpeedCost.ToString("C0");

            if (HarrierTopSpeedLevel == 1){
               UpgradeTopSpeedCost = 135950;
               TopSpeedUpgrade = 1.166f;
               GameObject.Find("TopSpeedLevels").guiText.text = "Level 1";
               float TopSpeedBarMove = Screen.width/7.111f;
               Rect TopSpeedSize = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
               TopSpeedSize.width = TopSpeedBarMove;
               GameObject.Find("TopSpeedBar").guiTexture.pixelInset = TopSpeedSize;
               float TopSpeedLineMove = Screen.width/3.2764f;
               Rect TopSpeedLineSize = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
               TopSpeedLineSize.x = TopSpeedLineMove;
               GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = TopSpeedLineSize;
            }
            
            if (HarrierTopSpeedLevel == 2){
               UpgradeTopSpeedCost = 249620;
               TopSpeedUpgrade = 1.277f;
               GameObject.Find("TopSpeedLevels").guiText.text = "Level 2";
               float TopSpeedBarMove = Screen.width/5.818f;
               Rect TopSpeedSize = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
               TopSpeedSize.width = TopSpeedBarMove;
               GameObject.Find("TopSpeedBar").guiTexture.pixelInset = TopSpeedSize;
               float TopSpeedLineMove = Screen.width/2.9721f;
               Rect TopSpeedLineSize = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
               TopSpeedLineSize.x = TopSpeedLineMove;
               GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = TopSpeedLineSize;
            }

            if (HarrierTopSpeedLevel == 3){
               // Harrier's level 3 price, 512680, is the step to max level.
               UpgradeTopSpeedCost = 512680;
               TopSpeedUpgrade = 1.388f;
               GameObject.Find("TopSpeedLevels").guiText.text = "Level 3";
               float TopSpeedBarMove = Screen.width/4.923f;
               Rect TopSpeedSize = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
               TopSpeedSize.width = TopSpeedBarMove;
               GameObject.Find("TopSpeedBar").guiTexture.pixelInset = TopSpeedSize;
               float TopSpeedLineMove = Screen.width/2.7195f;
               Rect TopSpeedLineSize = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
               TopSpeedLineSize.x = TopSpeedLineMove;
               GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = TopSpeedLineSize;
            }

            if (HarrierTopSpeedLevel == 4){
               UpgradeTopSpeedCost = 0;
               TopSpeedUpgrade = 1.499f;
               GameObject.Find("TopSpeedLevels").guiText.text = "Max Level";
               float TopSpeedBarMove = Screen.width/4.266f;
               Rect TopSpeedSize = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
               TopSpeedSize.width = TopSpeedBarMove;
               GameObject.Find("TopSpeedBar").guiTexture.pixelInset = TopSpeedSize;
               float TopSpeedLineMove = Screen.width/2.7195f;
               Rect TopSpeedLineSize = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
               TopSpeedLineSize.x = TopSpeedLineMove;
               GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = TopSpeedLineSize;
            }
            
   }

   /// <summary>
   /// F14 begins at 5/32 and a factor of 1.222, and reaches 8/32, a quarter of the screen width, at
   /// max level with 1.555.
   /// </summary>
   public virtual void F14TopSpeedLevels (){
         GameObject.Find("TopSpeedCost").guiText.text = UpgradeTopSpeedCost.ToString("C0");

            if (F14TopSpeedLevel == 1){
               UpgradeTopSpeedCost = 135620;
               TopSpeedUpgrade = 1.222f;
               GameObject.Find("TopSpeedLevels").guiText.text = "Level 1";
               float TopSpeedBarMove = Screen.width/6.4f;
               Rect TopSpeedSize = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
               TopSpeedSize.width = TopSpeedBarMove;
               GameObject.Find("TopSpeedBar").guiTexture.pixelInset = TopSpeedSize;
               float TopSpeedLineMove = Screen.width/3.1168f;
               Rect TopSpeedLineSize = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
               TopSpeedLineSize.x = TopSpeedLineMove;
               GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = TopSpeedLineSize;
            }
            
            if (F14TopSpeedLevel == 2){
               UpgradeTopSpeedCost = 254360;
               TopSpeedUpgrade = 1.333f;
               GameObject.Find("TopSpeedLevels").guiText.text = "Level 2";
               float TopSpeedBarMove = Screen.width/5.333f;
               Rect TopSpeedSize = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
               TopSpeedSize.width = TopSpeedBarMove;
               GameObject.Find("TopSpeedBar").guiTexture.pixelInset = TopSpeedSize;
               float TopSpeedLineMove = Screen.width/2.8402f;
               Rect TopSpeedLineSize = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
               TopSpeedLineSize.x = TopSpeedLineMove;
               GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = TopSpeedLineSize;
            }

            if (F14TopSpeedLevel == 3){
               UpgradeTopSpeedCost = 506840;
               TopSpeedUpgrade = 1.444f;
               GameObject.Find("TopSpeedLevels").guiText.text = "Level 3";
               float TopSpeedBarMove = Screen.width/4.571f;
               Rect TopSpeedSize = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
               TopSpeedSize.width = TopSpeedBarMove;
               GameObject.Find("TopSpeedBar").guiTexture.pixelInset = TopSpeedSize;
               float TopSpeedLineMove = Screen.width/2.6086f;
               Rect TopSpeedLineSize = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
               TopSpeedLineSize.x = TopSpeedLineMove;
               GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = TopSpeedLineSize;
            }

            if (F14TopSpeedLevel == 4){
               UpgradeTopSpeedCost = 0;
               TopSpeedUpgrade = 1.555f;
               GameObject.Find("TopSpeedLevels").guiText.text = "Max Level";
               // Screen.width/4 with integer division: 1280 gives 320 and 1366 gives 341.
               int TopSpeedBarMove = Screen.width/4;
               Rect TopSpeedSize = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
               TopSpeedSize.width = TopSpeedBarMove;
               GameObject.Find("TopSpeedBar").guiTexture.pixelInset = TopSpeedSize;
               float TopSpeedLineMove = Screen.width/2.6086f;
               Rect TopSpeedLineSize = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
               TopSpeedLineSize.x = TopSpeedLineMove;
               GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = TopSpeedLineSize;
            }
            
   }

   /// <summary>
   /// F16 runs from 5.5/32 to 8.5/32 of the width, with factors from 1.277 to 1.61. Its level 2
   /// price, 250950, is the same as A10's level 2 price.
   /// </summary>
   public virtual void F16TopSpeedLevels (){
         GameObject.Find("TopSpeedCost").guiText.text = UpgradeTopSpeedCost.ToString("C0");

            if (F16TopSpeedLevel == 1){
               UpgradeTopSpeedCost = 128650;
               TopSpeedUpgrade = 1.277f;
               GameObject.Find("TopSpeedLevels").guiText.text = "Level 1";
               float TopSpeedBarMove = Screen.width/5.818f;
               Rect TopSpeedSize = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
               TopSpeedSize.width = TopSpeedBarMove;
               GameObject.Find("TopSpeedBar").guiTexture.pixelInset = TopSpeedSize;
               float TopSpeedLineMove = Screen.width/2.9721f;
               Rect TopSpeedLineSize = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
               TopSpeedLineSize.x = TopSpeedLineMove;
               GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = TopSpeedLineSize;
            }

            if (F16TopSpeedLevel == 2){
               UpgradeTopSpeedCost = 250950;
               TopSpeedUpgrade = 1.388f;
               GameObject.Find("TopSpeedLevels").guiText.text = "Level 2";
               float TopSpeedBarMove = Screen.width/4.923f;
               Rect TopSpeedSize = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
               TopSpeedSize.width = TopSpeedBarMove;
               GameObject.Find("TopSpeedBar").guiTexture.pixelInset = TopSpeedSize;
               float TopSpeedLineMove = Screen.width/2.7195f;
               Rect TopSpeedLineSize = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
               TopSpeedLineSize.x = TopSpeedLineMove;
               GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = TopSpeedLineSize;
            }

            if (F16TopSpeedLevel == 3){
               UpgradeTopSpeedCost = 510840;
               TopSpeedUpgrade = 1.499f;
               GameObject.Find("TopSpeedLevels").guiText.text = "Level 3";
               float TopSpeedBarMove = Screen.width/4.266f;
               Rect TopSpeedSize = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
               TopSpeedSize.width = TopSpeedBarMove;
               GameObject.Find("TopSpeedBar").guiTexture.pixelInset = TopSpeedSize;
               float TopSpeedLineMove = Screen.width/2.5065f;
               Rect TopSpeedLineSize = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
               TopSpeedLineSize.x = TopSpeedLineMove;
               GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = TopSpeedLineSize;
            }
                       
            if (F16TopSpeedLevel == 4){
               UpgradeTopSpeedCost = 0;
               TopSpeedUpgrade = 1.61f;
               GameObject.Find("TopSpeedLevels").guiText.text = "Max Level";
               // At 1280 wide the max-level bar is 1280/3.764 ≈ 340, and the line stays at
               // 1280/2.5065 ≈ 510.7.
               float TopSpeedBarMove = Screen.width/3.764f;
               Rect TopSpeedSize = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
               TopSpeedSize.width = TopSpeedBarMove;
               GameObject.Find("TopSpeedBar").guiTexture.pixelInset = TopSpeedSize;
               float TopSpeedLineMove = Screen.width/2.5065f;
               Rect TopSpeedLineSize = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
               TopSpeedLineSize.x = TopSpeedLineMove;
               GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = TopSpeedLineSize;
            }
                        
   }

   /// <summary>
   /// F22 runs from 6/32 to 9/32 of the width, with factors from 1.333 to 1.666. Its prices are
   /// 136850, 221950 and 540950 for the three steps.
   /// </summary>
   public virtual void F22TopSpeedLevels (){
         GameObject.Find("TopSpeedCost").guiText.text = UpgradeTopSpeedCost.ToString("C0");

            if (F22TopSpeedLevel == 1){
               UpgradeTopSpeedCost = 136850;
               TopSpeedUpgrade = 1.333f;
               GameObject.Find("TopSpeedLevels").guiText.text = "Level 1";
               float TopSpeedBarMove = Screen.width/5.333f;
               Rect TopSpeedSize = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
               TopSpeedSize.width = TopSpeedBarMove;
               GameObject.Find("TopSpeedBar").guiTexture.pixelInset = TopSpeedSize;
               float TopSpeedLineMove = Screen.width/2.8402f;
               Rect TopSpeedLineSize = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
               TopSpeedLineSize.x = TopSpeedLineMove;
               GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = TopSpeedLineSize;
            }

            if (F22TopSpeedLevel == 2){
               UpgradeTopSpeedCost = 221950;
               TopSpeedUpgrade = 1.444f;
               GameObject.Find("TopSpeedLevels").guiText.text = "Level 2";
               float TopSpeedBarMove = Screen.width/4.571f;
               Rect TopSpeedSize = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
               TopSpeedSize.width = TopSpeedBarMove;
               GameObject.Find("TopSpeedBar").guiTexture.pixelInset = TopSpeedSize;
               float TopSpeedLineMove = Screen.width/2.6086f;
               Rect TopSpeedLineSize = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
               TopSpeedLineSize.x = TopSpeedLineMove;
               GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = TopSpeedLineSize;
            }

            if (F22TopSpeedLevel == 3){
               UpgradeTopSpeedCost = 540950;
               TopSpeedUpgrade = 1.555f;
               GameObject.Find("TopSpeedLevels").guiText.text = "Level 3";
               // Another int division, Screen.width/4, the same width F14 reaches at its max
               // level.
               int TopSpeedBarMove = Screen.width/4;
               Rect TopSpeedSize = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
               TopSpeedSize.width = TopSpeedBarMove;
               GameObject.Find("TopSpeedBar").guiTexture.pixelInset = TopSpeedSize;
               float TopSpeedLineMove = Screen.width/2.412f;
               Rect TopSpeedLineSize = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
               TopSpeedLineSize.x = TopSpeedLineMove;
               GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = TopSpeedLineSize;
            }
                       
            if (F22TopSpeedLevel == 4){
               UpgradeTopSpeedCost = 0;
               TopSpeedUpgrade = 1.666f;
               GameObject.Find("TopSpeedLevels").guiText.text = "Max Level";
               float TopSpeedBarMove = Screen.width/3.555f;
               Rect TopSpeedSize = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
               TopSpeedSize.width = TopSpeedBarMove;
               GameObject.Find("TopSpeedBar").guiTexture.pixelInset = TopSpeedSize;
               float TopSpeedLineMove = Screen.width/2.412f;
               Rect TopSpeedLineSize = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
               TopSpeedLineSize.x = TopSpeedLineMove;
               GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = TopSpeedLineSize;
            }
            
   }

   /// <summary>
   /// S37 has the largest values in the class. Bars run from 7/32 to 10/32 (1280/3.2 = 400 at max),
   /// factors from 1.444 to 1.777, and prices are 185950, 275960 and 580450.
   /// </summary>
   public virtual void S37TopSpeedLevels (){
         GameObject.Find("TopSpeedCost").guiText.text = UpgradeTopSpeedCost.ToString("C0");

            if (S37TopSpeedLevel == 1){
               UpgradeTopSpeedCost = 185950;
               TopSpeedUpgrade = 1.444f;
               GameObject.Find("TopSpeedLevels").guiText.text = "Level 1";
               float TopSpeedBarMove = Screen.width/4.571f;
               Rect TopSpeedSize = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
               TopSpeedSize.width = TopSpeedBarMove;
               GameObject.Find("TopSpeedBar").guiTexture.pixelInset = TopSpeedSize;
               float TopSpeedLineMove = Screen.width/2.6086f;
               Rect TopSpeedLineSize = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
               TopSpeedLineSize.x = TopSpeedLineMove;
               GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = TopSpeedLineSize;
            }

            if (S37TopSpeedLevel == 2){
               UpgradeTopSpeedCost = 275960;
               TopSpeedUpgrade = 1.555f;
               GameObject.Find("TopSpeedLevels").guiText.text = "Level 2";
               // Int division: S37's level 2 bar equals F14's max and F22's level 3 width.
               int TopSpeedBarMove = Screen.width/4;
               Rect TopSpeedSize = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
               TopSpeedSize.width = TopSpeedBarMove;
               GameObject.Find("TopSpeedBar").guiTexture.pixelInset = TopSpeedSize;
               float TopSpeedLineMove = Screen.width/2.412f;
               Rect TopSpeedLineSize = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
               TopSpeedLineSize.x = TopSpeedLineMove;
               GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = TopSpeedLineSize;
            }
            
            if (S37TopSpeedLevel == 3){
               UpgradeTopSpeedCost = 580450;
               TopSpeedUpgrade = 1.666f;
               GameObject.Find("TopSpeedLevels").guiText.text = "Level 3";
               float TopSpeedBarMove = Screen.width/3.555f;
               Rect TopSpeedSize = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
               TopSpeedSize.width = TopSpeedBarMove;
               GameObject.Find("TopSpeedBar").guiTexture.pixelInset = TopSpeedSize;
               float TopSpeedLineMove = Screen.width/2.2429f;
               Rect TopSpeedLineSize = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
               TopSpeedLineSize.x = TopSpeedLineMove;
               GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = TopSpeedLineSize;
            }
                        
            if (S37TopSpeedLevel == 4){
               UpgradeTopSpeedCost = 0;
               TopSpeedUpgrade = 1.777f;
               GameObject.Find("TopSpeedLevels").guiText.text = "Max Level";
               float TopSpeedBarMove = Screen.width/3.2f;
               Rect TopSpeedSize = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
               TopSpeedSize.width = TopSpeedBarMove;
               GameObject.Find("TopSpeedBar").guiTexture.pixelInset = TopSpeedSize;
               float TopSpeedLineMove = Screen.width/2.2429f;
               Rect TopSpeedLineSize = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
               TopSpeedLineSize.x = TopSpeedLineMove;
               GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = TopSpeedLineSize;
            }
            
   }

   /// <summary>
   /// StealthFighter sits between F22 and S37. Bars run from 6.5/32 to 9.5/32 and factors from
   /// 1.388 to 1.721.
   /// </summary>
   public virtual void StealthFighterTopSpeedLevels (){
         GameObject.Find("TopSpeedCost").guiText.text = UpgradeTopSpeedCost.ToString("C0");

            if (StealthFighterTopSpeedLevel == 1){
               UpgradeTopSpeedCost = 165960;
               TopSpeedUpgrade = 1.388f;
               GameObject.Find("TopSpeedLevels").guiText.text = "Level 1";
               float TopSpeedBarMove = Screen.width/4.923f;
               Rect TopSpeedSize = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
               TopSpeedSize.width = TopSpeedBarMove;
               GameObject.Find("TopSpeedBar").guiTexture.pixelInset = TopSpeedSize;
               float TopSpeedLineMove = Screen.width/2.7195f;
               Rect TopSpeedLineSize = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
               TopSpeedLineSize.x = TopSpeedLineMove;
               GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = TopSpeedLineSize;
            }

            if (StealthFighterTopSpeedLevel == 2){
               UpgradeTopSpeedCost = 270650;
               TopSpeedUpgrade = 1.499f;
               GameObject.Find("TopSpeedLevels").guiText.text = "Level 2";
               float TopSpeedBarMove = Screen.width/4.266f;
               Rect TopSpeedSize = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
               TopSpeedSize.width = TopSpeedBarMove;
               GameObject.Find("TopSpeedBar").guiTexture.pixelInset = TopSpeedSize;
               float TopSpeedLineMove = Screen.width/2.5065f;
               Rect TopSpeedLineSize = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
               TopSpeedLineSize.x = TopSpeedLineMove;
               GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = TopSpeedLineSize;
            }

            if (StealthFighterTopSpeedLevel == 3){
               // Level 3 price 551050; at 1280 wide the bar is 1280/3.764 ≈ 340 and the line is at
               // 1280/2.3244 ≈ 550.7.
               UpgradeTopSpeedCost = 551050;
               TopSpeedUpgrade = 1.61f;
               GameObject.Find("TopSpeedLevels").guiText.text = "Level 3";
               float TopSpeedBarMove = Screen.width/3.764f;
               Rect TopSpeedSize = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
               TopSpeedSize.width = TopSpeedBarMove;
               GameObject.Find("TopSpeedBar").guiTexture.pixelInset = TopSpeedSize;
               float TopSpeedLineMove = Screen.width/2.3244f;
               Rect TopSpeedLineSize = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
               TopSpeedLineSize.x = TopSpeedLineMove;
               GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = TopSpeedLineSize;
            }

            if (StealthFighterTopSpeedLevel == 4){
               UpgradeTopSpeedCost = 0;
               TopSpeedUpgrade = 1.721f;
               GameObject.Find("TopSpeedLevels").guiText.text = "Max Level";
               float TopSpeedBarMove = Screen.width/3.368f;
               Rect TopSpeedSize = GameObject.Find("TopSpeedBar").guiTexture.pixelInset;
               TopSpeedSize.width = TopSpeedBarMove;
               GameObject.Find("TopSpeedBar").guiTexture.pixelInset = TopSpeedSize;
               float TopSpeedLineMove = Screen.width/2.3244f;
               Rect TopSpeedLineSize = GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset;
               TopSpeedLineSize.x = TopSpeedLineMove;
               GameObject.Find("TopSpeedUpgradeLine").guiTexture.pixelInset = TopSpeedLineSize;
            }
                      
   }

    /// <summary>
    /// Raises SpitFire by exactly one level and subtracts UpgradeTopSpeedCost, the price Update
    /// stored for the level being left. The checks run from 3 down to 1 so that a level just raised
    /// cannot match a later check in the same call. In ascending order, level 1 would climb
    /// straight to 4 and be charged the same price three times.
    /// </summary>
    public virtual void UpgradeSpitFire () {
       // The buy sound plays before the level checks, so it also plays at level 4, when no check
       // matches and nothing is charged.
       GameObject.Find("Buy").audio.Play();
         if(SpitFireTopSpeedLevel == 3){
            SpitFireTopSpeedLevel = 4;
            // The label is set now for immediate feedback. The next Update rewrites it along with
            // the price, bar and line.
            GameObject.Find("TopSpeedLevels").guiText.text = "Max Level";
            // Example: at level 3 with the price 495650 and 500000 earned, the balance becomes
            // 4350. The full climb from 1 to 4 costs 125650 + 245370 + 495650 = 866670.
            Earnings.TotalEarnings = Earnings.TotalEarnings - UpgradeTopSpeedCost;
         }
         
         if(SpitFireTopSpeedLevel == 2){
            SpitFireTopSpeedLevel = 3;
            GameObject.Find("TopSpeedLevels").guiText.text = "Level 3";
            Earnings.TotalEarnings = Earnings.TotalEarnings - UpgradeTopSpeedCost;
         }
         
         if(SpitFireTopSpeedLevel == 1){
            SpitFireTopSpeedLevel = 2;
            GameObject.Find("TopSpeedLevels").guiText.text = "Level 2";
            Earnings.TotalEarnings = Earnings.TotalEarnings - UpgradeTopSpeedCost;
         }
   }

    /// <summary>
    /// Same one-step rule for P38. Example: at level 1 with the stored price 124540 and 130000
    /// earned, the level becomes 2 and 5460 remains. The next Update then stores 232180 as the
    /// price.
    /// </summary>
    public virtual void UpgradeP38 () {
       GameObject.Find("Buy").audio.Play();
         if(P38TopSpeedLevel == 3){
            P38TopSpeedLevel = 4;
            GameObject.Find("TopSpeedLevels").guiText.text = "Max Level";
            Earnings.TotalEarnings = Earnings.TotalEarnings - UpgradeTopSpeedCost;
         }
         
         if(P38TopSpeedLevel == 2){
            P38TopSpeedLevel = 3;
            GameObject.Find("TopSpeedLevels").guiText.text = "Level 3";
            Earnings.TotalEarnings = Earnings.TotalEarnings - UpgradeTopSpeedCost;
         }
         
         if(P38TopSpeedLevel == 1){
            P38TopSpeedLevel = 2;
            GameObject.Find("TopSpeedLevels").guiText.text = "Level 2";
            Earnings.TotalEarnings = Earnings.TotalEarnings - UpgradeTopSpeedCost;
         }
   }

    /// <summary>
    /// Same one-step rule for A10. Buying level 2 to 3 (250950) and then, after Update stores
    /// 510160, level 3 to 4 charges 761110 in total.
    /// </summary>
    public virtual void UpgradeA10 () {
       GameObject.Find("Buy").audio.Play();
         if(A10TopSpeedLevel == 3){
            A10TopSpeedLevel = 4;
            GameObject.Find("TopSpeedLevels").guiText.text = "Max Level";
            Earnings.TotalEarnings = Earnings.TotalEarnings - UpgradeTopSpeedCost;
         }
         
         if(A10TopSpeedLevel == 2){
            A10TopSpeedLevel = 3;
            GameObject.Find("TopSpeedLevels").guiText.text = "Level 3";
            Earnings.TotalEarnings = Earnings.TotalEarnings - UpgradeTopSpeedCost;
         }
         
         if(A10TopSpeedLevel == 1){
            A10TopSpeedLevel = 2;
            GameObject.Find("TopSpeedLevels").guiText.text = "Level 2";
            Earnings.TotalEarnings = Earnings.TotalEarnings - UpgradeTopSpeedCost;
         }
   }

    /// <summary>
    /// Same one-step rule for Harrier. Its full climb from 1 to 4 costs 135950 + 249620 + 512680 =
    /// 898250.
    /// </summary>
    public virtual void UpgradeHarrier () {
       GameObject.Find("Buy").audio.Play();
         if(HarrierTopSpeedLevel == 3){
            HarrierTopSpeedLevel = 4;
            GameObject.Find("TopSpeedLevels").guiText.text = "Max Level";
            Earnings.TotalEarnings = Earnings.TotalEarnings - UpgradeTopSpeedCost;
         }
         
         if(HarrierTopSpeedLevel == 2){
            HarrierTopSpeedLevel = 3;
            GameObject.Find("TopSpeedLevels").guiText.text = "Level 3";
            Earnings.TotalEarnings = Earnings.TotalEarnings - UpgradeTopSpeedCost;
         }
         
         if(HarrierTopSpeedLevel == 1){
            HarrierTopSpeedLevel = 2;
            GameObject.Find("TopSpeedLevels").guiText.text = "Level 2";
            Earnings.TotalEarnings = Earnings.TotalEarnings - UpgradeTopSpeedCost;
         }
   }

    /// <summary>
    /// Same one-step rule for F14. Its full climb costs 135620 + 254360 + 506840 = 896820.
    /// </summary>
    public virtual void UpgradeF14 () {
       GameObject.Find("Buy").audio.Play();
         if(F14TopSpeedLevel == 3){
            F14TopSpeedLevel = 4;
            GameObject.Find("TopSpeedLevels").guiText.text = "Max Level";
            Earnings.TotalEarnings = Earnings.TotalEarnings - UpgradeTopSpeedCost;
         }
         
         if(F14TopSpeedLevel == 2){
            F14TopSpeedLevel = 3;
            GameObject.Find("TopSpeedLevels").guiText.text = "Level 3";
            Earnings.TotalEarnings = Earnings.TotalEarnings - UpgradeTopSpeedCost;
         }
         
         if(F14TopSpeedLevel == 1){
            F14TopSpeedLevel = 2;
            GameObject.Find("TopSpeedLevels").guiText.text = "Level 2";
            Earnings.TotalEarnings = Earnings.TotalEarnings - UpgradeTopSpeedCost;
         }
   }

    /// <summary>
    /// Same one-step rule for F16. Its full climb costs 128650 + 250950 + 510840 = 890440.
    /// </summary>
    public virtual void UpgradeF16 () {
       GameObject.Find("Buy").audio.Play();
         if(F16TopSpeedLevel == 3){
            F16TopSpeedLevel = 4;
            GameObject.Find("TopSpeedLevels").guiText.text = "Max Level";
            Earnings.TotalEarnings = Earnings.TotalEarnings - UpgradeTopSpeedCost;
         }
         
         if(F16TopSpeedLevel == 2){
            F16TopSpeedLevel = 3;
            GameObject.Find("TopSpeedLevels").guiText.text = "Level 3";
            Earnings.TotalEarnings = Earnings.TotalEarnings - UpgradeTopSpeedCost;
         }
         
         if(F16TopSpeedLevel == 1){
            F16TopSpeedLevel = 2;
            GameObject.Find("TopSpeedLevels").guiText.text = "Level 2";
            Earnings.TotalEarnings = Earnings.TotalEarnings - UpgradeTopSpeedCost;
         }
   }

    /// <summary>
    /// Same one-step rule for F22. Its full climb costs 136850 + 221950 + 540950 = 899750.
    /// </summary>
    public virtual void UpgradeF22 () {
       GameObject.Find("Buy").audio.Play();
         if(F22TopSpeedLevel == 3){
            F22TopSpeedLevel = 4;
            GameObject.Find("TopSpeedLevels").guiText.text = "Max Level";
            Earnings.TotalEarnings = Earnings.TotalEarnings - UpgradeTopSpeedCost;
         }
         
         if(F22TopSpeedLevel == 2){
            F22TopSpeedLevel = 3;
            GameObject.Find("TopSpeedLevels").guiText.text = "Level 3";
            Earnings.TotalEarnings = Earnings.TotalEarnings - UpgradeTopSpeedCost;
         }
         
         if(F22TopSpeedLevel == 1){
            F22TopSpeedLevel = 2;
            GameObject.Find("TopSpeedLevels").guiText.text = "Level 2";
            Earnings.TotalEarnings = Earnings.TotalEarnings - UpgradeTopSpeedCost;
         }
   }

    /// <summary>
    /// Same one-step rule for S37, the dearest aircraft. Its full climb costs 185950 + 275960 +
    /// 580450 = 1042360.
    /// </summary>
    public virtual void UpgradeS37 () {
       GameObject.Find("Buy").audio.Play();
         if(S37TopSpeedLevel == 3){
            S37TopSpeedLevel = 4;
            GameObject.Find("TopSpeedLevels").guiText.text = "Max Level";
            Earnings.TotalEarnings = Earnings.TotalEarnings - UpgradeTopSpeedCost;
         }
         
         if(S37TopSpeedLevel == 2){
            S37TopSpeedLevel = 3;
            GameObject.Find("TopSpeedLevels").guiText.text = "Level 3";
            Earnings.TotalEarnings = Earnings.TotalEarnings - UpgradeTopSpeedCost;
         }
         
         if(S37TopSpeedLevel == 1){
            S37TopSpeedLevel = 2;
            GameObject.Find("TopSpeedLevels").guiText.text = "Level 2";
            Earnings.TotalEarnings = Earnings.TotalEarnings - UpgradeTopSpeedCost;
         }
   }

    /// <summary>
    /// Same one-step rule for StealthFighter. Its full climb costs 165960 + 270650 + 551050 =
    /// 987660.
    /// </summary>
    public virtual void UpgradeStealthFighter () {
       GameObject.Find("Buy").audio.Play();
         if(StealthFighterTopSpeedLevel == 3){
            StealthFighterTopSpeedLevel = 4;
            GameObject.Find("TopSpeedLevels").guiText.text = "Max Level";
            Earnings.TotalEarnings = Earnings.TotalEarnings - UpgradeTopSpeedCost;
         }
         
         if(StealthFighterTopSpeedLevel == 2){
            StealthFighterTopSpeedLevel = 3;
            GameObject.Find("TopSpeedLevels").guiText.text = "Level 3";
            Earnings.TotalEarnings = Earnings.TotalEarnings - UpgradeTopSpeedCost;
         }
         
         if(StealthFighterTopSpeedLevel == 1){
            StealthFighterTopSpeedLevel = 2;
            GameObject.Find("TopSpeedLevels").guiText.text = "Level 2";
            Earnings.TotalEarnings = Earnings.TotalEarnings - UpgradeTopSpeedCost;
         }
         
   }

    /// <summary>
    /// Shows the refusal when the price exceeds the balance. If either Splash flag is set, it shows
    /// a short message box that hides itself after 1.5 seconds. Otherwise it opens the panel with
    /// MoneyBuy and Cancel, which stays open until something disables it, such as
    /// RemoveConfirmationScreen on the next click. It has to be started with StartCoroutine, as the
    /// callers do, because calling it directly only creates the iterator.
    /// </summary>
    public virtual IEnumerator BringTheMoney() {
       if(Splash.IsWebPlayer || Splash.IsThirdParty) {
          GameObject.Find("AccessDenied").audio.Play();
          GameObject.Find("BoxText").guiText.text = "Not enough money.";
          GameObject.Find("Box").guiTexture.enabled = true;
          GameObject.Find("BoxText").guiText.enabled = true;
          GameObject.Find("DimBackGround").guiTexture.enabled = true;
          // WaitForSeconds counts scaled time, so while Time.timeScale is 0 the box stays up.
          yield return new WaitForSeconds(1.5f);
          GameObject.Find("Box").guiTexture.enabled = false;
          GameObject.Find("BoxText").guiText.enabled = false;
          GameObject.Find("DimBackGround").guiTexture.enabled = false;
       }
       else {
          // This branch has no yield, so it runs to the end on the coroutine's first step and
          // leaves the panel open.
          GameObject.Find("AccessDenied").audio.Play();
          GameObject.Find("UpgradeConfirmation").guiTexture.enabled = true;
          GameObject.Find("UpgradeAircraft").guiText.text = "Not enough money";
          GameObject.Find("UpgradeAircraft").guiText.enabled = true;
          // The \n breaks put the message on separate lines, with a blank line before the
          // question.
          GameObject.Find("BuyUpgradeFor").guiText.text = "You don't have enough money \nto purchase this upgrade. \n\nWould you like to buy some?";
          GameObject.Find("BuyUpgradeFor").guiText.enabled = true;
          GameObject.Find("MoneyBuy").guiTexture.enabled = true;
          GameObject.Find("Cancel").guiTexture.enabled = true;
          GameObject.Find("DimBackGround").guiTexture.enabled = true;
       }
    }

    /// <summary>
    /// Shows "This aircraft is locked." in the shared box over the dimmed background for 1.5
    /// seconds, then hides the box, text and dimming. It uses the same objects as BringTheMoney's
    /// short message. When both run from one click, each rewrites the box text, and the first to
    /// finish hides the box for both.
    /// </summary>
    public virtual IEnumerator PlaneIsLocked() {
       GameObject.Find("BoxText").guiText.text = "This aircraft is locked.";
       GameObject.Find("Box").guiTexture.enabled = true;
       GameObject.Find("BoxText").guiText.enabled = true;
       GameObject.Find("AccessDenied").audio.Play();
       GameObject.Find("DimBackGround").guiTexture.enabled = true;
       yield return new WaitForSeconds(1.5f);
       GameObject.Find("Box").guiTexture.enabled = false;
       GameObject.Find("BoxText").guiText.enabled = false;
       GameObject.Find("DimBackGround").guiTexture.enabled = false;
    }

    /// <summary>
    /// Hides the confirmation panel, its texts and the acceleration, handling, top-speed and money
    /// buy buttons before a new attempt. Every named object must be active in the scene, since Find
    /// returns null for a missing one and the access then throws.
    /// </summary>
    public virtual void RemoveConfirmationScreen() {
       GameObject.Find("UpgradeConfirmation").guiTexture.enabled = false;
       GameObject.Find("AccelerationBuy").guiTexture.enabled = false;
       GameObject.Find("BuyUpgradeFor").guiText.enabled = false;
       GameObject.Find("Cancel").guiTexture.enabled = false;
       // DimBackGround is shared with the timed boxes. Disabling it here also removes the dimming
       // behind a box still counting down, while the box itself stays until its coroutine ends.
       GameObject.Find("DimBackGround").guiTexture.enabled = false;
       GameObject.Find("HandlingBuy").guiTexture.enabled = false;
       GameObject.Find("TopSpeedBuy").guiTexture.enabled = false;
       GameObject.Find("UpgradeAircraft").guiText.enabled = false;
       GameObject.Find("UpgradeCost").guiText.enabled = false;
       // MoneyBuy and Cancel are the buttons BringTheMoney enables for its panel, so disabling
       // them here closes that panel fully.
       GameObject.Find("MoneyBuy").guiTexture.enabled = false;
    }

}
