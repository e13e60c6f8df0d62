/*
 * Runs the upgrade and aircraft purchase confirmation dialog, built from shared scene objects
 * looked up by name. The acceleration, handling and top speed bars each open the dialog with their
 * own buy button and cost, unless their level text reads "Max Level". The aircraft price label and
 * the purchase button open it with the aircraft buy button and AirCraftsCost.AirCraftPrice.
 * AirCraftsCost recomputes that price and its own visibility every frame from the displayed plane
 * clone and its lock flag, and Purchase mirrors that visibility. Cancel closes the dialog
 * whichever path opened it.
 */
using System;
using UnityEngine;

[Serializable]
public class Cancel : MonoBehaviour
{
    public virtual void OnMouseDown()
    {
        this.RemoveConfirmationScreen();
    }

    public virtual void RemoveConfirmationScreen()
    {
        // Disables every piece that any opener can enable, including all four buy buttons and
        // MoneyBuy, so one Cancel works after any of them. Only components are disabled, never the
        // objects, because GameObject.Find returns only active objects and later lookups by name
        // need them.
        GameObject.Find("UpgradeConfirmation").guiTexture.enabled = false;
        GameObject.Find("AccelerationBuy").guiTexture.enabled = false;
        GameObject.Find("AirCraftBuy").guiTexture.enabled = false;
        GameObject.Find("BuyUpgradeFor").guiText.enabled = false;
        GameObject.Find("Cancel").guiTexture.enabled = false;
        GameObject.Find("DimBackGround").guiTexture.enabled = false;
        GameObject.Find("HandlingBuy").guiTexture.enabled = false;
        GameObject.Find("TopSpeedBuy").guiTexture.enabled = false;
        GameObject.Find("UpgradeAircraft").guiText.enabled = false;
        GameObject.Find("UpgradeCost").guiText.enabled = false;
        GameObject.Find("MoneyBuy").guiTexture.enabled = false;
    }
}

[Serializable]
public class AccelerationBar : MonoBehaviour
{
    public virtual void OnMouseDown()
    {
        this.ShowConfirmationScreen();
    }

    public virtual void ShowConfirmationScreen()
    {
        // The level label doubles as the cap check: at "Max Level" the click is ignored and no
        // dialog opens.
        if (GameObject.Find("AccelerationLevels").guiText.text != "Max Level")
        {
            GameObject.Find("TitleHit").audio.Play();
            GameObject.Find("UpgradeConfirmation").guiTexture.enabled = true;
            GameObject.Find("BuyUpgradeFor").guiText.text = "Purchase upgrade for:";
            GameObject.Find("BuyUpgradeFor").guiText.enabled = true;
            GameObject.Find("Cancel").guiTexture.enabled = true;
            GameObject.Find("DimBackGround").guiTexture.enabled = true;
            GameObject.Find("AccelerationBuy").guiTexture.enabled = true;
            GameObject.Find("UpgradeAircraft").guiText.text = "Upgrade Aircraft!";
            GameObject.Find("UpgradeAircraft").guiText.enabled = true;
            GameObject.Find("UpgradeCost").guiText.enabled = true;
            // "C0" gives a currency string with no decimals in the current culture; under en-US a
            // cost of 1250 reads "$1,250".
            GameObject.Find("UpgradeCost").guiText.text = AccelerationBuy.UpgradeAccelerationCost.ToString("C0");
        }
    }
}

[Serializable]
public class AirCraftsCost : MonoBehaviour
{
    /// <summary>
    /// Static so Purchase can read the price without a reference. It holds whatever value the last
    /// matching branch of Update set, and the Spitfire branch leaves it unchanged.
    /// </summary>
    public static int AirCraftPrice;

