/*
 * Declares what a grid data layer adds to IStyledLayer: whether colors are interpolated, and
 * whether non-compute points are drawn and in which color.
 */
using SharpMap.Data.Providers;
using SharpMap.Rendering;
using SharpMap.Rendering.Symbolizer;
using SharpMap.Rendering.Thematics;
using SharpMap.Styles;
using System.Drawing;
using System.Drawing.Imaging;
using SharpMap.Data;
using CalviNor.GIS.LayerManager;
using System.Xml.Serialization;
using SharpMap.Utilities;
using SharpMap.CoordinateSystems.Transformations;

namespace SharpMap.Layers
{
    public interface IGridDataLayer : IStyledLayer
    {
        bool InterpolateColor { get; set; }
        bool DrawNonComputePoints { get; set; }
        Color NonComputePointsColor { get; set; }
    }
}
