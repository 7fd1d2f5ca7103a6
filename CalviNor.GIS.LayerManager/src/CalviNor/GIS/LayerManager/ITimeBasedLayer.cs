/*
 * Extends the map layer contract with a nullable point in time.
 */
using System;

using SharpMap.Layers;

namespace CalviNor.GIS.LayerManager
{
    public interface ITimeBasedLayer : ILayer
    {
        DateTime? Instant { get; }
    }
}
