// Stand-in for Unity Ads (UnityEngine.Advertisements), an ad service that cannot be had here. No
// video plays: showing an ad prints one line, and a rewarded view is reported finished at once.
using System;

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        static string gameId;

        public static bool isShowing { get; }

        public static void Initialize(string gameId, bool testMode)
        {
            Advertisement.gameId = gameId;
        }

        public static bool IsReady()
        {
            return !string.IsNullOrEmpty(gameId);
        }

        public static void Show()
        {
            Console.WriteLine("Unity Ads: video ad shown");
        }

        public static void Show(string placementId, ShowOptions showOptions)
        {
            Console.WriteLine("Unity Ads: " + placementId + " shown");
            showOptions.resultCallback(ShowResult.Finished);
        }
    }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback { get; set; }
    }

    public enum ShowResult
    {
        Failed,
        Skipped,
        Finished
    }
}
