using System;

namespace LanleRex
{
    /// <summary>
    /// The reward of a daily-reward slot.
    /// </summary>
    [Serializable]
    public class Reward
    {
    }
}
