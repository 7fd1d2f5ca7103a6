using GeoAPI.Geometries;
using SharpMap.Layers;
using CalviNor.Shared.Domain;

namespace CalviNor.Shared.Business
{
    public static partial class GridDataFactory
    {
        /// <summary>
        /// Fills the mapped cells of gridData with the first-band value of the raster layers of the group at
        /// each cell's centre (the first raster that has a value there, in the layers' current coordinates);
        /// cells with no value of at least minimumValue become unmapped and hold the fill value.
        /// </summary>
        public static void FillGridDataFromRaster(GridData gridData, LayerGroup rasterGroup, double minimumValue)
        {
            for (int i = 0; i < gridData.Grid.IUB; i++)
            {
                for (int j = 0; j < gridData.Grid.JUB; j++)
                {
                    if (!gridData.Mapping[i, j])
                        continue;
                    var centre = new Coordinate(gridData.Grid.CenterX[i, j], gridData.Grid.CenterY[i, j]);
                    double? found = null;
                    foreach (var layer in rasterGroup.Layers)
                    {
                        var raster = layer is GdalRasterLayerCachingProxy proxy ? proxy.InnerLayer : layer as GdalRasterLayer;
                        var values = raster == null ? null : raster.GetPixelValues(centre);
                        if (values == null || values[0] == raster.GetNoDataValue(1) || double.IsNaN(values[0]) || values[0] < minimumValue)
                            continue;
                        found = values[0];
                        break;
                    }
                    gridData.Mapping[i, j] = found.HasValue;
                    gridData.Values[i, j] = found ?? gridData.FillValue;
                }
            }
            gridData.ResetDerivateProperties();
        }
    }
}
