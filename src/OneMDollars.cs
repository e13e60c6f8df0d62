/*
 * Store button for one million in-game dollars. A click starts the activity indicator and requests
 * the product from Google Play or Amazon. ThankYou, called after a successful purchase, adds
 * 1000000 to Earnings.TotalEarnings, hides every InApps texture and the InAppsBox, and plays
 * PurchaseSuccessful.
 */
using System;
public class OneMDollars : UnityEngine.MonoBehaviour
{
    public virtual void ThankYou()
    {
        Earnings.TotalEarnings += 1000000;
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
        BuyOneMillion();
    }

    public virtual void BuyOneMillion()
    {
        bool T = true;
        UnityEngine.Handheld.StartActivityIndicator();
        // The product id depends on both store and build. Google uses suffix 1 for full and 2 for
        // free, and Amazon uses the bare name for full and 1 for free.
        if (Splash.IsGooglePlay == T)
        {
            if (Splash.IsFullVersion == T)
            {
                GoogleIAB.purchaseProduct("one_million_dollars1");
            }
            else
            {
                GoogleIAB.purchaseProduct("one_million_dollars2");
            }
        }

        // The store flags are checked separately, so both requests go out if both flags are set.
        if (Splash.IsAmazon == T)
        {
            if (Splash.IsFullVersion == T)
            {
                AmazonIAP.initiatePurchaseRequest("one_million_dollars");
            }
            else
            {
                AmazonIAP.initiatePurchaseRequest("one_million_dollars1");
            }
        }
    }
}
