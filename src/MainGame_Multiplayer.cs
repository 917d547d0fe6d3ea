using System;
using Boo.Lang.Runtime;

/// <summary>
/// The multiplayer match scene's script. FindingAPlayer writes player 2's label into
/// player2ScoreText.
/// </summary>
[Serializable]
public class MainGame_Multiplayer : UnityEngine.MonoBehaviour
{
    public UnityEngine.TextMesh player2ScoreText;
    public MainGame_Multiplayer()
    {
    }
}
