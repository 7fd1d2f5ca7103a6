using System;
using CalviNor.GIS.LayerManager.Style;
using CalviNor.Shared.Domain;
using SharpMap.Layers;

namespace CalviNor.GIS.LayerManager
{
    /// <summary>The HDF5 result layers: one sub-layer per time step, read through HDFFileHandler.</summary>
    public static partial class LayerFactory
    {
        /// <summary>
        /// The add-HDF dialog offers a fresh gradient (range 0 to 1) named after its layer group
        /// ("file [parameter]", or "HDF ... Layer" before a parameter is chosen); that one takes the
        /// range of the loaded values.
        /// </summary>
        static LayerStyle ValueStyle(LayerStyle layerStyle, double min, double max, string fileName, string parameter)
        {
            if (layerStyle == null)
                return StyleFactory.GetDefaultGradientStyle(min, max);
            var gradient = layerStyle as GradientLayerStyle;
            bool dialogDefault = gradient != null && gradient.Name != null
                && (gradient.Name == System.IO.Path.GetFileNameWithoutExtension(fileName) + " [" + parameter + "]"
                    || (gradient.Name.StartsWith("HDF ") && gradient.Name.EndsWith(" Layer")));
            if (dialogDefault && gradient.MinValue == 0 && gradient.MaxValue == 1 && max > min)
            {
                gradient.MinValue = min;
                gradient.MaxValue = max;
            }
            return layerStyle;
        }

        static string NameOf(string fileName, string parameter)
        {
            return System.IO.Path.GetFileNameWithoutExtension(fileName) + " - " + parameter;
        }

        /// <summary>A grid data animation of a parameter of a grid based HDF5 file.</summary>
        public static PresistableLayer HDFCollection(string fileName, string parameter, string mapping, int slice, bool useLatLon,
            LayerStyle layerStyle, string rootGroup, DateTime? startDate = null, DateTime? endDate = null, int skipInstantsStep = 1, Grid clipGrid = null)
        {
            var layer = new HDFGridDataAnimation(NameOf(fileName, parameter), fileName, parameter, mapping, slice, useLatLon, rootGroup,
                false, startDate, endDate, Math.Max(1, skipInstantsStep), clipGrid);
            return new PresistableLayer(PresistableLayer.LayerTypes.HDFGridDataAnimation, layer,
                ValueStyle(layerStyle, layer.MinValue, layer.MaxValue, fileName, parameter)) { FileName = fileName };
        }

        /// <summary>A vector (arrow) animation of a vector parameter of a grid based HDF5 file.</summary>
        public static PresistableLayer HDFVectorCollection(string fileName, string parameter, string mapping, int slice, bool useLatLon,
            LayerStyle layerStyle, string rootGroup, DateTime? startDate = null, DateTime? endDate = null, int skipInstantsStep = 1, Grid clipGrid = null)
        {
            var layer = new HDFVectorAnimation(NameOf(fileName, parameter), fileName, parameter, mapping, slice, useLatLon, rootGroup,
                startDate, endDate, Math.Max(1, skipInstantsStep), clipGrid);
            if (layerStyle == null) layerStyle = new ArrowLayerStyle(layer.MinValue, layer.MaxValue);
            return new PresistableLayer(PresistableLayer.LayerTypes.HDFVectorAnimation, layer, layerStyle) { FileName = fileName };
        }

        /// <summary>A particle animation of a Lagrangian HDF5 file (points coloured by the parameter).</summary>
        public static PresistableLayer HDFParticleCollection(string fileName, string parameter, bool useLatLon, LayerStyle layerStyle,
            string rootGroup, string proj4String)
        {
            var layer = new HDFParticleAnimation(NameOf(fileName, parameter), fileName, parameter, useLatLon, rootGroup, proj4String);
            return new PresistableLayer(PresistableLayer.LayerTypes.HDFParticleAnimation, layer,
                ValueStyle(layerStyle, layer.MinValue, layer.MaxValue, fileName, parameter)) { FileName = fileName };
        }

        /// <summary>A drainage network animation of a network based HDF5 file.</summary>
        public static PresistableLayer HDFNetworkCollection(string fileName, string parameter, string mapping, bool useLatLon,
            LayerStyle layerStyle, string rootGroup)
        {
            var layer = new HDFNetworkAnimation(NameOf(fileName, parameter), fileName, parameter, mapping, useLatLon, rootGroup);
            return new PresistableLayer(PresistableLayer.LayerTypes.HDFNetworkCollection, layer,
                ValueStyle(layerStyle, layer.MinValue, layer.MaxValue, fileName, parameter)) { FileName = fileName };
        }

        /// <summary>A node vector animation of a network based HDF5 file.</summary>
        public static PresistableLayer HDFNetworkVectorCollection(string fileName, string parameter, bool useLatLon,
            LayerStyle layerStyle, string rootGroup)
        {
            var layer = new HDFNetworkVectorAnimation(NameOf(fileName, parameter), fileName, parameter, useLatLon, rootGroup);
            if (layerStyle == null) layerStyle = new ArrowLayerStyle(layer.MinValue, layer.MaxValue);
            return new PresistableLayer(PresistableLayer.LayerTypes.HDFNetworkCollection, layer, layerStyle) { FileName = fileName };
        }

        /// <summary>A polygon animation of a polygon based HDF5 file.</summary>
        public static PresistableLayer HDFPolygonCollection(string fileName, string parameter, LayerStyle layerStyle, string rootGroup)
        {
            var layer = new HDFPolygonAnimation(NameOf(fileName, parameter), fileName, parameter, rootGroup);
            return new PresistableLayer(PresistableLayer.LayerTypes.HDFPolygonCollection, layer,
                ValueStyle(layerStyle, layer.MinValue, layer.MaxValue, fileName, parameter)) { FileName = fileName };
        }
    }
}
