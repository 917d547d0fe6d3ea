/*
 * Fakes matchmaking for a multiplayer round: after a random wait it picks an opponent number,
 * stores it in PlayerPrefs under Player2No, shows it in the second player's score text, then hides
 * the search display and shows the round timer. Awake caches the scene objects and picks the wait.
 * Start sets the waiting text and starts the MatchFound coroutine, which does the rest.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;

[Serializable]
public class FindingAPlayer : UnityEngine.MonoBehaviour
{
    public float randomTime;
    public float minTime;
    public float maxTime;
    public UnityEngine.TextMesh textMesh;
    public int playerNo;
    public UnityEngine.TextMesh playerNoTextMesh;
    public UnityEngine.GameObject timerGO;
    public UnityEngine.GameObject findAPlayer;
    public MainGame_Multiplayer mainGameMultiplayerScript;
    private int randNo;
    public FindingAPlayer()
    {
    }
    public virtual void Awake()
    {
        mainGameMultiplayerScript = (MainGame_Multiplayer)UnityEngine.GameObject.Find("MainGame_Multiplayer").GetComponent(typeof(MainGame_Multiplayer));
        findAPlayer = UnityEngine.GameObject.Find("FindingAMatch");
        // minTime and maxTime come from the inspector, because Awake reads them before anything
        // else could set them; the float Range includes both ends.
        randomTime = UnityEngine.Random.Range(minTime, maxTime);
        textMesh = (UnityEngine.TextMesh)this.gameObject.GetComponent(typeof(UnityEngine.TextMesh));
        timerGO.SetActive(false);
    }
    public virtual void Start()
    {
        mainGameMultiplayerScript.player2ScoreText.text = "player\n0";
        textMesh.text = "Finding A Match\n(Live longer than other\n player to win  the coins)";
        this.StartCoroutine(this.MatchFound());
    }
    public virtual IEnumerator MatchFound()
    {
        yield return new UnityEngine.WaitForSeconds(randomTime);
        // Integer Range leaves out its upper bound, so opponent numbers run from 1002 to 19998.
        playerNo = UnityEngine.Random.Range(1002, 19999);
        UnityEngine.PlayerPrefs.SetInt("Player2No", playerNo);
        textMesh.text = RuntimeServices.op_Addition("Connected to Player no\n", playerNo.ToString());
        randNo = UnityEngine.Random.Range(1, 3);
        yield return new UnityEngine.WaitForSeconds(1);
        // The number is read back from PlayerPrefs with no space after the word, so playerNo 5000
        // gives "player5000", a line break and 0.
        mainGameMultiplayerScript.player2ScoreText.text =
        RuntimeServices.op_Addition(RuntimeServices.op_Addition("player", UnityEngine.PlayerPrefs.GetInt("Player2No")),
                                    "\n0");
        // Only the renderer of FindingAMatch is turned off; the object itself stays active.
        findAPlayer.renderer.enabled = false;
        timerGO.SetActive(true);
        textMesh.text = string.Empty;
    }
}
