/*
 * In-app purchase button for 50 million money and 24 skill points. A click starts the purchase on
 * the store the Splash flags select, and ThankYou credits the pack, hides the shop and plays the
 * success animation.
 */
using System;
public class FiftyMDollarsTwentyFourSP : UnityEngine.MonoBehaviour
{
    public virtual void ThankYou()
    {
        Earnings.TotalEarnings += 50000000;
        // Tops the pilot up to 24 points in all: with 10 in total (spent plus unspent), 14 more
        // become available; with none yet, all 24 do.
        if (SkillPoints.TotalSkillPoints <= 0)
        {
            SkillPoints.AvailableSkillPoints += 24;
        }
        else
        {
            SkillPoints.AvailableSkillPoints += 24 - SkillPoints.TotalSkillPoints;
        }
        // Rebuilt from its parts so it matches the points just added.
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
        Buy50M24SP();
    }

    public virtual void Buy50M24SP()
    {
        bool T = true;
        UnityEngine.Handheld.StartActivityIndicator();
        // The store tests are separate, and each edition asks for its own product id.
        if (Splash.IsGooglePlay == T)
        {
            if (Splash.IsFullVersion == T)
            {
                GoogleIAB.purchaseProduct("50_million_24_sp1");
            }
            else
            {
                GoogleIAB.purchaseProduct("50_million_24_sp2");
            }
        }

        if (Splash.IsAmazon == T)
        {
            if (Splash.IsFullVersion == T)
            {
                AmazonIAP.initiatePurchaseRequest("50_million_24_sp");
            }
            else
            {
                AmazonIAP.initiatePurchaseRequest("50_million_24_sp1");
            }
        }
    }
}
