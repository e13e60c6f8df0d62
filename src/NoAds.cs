/// <summary>
/// Remove-ads button for the free build. Start shows it only when ads are not already removed and
/// the build is neither full nor third-party. A click starts the device activity indicator and
/// requests remove_ads2 from Google Play or remove_ads1 from Amazon, each store flag checked
/// separately. ThankYou, called by GoogleIAPEventListener on success, sets
/// Splash.IsAdvertisingRemoved and hides the button. It then swaps AvatarFree for Avatar, shows
/// Title plus Hangar on level 3 or Pilot on level 4, and plays PurchaseSuccessful.
/// </summary>
public class NoAds : UnityEngine.MonoBehaviour
{
    public virtual void Start()
    {
        if ((!Splash.IsAdvertisingRemoved && !Splash.IsFullVersion) && !Splash.IsThirdParty)
        {
            ((UnityEngine.Behaviour)(((UnityEngine.Component)(this)).guiTexture)).enabled = true;
        }
    }

    public virtual void ThankYou()
    {
        Splash.IsAdvertisingRemoved = true;
        guiTexture.enabled = false;
        if (UnityEngine.Application.loadedLevel == 3)
        {
            UnityEngine.GameObject.Find("Avatar").guiTexture.enabled = true;
            UnityEngine.GameObject.Find("AvatarFree").guiTexture.enabled = false;
            UnityEngine.GameObject.Find("Hangar").guiText.enabled = true;
            UnityEngine.GameObject.Find("Title").guiText.enabled = true;
        }

        if (UnityEngine.Application.loadedLevel == 4)
        {
            UnityEngine.GameObject.Find("Avatar").guiTexture.enabled = true;
            UnityEngine.GameObject.Find("AvatarFree").guiTexture.enabled = false;
            UnityEngine.GameObject.Find("Pilot").guiText.enabled = true;
            UnityEngine.GameObject.Find("Title").guiText.enabled = true;
        }

        UnityEngine.GameObject.Find("PurchaseSuccessful").animation.Play();
    }

    public virtual void OnMouseDown()
    {
        bool T = true;
        UnityEngine.Handheld.StartActivityIndicator();
        if (Splash.IsGooglePlay == T)
        {
            GoogleIAB.purchaseProduct("remove_ads2");
        }

        if (Splash.IsAmazon == T)
        {
            AmazonIAP.initiatePurchaseRequest("remove_ads1");
        }
    }
}
