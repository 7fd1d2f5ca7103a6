using System;
using CalviNor.GIS.LayerManager;
using CalviNor.GIS.LayerManager.Style;
using SharpMap.Data.Providers;

namespace SharpMap.Layers
{
    /// <summary>A vector layer that belongs to one time instant (a step of an animation).</summary>
    public class TimeBasedVectorLayer : VectorLayer, ITimeBasedLayer, IStyledLayer
    {
        public TimeBasedVectorLayer(string layername) : base(layername) { }

        public TimeBasedVectorLayer(string layername, IProvider dataSource) : base(layername, dataSource) { }

        public DateTime? Instant { get; set; }

        public LayerStyle LayerStyle { get; set; }
    }
}
