using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in's state is static, so all tests stand in this one class and run one by one.
public class ScriptTests : IDisposable
{
    public ScriptTests()
    {
        Dispose();
    }

    public void Dispose()
    {
        // Application.Quit only drops the cached values, so DeleteAll must follow to remove the
        // file; the Flurry statics are outside the engine and are cleared separately. Running this
        // from the constructor as well clears anything a failed earlier test left behind.
        Application.Quit();
        PlayerPrefs.DeleteAll();
        FlurryAndroid.sessionKey = null;
        FlurryAndroid.events.Clear();
    }

    // The splash scene's settings and analytics objects, with each string field holding its own
    // name with "-value" added, after their first frame.
    static FlurryPersistantObject Analytics(AppStores store)
    {
        var settings = new GameObject("GlobalSettingsAndVariables").AddComponent<GlobalSettingsAndVariables>();
        settings.appstore = store;
        foreach (var field in typeof(GlobalSettingsAndVariables).GetFields().Where(field => field.FieldType == typeof(string)))
            field.SetValue(settings, field.Name + "-value");
        var analytics = new GameObject("FlurryPersistantObject").AddComponent<FlurryPersistantObject>();
        // One frame is enough for Awake and Start of both components to run.
        Application.Run(0.02f);
        return analytics;
    }

    static string FlurryKey(AppStores store)
    {
        // Google and amazon use their own field names; every other store uses "flurry_" plus the
        // member name, for example samsung gives "flurry_samsung-value".
        return (store == AppStores.google ? "flurry_googlePlayID" : store == AppStores.amazon ? "flurry_amazonID" : "flurry_" + store) + "-value";
    }

    static GrassSpannerScript Spanner(float moveSpeed)
    {
        var grass = new GameObject("FrontGrass", false);
        grass.AddComponent<FrontGrassScript>();
        var spanner = new GameObject("FrontGrassSpanner").AddComponent<GrassSpannerScript>();
        spanner.grass = grass;
        spanner.moveSpeed = moveSpeed;
        return spanner;
    }

    [Fact]
    public void SplashCountsTheFirstLaunchGrantsCoinsAndLoadsTheMenuAfterFourSeconds()
    {
        new GameObject("LogoScene").AddComponent<LogoScene>();
        // 3.9 s is 195 frames, just short of the 4 s load; the next 0.2 s takes the clock to 4.1
        // s.
        Application.Run(3.9f);
        Assert.Equal(1, PlayerPrefs.GetInt("firstTimePlayed"));
        Assert.Equal(300, PlayerPrefs.GetInt("totalCash"));
        Assert.Equal(60, Application.targetFrameRate);
        Assert.Null(Application.loadedLevelName);
        Application.Run(0.2f);
        Assert.Equal("TheMenu", Application.loadedLevelName);
    }

    [Fact]
    public void SplashSecondLaunchCountsTwoAndGrantsNoMoreCoins()
    {
        new GameObject("LogoScene").AddComponent<LogoScene>();
        Application.Run(0.02f);
        // Quit clears the cached values but keeps the file, so the second splash reads the first
        // run's count and cash as a relaunch would.
        Application.Quit();
        new GameObject("LogoScene").AddComponent<LogoScene>();
        Application.Run(0.02f);
        Assert.Equal(2, PlayerPrefs.GetInt("firstTimePlayed"));
        Assert.Equal(300, PlayerPrefs.GetInt("totalCash"));
    }

    [Fact]
    public void SettingsAreWrittenToPlayerPrefsAndAppLovinGetsItsKey()
    {
        Analytics(AppStores.samsung);
        Assert.Equal("samsung", PlayerPrefs.GetString("appstore"));
        foreach (var field in typeof(GlobalSettingsAndVariables).GetFields().Where(field => field.FieldType == typeof(string)))
            Assert.Equal(field.Name + "-value", PlayerPrefs.GetString(field.Name));
        // Set by the scripts themselves, not through the string fields the helper fills.
        Assert.Equal(15, PlayerPrefs.GetInt("numberOfTimesNeededToPlayForRateGameToAppear"));
        Assert.Equal("appLovinSDKkey-value", AppLovin.sdkKey);
    }

