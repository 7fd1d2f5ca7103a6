/*
 * Builds a two-dimensional vertical section of a layered grid along a cut line, as
 * NetTopologySuite polygons whose X is distance along the cut and whose Y is the negated verticalZ
 * value. The constructor reads the depth, mapping and value arrays from the HDF file and finds the
 * grid polygons the line crosses. calculateBottomPolygon then fills BottomPolygon, MinY, MaxY and
 * totalX, and the constructor builds one rectangle per mapped layer of each crossed cell into
 * DataPolygon, carrying the cell value in UserData. ReprojectCoordinates relies on the totalX from
 * that run and rescales both multipolygons afterwards.
 */
#region using

using System.Collections.Generic;
using System.Linq;
using CalviNor.Shared.Domain;
using CalviNor.Utils;
using GeoAPI.Geometries;
using NetTopologySuite.Geometries;

#endregion

namespace CalviNor.Shared.Business
{
    public class VerticalCutView
    {
        public IMultiPolygon BottomPolygon { get; set; }
        public IMultiPolygon DataPolygon { get; set; }
        public double MinY { get; set; }
        public double MaxY { get; set; }

        /// <summary>
        /// Sum of the cut-line lengths inside the crossed cells, accumulated by
        /// calculateBottomPolygon; ReprojectCoordinates divides X by it.
        /// </summary>
        public double totalX { get; set; }

        public VerticalCutView(GridBasedHDFFile hdfFile, ILineString cutLine, string mappingName, string valueDataSet)
        {
            // Both bounds start at the opposite extreme, so the first mapped column examined sets
            // them.
            MinY = double.MaxValue;
            MaxY = double.MinValue;
            totalX = 0;

            var reader = new HDFReader(hdfFile.Path);
            // The suffix from the last underscore onward picks the matching depth array:
            // valueDataSet "/Results/Temp_00005" gives "/Grid/VerticalZ/Vertical_00005". A name
            // with no underscore makes LastIndexOf return -1, and Substring then throws.
            var zDataSet = "/Grid/VerticalZ/Vertical" + valueDataSet.Substring(valueDataSet.LastIndexOf("_"));
            var verticalZ = reader.ReadDataSet3D_D(zDataSet);

            var mapping = "/Grid/" + mappingName;
            // Only mapping names containing "Open" get the same suffix appended: "OpenA" with
            // "_00005" reads "/Grid/OpenA/OpenA_00005", while "MapA" reads just "/Grid/MapA".
            if (mappingName.Contains("Open"))
                mapping = mapping + "/" + mappingName + valueDataSet.Substring(valueDataSet.LastIndexOf("_"));

            var mappingMatrix = reader.ReadDataSet3D_B(mapping);
            var dataMatrix = reader.ReadDataSet3D_D(valueDataSet);

            // All three arrays are read by this point, so the reader is released before the
            // geometry work.
            reader.Dispose();

            // The bottom outline and the vertical bounds come from the same crossed polygons,
            // before any data cell is built.
            var polys = findIntersectedPolygons(hdfFile, cutLine);
            calculateBottomPolygon(hdfFile, cutLine, polys, mappingMatrix, verticalZ);

            var listCells = new List<IPolygon>();

            // Running distance along the cut: cells crossed over lengths 3 then 5 get x ranges 0
            // to 3 and 3 to 8, in the order the polygons appear in the grid geometry.
            double place = 0;
            foreach (IPolygon poly in polys)
            {
                var intersection = poly.Intersection(cutLine);
                // Only a single line-string intersection is used; point or multi-part crossings
                // are skipped and do not advance place.
                if (intersection is ILineString)
                {
                    var i = intersection as LineString;
                    // The centroid of the crossed segment locates the cell's I,J indices in the
                    // grid.
                    var index = hdfFile.Grid.GetGridPoint(i.Centroid);
                    for (var layer = 0; layer < hdfFile.NumberOfLayers; layer++)
                    {
                        // Layers whose mapping flag is false produce no rectangle.
                        if (!mappingMatrix[index.I, index.J, layer]) continue;

                        var coordinates = new List<Coordinate>();
                        // Each layer spans the depths at entries layer and layer + 1, so verticalZ
                        // needs one more entry along its third dimension than NumberOfLayers; the
                        // fifth point closes the ring on its start.
                        coordinates.Add(toCoordinate(place, -verticalZ[index.I, index.J, layer]));
                        coordinates.Add(toCoordinate(place, -verticalZ[index.I, index.J, layer + 1]));
                        coordinates.Add(toCoordinate(place + i.Length,
                            -verticalZ[index.I, index.J, layer + 1]));
                        coordinates.Add(toCoordinate(place + i.Length, -verticalZ[index.I, index.J, layer]));
                        coordinates.Add(toCoordinate(place, -verticalZ[index.I, index.J, layer]));

                        var newPoly = new Polygon(new LinearRing(coordinates.ToArray()));
                        // The cell's value is attached to its rectangle through UserData.
                        newPoly.UserData = dataMatrix[index.I, index.J, layer];

                        listCells.Add(newPoly);
                    }

                    // place advances once per crossed cell, not per layer, so every layer of a
                    // cell shares the same x range.
                    place += i.Length;
                }
            }

            DataPolygon = new MultiPolygon(listCells.ToArray());
        }