    public virtual void Update()
    {
        bool IsUnlocked = true;
        // The label is rewritten from AirCraftPrice before this frame's checks run, so a price set
        // below appears on the next Update.
        guiText.text = AirCraftPrice.ToString("C0");
        // The Spitfire has no lock flag, so its price label is always hidden.
        if (GameObject.Find("SpitFire(Clone)") != null)
            this.guiText.enabled = false;
        if (GameObject.Find("P38(Clone)") != null)
        {
            // IsUnlocked is true, so this branch runs while the P38 is locked: the price shows
            // only for a locked plane and hides once the plane is unlocked. The same pattern
            // repeats below for each plane with its own price.
            if (NextButton.IsP38Locked==IsUnlocked)
            {
                AirCraftPrice = 550000;
                this.guiText.enabled = true;
            }
            else
                this.guiText.enabled = false;
        }
        if (GameObject.Find("A10(Clone)") != null)
        {
            if (NextButton.IsA10Locked==IsUnlocked)
            {
                AirCraftPrice = 620000;
                this.guiText.enabled = true;
            }
            else
                this.guiText.enabled = false;
        }
        if (GameObject.Find("Harrier(Clone)") != null)
        {
            if (NextButton.IsHarrierLocked==IsUnlocked)
            {
                AirCraftPrice = 690000;
                this.guiText.enabled = true;
            }
            else
                this.guiText.enabled = false;
        }
        if (GameObject.Find("F14(Clone)") != null)
        {
            if (NextButton.IsF14Locked==IsUnlocked)
            {
                AirCraftPrice = 750000;
                this.guiText.enabled = true;
            }
            else
                this.guiText.enabled = false;
        }
        if (GameObject.Find("F16(Clone)") != null)
        {
            if (NextButton.IsF16Locked==IsUnlocked)
            {
                AirCraftPrice = 850000;
                this.guiText.enabled = true;
            }
            else
                this.guiText.enabled = false;
        }
        if (GameObject.Find("F22(Clone)") != null)
        {
            if (NextButton.IsF22Locked==IsUnlocked)
            {
                AirCraftPrice = 945000;
                this.guiText.enabled = true;
            }
            else
                this.guiText.enabled = false;
        }
        if (GameObject.Find("S37(Clone)") != null)
        {
            if (NextButton.IsS37Locked==IsUnlocked)
            {
                AirCraftPrice = 1250000;
                this.guiText.enabled = true;
            }
            else
                this.guiText.enabled = false;
        }
        if (GameObject.Find("StealthFighter(Clone)") != null)
        {
            if (NextButton.IsStealthFighterLocked==IsUnlocked)
            {
                AirCraftPrice = 1170000;
                this.guiText.enabled = true;
            }
            else
                this.guiText.enabled = false;
        }
    }

    public virtual void OnMouseDown()
    {
        // Clicking the price label opens the aircraft dialog only while the handling level label
        // is not "Max Level".
        if (GameObject.Find("HandlingLevels").guiText.text != "Max Level")
        {
            this.ShowConfirmationScreen();
        }
    }

    /// <summary>
    /// Unlike the upgrade bars, this plays the Select sound, enables AirCraftBuy and takes its cost
    /// from AirCraftPrice.
    /// </summary>
    public virtual void ShowConfirmationScreen()
    {
        GameObject.Find("Select").audio.Play();
        GameObject.Find("UpgradeConfirmation").guiTexture.enabled = true;
        GameObject.Find("AirCraftBuy").guiTexture.enabled = true;
        GameObject.Find("BuyUpgradeFor").guiText.enabled = true;
        GameObject.Find("BuyUpgradeFor").guiText.text = "Purchase aircraft for:";
        GameObject.Find("Cancel").guiTexture.enabled = true;
        GameObject.Find("DimBackGround").guiTexture.enabled = true;
        GameObject.Find("UpgradeAircraft").guiText.enabled = true;
        GameObject.Find("UpgradeAircraft").guiText.text = "Purchase aircraft!";
        GameObject.Find("UpgradeCost").guiText.enabled = true;
        GameObject.Find("UpgradeCost").guiText.text = AirCraftPrice.ToString("C0");
    }
}

[Serializable]
public class HandlingBar : MonoBehaviour
{
    public virtual void OnMouseDown()
    {
        this.ShowConfirmationScreen();
    }

