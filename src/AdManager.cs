/*
 * Wraps Unity Ads and Chartboost calls behind one scene object that survives scene loads. Awake
 * stores the first instance in the static instence field, and Start initializes Unity Ads, then
 * shows a banner when isShowBanner is set. Other scripts call the Show methods through instence. A
 * finished rewarded video writes a PlayerPrefs entry.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using ChartboostSDK;

public class AdManager : MonoBehaviour
{

    public bool isTestMod;
    public bool isShowBanner;
    public static AdManager instence;


    public string AndroidBannerID;

    public string AndroidInterstitialID;
    public string AndroidUnityAds;

    public string IOSUnityAds;

    public string IOSBannerID;

    public string IOSInterstitialID;

    public string RewadedVideoID;
    private void Awake()
    {
        // Only the first AdManager is stored in instence; later copies stay in their scene but are
        // never registered.
        if (instence == null)
        {
            instence = this;
            DontDestroyOnLoad(instence);
        }
    }
    // Start is called before the first frame update
    void Start()
    {
        InitialAds();
        if (isShowBanner)
        {
            ShowBanner();
        }

        if (isTestMod)
        {

        }
    }

    public void InitialAds()
    {
        if (isTestMod)
        {
            // isTestMod is passed as the SDK's test-mode flag, and both branches use the Android
            // game ID.
            Advertisement.Initialize(AndroidUnityAds, isTestMod);
        }
        else
        {
            Advertisement.Initialize(AndroidUnityAds, isTestMod);
        }
    }
    public void ShowBanner()
    {
        Advertisement.Banner.Show(AndroidBannerID);
        
    }
    public void ShowInterstitial()
    {
        Advertisement.Show(AndroidInterstitialID);

        
    }
    public void ShowUnityAd()
    {

        // Shows the default placement only when an ad is ready; otherwise nothing happens.
        if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }
        else
        {
            
        }
    }
    public void ShowChartBoost()
    {
        Chartboost.showInterstitial(CBLocation.Default);
       
    }

    public void ShowRewardedVideoUnity()
    {
        ShowOptions options = new ShowOptions();
        // HandleShowResult runs when the rewarded video closes.
        options.resultCallback = HandleShowResult;

        Advertisement.Show("rewardedVideo", options);
        

    }
    void HandleShowResult(ShowResult result)
    {
        if (result == ShowResult.Finished)
        {
            // The int stored under key "C" becomes the name of another key, which is set to 1; if
            // "C" holds 3, key "3" gets 1. Skipped and failed results change nothing.
            PlayerPrefs.SetInt(PlayerPrefs.GetInt("C").ToString(), 1);
        }
        else if (result == ShowResult.Skipped)
        {

        }
        else if (result == ShowResult.Failed)
        {
        }
    }
   


}
