using System;
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

[Serializable]
public class AirCraftBuy : MonoBehaviour
{
	/// <summary>
	/// Unity calls this when the object's collider or GUI element is clicked, so a click on the
	/// button starts the purchase.
	/// </summary>
	public virtual void OnMouseDown()
	{
		this.BuyNewAirCraft();
	}

	/// <summary>
	/// Each aircraft name is checked with its own if rather than else-if, so every matching clone
	/// in the scene is tested and charged in turn. If two were present with 1500 earnings and a
	/// price of 1000, the first would unlock and leave 500, and the second would open the shortage
	/// message instead.
	/// </summary>
	public virtual void BuyNewAirCraft()
	{
		// This runs before any shortage handling because BringTheMoney re-enables some of these
		// same elements synchronously; hiding them afterwards would immediately close that dialog
		// again.
		this.RemoveConfirmationScreen();
		if (GameObject.Find("P38(Clone)") != null)
		{
			// The comparison uses >=, so an exact balance is enough. For example, 1000 earnings
			// against a price of 1000 leaves 0 after the purchase.
			if (Earnings.TotalEarnings >= AirCraftsCost.AirCraftPrice)
			{
				GameObject.Find("Buy").audio.Play();
				Earnings.TotalEarnings -= AirCraftsCost.AirCraftPrice;
				// Clearing this shared lock flag in NextButton is what makes the aircraft
				// available; no other per-aircraft state is changed here.
				NextButton.IsP38Locked = false;
			}
			else
			{
				// The shortage handling is started as a coroutine because one of its branches
				// waits before hiding its message.
				StartCoroutine_Auto(this.BringTheMoney());
			}
		}
		if (GameObject.Find("A10(Clone)") != null)
		{
			if (Earnings.TotalEarnings >= AirCraftsCost.AirCraftPrice)
			{
				GameObject.Find("Buy").audio.Play();
				Earnings.TotalEarnings -= AirCraftsCost.AirCraftPrice;
				NextButton.IsA10Locked = false;
			}
			else
			{
				StartCoroutine_Auto(this.BringTheMoney());
			}
		}
		if (GameObject.Find("Harrier(Clone)") != null)
		{
			if (Earnings.TotalEarnings >= AirCraftsCost.AirCraftPrice)
			{
				GameObject.Find("Buy").audio.Play();
				Earnings.TotalEarnings -= AirCraftsCost.AirCraftPrice;
				NextButton.IsHarrierLocked = false;
			}
			else
			{
				StartCoroutine_Auto(this.BringTheMoney());
			}
		}
		if (GameObject.Find("F14(Clone)") != null)
		{
			if (Earnings.TotalEarnings >= AirCraftsCost.AirCraftPrice)
			{
				GameObject.Find("Buy").audio.Play();
				Earnings.TotalEarnings -= AirCraftsCost.AirCraftPrice;
				NextButton.IsF14Locked = false;
			}
			else
			{
				StartCoroutine_Auto(this.BringTheMoney());
			}
		}
		if (GameObject.Find("F16(Clone)") != null)
		{
			if (Earnings.TotalEarnings >= AirCraftsCost.AirCraftPrice)
			{
				GameObject.Find("Buy").audio.Play();
				Earnings.TotalEarnings -= AirCraftsCost.AirCraftPrice;
				NextButton.IsF16Locked = false;
			}
			else
			{
				StartCoroutine_Auto(this.BringTheMoney());
			}
		}
		if (GameObject.Find("F22(Clone)") != null)
		{
			if (Earnings.TotalEarnings >= AirCraftsCost.AirCraftPrice)
			{
				GameObject.Find("Buy").audio.Play();
				Earnings.TotalEarnings -= AirCraftsCost.AirCraftPrice;
				NextButton.IsF22Locked = false;
			}
			else
			{
				StartCoroutine_Auto(this.BringTheMoney());
			}
		}
		if (GameObject.Find("S37(Clone)") != null)
		{
			if (Earnings.TotalEarnings >= AirCraftsCost.AirCraftPrice)
			{
				GameObject.Find("Buy").audio.Play();
				Earnings.TotalEarnings -= AirCraftsCost.AirCraftPrice;
				NextButton.IsS37Locked = false;
			}
			else
			{
				StartCoroutine_Auto(this.BringTheMoney());
			}
		}
		if (GameObject.Find("StealthFighter(Clone)") != null)
		{
			if (Earnings.TotalEarnings >= AirCraftsCost.AirCraftPrice)
			{
				GameObject.Find("Buy").audio.Play();
				Earnings.TotalEarnings -= AirCraftsCost.AirCraftPrice;
				NextButton.IsStealthFighterLocked = false;
			}
			else
			{
				StartCoroutine_Auto(this.BringTheMoney());
			}
		}
	}

	/// <summary>
	/// GameObject.Find returns null for missing or inactive objects, so each of these names must be
	/// active in the scene. Otherwise the property access throws.
	/// </summary>
	public virtual void RemoveConfirmationScreen()
	{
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

	/// <summary>
	/// The web or third-party branch shows a short "Not enough money." box and hides it again. The
	/// other branch opens the offer to buy money and leaves it visible until
	/// RemoveConfirmationScreen or another handler hides it.
	/// </summary>
	public virtual IEnumerator BringTheMoney()
	{
		if (Splash.IsWebPlayer || Splash.IsThirdParty)
		{
			GameObject.Find("AccessDenied").audio.Play();
			GameObject.Find("BoxText").guiText.text = "Not enough money.";
			GameObject.Find("Box").guiTexture.enabled = true;
			GameObject.Find("BoxText").guiText.enabled = true;
			GameObject.Find("DimBackGround").guiTexture.enabled = true;
			// The coroutine pauses here for 1.5 seconds of scaled game time before hiding the box
			// and the dim background.
			yield return new WaitForSeconds(1.50f);
			GameObject.Find("Box").guiTexture.enabled = false;
			GameObject.Find("BoxText").guiText.enabled = false;
			GameObject.Find("DimBackGround").guiTexture.enabled = false;
		}
		else
		{
			GameObject.Find("AccessDenied").audio.Play();
			GameObject.Find("UpgradeConfirmation").guiTexture.enabled = true;
			GameObject.Find("UpgradeAircraft").guiText.text = "Not enough money";
			GameObject.Find("UpgradeAircraft").guiText.enabled = true;
			GameObject.Find("BuyUpgradeFor").guiText.text = "You don't have enough money \nto purchase this aircraft. \n\nWould you like to buy some?";
			GameObject.Find("BuyUpgradeFor").guiText.enabled = true;
			// Enabling MoneyBuy and Cancel together gives the player the two ways out of this
			// dialog.
			GameObject.Find("MoneyBuy").guiTexture.enabled = true;
			GameObject.Find("Cancel").guiTexture.enabled = true;
			GameObject.Find("DimBackGround").guiTexture.enabled = true;
		}
	}
}