    [Fact]
    public void SessionStartsWithTheStoresOwnKeyAndSurvivesLoadLevel()
    {
        foreach (var store in Enum.GetValues<AppStores>())
        {
            // Resets the scene and clock between stores; the PlayerPrefs file stays, but the
            // helper writes every key again.
            Application.Quit();
            Analytics(store);
            Assert.Equal(FlurryKey(store), FlurryAndroid.sessionKey);
            Application.LoadLevel("TheMenu");
            Assert.NotNull(GameObject.Find("FlurryPersistantObject"));
            Assert.Null(GameObject.Find("GlobalSettingsAndVariables"));
        }
    }

    [Theory]
    [InlineData(AppStores.google, true)]
    [InlineData(AppStores.amazon, true)]
    [InlineData(AppStores.samsung, false)]
    public void PauseEndsTheSessionResumeRestartsItForGoogleAndAmazonQuitEndsIt(AppStores store, bool restarts)
    {
        var analytics = Analytics(store);
        analytics.OnApplicationPause(true);
        // Pausing ends the session for every store, including those that do not restart it.
        Assert.Null(FlurryAndroid.sessionKey);
        analytics.OnApplicationPause(false);
        Assert.Equal(restarts ? FlurryKey(store) : null, FlurryAndroid.sessionKey);
        analytics.OnApplicationQuit();
        Assert.Null(FlurryAndroid.sessionKey);
    }

    [Theory]
    [InlineData(AppStores.google, true)]
    [InlineData(AppStores.amazon, true)]
    [InlineData(AppStores.noAds, false)]
    public void TrackEventLogsTheNameWithTheStoresKeyForGoogleAndAmazonOnly(AppStores store, bool logs)
    {
        Analytics(store).TrackEvent("Won");
        // Only google and amazon log, and the logged id is the event name joined directly to the
        // store's key.
        Assert.Equal(logs ? new[] { "Won" + FlurryKey(store) } : new string[0], FlurryAndroid.events);
    }

    [Fact]
    public void MatchmakingConnectsAfterTheWaitAndThenShowsPlayerTwoAndTheTimer()
    {
        var game = new GameObject("MainGame_Multiplayer").AddComponent<MainGame_Multiplayer>();
        game.player2ScoreText = game.gameObject.AddComponent<TextMesh>();
        var match = new GameObject("FindingAMatch");
        var text = match.AddComponent<TextMesh>();
        match.AddComponent<Renderer>();
        var finding = match.AddComponent<FindingAPlayer>();
        // Setting both bounds to 2 makes the wait a fixed 2 s, so 1.9 s falls just before it and
        // 2.1 s just after.
        finding.minTime = finding.maxTime = 2;
        finding.timerGO = new GameObject("Timer");
        Application.Run(1.9f);
        Assert.StartsWith("Finding A Match", text.text);
        Assert.Equal("player\n0", game.player2ScoreText.text);
        Assert.False(finding.timerGO.activeSelf);
        Application.Run(0.2f);
        int playerNo = PlayerPrefs.GetInt("Player2No");
        // The bounds show the range the script draws the player number from.
        Assert.InRange(playerNo, 1002, 19998);
        Assert.Equal("Connected to Player no\n" + playerNo, text.text);
        // A further second gives the follow-up step time to show player 2's label and the timer
        // and to clear the match text.
        Application.Run(1);
        Assert.Equal("player" + playerNo + "\n0", game.player2ScoreText.text);
        Assert.False(match.renderer.enabled);
        Assert.True(finding.timerGO.activeSelf);
        Assert.Equal("", text.text);
    }

