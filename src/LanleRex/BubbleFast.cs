using UnityEngine;

namespace LanleRex
{
    /// <summary>
    /// While enabled, makes its slot pulse quickly around its normal scale; disabled, the slot is back to scale one.
    /// </summary>
    public class BubbleFast : MonoBehaviour
    {
        public float speed = 10f;
        public float amount = 0.1f;

        void Update()
        {
            transform.localScale = Vector3.one * (1f + amount * Mathf.Sin(Time.time * speed));
        }

        void OnDisable()
        {
            transform.localScale = Vector3.one;
        }
    }
}
