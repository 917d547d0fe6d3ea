/*
 * Runs the splash scene: counts how many times it has started, adds 300 to totalCash on the first
 * start, sets a 60 fps target and loads TheMenu after four seconds.
 */
using System;
using Boo.Lang.Runtime;

[Serializable]
public class LogoScene : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject dearPlayers;
    public LogoScene()
    {
    }
    public virtual void Start()
    {
        UnityEngine.PlayerPrefs.SetInt("firstTimePlayed", UnityEngine.PlayerPrefs.GetInt("firstTimePlayed") + 1);
        // GetInt returns 0 for a missing key, so the counter equals 1 only on the first run ever.
        if (UnityEngine.PlayerPrefs.GetInt("firstTimePlayed") == 1)
            UnityEngine.PlayerPrefs.SetInt("totalCash", UnityEngine.PlayerPrefs.GetInt("totalCash") + 300);
        UnityEngine.Application.targetFrameRate = 60;
        Invoke("LoadNextScene", 4);
    }
    public virtual void LoadNextScene()
    {
        UnityEngine.Application.LoadLevel("TheMenu");
    }
}
