// Stand-in for the Flurry analytics SDK's Android plug-in, a service that can't be had here: it
// holds the key of the session running now (null once ended) and the events logged, and prints
// each call.
using System;
using System.Collections.Generic;

public class FlurryAndroid
{
    public static string sessionKey;
    public static List<string> events = new List<string>();
    // The scripts pass false for both options; the stand-in has no use for them.
    public static void onStartSession(string apiKey, bool option1, bool option2)
    {
        sessionKey = apiKey;
        Console.WriteLine("Flurry: session started with key " + apiKey);
    }
    public static void onEndSession()
    {
        Console.WriteLine("Flurry: session with key " + sessionKey + " ended");
        sessionKey = null;
    }
    public static void logEvent(string eventId)
    {
        events.Add(eventId);
        Console.WriteLine("Flurry: event " + eventId);
    }
}
