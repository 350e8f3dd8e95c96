using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The ad object built as the start builds it, on Android, with ads not paid off.</summary>
public class AdsLoaderTests
{
    readonly StringWriter console = new();
    readonly GameObject ads = new("Ads");

    public AdsLoaderTests()
    {
        Console.SetOut(console);
        Application.platform = RuntimePlatform.Android;
        PlayerPrefs.SetInt("Purchasing", 0);
        Screen.sleepTimeout = 0;
        AdsLoader.instance = null;
        ads.AddComponent<GoogleMobileAdsDemoScript>();
        ads.AddComponent<ShowInterstitialScript>();
        ads.AddComponent<ShowRewardedVideoScript>();
        ads.AddComponent<ApplovinController>();
        ads.AddComponent<AdsLoader>();
        ads.SendMessage("Start");
    }

    string[] Shown(params string[] methods)
    {
        console.GetStringBuilder().Clear();
        foreach (var method in methods)
            ads.SendMessage(method);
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
        Assert.False(second);
        Assert.True(ads);
        Assert.Equal(-1, Screen.sleepTimeout);

        var firstShown = Shown("PauseMenu_Ads");
        Assert.Equal(firstShown, Shown("Start", "PauseMenu_Ads"));
    }
}
