// Stand-in for Unity Ads: it shows nothing, it keeps the game ID and what was last asked for.
namespace UnityEngine.Advertisements;

public enum ShowResult { Failed, Skipped, Finished }

public class ShowOptions
{
    public System.Action<ShowResult> resultCallback;
}

public static class Advertisement
{
    public static string gameId;
    public static string shown;

    public static void Initialize(string gameId, bool testMode) => Advertisement.gameId = gameId;

    public static bool IsReady() => gameId != null;

    public static void Show(string placementId = "video") => shown = placementId;

    public static void Show(string placementId, ShowOptions options)
    {
        shown = placementId;
        options.resultCallback(IsReady() ? ShowResult.Finished : ShowResult.Failed);
    }

    public static class Banner
    {
        public static string shown;

        public static void Show(string placementId) => shown = placementId;
    }
}