        /// <summary>
        /// Makes two passes over the crossed cells: the first gathers each column's depth range
        /// plus MinY, MaxY and totalX; the second needs those final bounds to draw one rectangle
        /// per cell into BottomPolygon.
        /// </summary>
        private void calculateBottomPolygon(GridBasedHDFFile hdfFile, ILineString cutLine, IList<IPolygon> polys,
            bool[,,] mappingMatrix, double[,,] verticalZ)
        {
            // One depth range per cell column of verticalZ.
            var heightDataMin = new double[verticalZ.GetLength(0), verticalZ.GetLength(1)];
            var heightDataMax = new double[verticalZ.GetLength(0), verticalZ.GetLength(1)];

            // Last index of the third dimension; the mapping checks below use maxLayer - 1, the
            // layer just under the last verticalZ entry.
            var maxLayer = verticalZ.GetUpperBound(2);

            foreach (IPolygon gridCell in polys)
            {
                var poly = gridCell;
                var intersection = poly.Intersection(cutLine);
                if (intersection is LineString)
                {
                    var i = intersection as LineString;
                    var index = hdfFile.Grid.GetGridPoint(i.Centroid);

                    if (mappingMatrix[index.I, index.J, maxLayer - 1])
                    {
                        var minLayer = maxLayer;
                        // Walks down from the top entry while values stay above -10000000000 and
                        // stops at the first one that does not; minLayer ends at the lowest entry
                        // of that unbroken run.
                        for (var layer = maxLayer; layer >= 0; layer--)
                        {
                            if (verticalZ[index.I, index.J, layer] > -10000000000)
                                minLayer = layer;
                            else
                                break;
                        }

                        heightDataMax[index.I, index.J] = -verticalZ[index.I, index.J, maxLayer];
                        heightDataMin[index.I, index.J] = -verticalZ[index.I, index.J, minLayer];

                        // Only columns mapped at maxLayer - 1 contribute to MinY and MaxY.
                        MinY = System.Math.Min(MinY, heightDataMin[index.I, index.J]);
                        MaxY = System.Math.Max(MaxY, heightDataMax[index.I, index.J]);
                    }

                    // totalX grows for every line-string crossing, mapped or not, so unmapped
                    // cells still count toward the horizontal extent.
                    totalX += intersection.Length;
                }
            }

            // Pads the range by one fiftieth on each side: MinY -20 and MaxY 0 give a margin of
            // 0.4, so the base runs from -20.4 to 0.4.
            var baseDataMin = MinY - (MaxY - MinY)/50;
            var baseDataMax = MaxY + (MaxY - MinY)/50;

            var listCells = new List<IPolygon>();

            double place = 0;
            foreach (IPolygon gridCell in polys)
            {
                var poly = gridCell;
                var intersection = poly.Intersection(cutLine);
                if (intersection is ILineString)
                {
                    var i = intersection as LineString;
                    var index = hdfFile.Grid.GetGridPoint(i.Centroid);

                    var coordinates = new List<Coordinate>();
                    // Mapped columns get a rectangle from the lower base up to their heightDataMin
                    // value; unmapped columns are filled over the full padded height.
                    if (mappingMatrix[index.I, index.J, maxLayer - 1])
                    {
                        coordinates.Add(toCoordinate(place, baseDataMin));
                        coordinates.Add(toCoordinate(place, heightDataMin[index.I, index.J]));
                        coordinates.Add(toCoordinate(place + i.Length, heightDataMin[index.I, index.J]));
                        coordinates.Add(toCoordinate(place + i.Length, baseDataMin));
                        coordinates.Add(toCoordinate(place, baseDataMin));
                    }
                    else
                    {
                        coordinates.Add(toCoordinate(place, baseDataMin));
                        coordinates.Add(toCoordinate(place, baseDataMax));
                        coordinates.Add(toCoordinate(place + i.Length, baseDataMax));
                        coordinates.Add(toCoordinate(place + i.Length, baseDataMin));
                        coordinates.Add(toCoordinate(place, baseDataMin));
                    }

                    listCells.Add(new Polygon(new LinearRing(coordinates.ToArray())));
                    // Same order and lengths as the constructor's loop, so the bottom and data
                    // rectangles line up along x.
                    place += i.Length;
                }
            }

            BottomPolygon = new MultiPolygon(listCells.ToArray());
        }

        private Coordinate toCoordinate(double x, double y)
        {
            return new Coordinate(x, y);
        }

        private static IList<IPolygon> findIntersectedPolygons(GridBasedHDFFile hdfFile, ILineString cutLine)
        {
            IList<IPolygon> polys = new List<IPolygon>();
            for (var i = 0; i < hdfFile.Grid.Geometry.NumGeometries; i++)
            {
                var poly = hdfFile.Grid.Geometry.GetGeometryN(i) as IPolygon;
                if (poly.Intersects(cutLine))
                    polys.Add(poly);
            }

            return polys;
        }

        /// <summary>
        /// Scales X so that totalX becomes 1000, and Y so that a span of max - min becomes 500;
        /// with totalX 2000, a point at x 500 moves to 250. Y is only scaled, not shifted by min,
        /// and each call rescales again.
        /// </summary>
        public void ReprojectCoordinates(double min, double max)
        {
            foreach (IGeometry geometry in BottomPolygon.Geometries)
            {
                var polygon = (IPolygon) geometry;
                var coordinates = polygon.Coordinates;
                foreach (var coordenada in coordinates)
                {
                    coordenada.X = coordenada.X/totalX*1000;
                    coordenada.Y = coordenada.Y/(max - min)*500;
                }
            }

            foreach (IGeometry geometry in DataPolygon.Geometries)
            {
                var polygon = (IPolygon) geometry;
                var coordinates = polygon.Coordinates;
                foreach (var coordenada in coordinates)
                {
                    coordenada.X = coordenada.X/totalX*1000;
                    coordenada.Y = coordenada.Y/(max - min)*500;
                }
            }
        }
    }
}
