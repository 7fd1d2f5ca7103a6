/*
 * Exposes the style's grid display settings on the layer. With no style the getters return false
 * or Transparent and the setters store nothing. Every setter still calls ResetColorVertexBuffer,
 * so the colour buffer built under the old setting is dropped.
 */
using System.Drawing;
using System.Linq;
using CalviNor.GIS.LayerManager.Style;

namespace SharpMap.Layers
{
    /// <summary>The grid data display settings (IGridDataLayer) of a grid data layer: those of its style.</summary>
    public partial class FastGridDataLayer : IGridDataLayer
    {
        public bool InterpolateColor
        {
            get { return LayerStyle != null && LayerStyle.InterpolateColor; }
            set { if (LayerStyle != null) LayerStyle.InterpolateColor = value; ResetColorVertexBuffer(); }
        }

        public bool DrawNonComputePoints
        {
            get { return LayerStyle != null && LayerStyle.DrawNonComputePoints; }
            set { if (LayerStyle != null) LayerStyle.DrawNonComputePoints = value; ResetColorVertexBuffer(); }
        }

        public Color NonComputePointsColor
        {
            get { return LayerStyle != null ? LayerStyle.NonComputePointsColor : Color.Transparent; }
            set { if (LayerStyle != null) LayerStyle.NonComputePointsColor = value; ResetColorVertexBuffer(); }
        }
    }
}
