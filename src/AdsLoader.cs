using System;
using UnityEngine;

public class AdsLoader : MonoBehaviour
{
    public static AdsLoader instance;

    /// <summary>
    /// These are rotation positions for each trigger. They live only in memory, so every launch
    /// starts each rotation at step 0.
    /// </summary>
    int mainMenuCounter, pauseCounter, pauseRestartCounter, pauseHomeCounter, GONextCounter, GOrestartCounter, GOhomeCounter, freeCashCounter;


    //----- iOS Ads Variable -------- //

    int iOS_mainmenuCounter;
    int iOS_pauseCounter;
    int iOS_pauseRestartCounter;
    int iOS_pauseHomeCounter;
    int iOS_GONextCounter;
    int iOS_GOrestartCounter;
    int iOS_GOhomeCounter;
    int iOS_freeCash;


    void Awake()
    {
        if (instance)
        {
            // A second copy is destroyed at once and returns before DontDestroyOnLoad, so instance
            // keeps pointing at the first copy and its counters survive.
            DestroyImmediate(gameObject);
            return;
        }
        DontDestroyOnLoad(gameObject);
        instance = this;
    }

    void Start()
    {
        // The fields already start at 0; this puts every rotation back to its first step when the
        // object starts.
        mainMenuCounter = 0; pauseCounter = 0; pauseRestartCounter = 0; pauseHomeCounter = 0; GONextCounter = 0; GOrestartCounter = 0; GOhomeCounter = 0; freeCashCounter = 0;
        // This keeps the screen from dimming while the app runs, because nothing in this class
        // restores the timeout.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }

    public void ShowUnity_VideoAd()
    {
        // GetInt returns 0 for a key that was never set, so ads show until "Purchasing" holds a
        // nonzero value. Every show method repeats this gate and the platform check, and on any
        // other platform, the editor included, it does nothing.
        if (PlayerPrefs.GetInt("Purchasing") == 0)
        {
            if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
            {
                UnityAdsHelper.ShowAd("video");
            }
        }
    }

    public void ShowUnity_RewardedVideo()
    {
        if (PlayerPrefs.GetInt("Purchasing") == 0)
        {
            if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
            {
                UnityAdsHelper.ShowAd("rewardedVideo");
            }
        }
    }

    public void ShowAdmob_Onnly()
    {
        if (PlayerPrefs.GetInt("Purchasing") == 0)
        {

            if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
            {
                GoogleMobileAdsDemoScript.instance.ShowInterstitial();
            }
        }
    }

    public void ShowAdmob_Banner()
    {
        if (PlayerPrefs.GetInt("Purchasing") == 0)
        {
            if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
            {
                GoogleMobileAdsDemoScript.instance.RequestBanner();
            }
        }
    }

    public void IronInterstitialAds()
    {
        if (PlayerPrefs.GetInt("Purchasing") == 0)
        {
            if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
            {
                ShowInterstitialScript.instance.ShowInterstitial();
            }
        }
    }

    public void IronRewardedAds()
    {
        if (PlayerPrefs.GetInt("Purchasing") == 0)
        {
            if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
            {
                ShowRewardedVideoScript.instance.ShowRewardedVideo();
            }
        }
    }

    public void ShowApplovinBannerAd()
    {
        if (PlayerPrefs.GetInt("Purchasing") == 0)
        {
            if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
            {
                // Any exception from AppLovin.ShowAd is printed and swallowed, so the caller keeps
                // running.
                try
                {
                    AppLovin.ShowAd(-10000f, -50000f);
                }
                catch (Exception ex)
                {
                    print(ex);
                }
            }
        }
    }

    public void ShowApplovinInterstitialAd()
    {
        if (PlayerPrefs.GetInt("Purchasing") == 0)
        {
            if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
            {
                ApplovinController.instance.ShowInterstitial();
            }
        }
    }

    public void ShowApplovinRewarded()
    {
        if (PlayerPrefs.GetInt("Purchasing") == 0)
        {
            if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
            {
                ApplovinController.instance.ShowRewardedInterstitial();
            }
        }
    }

    /// <summary>
    /// This is not gated by "Purchasing" or by platform, so it calls DestroyBanner in every case.
    /// </summary>
    public void DestroyBanners()
    {
        GoogleMobileAdsDemoScript.instance.DestroyBanner();
    }

    /// <summary>
    /// The counter moves on only after the show call returns. If that call throws, the wrapper
    /// catches it and the same step runs again next time. If the "Purchasing" gate or the platform
    /// check skips the ad, the counter still moves on. Steps 0 to 3 wrap, so calls 1 to 5 run
    /// ShowAdmob_Onnly, ShowApplovinInterstitialAd, IronInterstitialAds, ShowUnity_VideoAd, then
    /// ShowAdmob_Onnly again.
    /// </summary>
    void Android_PauseMenuRestartAds()
    {
        if (pauseRestartCounter == 0)
        {

            ShowAdmob_Onnly();

            pauseRestartCounter = pauseRestartCounter + 1;

        }
        else if (pauseRestartCounter == 1)
        {

            ShowApplovinInterstitialAd();

            pauseRestartCounter = pauseRestartCounter + 1;

        }
        else if (pauseRestartCounter == 2)
        {
            IronInterstitialAds();

            pauseRestartCounter = pauseRestartCounter + 1;

        }
        else if (pauseRestartCounter == 3)
        {
            ShowUnity_VideoAd();
            pauseRestartCounter = 0;
        }
    }
    /// <summary>
    /// This follows the same rotation rule as Android_PauseMenuRestartAds. The Android_ methods
    /// differ only in the order of networks across their four steps.
    /// </summary>
    void Android_GONextAds()
    {
        if (GONextCounter == 0)
        {

            ShowAdmob_Onnly();

            GONextCounter = GONextCounter + 1;
        }
        else if (GONextCounter == 1)
        {

            IronInterstitialAds();

            GONextCounter = GONextCounter + 1;

        }
        else if (GONextCounter == 2)
        {

            ShowApplovinInterstitialAd();

            GONextCounter = GONextCounter + 1;

        }
        else if (GONextCounter == 3)
        {
            ShowUnity_VideoAd();

            GONextCounter = 0;
        }
    }
    void Android_PauseMenuAds()
    {
        if (pauseCounter == 0)
        {

            ShowApplovinInterstitialAd();

            pauseCounter = pauseCounter + 1;

        }
        else if (pauseCounter == 1)
        {

            IronInterstitialAds();

            pauseCounter = pauseCounter + 1;

        }
        else if (pauseCounter == 2)
        {

            ShowAdmob_Onnly();

            pauseCounter = pauseCounter + 1;

        }
        else if (pauseCounter == 3)
        {
            ShowUnity_VideoAd();

            pauseCounter = 0;
        }
    }
    void Android_PauseMenuHomeAds()
    {
        if (pauseHomeCounter == 0)
        {

            ShowAdmob_Onnly();

            pauseHomeCounter = pauseHomeCounter + 1;
        }
        else if (pauseHomeCounter == 1)
        {

            ShowApplovinInterstitialAd();

            pauseHomeCounter = pauseHomeCounter + 1;

        }
        else if (pauseHomeCounter == 2)
        {

            IronInterstitialAds();

            pauseHomeCounter = pauseHomeCounter + 1;

        }
        else if (pauseHomeCounter == 3)
        {
            ShowUnity_VideoAd();

            pauseHomeCounter = 0;
        }
    }

    void Android_GOHomeAds()
    {
        if (GOhomeCounter == 0)
        {
            ShowApplovinInterstitialAd();

            GOhomeCounter = GOhomeCounter + 1;

        }
        else if (GOhomeCounter == 1)
        {

            ShowAdmob_Onnly();

            GOhomeCounter = GOhomeCounter + 1;

        }
        else if (GOhomeCounter == 2)
        {
            ShowUnity_VideoAd();

            GOhomeCounter = GOhomeCounter + 1;

        }
        else if (GOhomeCounter == 3)
        {
            IronInterstitialAds();

            GOhomeCounter = 0;
        }
    }

    void Android_MainMenuAds()
    {
        if (mainMenuCounter == 0)
        {
            IronInterstitialAds();

            mainMenuCounter = mainMenuCounter + 1;

        }
        else if (mainMenuCounter == 1)
        {

            ShowApplovinInterstitialAd();

            mainMenuCounter = mainMenuCounter + 1;

        }
        else if (mainMenuCounter == 2)
        {

            ShowAdmob_Onnly();

            mainMenuCounter = mainMenuCounter + 1;

        }
        else if (mainMenuCounter == 3)
        {
            ShowUnity_VideoAd();

            mainMenuCounter = 0;
        }
    }

    void Android_GORestartAds()
    {
        if (GOrestartCounter == 0)
        {
            IronInterstitialAds();

            GOrestartCounter = GOrestartCounter + 1;

        }
        else if (GOrestartCounter == 1)
        {

            ShowAdmob_Onnly();

            GOrestartCounter = GOrestartCounter + 1;

        }
        else if (GOrestartCounter == 2)
        {
            ShowUnity_VideoAd();

            GOrestartCounter = GOrestartCounter + 1;

        }
        else if (GOrestartCounter == 3)
        {
            ShowApplovinInterstitialAd();

            GOrestartCounter = 0;
        }
    }

    /// <summary>
    /// This is a three-step rotation over rewarded ads that wraps back to 0 after IronRewardedAds.
    /// </summary>
    public void FreeCash()
    {
        // "FreeCash" is stored as 1 before any ad runs, whether or not an ad is shown or watched
        // to the end.
        PlayerPrefs.SetInt("FreeCash", 1);

        if (freeCashCounter == 0)
        {
            // This step calls UnityAdsHelper directly, so unlike the other two steps it is not
            // held back by "Purchasing" or the platform check.
            UnityAdsHelper.ShowAd("rewardedVideo");

            freeCashCounter = freeCashCounter + 1;

        }
        else if (freeCashCounter == 1)
        {
            ShowApplovinRewarded();

            freeCashCounter = freeCashCounter + 1;

        }
        else if (freeCashCounter == 2)
        {
            IronRewardedAds();

            freeCashCounter = 0;
        }
    }

    void iOS_MainMenuAds()
    {
        if (iOS_mainmenuCounter == 0)
        {

            ShowAdmob_Onnly();

            iOS_mainmenuCounter = iOS_mainmenuCounter + 1;

        }
        else if (iOS_mainmenuCounter == 1)
        {

            ShowApplovinInterstitialAd();

            iOS_mainmenuCounter = iOS_mainmenuCounter + 1;

        }
        else if (iOS_mainmenuCounter == 2)
        {

            ShowUnity_VideoAd();

            iOS_mainmenuCounter = 0;
        }
    }
    void iOS_PauseMenuAds()
    {
        if (iOS_pauseCounter == 0)
        {

            ShowAdmob_Onnly();

            iOS_pauseCounter = iOS_pauseCounter + 1;
        }
        else if (iOS_pauseCounter == 1)
        {

            ShowUnity_VideoAd();

            iOS_pauseCounter = iOS_pauseCounter + 1;

        }
        else if (iOS_pauseCounter == 2)
        {

            ShowApplovinInterstitialAd();

            iOS_pauseCounter = 0;

        }
    }

    void iOS_HomeAds()
    {
        if (iOS_pauseHomeCounter == 0)
        {
            ShowUnity_VideoAd();

            iOS_pauseHomeCounter = iOS_pauseHomeCounter + 1;

        }
        else if (iOS_pauseHomeCounter == 1)
        {

            ShowAdmob_Onnly();

            iOS_pauseHomeCounter = iOS_pauseHomeCounter + 1;

        }
        else if (iOS_pauseHomeCounter == 2)
        {

            ShowApplovinInterstitialAd();

            iOS_pauseHomeCounter = 0;

        }
    }

    void iOS_RestartAds()
    {
        if (iOS_pauseRestartCounter == 0)
        {
            ShowApplovinInterstitialAd();

            iOS_pauseRestartCounter = iOS_pauseRestartCounter + 1;

        }
        else if (iOS_pauseRestartCounter == 1)
        {

            ShowAdmob_Onnly();

            iOS_pauseRestartCounter = iOS_pauseRestartCounter + 1;

        }
        else if (iOS_pauseRestartCounter == 2)
        {
            ShowUnity_VideoAd();

            iOS_pauseRestartCounter = 0;

        }
    }

    void iOS_NextMenuAds()
    {
        if (iOS_GONextCounter == 0)
        {
            ShowAdmob_Onnly();

            iOS_GONextCounter = iOS_GONextCounter + 1;

        }
        else if (iOS_GONextCounter == 1)
        {

            ShowApplovinInterstitialAd();

            iOS_GONextCounter = iOS_GONextCounter + 1;

        }
        else if (iOS_GONextCounter == 2)
        {
            ShowUnity_VideoAd();

            iOS_GONextCounter = 0;

        }
    }

    /// <summary>
    /// An exception from a rotation, such as one of the ad scripts having no instance yet, is only
    /// logged, so the menu action that called this still goes on. Every _Ads wrapper below does the
    /// same.
    /// </summary>
    public void PauseMenu_Ads()
    {
        try
        {
            Android_PauseMenuAds();
        }
        catch (Exception ex)
        {
            Debug.Log(ex);
        }
    }

    public void PauseMenuHome_Ads()
    {
        try
        {
            Android_PauseMenuHomeAds();
        }
        catch (Exception ex)
        {
            Debug.Log(ex);
        }
    }

    public void MainMenuStart_Ads()
    {
        try
        {
            Android_MainMenuAds();
        }
        catch (Exception ex)
        {
            Debug.Log(ex);
        }
    }

    public void GameOverHome_Ads()
    {
        try
        {
            Android_GOHomeAds();
        }
        catch (Exception ex)
        {
            Debug.Log(ex);
        }
    }

    public void GameOverNext_Ads()
    {
        try
        {
            Android_GONextAds();
        }
        catch (Exception ex)
        {
            Debug.Log(ex);
        }
    }

    public void PauseMenuRestart_Ads()
    {
        try
        {
            Android_PauseMenuRestartAds();
        }
        catch (Exception ex)
        {
            Debug.Log(ex);
        }
    }

    public void GameOverRestart_Ads()
    {
        try
        {
            Android_GORestartAds();
        }
        catch (Exception ex)
        {
            Debug.Log(ex);
        }
    }
}
