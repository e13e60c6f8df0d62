/*
 * Store button for ten skill points, with SkillPoints.TotalSkillPoints capped at 24. BuyTenSP
 * refuses once the total reaches 24 and shows a message box for 1.5 seconds; otherwise it starts
 * the activity indicator and requests the store- and build-specific product. ThankYou, called
 * after a successful purchase, grants up to ten points without passing 24, then closes the store
 * and plays PurchaseSuccessful.
 */
using System;
public class TenSP : UnityEngine.MonoBehaviour
{
    public virtual void ThankYou()
    {
        // All ten points fit up to a total of 14. Above that only the gap to 24 is added: a total
        // of 17 gains 7, and a total of 24 gains 0.
        if (SkillPoints.TotalSkillPoints <= 14)
        {
            SkillPoints.AvailableSkillPoints += 10;
        }
        else
        {
            SkillPoints.AvailableSkillPoints += 24 - SkillPoints.TotalSkillPoints;
        }
        // The total is rebuilt from available points plus points spent in the four tiers, not
        // incremented, so it matches those fields after the grant.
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
        // Runs as a coroutine because the refusal branch waits before hiding its message.
        StartCoroutine_Auto(BuyTenSP());
    }

    public virtual System.Collections.IEnumerator BuyTenSP()
    {
        bool T = true;
        // This cap check happens before purchase; ThankYou does not repeat it and relies on its
        // own clamp instead.
        if (SkillPoints.TotalSkillPoints < 24)
        {
            UnityEngine.Handheld.StartActivityIndicator();
            if (Splash.IsGooglePlay == T)
            {
                if (Splash.IsFullVersion == T)
                {
                    GoogleIAB.purchaseProduct("10_skill_points1");
                }
                else
                {
                    GoogleIAB.purchaseProduct("10_skill_points2");
                }
            }

            if (Splash.IsAmazon == T)
            {
                if (Splash.IsFullVersion == T)
                {
                    AmazonIAP.initiatePurchaseRequest("10_skill_points");
                }
                else
                {
                    AmazonIAP.initiatePurchaseRequest("10_skill_points1");
                }
            }
        }
        else
        {
            // The message uses the shared Box object and its BoxText child, and Find needs both to
            // be active.
            UnityEngine.GameObject.Find("Box/BoxText").guiText.text = "Cant get more skill points.";
            UnityEngine.GameObject.Find("Box").guiTexture.enabled = true;
            UnityEngine.GameObject.Find("Box/BoxText").guiText.enabled = true;
            yield return new UnityEngine.WaitForSeconds(1.5f);
            UnityEngine.GameObject.Find("Box").guiTexture.enabled = false;
            UnityEngine.GameObject.Find("Box/BoxText").guiText.enabled = false;
        }
    }
}
