// Stand-in for the AppLovin ad SDK, an ad service that is not rebuilt: InitializeSdk reads the key
// that GlobalSettingsAndVariables wrote to PlayerPrefs, holds it and prints it.
using System;

public class AppLovin
{
    public static string sdkKey;
    public static void InitializeSdk()
    {
        sdkKey = UnityEngine.PlayerPrefs.GetString("appLovinSDKkey");
        Console.WriteLine("AppLovin: SDK initialized with key " + sdkKey);
    }
}
