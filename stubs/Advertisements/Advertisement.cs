// Stand-in for Unity Ads (an ad service). There is no ad network here: no placement is ever
// ready and Show reports Failed. Only a test's own call may make a placement ready or an ad finish.
using System;
using System.Collections.Generic;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        internal static readonly HashSet<string> readyForTest = new HashSet<string>();
        internal static ShowResult resultForTest = ShowResult.Failed;

        public static void Initialize(string gameId) { }

        public static bool IsReady(string placementId) { return readyForTest.Contains(placementId); }

        public static void Show(string placementId) { Show(placementId, new ShowOptions()); }

        public static void Show(string placementId, ShowOptions showOptions)
        {
            ShowResult result = IsReady(placementId) ? resultForTest : ShowResult.Failed;
            if (showOptions.resultCallback != null) showOptions.resultCallback(result);
        }

        internal static void Reset()
        {
            readyForTest.Clear();
            resultForTest = ShowResult.Failed;
        }
    }
}
