// Stand-in for SharpMap (SharpMap.Layers ILayer, Layer, ICanQueryLayer, LayerCollection,
// LayerGroup): the layer contract, the abstract base with name, visibility range, projection and
// DotSpatial coordinate transformation, and the group that draws its child layers.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using DotSpatial.Projections;
using GeoAPI.Geometries;
using SharpMap.Base;
using SharpMap.Data;

namespace SharpMap.Layers
{
    public interface ILayer
    {
        string LayerName { get; set; }
        bool Enabled { get; set; }
        /// <summary>Smallest map zoom (world width shown) at which the layer is drawn.</summary>
        double MinVisible { get; set; }
        /// <summary>Largest map zoom at which the layer is drawn.</summary>
        double MaxVisible { get; set; }
        /// <summary>Extent of the layer in map coordinates.</summary>
        Envelope Envelope { get; }
        int SRID { get; set; }
        /// <summary>The layer's own coordinate system as a proj4 string.</summary>
        string Proj4Projection { get; set; }
        void Render(Graphics g, Map map);
    }

    /// <summary>A layer whose features can be asked for in a box or a geometry.</summary>
    public interface ICanQueryLayer : ILayer
    {
        void ExecuteIntersectionQuery(Envelope box, FeatureDataSet ds);
        void ExecuteIntersectionQuery(IGeometry geometry, FeatureDataSet ds);
        bool IsQueryEnabled { get; set; }
    }

    [Serializable]
    public abstract class Layer : DisposableObject, ILayer
    {
        [NonSerialized] ICoordinateTransformation coordinateTransformation;

        protected Layer()
        {
            Enabled = true;
            MinVisible = 0;
            MaxVisible = double.MaxValue;
            SRID = -1;
        }

        public string LayerName { get; set; }
        public bool Enabled { get; set; }
        public double MinVisible { get; set; }
        public double MaxVisible { get; set; }
        public int SRID { get; set; }
        public string Proj4Projection { get; set; }

        /// <summary>From the layer's coordinate system to the map's (null: none needed).</summary>
        public virtual ICoordinateTransformation CoordinateTransformation
        {
            get { return coordinateTransformation; }
            set { coordinateTransformation = value; }
        }

        public abstract Envelope Envelope { get; }

        public virtual void Render(Graphics g, Map map) { }

        /// <summary>The box in map coordinates transformed to the layer's coordinates.</summary>
        protected Envelope ToSource(Envelope box)
        {
            var ct = CoordinateTransformation;
            return ct == null || box == null ? box : GeometryTransform.TransformBox(box, ct.Target, ct.Source);
        }

        /// <summary>The box in layer coordinates transformed to the map's coordinates.</summary>
        protected Envelope ToTarget(Envelope box)
        {
            var ct = CoordinateTransformation;
            return ct == null || box == null ? box : GeometryTransform.TransformBox(box, ct.Source, ct.Target);
        }

        /// <summary>The geometry in layer coordinates transformed to the map's coordinates.</summary>
        protected IGeometry ToTarget(IGeometry geometry)
        {
            var ct = CoordinateTransformation;
            return ct == null || geometry == null ? geometry
                : GeometryTransform.TransformGeometry(geometry, ct.Source, ct.Target, ct.TargetFactory);
        }
    }

    /// <summary>An ordered list of layers (drawn first to last).</summary>
    public class LayerCollection : Collection<ILayer>
    {
    }

    /// <summary>A layer made of layers: draws the enabled children visible at the zoom, in order.</summary>
    [Serializable]
    public class LayerGroup : Layer
    {
        public LayerGroup(string layername)
        {
            LayerName = layername;
            Layers = new Collection<Layer>();
        }

        public Collection<Layer> Layers { get; set; }

        /// <summary>The box around the children's extents.</summary>
        public override Envelope Envelope
        {
            get
            {
                Envelope e = null;
                lock (Layers)
                {
                    foreach (var layer in Layers)
                    {
                        var le = layer.Envelope;
                        if (le == null || le.IsNull) continue;
                        if (e == null) e = new Envelope(le);
                        else e.ExpandToInclude(le);
                    }
                }
                return e;
            }
        }

        public override void Render(Graphics g, Map map)
        {
            Layer[] layers;
            lock (Layers) layers = Layers.ToArray();
            foreach (var layer in layers)
                if (layer.Enabled && layer.MinVisible < map.Zoom && layer.MaxVisible >= map.Zoom)
                    layer.Render(g, map);
        }

        protected override void ReleaseManagedResources()
        {
            foreach (var layer in Layers.ToArray()) layer.Dispose();
            Layers.Clear();
        }
    }
}
