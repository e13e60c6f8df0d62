/*
 * Clicking this object replaces the upgrade confirmation overlay with the in-app store.
 * BringTheStore hides the overlay's named parts, then shows every object tagged InApps and the
 * InAppsBox panel.
 */
using System;

using UnityEngine;


[Serializable]
public class MoneyBuy : MonoBehaviour
{
	public virtual void OnMouseDown()
	{
		BringTheStore();
	}
	
	public virtual void RemoveConfirmationScreen()
	{
		// Only the components are disabled, so the objects stay active and GameObject.Find can
		// still locate them by name later; a missing name throws here.
		GameObject.Find("UpgradeConfirmation").guiTexture.enabled=false;
		GameObject.Find("AccelerationBuy").guiTexture.enabled=false;
		GameObject.Find("AirCraftBuy").guiTexture.enabled=false;
		GameObject.Find("BuyUpgradeFor").guiText.enabled=false;
		GameObject.Find("Cancel").guiTexture.enabled=false;
		GameObject.Find("DimBackGround").guiTexture.enabled=false;
		GameObject.Find("HandlingBuy").guiTexture.enabled=false;
		GameObject.Find("TopSpeedBuy").guiTexture.enabled=false;
		GameObject.Find("UpgradeAircraft").guiText.enabled=false;
		GameObject.Find("UpgradeCost").guiText.enabled=false;
		GameObject.Find("MoneyBuy").guiTexture.enabled=false;
	}
	
	public virtual void BringTheStore()
	{
		RemoveConfirmationScreen();
		
		GameObject[] InApps;
		int i=0;
		
		// If no object carries the tag, the array is empty and only InAppsBox ends up shown.
		InApps= GameObject.FindGameObjectsWithTag ("InApps");
		
		foreach (var element in InApps)
		{
			// Indexes InApps by its own counter rather than using element; both walk the same
			// tagged objects in order.
			InApps[i].guiTexture.enabled=true;
			i++;
		}
		
		GameObject.Find("InAppsBox").guiTexture.enabled=true;
	}
}
