// Stand-in for the Chartboost SDK: it shows nothing, it keeps the location last asked for.
namespace ChartboostSDK;

public static class CBLocation
{
    public const string Default = "Default";
}

public static class Chartboost
{
    public static string shownInterstitial;

    public static void showInterstitial(string location) => shownInterstitial = location;
}
