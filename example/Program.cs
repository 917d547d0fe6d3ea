// The start: does the host's part that Unity's scene files do, on the engine stand-in in stubs/.
// Usage: dotnet run --project example [store], where store is one of the AppStores names.
using System;
using System.Linq;
using UnityEngine;

// The splash scene.
new GameObject("LogoScene").AddComponent<LogoScene>();
// Defaults to google when no argument is given; a name that is not an AppStores member makes
// Enum.Parse throw before anything runs.
var settings = new GameObject("GlobalSettingsAndVariables").AddComponent<GlobalSettingsAndVariables>();
settings.appstore = args.Length > 0 ? Enum.Parse<AppStores>(args[0]) : AppStores.google;
// Gives every public string field of the settings its own name plus "-value", so the key each
// value lands under in PlayerPrefs can be read from the value itself.
foreach (var field in typeof(GlobalSettingsAndVariables).GetFields().Where(field => field.FieldType == typeof(string)))
    field.SetValue(settings, field.Name + "-value");
var analytics = new GameObject("FlurryPersistantObject").AddComponent<FlurryPersistantObject>();
// Steps one 0.02 s frame at a time until the splash loads "TheMenu", which the tests expect a
// little after 4 s; the load destroys every object that was not kept.
while (Application.loadedLevelName != "TheMenu")
    Application.Run(0.02f);

// The multiplayer match scene.
var game = new GameObject("MainGame_Multiplayer").AddComponent<MainGame_Multiplayer>();
game.player2ScoreText = game.gameObject.AddComponent<TextMesh>();
var match = new GameObject("FindingAMatch");
var matchText = match.AddComponent<TextMesh>();
match.AddComponent<Renderer>();
var finding = match.AddComponent<FindingAPlayer>();
finding.minTime = 2;
finding.maxTime = 5;
finding.timerGO = new GameObject("Timer");
// Made with sceneObject false, so it gets no frame calls of its own and only serves as the pattern
// the spanner copies.
var grass = new GameObject("FrontGrass", false);
grass.AddComponent<FrontGrassScript>();
var spanner = new GameObject("FrontGrassSpanner").AddComponent<GrassSpannerScript>();
spanner.grass = grass;
spanner.spawnPosition = new Vector3(0, -3, 1);
var hand = new GameObject("Hand").AddComponent<HandLookAtScript>();
var ball = new GameObject("Ball");
ball.tag = "Shot";
ball.transform.position = new Vector3(3, 4, 0);
// The hand starts turning toward the object tagged "Shot", so the ball must carry that tag first.
hand.BallGenerated(true);
// Runs 500 frames of 0.02 s, with the spanner, the hand and the matchmaking all ticking in each
// one.
Application.Run(10);

// The app is paused, resumed and quit.
analytics.OnApplicationPause(true);
// Resuming starts the session again only for google and amazon, as the tests check; quitting then
// ends it.
analytics.OnApplicationPause(false);
analytics.OnApplicationQuit();

// Counts only active scene objects, so neither the prefab nor destroyed pieces appear here.
var pieces = UnityEngine.Object.FindObjectsOfType<FrontGrassScript>();
var rotation = hand.transform.rotation;
Console.WriteLine("launches (firstTimePlayed): " + PlayerPrefs.GetInt("firstTimePlayed"));
Console.WriteLine("coins (totalCash): " + PlayerPrefs.GetInt("totalCash"));
Console.WriteLine("level loaded: " + Application.loadedLevelName);
// The label's line break is replaced so the whole line prints on one row.
Console.WriteLine("Player2No: " + PlayerPrefs.GetInt("Player2No") + "; player 2's label: " + game.player2ScoreText.text.Replace("\n", " "));
Console.WriteLine("FindingAMatch text: \"" + matchText.text + "\"; renderer shown: " + match.renderer.enabled + "; timer shown: " + finding.timerGO.activeSelf);
Console.WriteLine("grass pieces: " + pieces.Length + " at x = " + string.Join(", ", pieces.Select(piece => piece.transform.position.x.ToString("0.00"))));
Console.WriteLine("hand rotation: (" + rotation.x + ", " + rotation.y + ", " + rotation.z + ", " + rotation.w + ")");
