/*
 * Checks the ad object's AdsLoader as the start builds it. Each test gets a fresh object and a
 * cleared console, sends AdsLoader method names with SendMessage as a UI button would, and
 * compares the lines the stub networks write. Engine state is static and shared (PlayerPrefs,
 * Application.platform, Screen, AdsLoader.instance), so the constructor resets it before each test
 * and parallel runs are switched off.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The ad object built as the start builds it, on Android, with ads not paid off.</summary>
public class AdsLoaderTests
{
    const string AdMob = "AdMob: show interstitial", IronSource = "IronSource: show interstitial",
        AppLovin = "AppLovin: show interstitial", UnityAds = "Unity Ads: show video";

    readonly StringWriter console = new();
    readonly GameObject ads = new("Ads");

    public AdsLoaderTests()
    {
        // Debug.Log in the stub engine writes to Console, so every ad request becomes a line in
        // this buffer.
        Console.SetOut(console);
        Application.platform = RuntimePlatform.Android;
        PlayerPrefs.SetInt("Purchasing", 0);
        Screen.sleepTimeout = 0;
        // Cleared so that the AdsLoader added below counts as the first one, not the duplicate.
        AdsLoader.instance = null;
        ads.AddComponent<GoogleMobileAdsDemoScript>();
        ads.AddComponent<ShowInterstitialScript>();
        ads.AddComponent<ShowRewardedVideoScript>();
        ads.AddComponent<ApplovinController>();
        ads.AddComponent<AdsLoader>();
        // AddComponent sends only Awake and OnEnable, so Start is sent by hand after all four
        // network scripts have set their instances.
        ads.SendMessage("Start");
    }

    string[] Shown(params string[] methods)
    {
        console.GetStringBuilder().Clear();
        foreach (var method in methods)
            ads.SendMessage(method);
        // A misspelled method name still gives a line, because SendMessage logs that it has no
        // receiver.
        return console.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
    }

    [Fact]
    public void FirstAdsLoaderIsKeptAndStartKeepsTheScreenAwake()
    {
        var first = AdsLoader.instance;
        var second = new GameObject("Ads 2");
        second.AddComponent<AdsLoader>();

        Assert.Same(ads.GetComponent<AdsLoader>(), first);
        Assert.Same(first, AdsLoader.instance);
        // The second object is expected to be destroyed, which turns its bool conversion false.
        Assert.False(second);
        Assert.True(ads);
        // The constructor set it to 0, so -1 (SleepTimeout.NeverSleep) must come from Start.
        Assert.Equal(-1, Screen.sleepTimeout);

        var firstShown = Shown("PauseMenu_Ads");
        // Start writes nothing and sends the hook back to its first network. Without it, the
        // second PauseMenu_Ads would show IronSource.
        Assert.Equal(firstShown, Shown("Start", "PauseMenu_Ads"));
    }

    [Fact]
    public void OnDemandInterstitialAndVideoAdsReachTheirNetworks()
    {
        Assert.Equal(new[] { AdMob, IronSource, AppLovin, UnityAds },
            Shown("ShowAdmob_Onnly", "IronInterstitialAds", "ShowApplovinInterstitialAd", "ShowUnity_VideoAd"));
    }

    [Fact]
    public void OnDemandRewardedAdsReachTheirNetworks()
    {
        Assert.Equal(new[] { "Unity Ads: show rewardedVideo", "IronSource: show rewarded video", "AppLovin: show rewarded interstitial" },
            Shown("ShowUnity_RewardedVideo", "IronRewardedAds", "ShowApplovinRewarded"));
    }

    [Fact]
    public void BannersAreShownAndDestroyed()
    {
        Assert.Equal(new[] { "AdMob: request banner", "AppLovin: show banner at -10000, -50000", "AdMob: destroy banner" },
            Shown("ShowAdmob_Banner", "ShowApplovinBannerAd", "DestroyBanners"));
    }

    [Theory]
    [InlineData("PauseMenu_Ads", AppLovin, IronSource, AdMob, UnityAds)]
    [InlineData("PauseMenuHome_Ads", AdMob, AppLovin, IronSource, UnityAds)]
    [InlineData("MainMenuStart_Ads", IronSource, AppLovin, AdMob, UnityAds)]
    [InlineData("GameOverHome_Ads", AppLovin, AdMob, UnityAds, IronSource)]
    [InlineData("GameOverNext_Ads", AdMob, IronSource, AppLovin, UnityAds)]
    [InlineData("PauseMenuRestart_Ads", AdMob, AppLovin, IronSource, UnityAds)]
    [InlineData("GameOverRestart_Ads", IronSource, AdMob, UnityAds, AppLovin)]
    public void PlacementHookRotatesThroughFourNetworksAndWraps(string hook, params string[] order)
    {
        // Five calls over a four-network cycle, so the fifth repeats the first. For example,
        // GameOverRestart_Ads gives IronSource, AdMob, UnityAds, AppLovin, IronSource.
        Assert.Equal(order.Append(order[0]), Shown(hook, hook, hook, hook, hook));
    }

    [Fact]
    public void FreeCashSetsItsFlagAndRotatesRewardedVideos()
    {
        PlayerPrefs.SetInt("FreeCash", 0);

        // FreeCash cycles through three networks, so the fourth call is Unity Ads again.
        Assert.Equal(new[] { "Unity Ads: show rewardedVideo", "AppLovin: show rewarded interstitial", "IronSource: show rewarded video", "Unity Ads: show rewardedVideo" },
            Shown("FreeCash", "FreeCash", "FreeCash", "FreeCash"));
        Assert.Equal(1, PlayerPrefs.GetInt("FreeCash"));
    }

    [Theory]
    [InlineData(1, RuntimePlatform.Android, 0)]
    [InlineData(0, RuntimePlatform.LinuxPlayer, 0)]
    [InlineData(0, RuntimePlatform.IPhonePlayer, 9)]
    public void GatedAdsShowOnlyOnMobileWhenNotPurchased(int purchasing, RuntimePlatform platform, int shown)
    {
        PlayerPrefs.SetInt("Purchasing", purchasing);
        Application.platform = platform;

        // Nine methods, each writing one line when shown. Only the unpurchased iPhone row shows
        // all nine; a purchase or a non-mobile platform shows none.
        Assert.Equal(shown, Shown("ShowUnity_VideoAd", "ShowUnity_RewardedVideo", "ShowAdmob_Onnly", "ShowAdmob_Banner",
            "IronInterstitialAds", "IronRewardedAds", "ShowApplovinBannerAd", "ShowApplovinInterstitialAd", "ShowApplovinRewarded").Length);
    }

    [Fact]
    public void HookWithAMissingNetworkLogsTheExceptionAndTriesItAgain()
    {
        ShowInterstitialScript.instance = null;

        // The hook is expected to catch the failure and log text naming NullReferenceException,
        // not throw.
        Assert.Contains(nameof(NullReferenceException), string.Concat(Shown("GameOverRestart_Ads")));

        ads.AddComponent<ShowInterstitialScript>();
        // Awake sets the instance again. IronSource showing next means the failed attempt did not
        // move the rotation on.
        Assert.Equal(new[] { IronSource }, Shown("GameOverRestart_Ads"));
    }
}
