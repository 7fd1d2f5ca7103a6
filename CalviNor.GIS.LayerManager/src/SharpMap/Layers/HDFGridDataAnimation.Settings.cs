/*
 * Keeps the grid display settings on the animation's shared style. After every change it resets
 * the colour buffer of each FastGridDataLayer step, so all time steps drop colours built under the
 * old setting.
 */
using System.Drawing;
using System.Linq;
using CalviNor.GIS.LayerManager.Style;

namespace SharpMap.Layers
{
    /// <summary>The grid data display settings of an animation: those of its style, for every step.</summary>
    public partial class HDFGridDataAnimation : IGridDataLayer
    {
        void ResetSteps()
        {
            // Layers is locked so the step list is not changed while it is walked; steps of other
            // layer types are skipped.
            lock (Layers)
                foreach (var step in Layers.OfType<FastGridDataLayer>()) step.ResetColorVertexBuffer();
        }

        public bool InterpolateColor
        {
            get { return LayerStyle != null && LayerStyle.InterpolateColor; }
            // Steps are reset even when there is no style to change.
            set { if (LayerStyle != null) LayerStyle.InterpolateColor = value; ResetSteps(); }
        }

        public bool DrawNonComputePoints
        {
            get { return LayerStyle != null && LayerStyle.DrawNonComputePoints; }
            set { if (LayerStyle != null) LayerStyle.DrawNonComputePoints = value; ResetSteps(); }
        }

        public Color NonComputePointsColor
        {
            get { return LayerStyle != null ? LayerStyle.NonComputePointsColor : Color.Transparent; }
            set { if (LayerStyle != null) LayerStyle.NonComputePointsColor = value; ResetSteps(); }
        }
    }
}