    public virtual void ShowConfirmationScreen()
    {
        // Same cap check as the acceleration bar, reading the handling level label instead.
        if (GameObject.Find("HandlingLevels").guiText.text != "Max Level")
        {
            GameObject.Find("TitleHit").audio.Play();
            GameObject.Find("UpgradeConfirmation").guiTexture.enabled = true;
            GameObject.Find("BuyUpgradeFor").guiText.text = "Purchase upgrade for:";
            GameObject.Find("BuyUpgradeFor").guiText.enabled = true;
            GameObject.Find("Cancel").guiTexture.enabled = true;
            GameObject.Find("DimBackGround").guiTexture.enabled = true;
            GameObject.Find("HandlingBuy").guiTexture.enabled = true;
            GameObject.Find("UpgradeAircraft").guiText.text = "Upgrade Aircraft!";
            GameObject.Find("UpgradeAircraft").guiText.enabled = true;
            GameObject.Find("UpgradeCost").guiText.enabled = true;
            GameObject.Find("UpgradeCost").guiText.text = HandlingBuy.UpgradeHandlingCost.ToString("C0");
        }
    }
}

[Serializable]
public class Purchase : MonoBehaviour
{
    public virtual void Update()
    {
        bool IsUnlocked = true;
        // Follows the price label's enabled state, which AirCraftsCost sets from the plane's lock
        // flag, so the button shows while a price is shown. The order of the two Update calls is
        // not fixed, so the button may trail the label by a frame.
        if(GameObject.Find("AirCraftsCost").guiText.enabled == IsUnlocked)
        {
            this.guiTexture.enabled = true;
        }else{
            this.guiTexture.enabled = false;
        }
    }

    public virtual void OnMouseDown()
    {
        this.ShowConfirmationScreen();
    }

    /// <summary>
    /// Builds the same dialog as AirCraftsCost.ShowConfirmationScreen, under the same
    /// handling-level condition, so either the label or the button can start a purchase.
    /// </summary>
    public virtual void ShowConfirmationScreen()
    {
        if (GameObject.Find("HandlingLevels").guiText.text != "Max Level")
        {
            GameObject.Find("Select").audio.Play();
            GameObject.Find("UpgradeConfirmation").guiTexture.enabled = true;
            GameObject.Find("AirCraftBuy").guiTexture.enabled = true;
            GameObject.Find("BuyUpgradeFor").guiText.enabled = true;
            GameObject.Find("BuyUpgradeFor").guiText.text = "Purchase aircraft for:";
            GameObject.Find("Cancel").guiTexture.enabled = true;
            GameObject.Find("DimBackGround").guiTexture.enabled = true;
            GameObject.Find("UpgradeAircraft").guiText.enabled = true;
            GameObject.Find("UpgradeAircraft").guiText.text = "Purchase aircraft!";
            GameObject.Find("UpgradeCost").guiText.enabled = true;
            GameObject.Find("UpgradeCost").guiText.text = AirCraftsCost.AirCraftPrice.ToString("C0");
        }
    }
}

[Serializable]
public class TopSpeedBar : MonoBehaviour
{
    public virtual void OnMouseDown()
    {
        this.ShowConfirmationScreen();
    }

    public virtual void ShowConfirmationScreen()
    {
        // Same cap check, using the top speed level label. The dialog differs from the other bars
        // only in enabling TopSpeedBuy and showing UpgradeTopSpeedCost.
        if (GameObject.Find("TopSpeedLevels").guiText.text != "Max Level")
        {
            GameObject.Find("TitleHit").audio.Play();
            GameObject.Find("UpgradeConfirmation").guiTexture.enabled = true;
            GameObject.Find("BuyUpgradeFor").guiText.text = "Purchase upgrade for:";
            GameObject.Find("BuyUpgradeFor").guiText.enabled = true;
            GameObject.Find("Cancel").guiTexture.enabled = true;
            GameObject.Find("DimBackGround").guiTexture.enabled = true;
            GameObject.Find("TopSpeedBuy").guiTexture.enabled = true;
            GameObject.Find("UpgradeAircraft").guiText.text = "Upgrade Aircraft!";
            GameObject.Find("UpgradeAircraft").guiText.enabled = true;
            GameObject.Find("UpgradeCost").guiText.enabled = true;
            GameObject.Find("UpgradeCost").guiText.text = TopSpeedBuy.UpgradeTopSpeedCost.ToString("C0");
        }
    }
}
