using System;
using SharpMap.Layers;
using CalviNor.Utils;

namespace CalviNor.GIS.LayerManager
{
    /// <summary>Shared time stepping of the animation layer groups.</summary>
    public static class AnimationHelperClass
    {
        /// <summary>
        /// Enables the child layer whose instant (Instants[i] belongs to Layers[i]) is nearest the
        /// display time, within DateTimeManager.MaxOffsetFromDisplayTime, and disables the others;
        /// with no instant near enough, nothing is shown. On equal distance the earlier one wins.
        /// An offset of zero (not configured) allows half the mean step between the instants, so
        /// that the display steps land on the nearest instant.
        /// </summary>
        public static void SetLayerVisibility(LayerGroup animation)
        {
            var timeBased = animation as ITimeBasedAnimation;
            if (timeBased == null) return;
            var instants = timeBased.Instants;
            var displayTime = DateTimeManager.Instance.DisplayTime;
            var maxOffset = DateTimeManager.Instance.MaxOffsetFromDisplayTime;
            if (maxOffset <= TimeSpan.Zero && instants.Count > 1)
                maxOffset = TimeSpan.FromTicks((instants[instants.Count - 1] - instants[0]).Duration().Ticks / (instants.Count - 1) / 2);
            lock (animation.Layers)
            {
                int best = -1;
                TimeSpan bestDelta = TimeSpan.MaxValue;
                int n = Math.Min(instants.Count, animation.Layers.Count);
                for (int i = 0; i < n; i++)
                {
                    var delta = (instants[i] - displayTime).Duration();
                    if (delta <= maxOffset && delta < bestDelta)
                    {
                        best = i;
                        bestDelta = delta;
                    }
                }
                for (int i = 0; i < animation.Layers.Count; i++)
                    animation.Layers[i].Enabled = i == best;
            }
        }
    }
}