    [Fact]
    public void SpannerSpawnsGrassAtItsXWithSpawnPositionsYAndZAgainWithinTheInterval()
    {
        var spanner = Spanner(0);
        spanner.transform.position = new Vector3(2, 5, 5);
        spanner.spawnPosition = new Vector3(9, -3, 1);
        spanner.spawnMin = 1.5f;
        spanner.spawnMax = 1.6f;
        // 1.5 s is 75 frames; the test expects exactly one piece by then, with the spanner's x and
        // spawnPosition's y and z.
        Application.Run(1.5f);
        var piece = Assert.Single(UnityEngine.Object.FindObjectsOfType<FrontGrassScript>()).transform.position;
        Assert.Equal((2f, -3f, 1f), (piece.x, piece.y, piece.z));
        // Brings the clock to 1.64 s, past the latest spawn the 1.5 to 1.6 s interval allows after
        // the first frame at 0.02 s.
        Application.Run(0.14f);
        Assert.Equal(2, UnityEngine.Object.FindObjectsOfType<FrontGrassScript>().Length);
    }

    [Fact]
    public void GrassMovesBySpeedTakenAtSpawnEachStepAndIsDestroyedPastEleven()
    {
        var spanner = Spanner(0.5f);
        Application.Run(0.04f);
        var piece = Assert.Single(UnityEngine.Object.FindObjectsOfType<FrontGrassScript>());
        // After 2 frames the piece has taken one step of 0.5.
        Assert.Equal(0.5f, piece.transform.position.x);
        // The piece keeps the speed it had when spawned, so this change must not affect it.
        spanner.moveSpeed = 0.2f;
        Application.Run(0.42f);
        // 21 more steps of 0.5 take x from 0.5 to exactly 11, which is not yet past the limit;
        // halves are exact in float.
        Assert.Equal(11f, piece.transform.position.x);
        Assert.Contains(piece, UnityEngine.Object.FindObjectsOfType<FrontGrassScript>());
        // One more step reaches 11.5, past 11, and the piece is destroyed.
        Application.Run(0.02f);
        Assert.Empty(UnityEngine.Object.FindObjectsOfType<FrontGrassScript>());
    }

    [Fact]
    public void SpeedDecreasesOnlyWhileAboveMinSpeed()
    {
        var spanner = Spanner(0.125f);
        Application.Run(1.02f);
        // One 0.01 step down from 0.125; comparing to 4 decimals absorbs float rounding.
        Assert.Equal(0.115f, spanner.moveSpeed, 4);
        Application.Run(5);
        // Two further 0.01 steps over the next 5 s.
        Assert.Equal(0.095f, spanner.moveSpeed, 4);
        spanner.moveSpeed = 0.045f;
        Application.Run(2);
        // At 0.045 the speed no longer falls, so exact equality holds.
        Assert.Equal(0.045f, spanner.moveSpeed);
    }

    [Theory]
    [InlineData(2, 1.55f, 2.605f)]
    [InlineData(2.9f, 1.1f, 3.01f)]
    public void SpawnIntervalWidensUntilMinReachesOneAndAHalfOrMaxThree(float spawnMax, float lastMin, float lastMax)
    {
        var spanner = Spanner(0);
        spanner.spawnMax = spawnMax;
        // 20 s is 1000 frames, long enough for the interval to reach whichever limit stops it
        // first.
        Application.Run(20);
        Assert.Equal(lastMin, spanner.spawnMin, 3);
        Assert.Equal(lastMax, spanner.spawnMax, 3);
    }

    [Fact]
    public void HandTurnsTowardTheShotUntilBallGeneratedFalse()
    {
        var ball = new GameObject("Ball");
        ball.tag = "Shot";
        ball.transform.position = new Vector3(3, 4, 0);
        var hand = new GameObject("Hand").AddComponent<HandLookAtScript>();
        hand.BallGenerated(true);
        Application.Run(0.02f);
        var turned = hand.transform.rotation;
        // The test expects the turn to involve only the z and w parts of the rotation.
        Assert.Equal((0f, 0f), (turned.x, turned.y));
        Assert.NotEqual(Quaternion.identity, turned);
        ball.transform.position = new Vector3(-3, 4, 0);
        Application.Run(0.02f);
        Assert.NotEqual(turned, hand.transform.rotation);
        turned = hand.transform.rotation;
        hand.BallGenerated(false);
        ball.transform.position = new Vector3(3, 4, 0);
        Application.Run(0.02f);
        // Exact equality proves that after BallGenerated(false) the hand ignores the ball's move.
        Assert.Equal(turned, hand.transform.rotation);
    }
}
