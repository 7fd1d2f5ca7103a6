using System;
using System.Collections.Generic;
using System.Linq;
using CalviNor.GIS.LayerManager;

namespace SharpMap.Layers
{
    /// <summary>
    /// An animation of time-stamped grid layers (one child layer per instant, each an
    /// ITimeBasedLayer); the instants come from the children.
    /// </summary>
    public class HDFGridAnimation : LayerGroup, ITimeBasedAnimation
    {
        public HDFGridAnimation(string layerName) : base(layerName) { }

        public DateTime? MinInstant { get { var i = Instants; return i.Count > 0 ? i.Min() : (DateTime?)null; } }

        public DateTime? MaxInstant { get { var i = Instants; return i.Count > 0 ? i.Max() : (DateTime?)null; } }

        public IList<DateTime> Instants
        {
            get { return Layers.OfType<ITimeBasedLayer>().Where(l => l.Instant.HasValue).Select(l => l.Instant.Value).ToList(); }
            set { }
        }

        public void SetLayerVisibility()
        {
            AnimationHelperClass.SetLayerVisibility(this);
        }
    }
}
