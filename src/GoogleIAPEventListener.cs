/*
 * Runs Google Play in-app billing through the Prime31 GoogleIAB plugin. Awake keeps the component
 * across scene loads only on Google Play builds, and Start initialises billing with the key for
 * the full or free build. On levels 3 and 4, OnLevelWasLoaded caches the store button components
 * and queries inventory; on level 5 it consumes every SKU. OnEnable and OnDisable attach and
 * detach handlers for the GoogleIABManager events. purchaseSucceededEvent maps a product id to its
 * button, consumes the SKU and calls that button's ThankYou to grant the goods, while the other
 * handlers only log.
 */
using System;
public class GoogleIAPEventListener : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Button components cached by OnLevelWasLoaded on levels 3 and 4. purchaseSucceededEvent calls
    /// ThankYou on them, so they point at live objects only while one of those scenes is loaded.
    /// </summary>
    private OneMDollars OneMDollarsRef;

    private FourMDollars FourMDollarsRef;

    private TenMDollars TenMDollarsRef;

    private TwoSP TwoSPRef;

    private SixSP SixSPRef;

    private TenSP TenSPRef;

    private TwentyMDollarsTenSP TwentyMDollarsTenSPRef;

    private ThirtyMDollarsFifteenSP ThirtyMDollarsFifteenSPRef;

    private FiftyMDollarsTwentyFourSP FiftyMDollarsTwentyFourSPRef;

    /// <summary>
    /// Only the free build's SKU lists contain remove_ads2, the product whose success reaches this
    /// button.
    /// </summary>
    private NoAds NoAdsRef;

    public virtual void Awake()
    {
        // T is just true, so each comparison with it tests the flag itself; the same pattern
        // recurs in the other methods.
        bool T = true;
        // Only Google Play builds keep this listener. Other builds destroy the component, and its
        // GameObject stays in place.
        if (Splash.IsGooglePlay == T)
        {
            // Keeping the GameObject across loads keeps the OnEnable subscriptions alive, and
            // OnLevelWasLoaded then fires for each later scene.
            UnityEngine.Object.DontDestroyOnLoad(this);
        }
        else
        {
            UnityEngine.Object.Destroy(this);
        }
    }

    public virtual void Start()
    {
        // Each build passes its own public key string to GoogleIAB.init, chosen by
        // Splash.IsFullVersion.
        bool T = true;
        if (Splash.IsFullVersion == T)
        {
            string publicKey = "YOUR_GOOGLE_PLAY_PUBLIC_KEY_FULL_VERSION";
            GoogleIAB.init(publicKey);
        }
        else
        {
            string publicKey = "YOUR_GOOGLE_PLAY_PUBLIC_KEY_FREE_VERSION";
            GoogleIAB.init(publicKey);
        }
    }

    /// <summary>
    /// Level is the build index of the scene just loaded. Levels 3 and 4 hold the store buttons,
    /// and level 5 triggers consumption.
    /// </summary>
    public virtual void OnLevelWasLoaded(int Level)
    {
        bool T = true;
        if (Level == 3 || Level == 4)
        {
            // Find returns null for a missing or inactive object, and GetComponent on null throws,
            // so every one of these ten names must be active in both level 3 and level 4.
            OneMDollarsRef = (OneMDollars)UnityEngine.GameObject.Find("1MDollars").GetComponent(typeof(OneMDollars));
            FourMDollarsRef = (FourMDollars)UnityEngine.GameObject.Find("4MDollars").GetComponent(typeof(FourMDollars));
            TenMDollarsRef = (TenMDollars)UnityEngine.GameObject.Find("10MDollars").GetComponent(typeof(TenMDollars));
            TwoSPRef = (TwoSP)UnityEngine.GameObject.Find("2SP").GetComponent(typeof(TwoSP));
            SixSPRef = (SixSP)UnityEngine.GameObject.Find("6SP").GetComponent(typeof(SixSP));
            TenSPRef = (TenSP)UnityEngine.GameObject.Find("10SP").GetComponent(typeof(TenSP));
            TwentyMDollarsTenSPRef = (TwentyMDollarsTenSP)UnityEngine.GameObject.Find("20MDollars10SP").GetComponent(typeof(TwentyMDollarsTenSP));
            ThirtyMDollarsFifteenSPRef = (ThirtyMDollarsFifteenSP)UnityEngine.GameObject.Find("30MDollars15SP").GetComponent(typeof(ThirtyMDollarsFifteenSP));
            FiftyMDollarsTwentyFourSPRef = (FiftyMDollarsTwentyFourSP)UnityEngine.GameObject.Find("50MDollars24SP").GetComponent(typeof(FiftyMDollarsTwentyFourSP));
            NoAdsRef = (NoAds)UnityEngine.GameObject.Find("NoAds").GetComponent(typeof(NoAds));
            // The two builds sell parallel SKU sets told apart by a trailing 1 or 2. The free list
            // of 10 adds remove_ads2 to the 9 products both builds share.
            if (Splash.IsFullVersion == T)
            {
                string[] skus = new string[]{"one_million_dollars1", "four_million_dollars1", "ten_million_dollars1", "2_skill_points1", "6_skill_points1", "10_skill_points1", "20_million_10_sp1", "30_million_15_sp1", "50_million_24_sp1"};
                // Results come back through queryInventorySucceededEvent or
                // queryInventoryFailedEvent, which here only log them.
                GoogleIAB.queryInventory(skus);
            }
            else
            {
                string[] skus = new string[]{"remove_ads2", "one_million_dollars2", "four_million_dollars2", "ten_million_dollars2", "2_skill_points2", "6_skill_points2", "10_skill_points2", "20_million_10_sp2", "30_million_15_sp2", "50_million_24_sp2"};
                GoogleIAB.queryInventory(skus);
            }
        }

        // On level 5 every SKU of the current build is consumed in one call, including remove_ads2
        // on the free build. Outcomes arrive through the consume events, which only log.
        if (Level == 5)
        {
            if (Splash.IsFullVersion == T)
            {
                string[] skus = new string[]{"one_million_dollars1", "four_million_dollars1", "ten_million_dollars1", "2_skill_points1", "6_skill_points1", "10_skill_points1", "20_million_10_sp1", "30_million_15_sp1", "50_million_24_sp1"};
                GoogleIAB.consumeProducts(skus);
            }
            else
            {
                string[] skus = new string[]{"remove_ads2", "one_million_dollars2", "four_million_dollars2", "ten_million_dollars2", "2_skill_points2", "6_skill_points2", "10_skill_points2", "20_million_10_sp2", "30_million_15_sp2", "50_million_24_sp2"};
                GoogleIAB.consumeProducts(skus);
            }
        }
    }

    public virtual void OnEnable()
    {
        // Each handler subscribes to its static GoogleIABManager event. Note that the
        // purchase-failed event goes to purchaseFailedEventAndroid.
        GoogleIABManager.billingSupportedEvent += new System.Action(billingSupportedEvent);
        GoogleIABManager.billingNotSupportedEvent += new System.Action<string>(billingNotSupportedEvent);
        GoogleIABManager.queryInventorySucceededEvent += new System.Action<System.Collections.Generic.List<GooglePurchase>, System.Collections.Generic.List<GoogleSkuInfo>>(queryInventorySucceededEvent);
        GoogleIABManager.queryInventoryFailedEvent += new System.Action<string>(queryInventoryFailedEvent);
        GoogleIABManager.purchaseCompleteAwaitingVerificationEvent += new System.Action<string, string>(purchaseCompleteAwaitingVerificationEvent);
        GoogleIABManager.purchaseSucceededEvent += new System.Action<GooglePurchase>(purchaseSucceededEvent);
        GoogleIABManager.purchaseFailedEvent += new System.Action<string>(purchaseFailedEventAndroid);
        GoogleIABManager.consumePurchaseSucceededEvent += new System.Action<GooglePurchase>(consumePurchaseSucceededEvent);
        GoogleIABManager.consumePurchaseFailedEvent += new System.Action<string>(consumePurchaseFailedEvent);
    }

    public virtual void OnDisable()
    {
        // Removal works with freshly built delegates because delegates compare equal when their
        // target and method match. This list must mirror OnEnable exactly, or a handler stays on
        // the static events and keeps this instance reachable.
        GoogleIABManager.billingSupportedEvent -= new System.Action(billingSupportedEvent);
        GoogleIABManager.billingNotSupportedEvent -= new System.Action<string>(billingNotSupportedEvent);
        GoogleIABManager.queryInventorySucceededEvent -= new System.Action<System.Collections.Generic.List<GooglePurchase>, System.Collections.Generic.List<GoogleSkuInfo>>(queryInventorySucceededEvent);
        GoogleIABManager.queryInventoryFailedEvent -= new System.Action<string>(queryInventoryFailedEvent);
        GoogleIABManager.purchaseCompleteAwaitingVerificationEvent -= new System.Action<string, string>(purchaseCompleteAwaitingVerificationEvent);
        GoogleIABManager.purchaseSucceededEvent -= new System.Action<GooglePurchase>(purchaseSucceededEvent);
        GoogleIABManager.purchaseFailedEvent -= new System.Action<string>(purchaseFailedEventAndroid);
        GoogleIABManager.consumePurchaseSucceededEvent -= new System.Action<GooglePurchase>(consumePurchaseSucceededEvent);
        GoogleIABManager.consumePurchaseFailedEvent -= new System.Action<string>(consumePurchaseFailedEvent);
    }

    /// <summary>
    /// Each branch accepts either build's id for a product, consumes the SKU, then calls the
    /// matching button's ThankYou to hand out the goods. The id passed to consumeProduct is chosen
    /// by Splash.IsFullVersion rather than copied from purchase.productId. Example: a free build
    /// buying one_million_dollars2 consumes one_million_dollars2, and OneMDollarsRef.ThankYou adds
    /// 1000000 to Earnings.TotalEarnings.
    /// </summary>
    public virtual void purchaseSucceededEvent(GooglePurchase purchase)
    {
        bool T = true;
        if (purchase.productId == "one_million_dollars1" || purchase.productId == "one_million_dollars2")
        {
            if (Splash.IsFullVersion == T)
            {
                GoogleIAB.consumeProduct("one_million_dollars1");
            }
            else
            {
                GoogleIAB.consumeProduct("one_million_dollars2");
            }

            OneMDollarsRef.ThankYou();
        }

        if (purchase.productId == "four_million_dollars1" || purchase.productId == "four_million_dollars2")
        {
            if (Splash.IsFullVersion == T)
            {
                GoogleIAB.consumeProduct("four_million_dollars1");
            }
            else
            {
                GoogleIAB.consumeProduct("four_million_dollars2");
            }

            FourMDollarsRef.ThankYou();
        }

        if (purchase.productId == "ten_million_dollars1" || purchase.productId == "ten_million_dollars2")
        {
            if (Splash.IsFullVersion == T)
            {
                GoogleIAB.consumeProduct("ten_million_dollars1");
            }
            else
            {
                GoogleIAB.consumeProduct("ten_million_dollars2");
            }

            TenMDollarsRef.ThankYou();
        }

        if (purchase.productId == "2_skill_points1" || purchase.productId == "2_skill_points2")
        {
            if (Splash.IsFullVersion == T)
            {
                GoogleIAB.consumeProduct("2_skill_points1");
            }
            else
            {
                GoogleIAB.consumeProduct("2_skill_points2");
            }

            TwoSPRef.ThankYou();
        }

        if (purchase.productId == "6_skill_points1" || purchase.productId == "6_skill_points2")
        {
            if (Splash.IsFullVersion == T)
            {
                GoogleIAB.consumeProduct("6_skill_points1");
            }
            else
            {
                GoogleIAB.consumeProduct("6_skill_points2");
            }

            SixSPRef.ThankYou();
        }

        if (purchase.productId == "10_skill_points1" || purchase.productId == "10_skill_points2")
        {
            if (Splash.IsFullVersion == T)
            {
                GoogleIAB.consumeProduct("10_skill_points1");
            }
            else
            {
                GoogleIAB.consumeProduct("10_skill_points2");
            }

            TenSPRef.ThankYou();
        }

        if (purchase.productId == "20_million_10_sp1" || purchase.productId == "20_million_10_sp2")
        {
            if (Splash.IsFullVersion == T)
            {
                GoogleIAB.consumeProduct("20_million_10_sp1");
            }
            else
            {
                GoogleIAB.consumeProduct("20_million_10_sp2");
            }

            TwentyMDollarsTenSPRef.ThankYou();
        }

        if (purchase.productId == "30_million_15_sp1" || purchase.productId == "30_million_15_sp2")
        {
            if (Splash.IsFullVersion == T)
            {
                GoogleIAB.consumeProduct("30_million_15_sp1");
            }
            else
            {
                GoogleIAB.consumeProduct("30_million_15_sp2");
            }

            ThirtyMDollarsFifteenSPRef.ThankYou();
        }

        if (purchase.productId == "50_million_24_sp1" || purchase.productId == "50_million_24_sp2")
        {
            if (Splash.IsFullVersion == T)
            {
                GoogleIAB.consumeProduct("50_million_24_sp1");
            }
            else
            {
                GoogleIAB.consumeProduct("50_million_24_sp2");
            }

            FiftyMDollarsTwentyFourSPRef.ThankYou();
        }

        // Only the free build lists remove_ads2. ThankYou sets Splash.IsAdvertisingRemoved, and
        // the banner already on screen is destroyed at once.
        if (purchase.productId == "remove_ads2")
        {
            NoAdsRef.ThankYou();
            AdMobAndroid.destroyBanner();
            GoogleIAB.consumeProduct("remove_ads2");
        }

        // Logged for every purchase, including ids that match no branch above and so grant
        // nothing.
        UnityEngine.Debug.Log("purchaseSucceededEvent: " + purchase);
    }

    /// <summary>
    /// This and the handlers below only write to the Unity log, so a failed query, purchase or
    /// consume changes no game state here.
    /// </summary>
    public virtual void billingSupportedEvent()
    {
        UnityEngine.Debug.Log("billingSupportedEvent");
    }

    public virtual void billingNotSupportedEvent(string error)
    {
        UnityEngine.Debug.Log("billingNotSupportedEvent: " + error);
    }

    /// <summary>
    /// Purchases reported as owned are not processed here. They are consumed only after
    /// purchaseSucceededEvent or by the level 5 pass in OnLevelWasLoaded.
    /// </summary>
    public virtual void queryInventorySucceededEvent(System.Collections.Generic.List<GooglePurchase> purchases, System.Collections.Generic.List<GoogleSkuInfo> skus)
    {
        UnityEngine.Debug.Log("queryInventorySucceededEvent");
        Prime31.Utils.logObject(purchases);
        Prime31.Utils.logObject(skus);
    }

    public virtual void queryInventoryFailedEvent(string error)
    {
        UnityEngine.Debug.Log("queryInventoryFailedEvent: " + error);
    }

    public virtual void purchaseCompleteAwaitingVerificationEvent(string purchaseData, string signature)
    {
        UnityEngine.Debug.Log("purchaseCompleteAwaitingVerificationEvent. purchaseData: " + purchaseData + ", signature: " + signature);
    }

    /// <summary>
    /// Bound to GoogleIABManager.purchaseFailedEvent in OnEnable under this different name.
    /// </summary>
    public virtual void purchaseFailedEventAndroid(string error)
    {
        UnityEngine.Debug.Log("purchaseFailedEvent: " + error);
    }

    public virtual void consumePurchaseSucceededEvent(GooglePurchase purchase)
    {
        UnityEngine.Debug.Log("consumePurchaseSucceededEvent: " + purchase);
    }

    public virtual void consumePurchaseFailedEvent(string error)
    {
        UnityEngine.Debug.Log("consumePurchaseFailedEvent: " + error);
    }
}
