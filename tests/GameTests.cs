/*
 * Drives the game scripts through the engine stub by sending the messages Unity would send, then
 * checks the GamePlay state and what the ads stubs last recorded. Level builds a fresh GamePlay
 * and sends its Awake so GamePlay.instance points at it, Zone makes tagged trigger colliders, and
 * Park repeats OnTriggerStay until the level completes. GamePlay.instance, Advertisement,
 * Chartboost and PlayerPrefs are static, so values left by one test can still be seen in another.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using ChartboostSDK;
using Xunit;

public class GameTests
{
    static GamePlay Level()
    {
        GamePlay gamePlay = new GameObject().AddComponent<GamePlay>();
        gamePlay.FillBG = new GameObject { activeSelf = false };
        gamePlay.FillImg = new GameObject().AddComponent<Image>();
        gamePlay.LevelFailPanel = new GameObject { activeSelf = false };
        // Awake is sent here because Park and the car scripts reach this level through
        // GamePlay.instance.
        gamePlay.gameObject.SendMessage("Awake");
        return gamePlay;
    }

    static Collider Zone(string tag) => new GameObject { tag = tag }.AddComponent<Collider>();

    static int Park(GameObject car, Collider parking)
    {
        int steps = 0;
        // steps is raised before each stay, so n stays that complete the level return n; if the
        // level is already complete, it returns 0. Without completion the loop ends when 1000 <
        // 1000 fails, which leaves steps at 1001 and fails any InRange check.
        while (!GamePlay.instance.isComplete && steps++ < 1000)
        {
            car.SendMessage("OnTriggerStay", parking);
        }
        return steps;
    }

    [Fact]
    public void CarParkingFailsInWaterAndFillsTheBarToComplete()
    {
        GamePlay gamePlay = Level();
        GameObject car = new GameObject().AddComponent<CarParking>().gameObject;
        car.SendMessage("OnTriggerEnter", Zone("Water"));
        Assert.True(gamePlay.LevelFailPanel.activeSelf);
        Collider parking = Zone("Parking");
        car.SendMessage("OnTriggerEnter", parking);
        Assert.True(gamePlay.FillBG.activeSelf && gamePlay.isFill);
        car.SendMessage("OnTriggerStay", parking);
        car.SendMessage("OnTriggerExit", parking);
        Assert.False(gamePlay.isFill);
        // One stay before the exit is expected to leave the bar at 0.002, so about 500 stays fill
        // it, which is why Park's count is checked near 500.
        Assert.Equal(0.002f, gamePlay.FillImg.fillAmount);
        Assert.InRange(Park(car, parking), 498, 502);
        // Once complete, the bar is expected to be hidden again and its fill reset to 0.
        Assert.False(gamePlay.FillBG.activeSelf);
        Assert.Equal(0f, gamePlay.FillImg.fillAmount);
    }

    [Fact]
    public void CarScriptStartsTheEngineCountsHitsAndParks()
    {
        GamePlay gamePlay = Level();
        GameObject car = new GameObject();
        RCC_CarControllerV3 controller = car.AddComponent<RCC_CarControllerV3>();
        car.AddComponent<CarScript>();
        // The stub's KillOrStartEngine flips the flag, so one Start turns the engine on; a second
        // Start would turn it off again.
        car.SendMessage("Start");
        car.SendMessage("OnCollisionEnter", new Collision { gameObject = new GameObject { tag = "H" } });
        // An untagged object adds no hit, which is why Hits stays at 1.
        car.SendMessage("OnCollisionEnter", new Collision { gameObject = new GameObject() });
        car.SendMessage("OnTriggerEnter", Zone("Parking"));
        Assert.True(controller.engineRunning && gamePlay.isFill);
        Assert.Equal(1, gamePlay.Hits);
        Assert.InRange(Park(car, Zone("Parking")), 200, 202);
    }

    // What needs Unity Ads not yet initialized comes first.
    [Fact]
    public void AdsStartUpThenShowVideosWhenReady()
    {
        AdManager adManager = new GameObject().AddComponent<AdManager>();
        adManager.AndroidUnityAds = "1234";
        adManager.AndroidBannerID = "banner";
        adManager.isShowBanner = true;
        PlayerPrefs.SetInt("C", 3);
        // The current value is kept because another test may already have set Advertisement.shown;
        // the check only needs ShowUnityAd to leave it unchanged.
        string shown = Advertisement.shown;
        adManager.ShowUnityAd();
        Assert.Equal(shown, Advertisement.shown);
        adManager.ShowRewardedVideoUnity();
        // Before the ads start up, the rewarded call is expected to leave "3" at 0.
        Assert.Equal(0, PlayerPrefs.GetInt("3"));

        adManager.gameObject.SendMessage("Awake");
        // A second AdManager wakes after the first, and the test expects instence to stay on the
        // first one.
        new GameObject().AddComponent<AdManager>().gameObject.SendMessage("Awake");
        adManager.gameObject.SendMessage("Start");
        Assert.Same(adManager, AdManager.instence);
        Assert.Equal("1234", Advertisement.gameId);
        Assert.Equal("banner", Advertisement.Banner.shown);
        adManager.ShowUnityAd();
        // "video" is the stub's default placement, so ShowUnityAd is expected to use it.
        Assert.Equal("video", Advertisement.shown);
        adManager.ShowRewardedVideoUnity();
        // Once a game ID is set, the stub reports Finished, and the reward is expected to raise
        // "3" to 1.
        Assert.Equal(1, PlayerPrefs.GetInt("3"));
    }

    [Fact]
    public void InterstitialAndChartboostAskForTheirAds()
    {
        AdManager adManager = new GameObject().AddComponent<AdManager>();
        adManager.AndroidInterstitialID = "interstitial";
        adManager.ShowInterstitial();
        adManager.ShowChartBoost();
        // The stub records the interstitial placement even though the ads were never initialized
        // in this test.
        Assert.Equal("interstitial", Advertisement.shown);
        Assert.Equal(CBLocation.Default, Chartboost.shownInterstitial);
    }
}
