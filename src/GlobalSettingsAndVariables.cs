/*
 * Holds the per-store ad, analytics and link settings entered in the inspector and copies them
 * into PlayerPrefs in Awake, where other scripts read them by key. FlurryPersistantObject, for
 * example, reads appstore and the flurry_ keys in its Start. Every Awake in a loaded scene runs
 * before any Start there, so readers that wait until Start see this run's values. Each key string
 * is spelled exactly like the field it copies. Awake ends by starting the AppLovin SDK.
 */
using System;
using Boo.Lang.Runtime;

[Serializable]
public class GlobalSettingsAndVariables : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Awake stores the enum member's name, not its number. The member names must therefore match
    /// exactly the strings that other scripts compare against.
    /// </summary>
    public AppStores appstore;
    /// <summary>
    /// One ad ID per store, each copied to a PlayerPrefs key with the same name as the field.
    /// </summary>
    public string googlePlay_admobID;
    public string ios_admobID;
    public string slideme_admobID;
    public string samsung_admobID;
    public string androidPit_admobID;
    public string TStore_admobID;
    public string getjar_admobID;
    public string vodaphone_admobID;
    public string appchina_admobID;
    public string amazon_amazonAdsID;
    /// <summary>
    /// Each store has an ID and an app signature, and each half is copied to its own key.
    /// </summary>
    public string googlePlay_chartboostID;
    public string googlePlay_chartboostAppSignature;
    public string amazon_chartboostID;
    public string amazon_chartboostAppSignature;
    public string ios_chartboostID;
    public string ios_chartboostAppSignature;
    public string TStore_chartboostID;
    public string TStore_chartboostAppSignature;
    public string appLovinSDKkey;
    public string slideme_chartboostID;
    public string slideme_chartboostAppSignature;
    public string samsung_chartboostID;
    public string samsung_chartboostAppSignature;
    public string androidPit_chartboostID;
    public string androidPit_chartboostAppSignature;
    public string getjar_chartboostID;
    public string getjar_chartboostAppSignature;
    public string vodaphone_chartboostID;
    public string vodaphone_chartboostAppSignature;
    public string appchina_chartboostID;
    public string appchina_chartboostAppSignature;
    /// <summary>
    /// The constructor sets these six link fields to empty strings, so a link never set in the
    /// inspector is stored as an empty string.
    /// </summary>
    public string moreGamesPage_googlePlay;
    public string moreGamesPage_amazon;
    public string moreGamesPage_ios;
    public string rateGameLink_googlePlay;
    public string rateGameLink_amazon;
    public string rateGameLink_ios;
    /// <summary>
    /// Analytics IDs, one per store value. FlurryPersistantObject chooses among these keys by the
    /// appstore string.
    /// </summary>
    public string flurry_googlePlayID;
    public string flurry_amazonID;
    public string flurry_iOSID;
    public string flurry_noAds;
    public string flurry_samsung;
    public string flurry_androidPit;
    public string flurry_slideme;
    public string flurry_TStore;
    public string flurry_getjar;
    public string flurry_vodaphone;
    public string flurry_appchina;
    public int numberOfTimesNeededToPlayForRateGameToAppear;
    public GlobalSettingsAndVariables()
    {
        moreGamesPage_googlePlay = string.Empty;
        moreGamesPage_amazon = string.Empty;
        moreGamesPage_ios = string.Empty;
        rateGameLink_googlePlay = string.Empty;
        rateGameLink_amazon = string.Empty;
        rateGameLink_ios = string.Empty;
        numberOfTimesNeededToPlayForRateGameToAppear = 15;
    }
    public virtual void Awake()
    {
        // Logging straight after storing shows the active store value at startup.
        UnityEngine.PlayerPrefs.SetString("appstore", appstore.ToString());
        UnityEngine.Debug.Log(UnityEngine.PlayerPrefs.GetString("appstore"));
        // PlayerPrefs keeps values between runs, but each Awake writes them again, so inspector
        // changes take effect the next time this object wakes.
        UnityEngine.PlayerPrefs.SetString("googlePlay_admobID", googlePlay_admobID);
        UnityEngine.PlayerPrefs.SetString("ios_admobID", ios_admobID);
        UnityEngine.PlayerPrefs.SetString("slideme_admobID", slideme_admobID);
        UnityEngine.PlayerPrefs.SetString("samsung_admobID", samsung_admobID);
        UnityEngine.PlayerPrefs.SetString("androidPit_admobID", androidPit_admobID);
        UnityEngine.PlayerPrefs.SetString("TStore_admobID", TStore_admobID);
        UnityEngine.PlayerPrefs.SetString("getjar_admobID", getjar_admobID);
        UnityEngine.PlayerPrefs.SetString("vodaphone_admobID", vodaphone_admobID);
        UnityEngine.PlayerPrefs.SetString("appchina_admobID", appchina_admobID);
        UnityEngine.PlayerPrefs.SetString("googlePlay_chartboostID", googlePlay_chartboostID);
        UnityEngine.PlayerPrefs.SetString("googlePlay_chartboostAppSignature", googlePlay_chartboostAppSignature);
        UnityEngine.PlayerPrefs.SetString("amazon_chartboostID", amazon_chartboostID);
        UnityEngine.PlayerPrefs.SetString("amazon_chartboostAppSignature", amazon_chartboostAppSignature);
        UnityEngine.PlayerPrefs.SetString("ios_chartboostID", ios_chartboostID);
        UnityEngine.PlayerPrefs.SetString("ios_chartboostAppSignature", ios_chartboostAppSignature);
        UnityEngine.PlayerPrefs.SetString("appLovinSDKkey", appLovinSDKkey);
        UnityEngine.PlayerPrefs.SetString("slideme_chartboostID", slideme_chartboostID);
        UnityEngine.PlayerPrefs.SetString("slideme_chartboostAppSignature", slideme_chartboostAppSignature);
        UnityEngine.PlayerPrefs.SetString("samsung_chartboostID", samsung_chartboostID);
        UnityEngine.PlayerPrefs.SetString("samsung_chartboostAppSignature", samsung_chartboostAppSignature);
        UnityEngine.PlayerPrefs.SetString("androidPit_chartboostID", androidPit_chartboostID);
        UnityEngine.PlayerPrefs.SetString("androidPit_chartboostAppSignature", androidPit_chartboostAppSignature);
        UnityEngine.PlayerPrefs.SetString("TStore_chartboostID", TStore_chartboostID);
        UnityEngine.PlayerPrefs.SetString("TStore_chartboostAppSignature", TStore_chartboostAppSignature);
        UnityEngine.PlayerPrefs.SetString("getjar_chartboostID", getjar_chartboostID);
        UnityEngine.PlayerPrefs.SetString("getjar_chartboostAppSignature", getjar_chartboostAppSignature);
        UnityEngine.PlayerPrefs.SetString("vodaphone_chartboostID", vodaphone_chartboostID);
        UnityEngine.PlayerPrefs.SetString("vodaphone_chartboostAppSignature", vodaphone_chartboostAppSignature);
        UnityEngine.PlayerPrefs.SetString("appchina_chartboostID", appchina_chartboostID);
        UnityEngine.PlayerPrefs.SetString("appchina_chartboostAppSignature", appchina_chartboostAppSignature);
        UnityEngine.PlayerPrefs.SetString("amazon_amazonAdsID", amazon_amazonAdsID);
        UnityEngine.PlayerPrefs.SetString("moreGamesPage_googlePlay", moreGamesPage_googlePlay);
        UnityEngine.PlayerPrefs.SetString("moreGamesPage_amazon", moreGamesPage_amazon);
        UnityEngine.PlayerPrefs.SetString("moreGamesPage_ios", moreGamesPage_ios);
        UnityEngine.PlayerPrefs.SetString("rateGameLink_googlePlay", rateGameLink_googlePlay);
        UnityEngine.PlayerPrefs.SetString("rateGameLink_amazon", rateGameLink_amazon);
        UnityEngine.PlayerPrefs.SetString("rateGameLink_ios", rateGameLink_ios);
        UnityEngine.PlayerPrefs.SetString("flurry_googlePlayID", flurry_googlePlayID);
        UnityEngine.PlayerPrefs.SetString("flurry_amazonID", flurry_amazonID);
        UnityEngine.PlayerPrefs.SetString("flurry_iOSID", flurry_iOSID);
        UnityEngine.PlayerPrefs.SetString("flurry_noAds", flurry_noAds);
        UnityEngine.PlayerPrefs.SetString("flurry_samsung", flurry_samsung);
        UnityEngine.PlayerPrefs.SetString("flurry_androidPit", flurry_androidPit);
        UnityEngine.PlayerPrefs.SetString("flurry_slideme", flurry_slideme);
        UnityEngine.PlayerPrefs.SetString("flurry_TStore", flurry_TStore);
        UnityEngine.PlayerPrefs.SetString("flurry_getjar", flurry_getjar);
        UnityEngine.PlayerPrefs.SetString("flurry_vodaphone", flurry_vodaphone);
        UnityEngine.PlayerPrefs.SetString("flurry_appchina", flurry_appchina);
        // This is an int key written with SetInt, so readers must use GetInt. GetInt on a missing
        // key returns 0, so readers see 15 only after this Awake has run at least once.
        UnityEngine.PlayerPrefs.SetInt("numberOfTimesNeededToPlayForRateGameToAppear",
                                       numberOfTimesNeededToPlayForRateGameToAppear);
        // Runs last, after appLovinSDKkey has already been written to PlayerPrefs.
        AppLovin.InitializeSdk();
    }
}
