// Stand-in for SharpMap (SharpMap.Layers TileLayer, TileAsyncLayer, TiledWmsLayer, WmsLayer): layers
// of web map and tile servers. There is no such server here: they hold a name and draw nothing.
using System.Drawing;
using GeoAPI.Geometries;

namespace SharpMap.Layers
{
    public abstract class WebLayerBase : Layer
    {
        protected WebLayerBase(string layerName) { LayerName = layerName; }

        /// <summary>No server, no extent.</summary>
        public override Envelope Envelope { get { return null; } }

        public override void Render(Graphics g, Map map) { }
    }

    public class TileLayer : WebLayerBase
    {
        public TileLayer(string layerName) : base(layerName) { }
    }

    public class TileAsyncLayer : TileLayer
    {
        public TileAsyncLayer(string layerName) : base(layerName) { }
    }

    public class TiledWmsLayer : WebLayerBase
    {
        public TiledWmsLayer(string layerName) : base(layerName) { }
    }

    public class WmsLayer : WebLayerBase
    {
        public WmsLayer(string layerName) : base(layerName) { }
    }
}
