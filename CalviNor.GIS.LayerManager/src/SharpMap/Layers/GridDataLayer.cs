using System;
using CalviNor.GIS.LayerManager;
using CalviNor.GIS.LayerManager.Style;
using SharpMap.Data;
using SharpMap.Rendering.Thematics;
using SharpMap.Styles;

namespace SharpMap.Layers
{
    /// <summary>
    /// Cells of one time instant served by a provider whose features carry a "Value" column; each
    /// is filled with the colour its value has in the layer style.
    /// </summary>
    public class GridDataLayer : TimeBasedVectorLayer
    {
        public GridDataLayer(string layername) : base(layername)
        {
            Theme = new CustomTheme(StyleOf);
        }

        IStyle StyleOf(FeatureDataRow row)
        {
            var valueBased = LayerStyle as IValueBasedLayerStyle;
            if (valueBased == null) return Style;
            double v;
            try { v = row.Table.Columns.Contains("Value") && row["Value"] != DBNull.Value ? Convert.ToDouble(row["Value"]) : double.NaN; }
            catch (FormatException) { v = double.NaN; }
            var color = valueBased.GetColor(v);
            return new VectorStyle
            {
                Fill = new System.Drawing.SolidBrush(color),
                Line = new System.Drawing.Pen(color),
                EnableOutline = false
            };
        }
    }
}
