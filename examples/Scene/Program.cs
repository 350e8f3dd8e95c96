// The start: plays the engine's part for one scene with the ad object and one daily-reward slot.
// Each argument is a DailyRewardState to show on the slot, or an AdsLoader method to call, as a UI button would.
using System;
using LanleRex;
using UnityEngine;
using UnityEngine.UI;

Application.platform = RuntimePlatform.Android;

var ads = new GameObject("Ads");
ads.AddComponent<GoogleMobileAdsDemoScript>();
ads.AddComponent<ShowInterstitialScript>();
ads.AddComponent<ShowRewardedVideoScript>();
ads.AddComponent<ApplovinController>();
ads.AddComponent<AdsLoader>();
ads.SendMessage("Start");

var slot = new GameObject("Day 1");
var ui = slot.AddComponent<DailyRewardUI>();
var bubble = slot.AddComponent<BubbleFast>();
ui.checkIn = new GameObject("Check-in").AddComponent<Image>();
ui.claimImageBG = new GameObject("Background").AddComponent<Image>();
ui.claimStatusImages = new[] { new Sprite { name = "claimed" }, new Sprite { name = "unclaimed" } };

foreach (var arg in args)
{
    if (Enum.TryParse(arg, out DailyRewardUI.DailyRewardState state) && Enum.IsDefined(state))
    {
        ui.state = state;
        ui.Refresh();
        for (int frame = 0; frame < 5; frame++)
        {
            Time.time += 0.05f;
            if (bubble.enabled)
                slot.SendMessage("Update");
        }
        Console.WriteLine($"{state}: check-in {(ui.checkIn.gameObject.activeSelf ? "shown" : "hidden")}, " +
            $"background {ui.claimImageBG.sprite.name}, bubble {(bubble.enabled ? "on" : "off")}, scale {bubble.transform.localScale.x:0.000}");
    }
    else
        ads.SendMessage(arg);
}
