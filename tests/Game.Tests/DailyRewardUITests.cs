/*
 * Builds one daily-reward slot as the start does. It checks that Refresh maps each state to the
 * check-in mark, the background sprite and the BubbleFast pulse, and that claiming stops the
 * pulse.
 */
using LanleRex;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static LanleRex.DailyRewardUI.DailyRewardState;

/// <summary>One daily-reward slot built as the start builds it.</summary>
public class DailyRewardUITests
{
    readonly GameObject slot = new("Day 1");
    readonly DailyRewardUI ui;
    readonly BubbleFast bubble;

    public DailyRewardUITests()
    {
        ui = slot.AddComponent<DailyRewardUI>();
        bubble = slot.AddComponent<BubbleFast>();
        ui.checkIn = new GameObject("Check-in").AddComponent<Image>();
        ui.claimImageBG = new GameObject("Background").AddComponent<Image>();
        ui.claimStatusImages = new[] { new Sprite { name = "claimed" }, new Sprite { name = "unclaimed" } };
    }

    [Theory]
    [InlineData(UNCLAIMED_AVAILABLE, false, false, "unclaimed", true)]
    [InlineData(UNCLAIMED_UNAVAILABLE, false, false, "unclaimed", false)]
    [InlineData(UNCLAIMED_UNAVAILABLE, true, false, "unclaimed", false)]
    [InlineData(CLAIMED, true, true, "claimed", false)]
    public void RefreshShowsTheState(DailyRewardUI.DailyRewardState state, bool bubbleBefore, bool checkInShown, string background, bool bubbleAfter)
    {
        // The check-in starts in the opposite of the expected state, so the assertion passes only
        // if Refresh sets it.
        ui.checkIn.gameObject.SetActive(!checkInShown);
        // Behaviour's enabled starts true. The third row begins pulsing to show that an
        // unavailable slot turns the pulse off.
        bubble.enabled = bubbleBefore;
        ui.state = state;

        ui.Refresh();

        Assert.Equal(checkInShown, ui.checkIn.gameObject.activeSelf);
        Assert.Equal(background, ui.claimImageBG.sprite.name);
        Assert.Equal(bubbleAfter, bubble.enabled);
    }

    [Fact]
    public void AvailableSlotPulsesUntilClaimed()
    {
        ui.state = UNCLAIMED_AVAILABLE;
        ui.Refresh();
        // Moving the time changes the sine. With speed 10 and amount 0.1, times 0.05 and 0.10 give
        // scales of about 1.048 and 1.084.
        Time.time += 0.05f;
        slot.SendMessage("Update");
        var scale = slot.transform.localScale.x;
        Time.time += 0.05f;
        slot.SendMessage("Update");
        Assert.NotEqual(scale, slot.transform.localScale.x);

        ui.state = CLAIMED;
        ui.Refresh();

        // Refresh turning the bubble off sends OnDisable, which puts the scale back to exactly
        // one.
        Assert.Equal(1f, slot.transform.localScale.x);
    }
}
