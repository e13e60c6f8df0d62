/*
 * Store button for a bundle of twenty million in-game dollars and ten skill points. A click
 * requests the store- and build-specific product with no skill-point check first. ThankYou, called
 * after a successful purchase, adds 20000000 to Earnings.TotalEarnings and up to ten points
 * without passing a total of 24, then closes the store and plays PurchaseSuccessful.
 */
using System;
public class TwentyMDollarsTenSP : UnityEngine.MonoBehaviour
{
    public virtual void ThankYou()
    {
        Earnings.TotalEarnings += 20000000;
        // The dollars are always added, but the points are clamped. All ten fit up to a total of
        // 14; above that only the gap to 24 is added, so a total of 20 gains 4.
        if (SkillPoints.TotalSkillPoints <= 14)
        {
            SkillPoints.AvailableSkillPoints += 10;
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
        Buy20M10SP();
    }

    public virtual void Buy20M10SP()
    {
        bool T = true;
        UnityEngine.Handheld.StartActivityIndicator();
        if (Splash.IsGooglePlay == T)
        {
            if (Splash.IsFullVersion == T)
            {
                GoogleIAB.purchaseProduct("20_million_10_sp1");
            }
            else
            {
                GoogleIAB.purchaseProduct("20_million_10_sp2");
            }
        }

        if (Splash.IsAmazon == T)
        {
            if (Splash.IsFullVersion == T)
            {
                AmazonIAP.initiatePurchaseRequest("20_million_10_sp");
            }
            else
            {
                AmazonIAP.initiatePurchaseRequest("20_million_10_sp1");
            }
        }
    }
}
