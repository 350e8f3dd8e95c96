/*
 * Shows one day's reward slot in one of three looks. Refresh reads state and sets the check mark,
 * the BubbleFast animation and the background sprite to match. Callers set state first, then call
 * Refresh, because nothing here calls it on its own.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using TMPro;

namespace LanleRex
{
    public class DailyRewardUI : MonoBehaviour
    {
        /// <summary>
        /// Assigned in Awake, so with several instances it holds whichever one woke last.
        /// </summary>
        public static DailyRewardUI _instance;

        [Header("UI Elements")]
        public Image checkIn;
        public Image claimImageBG;
        /// <summary>
        /// Needs at least two sprites: index 0 for claimed, and index 1 for both unclaimed states.
        /// </summary>
        public Sprite[] claimStatusImages;
        public TextMeshProUGUI dailyRewardText;

        [Header("Internal")]
        public int day;

        [HideInInspector]
        public Reward reward;
        public DailyRewardState state;

        public enum DailyRewardState
        {
            UNCLAIMED_AVAILABLE,
            UNCLAIMED_UNAVAILABLE,
            CLAIMED,
        }

        void Awake()
        {
            _instance = this;
        }

        public void Refresh()
        {
            switch (this.state)
            {
                case DailyRewardState.UNCLAIMED_AVAILABLE:
                    checkIn.gameObject.SetActive(false);
                    // Only the available state keeps BubbleFast running. The component must sit on
                    // this GameObject, since GetComponent returns null otherwise.
                    GetComponent<BubbleFast>().enabled = true;
                    claimImageBG.sprite = claimStatusImages[1];
                    break;
                case DailyRewardState.UNCLAIMED_UNAVAILABLE:
                    checkIn.gameObject.SetActive(false);
                    GetComponent<BubbleFast>().enabled = false;
                    claimImageBG.sprite = claimStatusImages[1];
                    break;
                case DailyRewardState.CLAIMED:
                    checkIn.gameObject.SetActive(true);
                    GetComponent<BubbleFast>().enabled = false;
                    claimImageBG.sprite = claimStatusImages[0];
                    break;
            }
        }
    }

}
