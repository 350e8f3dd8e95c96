// Stand-ins for the ad networks' scripts that AdsLoader calls (Unity Ads, AppLovin, AdMob, IronSource).
// No ad service is reached: each call writes one line naming the network and what it was asked to show.
using UnityEngine;

public static class UnityAdsHelper
{
    public static void ShowAd(string zone) => Debug.Log($"Unity Ads: show {zone}");
}

public static class AppLovin
{
    public static void ShowAd(float x, float y) => Debug.Log($"AppLovin: show banner at {x}, {y}");
}

public class GoogleMobileAdsDemoScript : MonoBehaviour
{
    public static GoogleMobileAdsDemoScript instance;

    void Awake() => instance = this;

    public void ShowInterstitial() => Debug.Log("AdMob: show interstitial");

    public void RequestBanner() => Debug.Log("AdMob: request banner");

    public void DestroyBanner() => Debug.Log("AdMob: destroy banner");
}

public class ShowInterstitialScript : MonoBehaviour
{
    public static ShowInterstitialScript instance;

    void Awake() => instance = this;

    public void ShowInterstitial() => Debug.Log("IronSource: show interstitial");
}

public class ShowRewardedVideoScript : MonoBehaviour
{
    public static ShowRewardedVideoScript instance;

    void Awake() => instance = this;

    public void ShowRewardedVideo() => Debug.Log("IronSource: show rewarded video");
}

public class ApplovinController : MonoBehaviour
{
    public static ApplovinController instance;

    void Awake() => instance = this;

    public void ShowInterstitial() => Debug.Log("AppLovin: show interstitial");

    public void ShowRewardedInterstitial() => Debug.Log("AppLovin: show rewarded interstitial");
}
