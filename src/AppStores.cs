using System;

/// <summary>
/// The store a build is made for. GlobalSettingsAndVariables writes the member's name to the
/// "appstore" PlayerPrefs key, and FlurryPersistantObject compares it with these names.
/// </summary>
[Serializable]
public enum AppStores
{
    google,
    amazon,
    noAds,
    samsung,
    androidPit,
    slideme,
    TStore,
    getjar,
    vodaphone,
    appchina
}
