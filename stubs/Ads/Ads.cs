// Stand-in for Unity Ads (UnityEngine.Advertisements) and Unity Analytics (UnityEngine.Analytics).
// Ads are ready once initialised, and Show answers ShowResult.Finished through the options' callback
// at once; CustomEvent prints the event.
using System;
using System.Collections.Generic;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback { get; set; }
    }

    public static class Advertisement
    {
        static bool initialized;
        public static void Initialize(string gameId) { initialized = true; }
        public static bool IsReady(string placementId) { return initialized; }
        public static void Show(string placementId, ShowOptions options)
        {
            if (options.resultCallback != null) options.resultCallback(ShowResult.Finished);
        }
    }
}

namespace UnityEngine.Analytics
{
    public static class Analytics
    {
        public static void CustomEvent(string customEventName, IDictionary<string, object> eventData)
        {
            Debug.Log("Analytics.CustomEvent " + customEventName + " " + string.Join(", ", eventData));
        }
    }
}
