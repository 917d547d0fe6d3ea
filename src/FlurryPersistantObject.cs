/*
 * Opens and closes FlurryAndroid analytics sessions for the app's whole lifetime. Start keeps its
 * GameObject across scene loads and opens a session with the ID that the stored appstore value
 * selects. OnApplicationPause ends the session on pause and may reopen one on resume, and
 * OnApplicationQuit ends it. The store value and the IDs are read from PlayerPrefs, so the keys
 * that GlobalSettingsAndVariables writes in its Awake must exist before Start runs. Every Awake in
 * a loaded scene runs before any Start there, which gives that order.
 */
using System;
using Boo.Lang.Runtime;

[Serializable]
public class FlurryPersistantObject : UnityEngine.MonoBehaviour
{
    public FlurryPersistantObject()
    {
    }
    public virtual void Start()
    {
        UnityEngine.Debug.Log("###############Start() called in FlurryAndroidPersistentObject.js");
        // DontDestroyOnLoad keeps this object, with its pause and quit callbacks, alive when later
        // scenes load. Without it the session calls would stop at the first scene change.
        UnityEngine.Object.DontDestroyOnLoad(this.gameObject);
        // Each branch pairs one appstore string with its own flurry_ key, using an exact,
        // case-sensitive comparison, and each test reads the preference again. If the value
        // matches none of the ten strings, no session starts.
        if (UnityEngine.PlayerPrefs.GetString("appstore") == "google")
        {
            FlurryAndroid.onStartSession(UnityEngine.PlayerPrefs.GetString("flurry_googlePlayID"), false, false);
        }
        else
        {
            if (UnityEngine.PlayerPrefs.GetString("appstore") == "amazon")
                FlurryAndroid.onStartSession(UnityEngine.PlayerPrefs.GetString("flurry_amazonID"), false, false);
            else
            {
                if (UnityEngine.PlayerPrefs.GetString("appstore") == "noAds")
                    FlurryAndroid.onStartSession(UnityEngine.PlayerPrefs.GetString("flurry_noAds"), false, false);
                else
                {
                    if (UnityEngine.PlayerPrefs.GetString("appstore") == "samsung")
                        FlurryAndroid.onStartSession(UnityEngine.PlayerPrefs.GetString("flurry_samsung"), false, false);
                    else
                    {
                        if (UnityEngine.PlayerPrefs.GetString("appstore") == "androidPit")
                            FlurryAndroid.onStartSession(UnityEngine.PlayerPrefs.GetString("flurry_androidPit"), false, false);
                        else
                        {
                            if (UnityEngine.PlayerPrefs.GetString("appstore") == "slideme")
                                FlurryAndroid.onStartSession(UnityEngine.PlayerPrefs.GetString("flurry_slideme"), false, false);
                            else
                            {
                                if (UnityEngine.PlayerPrefs.GetString("appstore") == "TStore")
                                    FlurryAndroid.onStartSession(UnityEngine.PlayerPrefs.GetString("flurry_TStore"), false, false);
                                else
                                {
                                    if (UnityEngine.PlayerPrefs.GetString("appstore") == "getjar")
                                        FlurryAndroid.onStartSession(UnityEngine.PlayerPrefs.GetString("flurry_getjar"), false, false);
                                    else
                                    {
                                        if (UnityEngine.PlayerPrefs.GetString("appstore") == "vodaphone")
                                            FlurryAndroid.onStartSession(UnityEngine.PlayerPrefs.GetString("flurry_vodaphone"), false, false);
                                        else
                                        {
                                            if (UnityEngine.PlayerPrefs.GetString("appstore") == "appchina")
                                            {
                                                FlurryAndroid.onStartSession(UnityEngine.PlayerPrefs.GetString("flurry_appchina"), false, false);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
    public virtual void OnApplicationPause(bool pause)
    {
        UnityEngine.Debug.Log(
        RuntimeServices.op_Addition("###############OnApplicationPause() called in FlurryAndroidPersistentObject.js. Game paused = ", pause.ToString()));
        // A pause ends the session. On resume, only the first two store values reopen one, using
        // the same keys as Start; for any other value this method starts nothing.
        if (pause)
            FlurryAndroid.onEndSession();
        else
        {
            if (UnityEngine.PlayerPrefs.GetString("appstore") == "google")
                FlurryAndroid.onStartSession(UnityEngine.PlayerPrefs.GetString("flurry_googlePlayID"), false, false);
            else
            {
                if (UnityEngine.PlayerPrefs.GetString("appstore") == "amazon")
                {
                    FlurryAndroid.onStartSession(UnityEngine.PlayerPrefs.GetString("flurry_amazonID"), false, false);
                }
            }
        }
    }
    public virtual void OnApplicationQuit()
    {
        UnityEngine.Debug.Log("###############OnApplicationQuit() called in FlurryAndroidPersistentObject.js - FlurryAndroid.onEndSession(); called");
        FlurryAndroid.onEndSession();
    }
    /// <summary>
    /// The name logged is eventNameIN with the store's ID added directly after it, with no
    /// separator. Only the first two store values log anything.
    /// </summary>
    public virtual void TrackEvent(string eventNameIN)
    {
        if (UnityEngine.PlayerPrefs.GetString("appstore") == "google")
            FlurryAndroid.logEvent(RuntimeServices.op_Addition(eventNameIN, UnityEngine.PlayerPrefs.GetString("flurry_googlePlayID")));
        else
        {
            if (UnityEngine.PlayerPrefs.GetString("appstore") == "amazon")
            {
                FlurryAndroid.logEvent(RuntimeServices.op_Addition(eventNameIN, UnityEngine.PlayerPrefs.GetString("flurry_amazonID")));
            }
        }
    }
}
