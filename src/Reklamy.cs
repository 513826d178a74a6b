/*
 * Persistent singleton that connects the game to Android ads and payments. It forwards ad and
 * purchase requests to Java methods on the current Unity activity, receives results through public
 * string-argument callbacks, and turns them into coin rewards, double-coin unlocks and ad
 * suppression. Coin grants go through Org.instance.TotalCoins, are saved with Save.SaveInt and are
 * then pushed to whichever UI singletons exist. The Prime31 AdMob and billing handlers mostly log,
 * except that inventory results replay owned products and a presented interstitial resets
 * TimeOdRekamy. Static helpers at the end search the GameObject hierarchy by name or log it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using Prime31;

public class Reklamy : MonoBehaviour
{
    /// <summary>
    /// Backing flag for PelnaWersja. When true, Naliczanie, PokazInterstital and CoKilkaSekund skip
    /// interstitials and the top banner.
    /// </summary>
    public bool tempPelnaWersja;
    public bool PelnaWersja
    {
        get
        {
            return tempPelnaWersja;
        }
        set
        {
            tempPelnaWersja = value;
        }
    }

    /// <summary>
    /// Set only by the first Awake. Static helpers such as AddExMoney call
    /// instance.DoubleCoinEnable, so they need it set.
    /// </summary>
    public static Reklamy instance;
    void OnEnable()
    {
    }


    void OnDisable()
    {
    }

    public GameObject ReklamaNewGame;

    /// <summary>
    /// Filled from the skus list of the last successful inventory query.
    /// </summary>
    public List<GoogleSkuInfo> _produkts;
    public bool BilingSuported;

    /// <summary>
    /// The first copy becomes the instance and survives scene loads, and later copies destroy
    /// themselves. The flag load at the end runs in both cases, because Destroy takes effect only
    /// after Awake returns.
    /// </summary>
    void Awake()
    {
        if (instance == null)
        {
            instance = this;
            DontDestroyOnLoad(gameObject);
        }
        else
        {
            Destroy(gameObject);
        }
        WykupioneDoubleCoin = Load.LoadBool("WykupioneDoubleCoin");
    }

    void Start()
    {

        Debug.Log(Application.unityVersion);

        // Needs a ReklMenuAndroid in the scene whose Awake has already run. If
        // ReklMenuAndroid.instance is null, this line throws.
        if (ReklMenuAndroid.instance.BtnReklamy != null) ReklMenuAndroid.instance.BtnReklamy.gameObject.SetActive(false);
    }

    void Odswiezenie()
    {
    }


    void InitializeIAB()
    {
    }
    /// <summary>
    /// Minutes since the last interstitial. CoKilkaSekund adds 0.5 every 30 seconds and
    /// interstitialPresentingScreenEvent resets it to zero, so ten minutes without an interstitial
    /// gives 10.
    /// </summary>
    public static float TimeOdRekamy;
    void OnApplicationPause(bool FocusPaused)
    {
    }
    public int NalDoBaneru;
    /// <summary>
    /// Loaded in Awake from the saved key and set to true by DoubleCoinEnable, which also saves it.
    /// </summary>
    public bool WykupioneDoubleCoin;
    /// <summary>
    /// Counts calls in a persisted cycle of 1, 2, 3, 4, 0 and requests an interstitial when the
    /// count reaches 4, so one call in five shows one in the non-full version. Example: a stored 3
    /// becomes 4, is saved and triggers WlaczInterstitial; a stored 4 becomes 5 and wraps to 0.
    /// </summary>
    public void Naliczanie()
    {
        // Reloaded from storage on each call, so the saved value wins over the field and the cycle
        // continues across sessions.
        NalDoBaneru = Load.LoadInt("NalDoBaneru");
        NalDoBaneru++;
        if (NalDoBaneru > 4) NalDoBaneru = 0;
        Save.SaveInt("NalDoBaneru", NalDoBaneru);
        print("NalDoBaneru" + NalDoBaneru + "!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!");
        if (NalDoBaneru == 4) if (!PelnaWersja) WlaczInterstitial();
    }


    void OnLevelWasLoaded(int i)
    {
    }

    /// <summary>
    /// Requests an interstitial, then waits one second before initializing rewarded ads and showing
    /// the banner. After that it loops forever as the timer behind TimeOdRekamy and ends only if
    /// the coroutine is stopped or this object is destroyed.
    /// </summary>
    IEnumerator CoKilkaSekund()
    {
        RRequestInterstitial();
        yield return new WaitForSeconds(1f);
        InincializeRewardsAds();
        if (!PelnaWersja) WlaczBanerGora();
        while (true)
        {
            yield return new WaitForSeconds(30f);
            TimeOdRekamy += 0.5f;
        }
    }

    public void ShowRewardsAds()
    {
    }

    public void InincializeRewardsAds()
    {
    }

    /// <summary>
    /// Delegates to the static isAdAvai.
    /// </summary>
    public bool CzyRewardsAdsIsREady()
    {
        return isAdAvai();
    }

    public bool CzyInterstitiaGotowa()
    {
        return false;
    }

    public void RRequestInterstitial()
    {
    }

    private void rewardBasedAdReceivedEvent()
    {
    }

    private void rewardBasedAdFailedEvent(string error)
    {
    }

    /// <summary>
    /// Starts the doubling reward. Nagroda waits 0.3 seconds before touching any coins, and both
    /// arguments are ignored.
    /// </summary>
    public void rewardBasedAdRewardedUserEvent(string type, float amount)
    {
        StartCoroutine(Nagroda());
    }

    /// <summary>
    /// Doubles the level's pending coin count and banks the original amount right away. Example:
    /// NaliczanieKasy 150 becomes 300 and TotalCoins rises by 150, which is then saved. Nothing
    /// happens unless IntManager and its KasaLabel both exist.
    /// </summary>
    IEnumerator Nagroda()
    {
        yield return new WaitForSeconds(0.3f);

        if (IntManager.instance != null)
            if (IntManager.instance.KasaLabel != null)
            {
                int lll;

                lll = IntManager.instance.NaliczanieKasy;
                IntManager.instance.NaliczanieKasy = lll * 2;
                Org.instance.TotalCoins += lll;
                Save.SaveInt("TotalCoins", Org.instance.TotalCoins);
            }
    }
    public void WlaczInterstitial()
    {
    }

    /// <summary>
    /// Shows an interstitial only when AdMob reports one is ready. Otherwise it requests a new one
    /// so a later call can succeed.
    /// </summary>
    IEnumerator PokazInterstital()
    {
        if (!PelnaWersja)
        {
            bool gotowa = Prime31.AdMobAndroid.isInterstitialReady();
            Debug.Log("CzyReklamaGotowa?" + gotowa.ToString());
            if (gotowa)
            {
                // The banner is destroyed and one frame is yielded before the interstitial is
                // displayed.
                Prime31.AdMobAndroid.destroyBanner();
                yield return null;
                Prime31.AdMobAndroid.displayInterstitial();
            }
            else
                RRequestInterstitial();
        }
    }

    public void WlaczBanerGora()
    {
    }

    /// <summary>
    /// Maps a store product name to the numeric id the Java pay method receives: small 0, large 1,
    /// mega 2, coin_dubler 3. Any other name sends -1. OnPaySuccess maps the id back to the name.
    /// </summary>
    public void Kup(string nawaSku)
    {
        Debug.Log("productid=" + nawaSku);

        int payId = -1;
        if (nawaSku.Equals("small_coin_pack")) payId = 0;
        if (nawaSku.Equals("large_coin_pack")) payId = 1;
        if (nawaSku.Equals("mega_coin_pack")) payId = 2;
        if (nawaSku.Equals("coin_dubler")) payId = 3;

        pay(payId);
    }

    public void queryInventory()
    {
    }

    void billingSupportedEvent()
    {
    }


    void billingNotSupportedEvent(string error)
    {
    }
    /// <summary>
    /// Grants a coin pack: small 20000, large 50000, mega 500000 coins. It then saves, refreshes
    /// the WinZaMaloK label and IntManager display when they exist, and calls WylaczReklamy. Any
    /// other name, including the empty string OnPaySuccess passes for id 3, does nothing.
    /// </summary>
    public void KupioneMonety(string Nazwa)
    {
        if (Nazwa == "small_coin_pack")
        {
            Org.instance.TotalCoins += 20000;
            Save.SaveInt("TotalCoins", Org.instance.TotalCoins);
            if (WinZaMaloK.instance != null) WinZaMaloK.instance.TotalCoinsLab.text = Org.instance.TotalCoins.ToString();
            if (IntManager.instance != null) IntManager.instance.UpdateTotalCoin();
            WylaczReklamy();
        }
        if (Nazwa == "large_coin_pack")
        {
            Org.instance.TotalCoins += 50000;
            Save.SaveInt("TotalCoins", Org.instance.TotalCoins);
            if (WinZaMaloK.instance != null) WinZaMaloK.instance.TotalCoinsLab.text = Org.instance.TotalCoins.ToString();
            if (IntManager.instance != null) IntManager.instance.UpdateTotalCoin();
            WylaczReklamy();
        }
        if (Nazwa == "mega_coin_pack")
        {
            Org.instance.TotalCoins += 500000;
            Save.SaveInt("TotalCoins", Org.instance.TotalCoins);
            if (WinZaMaloK.instance != null) WinZaMaloK.instance.TotalCoinsLab.text = Org.instance.TotalCoins.ToString();
            if (IntManager.instance != null) IntManager.instance.UpdateTotalCoin();
            WylaczReklamy();
        }
    }


    void WylaczReklamy()
    {
    }

    /// <summary>
    /// Turns double coins on and saves both flags, but only when they are not already set. The menu
    /// swap below still runs on every call while scene index 0 is loaded. There it needs
    /// ReklMenuAndroid.instance with BtnDuble and VDubleMam assigned.
    /// </summary>
    void DoubleCoinEnable()
    {

        if (!Org.instance.DaubleCoin)
        {
            Org.instance.DaubleCoin = true;
            WykupioneDoubleCoin = true;
            Save.SaveBool("WykupioneDoubleCoin", true);
            Save.SaveBool("DaubleCoin", true);
        }
        if (Application.loadedLevel == 0)
        {
            ReklMenuAndroid.instance.BtnDuble.gameObject.SetActive(false);
            ReklMenuAndroid.instance.VDubleMam.gameObject.SetActive(true);
        }

    }

    /// <summary>
    /// Replays owned products. Each coin pack id goes through KupioneMonety, remove_ads through
    /// WylaczReklamy, and coin_dubler through DoubleCoinEnable plus WylaczReklamy; unknown ids are
    /// ignored. Every time this handler runs it processes the whole purchases list again.
    /// </summary>
    void queryInventorySucceededEvent(List<GooglePurchase> purchases, List<GoogleSkuInfo> skus)
    {
        Debug.Log(string.Format("queryInventorySucceededEvent. total purchases: {0}, total skus: {1}", purchases.Count, skus.Count));

        _produkts = skus;
        for (int i = 0; i < purchases.Count; i++)
        {
            if (purchases[i].productId == "small_coin_pack")
            {
                Debug.Log("KUPIONE_productId" + purchases[i].productId);
                KupioneMonety("small_coin_pack");
            }
            else if (purchases[i].productId == "large_coin_pack")
            {

                Debug.Log("KUPIONE_productId" + purchases[i].productId);
                KupioneMonety("large_coin_pack");

            }
            else if (purchases[i].productId == "mega_coin_pack")
            {
                Debug.Log("KUPIONE_productId" + purchases[i].productId);
                KupioneMonety("mega_coin_pack");

            }
            else if (purchases[i].productId == "remove_ads")
            {

                Debug.Log("KUPIONE_productId" + purchases[i].productId);
                WylaczReklamy();

            }
            else if (purchases[i].productId == "coin_dubler")
            {

                Debug.Log("KUPIONE_productId" + purchases[i].productId);
                DoubleCoinEnable();
                WylaczReklamy();

            }
        }
        Prime31.Utils.logObject(purchases);
        Prime31.Utils.logObject(skus);
    }

    void queryInventoryFailedEvent(string error)
    {
        Debug.Log("queryInventoryFailedEvent: " + error);

    }

    void purchaseSucceededEvent(GooglePurchase purchase)
    {
        Debug.Log("purchaseSucceededEvent: " + purchase);
    }

    void purchaseFailedEvent(string error, int response)
    {
        Debug.Log("purchaseFailedEvent: " + error + ", response: " + response);
    }

    void dismissingScreenEvent()
    {
        Debug.Log("dismissingScreenEvent");
    }

    void failedToReceiveAdEvent(string error)
    {
        Debug.Log("failedToReceiveAdEvent: " + error);
    }

    void leavingApplicationEvent()
    {
        Debug.Log("leavingApplicationEvent");
    }

    void presentingScreenEvent()
    {
        Debug.Log("presentingScreenEvent");
    }

    void receivedAdEvent()
    {
        Debug.Log("receivedAdEvent");
    }

    void interstitialDismissingScreenEvent()
    {
        Debug.Log("interstitialDismissingScreenEvent");
    }

    void interstitialFailedToReceiveAdEvent(string error)
    {
        Debug.Log("interstitialFailedToReceiveAdEvent: " + error);
    }

    void interstitialLeavingApplicationEvent()
    {
        Debug.Log("interstitialLeavingApplicationEvent");
    }

    void interstitialPresentingScreenEvent()
    {
        Debug.Log("interstitialPresentingScreenEvent");
        // Resets the minute counter that CoKilkaSekund advances.
        TimeOdRekamy = 0.0f;
    }

    void interstitialReceivedAdEvent()
    {
        Debug.Log("interstitialReceivedAdEvent");
    }

    /// <summary>
    /// Logs one path per Transform under gameObject, inactive ones included. Each path is built by
    /// walking parents up to the scene root, so it starts at the root rather than at gameObject,
    /// for example Root/Panel/Button.
    /// </summary>
    public static void GetTransform(GameObject gameObject, string name)
    {
        Debug.Log(name + " GetTransform begin -----------------------------------");
        int a = gameObject.GetComponentsInChildren<Transform>(true).Length;
        for (int i = 0; i < a; i++)
        {
            Transform transform = gameObject.GetComponentsInChildren<Transform>(true)[i].transform;
            string str = transform.name;
            while (transform.parent != null)
            {
                transform = transform.parent;
                str = transform.name + "/" + str;
            }

            Debug.Log(str);

        }
        Debug.Log(name + " GetTransform end -----------------------------------");
    }
    /// <summary>
    /// Same walk as GetTransform, but over UILabel components. Each label's text is logged before
    /// its path, as text--Root/Panel/Label.
    /// </summary>
    public static void GetUITextHave(GameObject gameObject, string name)
    {
        Debug.Log(name + " GetUITextHave----------------------- begin");
        int a = gameObject.GetComponentsInChildren<UILabel>(true).Length;
        for (int i = 0; i < a; i++)
        {
            Transform transform = gameObject.GetComponentsInChildren<UILabel>(true)[i].transform;
            string str = transform.name;
            while (transform.parent != null)
            {
                transform = transform.parent;
                str = transform.name + "/" + str;
            }
            Debug.Log(gameObject.GetComponentsInChildren<UILabel>(true)[i].text + "--" + str);


        }
        Debug.Log(name + " GetUITextHave--------------------- end");
    }

    /// <summary>
    /// Depth-first, pre-order search by exact name. It checks parent itself first, then its
    /// children in index order, and returns the first match, or null when nothing in the subtree
    /// matches. Inactive objects are searched too, because it walks transform children directly.
    /// </summary>
    public static GameObject FindGameObject(GameObject parent,string name)
    {
        if (parent.name == name)
        {
            return parent;
        }
        for (int i = 0, imax = parent.transform.childCount; i < imax; ++i)
        {
            GameObject targetObj = FindGameObject(parent.transform.GetChild(i).gameObject, name);
            if (targetObj != null)
                return targetObj;
        }
        return null;
    }

    /// <summary>
    /// Parses the ad id, and int.Parse throws if the string is not an integer. Id 1 runs the close
    /// or revive flow and refreshes coin displays, 2 triggers the doubling reward, and 3 adds 200
    /// coins. Other ids are only logged.
    /// </summary>
    public void OnShowAdSuccess(string adId)
    {
        Debug.Log("OnShowAdSuccess------------" + adId);
        int id = int.Parse(adId);
        if (id == 1)
        {

            if (BtnClosZaMKasy.instance != null) BtnClosZaMKasy.instance.OnClick();

            if (Revive.instance != null) Revive.instance.Odradzaaaj();
            if (WinZaMaloK.instance != null) WinZaMaloK.instance.TotalCoinsLab.text = Org.instance.TotalCoins.ToString();
            if (IntManager.instance != null) IntManager.instance.UpdateTotalCoin();
            if (BtnWatchAds.instance != null) BtnWatchAds.instance.CalyButton.SetActive(false);
        }

        if (id == 2)
        {
            rewardBasedAdRewardedUserEvent("", 0f);
        }

        if (id == 3)
        {
            AddCoin(200);
        }
    }

    public void OnShowAdFail(string adId)
    {
        Debug.Log("OnShowAdFail------------" + adId);
    }

    /// <summary>
    /// Routes ad requests to the Android activity by id: -1 loads a banner, 0 loads an interstitial
    /// subject to the open counter, and positive ids load a rewarded video. When isAdAvai is false
    /// it returns early, showing a toast only for positive ids.
    /// </summary>
    public static void loadAd(int adId)
    {
        Debug.Log("ggad:loadAd-" + adId + isAdAvai().ToString());
        if (!isAdAvai())
        {
            if (adId > 0)
            {
                try
                {
                    AndroidJavaClass jc2 = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                    AndroidJavaObject jo2 = jc2.GetStatic<AndroidJavaObject>("currentActivity");
                    jo2.Call("toast", "暂无广告");
                }
                catch (System.Exception)
                {
                    Debug.Log("toast ERROR");
                }
            }
            return;
        }
        try
        {
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            if (adId == -1)
            {
                jo.Call("loadBannerAd", adId);
            }
            else if (adId == 0)
            {
                // Counts interstitial requests in PlayerPrefs and treats a negative stored value
                // as 0. Only nonzero multiples of 5 load one: counts 0 to 4 load none, 5 loads
                // one, and so does 10. The counter is incremented on every call either way.
                int open_count = PlayerPrefs.GetInt("open_count", 0);
                if (open_count < 0)
                {
                    open_count = 0;
                }
                if (open_count != 0 && (open_count % 5) == 0)
                {
                    jo.Call("loadInterstitialAd", adId);
                }
                PlayerPrefs.SetInt("open_count", (open_count + 1));

            }
            else
            {
                jo.Call("loadRewardVideoAd", adId);
            }

        }
        catch (System.Exception)
        {
            Debug.Log("loadad ERROR");
        }
    }

    /// <summary>
    /// Maps the payment id back to a product name as in Kup; int.Parse throws on a non-numeric id.
    /// Id 3 enables double coins and then passes an empty name to KupioneMonety, which grants
    /// nothing.
    /// </summary>
    public void OnPaySuccess(string payId)
    {
        Debug.Log("OnPaySuccess=" + payId);
        string nawaSku = "";
        int payIdInt = int.Parse(payId);
        if (payIdInt==0)
        {
            nawaSku = "small_coin_pack";
        }
        if (payIdInt == 1)
        {
            nawaSku = "large_coin_pack";
        }
        if (payIdInt == 2)
        {
            nawaSku = "mega_coin_pack";
        }
        if (payIdInt == 3) DoubleCoinEnable();
        KupioneMonety(nawaSku);
    }

    public void OnPayFail(string payId)
    {
        Debug.Log("OnPayFail=" + payId);
    }

    public void OnPayCancel(string payId)
    {
        Debug.Log("OnPayCancel=" + payId);
    }

    /// <summary>
    /// Calls the activity's pay method with the id. Any exception is caught and only logged, so a
    /// failed call returns normally with no result from this method.
    /// </summary>
    public static void pay(int payId)
    {
        try
        {
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("pay", payId);
        }
        catch (System.Exception)
        {
            Debug.Log("pay ERROR");
        }
    }

    /// <summary>
    /// Unlike pay and loadAd, this method and loadRewardVideoAdByPosition have no try/catch, so an
    /// exception from the Java call reaches the caller.
    /// </summary>
    public static void loadInterstitialAdByPosition(string position)
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        jo.Call("loadInterstitialAdByPosition", position);
    }

    public static void loadRewardVideoAdByPosition(string position)
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        jo.Call("loadRewardVideoAdByPosition", position);
    }

    public static bool isAdAvai()
    {
        return false;

    }

    /// <summary>
    /// Adds the amount, saves it and refreshes IntManager. Unlike KupioneMonety it does not update
    /// the WinZaMaloK label, and a negative amount subtracts coins.
    /// </summary>
    public static void AddCoin(int amount)
    {
        Org.instance.TotalCoins += amount;
        Save.SaveInt("TotalCoins", Org.instance.TotalCoins);
        if (IntManager.instance != null) IntManager.instance.UpdateTotalCoin();

    }

    /// <summary>
    /// Finds a target, sets its active state, and returns it, or null when nothing matches, in
    /// which case nothing changes. A match among the descendants overrides a match on parent
    /// itself: if parent and one of its children are both named A, the child is the one toggled.
    /// </summary>
    public static GameObject SetGameObjectActive(GameObject parent, string name,bool active)
    {
        GameObject temp = null;
        if (parent.name == name)
        {
            temp = parent;

        }
        for (int i = 0, imax = parent.transform.childCount; i < imax; ++i)
        {
            GameObject targetObj = FindGameObject(parent.transform.GetChild(i).gameObject, name);
            if (targetObj != null)
            {
                temp = targetObj;
                break;
            }

        }
        if (temp != null)
        {
            temp.SetActive(active);
        }
        return temp;
    }

    // 查找对象
    public static List<GameObject> FindGameObjects(GameObject parent, string name)
    {
        // Searches only the subtrees of direct children, not parent itself, and adds at most the
        // first match from each child. So two matches under one child yield one entry.
        List<GameObject> ret = new List<GameObject>();
        for (int i = 0, imax = parent.transform.childCount; i < imax; ++i)
        {
            Transform transform = parent.transform.GetChild(i);
            Debug.Log("name="+ transform.name);
            GameObject targetObj = FindGameObject(parent.transform.GetChild(i).gameObject, name);
            if (targetObj != null)
                ret.Add(targetObj);
        }
        return ret;
    }

    /// <summary>
    /// Grants coins for a comma-separated list of payment ids in a single AddCoin call, using the
    /// same pack sizes as KupioneMonety. Example: "0,2" adds 520000, "0,,1" skips the empty entry
    /// and adds 70000, and "3" only enables double coins. A non-numeric entry makes int.Parse throw
    /// before any coins are added.
    /// </summary>
    public static void AddExMoney(string payIds)
    {
        if (string.IsNullOrEmpty(payIds))
        {
            return;
        }
        Debug.Log("AddExMoney payIds:" + payIds);
        string[] payIdArr = payIds.Split(',');
        int totalAmount = 0;
        foreach (var payId in payIdArr)
        {
            Debug.Log("AddExMoney:" + payId);
            if (string.IsNullOrEmpty(payId))
            {
                continue;
            }
            int payIdInt = int.Parse(payId);

            if (payIdInt==0)
            {
                totalAmount += 20000;
            }

            if (payIdInt == 1)
            {
                totalAmount += 50000;
            }
            if (payIdInt == 2)
            {
                totalAmount += 500000;
            }
            // Needs the static instance to be set, because this static method calls an instance
            // method through it.
            if (payIdInt == 3) instance.DoubleCoinEnable();
        }
        if (totalAmount > 0)
        {
            AddCoin(totalAmount);
        }
    }
}
