/*
 * Store button for a bundle of thirty million in-game dollars and fifteen skill points. A click
 * requests the store- and build-specific product with no skill-point check first. ThankYou, called
 * after a successful purchase, adds 30000000 to Earnings.TotalEarnings and up to fifteen points
 * without passing a total of 24, then closes the store and plays PurchaseSuccessful.
 */
using System;
public class ThirtyMDollarsFifteenSP : UnityEngine.MonoBehaviour
{
    public virtual void ThankYou()
    {
        Earnings.TotalEarnings += 30000000;
        // The dollars are always added, but the points are clamped. All fifteen fit up to a total
        // of 9; above that only the gap to 24 is added, so a total of 12 gains 12.
        if (SkillPoints.TotalSkillPoints <= 9)
        {
            SkillPoints.AvailableSkillPoints += 15;
        }
        else
        {
            SkillPoints.AvailableSkillPoints += 24 - SkillPoints.TotalSkillPoints;
        }
        // The total is rebuilt from available points plus the four tiers rather than incremented.
        SkillPoints.TotalSkillPoints = SkillPoints.AvailableSkillPoints + SkillPoints.PointsInBasic + SkillPoints.PointsInTechnical + SkillPoints.PointsInExpert + SkillPoints.PointsInElite;

        UnityEngine.GameObject[] InApps = UnityEngine.GameObject.FindGameObjectsWithTag("InApps");
        int i = 0;
        for (; i < InApps.Length; i++)
        {
            InApps[i].guiTexture.enabled = false;
        }

        UnityEngine.GameObject.Find("InAppsBox").guiTexture.enabled = false;
        UnityEngine.GameObject.Find("PurchaseSuccessful").animation.Play();
    }

    public virtual void OnMouseDown()
    {
        Buy30M15SP();
    }

    public virtual void Buy30M15SP()
    {
        bool T = true;
        UnityEngine.Handheld.StartActivityIndicator();
        if (Splash.IsGooglePlay == T)
        {
            if (Splash.IsFullVersion == T)
            {
                GoogleIAB.purchaseProduct("30_million_15_sp1");
            }
            else
            {
                GoogleIAB.purchaseProduct("30_million_15_sp2");
            }
        }

        if (Splash.IsAmazon == T)
        {
            if (Splash.IsFullVersion == T)
            {
                AmazonIAP.initiatePurchaseRequest("30_million_15_sp");
            }
            else
            {
                AmazonIAP.initiatePurchaseRequest("30_million_15_sp1");
            }
        }
    }
}
