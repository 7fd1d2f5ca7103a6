using System.Collections.Generic;
using CalviNor.GIS.LayerManager.Style;

namespace CalviNor.GIS.LayerManager
{
    public static partial class ShapefileHandler
    {
        /// <summary>The feature columns of a shapefile (numeric with their range, text with their values).</summary>
        public static IList<FeatureColumn> GetShapeFileFeatures(string shapeFile)
        {
            return GetShapefileFeatureColumns(shapeFile, false);
        }
    }
}
