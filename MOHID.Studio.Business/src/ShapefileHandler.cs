/*
 * Moves data between shapefiles, MOHID XYZ point files and MOHID grid files. ShapeFileToXYZ writes
 * the vertices of line features with a Z attribute as an XYZ block, and MOHID_XYZFileTransForm
 * rewrites such a block with converted X and Y. The ShapeFileToGridData overloads rasterize
 * polygon features onto a Grid: they query the features meeting an extent, pair each polygon with
 * a number and write it into the cells the polygon covers. Cells covered by no polygon keep a fill
 * value or whatever the new GridData starts with.
 */
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CalviNor.Shared.Business;
using DotSpatial.Projections;
using GeoAPI.Geometries;
using CalviNor.GIS.LayerManager;
using NetTopologySuite.Geometries;
using SharpMap.Data;
using SharpMap.Data.Providers;
using System;
using CalviNor.Utils;
using CalviNor.Shared.Domain;
using System.Text.RegularExpressions;
using MOHID.Studio.Domain;

namespace MOHID.Studio.Business
{
    public static class ShapefileHandler
    {

        /// <summary>
        /// Each feature must be a line string; its vertices are written as "X Y Z" lines between
        /// &lt;begin_xyz&gt; and &lt;end_xyz&gt;, with Z from that feature's ZColumnName attribute.
        /// </summary>
        public static void ShapeFileToXYZ(string ShapeFile, string ZColumnName, string XYZFile)
        {

            ShapeFile shp = new ShapeFile(ShapeFile);
            shp.Open();
            EnterData xyz = new EnterData(XYZFile, System.IO.FileAccess.Write, true);

            // Querying with the file's own extent selects every feature into ds.Tables[0].
            var bb = shp.GetExtents();

            FeatureDataSet ds = new FeatureDataSet();
            shp.ExecuteIntersectionQuery(bb, ds);

            // Column names go to the console only and are not used further.
            foreach (DataColumn dc in ds.Tables[0].Columns)
            {
                
                System.Console.WriteLine( dc.ColumnName);
            }

            xyz.WriteLine("<begin_xyz>");

            foreach (FeatureDataRow fdr in ds.Tables[0].Rows)
            {

                // A feature of any other geometry type makes this cast throw InvalidCastException,
                // and the XYZ file is then never saved.
                ILineString ZLevels = (ILineString)fdr.Geometry;


                // The attribute must be a string; commas become dots, e.g. "12,5" gives "12.5",
                // before conversion with the invariant culture.
                var strZ = ((string)fdr[ZColumnName]).Replace(",", ".");
                double ZLevel = Convert.ToDouble(strZ, System.Globalization.CultureInfo.InvariantCulture);
                // Example: a three-vertex line with Z "12,5" gives three lines, each ending in "
                // 12.5".
                for (int i = 0; i < ZLevels.NumPoints; i++)
                {

                    // Numbers are written with a point separator whatever the machine culture is,
                    // as XYZPoints.CreateFromFile reads them.
                    xyz.WriteLine(ZLevels.Coordinates[i].X.ToString(System.Globalization.CultureInfo.InvariantCulture) + " " + ZLevels.Coordinates[i].Y.ToString(System.Globalization.CultureInfo.InvariantCulture) + " " + ZLevel.ToString(System.Globalization.CultureInfo.InvariantCulture));
                }
            }

            xyz.WriteLine("<end_xyz>");
            xyz.Save();

            shp.Close();
        }

        public static IGeometry ExtractGeometry(string ShapeFile)
        {

            ShapeFile shp = new ShapeFile(ShapeFile);
            try
            {
                shp.Open();

                var bb = shp.GetExtents();


                FeatureDataSet ds = new FeatureDataSet();
                shp.ExecuteIntersectionQuery(bb, ds);

                foreach (DataColumn dc in ds.Tables[0].Columns)
                {

                    System.Console.WriteLine(dc.ColumnName);
                }



                foreach (FeatureDataRow fdr in ds.Tables[0].Rows)
                {

                    var geometry = fdr.Geometry;

                }
            }
            catch (Exception e) {

                // Any failure while opening or querying the shapefile surfaces as this Exception,
                // with the original as InnerException.
                throw new Exception("Failure extraction Geometry",e);        
            }
            return null;
        }

        /// <summary>
        /// Rewrites the point block of an XYZ file: the first two fields of each line are taken as
        /// WGS84 X and Y, converted by CoordTransform.WGS84ToMilitaryPortuguese and shifted, and
        /// the third field is copied as written.
        /// </summary>
        public static void MOHID_XYZFileTransForm(string OldXYZFile, string NewXYZFile) {

            EnterData exyz = new EnterData(OldXYZFile, System.IO.FileAccess.Read, true);
            
            exyz.ExtractBlock("<begin_xyz>", "<end_xyz>");

            EnterDataBlock blk = exyz.GetReadingLimits();
            EnterData NEWexyz = new EnterData(NewXYZFile, System.IO.FileAccess.Write, true);
            NEWexyz.WriteLine("<begin_xyz>");


            // StartLine and EndLine come from GetReadingLimits after ExtractBlock selected the
            // block; both ends are included.
            for (int i = blk.StartLine; i <= blk.EndLine; i++)
            { 
                string[] CurrentLine = Regex.Split(exyz.GetFullLine(i), @"\s+");

                var Univ = CoordTransform.WGS84ToMilitaryPortuguese(new NetTopologySuite.Geometries.Point(Convert.ToDouble(CurrentLine[0], System.Globalization.CultureInfo.InvariantCulture), Convert.ToDouble(CurrentLine[1], System.Globalization.CultureInfo.InvariantCulture)));
                                            
                // Example: a converted point at (250000, 400000) is written as 50000 100000.
                Univ.X = Univ.X - 200000;
                Univ.Y = Univ.Y - 300000;
                
                // Output coordinates use the invariant culture, so the decimal separator is a
                // point.
                NEWexyz.WriteLine(Univ.X.ToString(System.Globalization.CultureInfo.InvariantCulture) + " " + Univ.Y.ToString(System.Globalization.CultureInfo.InvariantCulture) + " " + CurrentLine[2]);
            }

            NEWexyz.WriteLine("<end_xyz>");
            NEWexyz.Save();
            }

        public static void ConvertCoords()
        {

            var Univ = CoordTransform.WGS84ToMilitaryPortuguese(new NetTopologySuite.Geometries.Point(-9.4257, 38.8558));

        }

        /// <summary>
        /// Create Gridata with data transported from the ShapeFile given
        /// </summary>
        /// <param name="GridFile">Name of the .srf file </param>
        public static GridData ShapeFileToGridData(string ShapeFile, string FeatureName, string GridFile)
        {
            ShapeFile shp = new ShapeFile(ShapeFile);
            shp.Open();

            var bb = shp.GetExtents();


            FeatureDataSet ds = new FeatureDataSet();
            shp.ExecuteIntersectionQuery(bb, ds);

            // Only cells inside a feature polygon are written below; every other cell keeps the
            // value new GridData(grd) gave it.
            Grid grd = new Grid(GridFile);

            GridData srfGridData = new GridData(grd);


            foreach (FeatureDataRow fdr in ds.Tables[0].Rows)
            {
                IMultiPolygon ConflictArea = (IMultiPolygon)fdr.Geometry;
                // The value is the row's fourth attribute, converted with the current culture when
                // it is a string.
                double GridValue = Convert.ToDouble(fdr.ItemArray[3]);
                for (int i = 0; i < ConflictArea.NumGeometries; i++)
                {
                    IPolygon AreaComponents = (IPolygon)ConflictArea.Geometries[i];

                    // The polygon is rebuilt from its exterior ring only, so holes are dropped and
                    // cells inside a hole also receive the value.
                    GeoAPI.Geometries.Coordinate[] AreaComponentsCoords = new GeoAPI.Geometries.Coordinate[AreaComponents.ExteriorRing.NumPoints];
                    for (int j = 0; j < AreaComponents.ExteriorRing.NumPoints; j++)
                        AreaComponentsCoords[j] = new GeoAPI.Geometries.Coordinate(AreaComponents.ExteriorRing.Coordinates[j].X, AreaComponents.ExteriorRing.Coordinates[j].Y);
                    LinearRing AresComponentsRing = new LinearRing(AreaComponentsCoords);
                    IPolygon CurrentPoly = new NetTopologySuite.Geometries.Polygon(AresComponentsRing);

                    int i_index, j_index;
                    // A cell is set only when its whole cell polygon lies inside the part, so
                    // cells cut by the boundary are left; where features overlap, the one later in
                    // the table wins.
                    for (i_index = 0; i_index < grd.IUB; i_index++)
                        for (j_index = 0; j_index < grd.JUB; j_index++)
                            if (CurrentPoly.Contains(grd.Polygons[i_index, j_index]))
                            { srfGridData.Values[i_index, j_index] = GridValue; }

                }

            }

            return srfGridData;

        }

        /// <summary>
        /// Rasterizes the features whose attribute at columnIndex is a key in dic, writing the
        /// mapped number into each cell whose center point lies in the feature; features with other
        /// keys are ignored.
        /// </summary>
        public static GridData ShapeFileToGridData(string ShapeFile, int columnIndex, string GridFile, Dictionary<string,double> dic) {


            ShapeFile shp = new ShapeFile(ShapeFile, true);
            shp.Open();
            Grid grd = new Grid(GridFile);
            GridData srfGridData = new GridData(grd);


            // Values is sized IUB by JUB, so these bounds cover every cell.
            for (int i_index = 0; i_index < grd.IUB; i_index++)
            {
                for (int j_index = 0; j_index < grd.JUB; j_index++)
                {
                    // -99.0 marks cells that no feature covers.
                    srfGridData.Values[i_index, j_index] = -99.0;
                }
            }

            FeatureDataSet ds = new FeatureDataSet();
            // Only features meeting the grid's envelope are read.
            shp.ExecuteIntersectionQuery(grd.Geometry.Envelope, ds);
            

            IList<IGeometry> geometries = new List<IGeometry>();

            foreach (FeatureDataRow fdr in ds.Tables[0].Rows)
            {
               
              
                IGeometry geom = fdr.Geometry;

                double value;
                // The attribute must hold a string; the cast throws for numbers or DBNull.
                if (dic.TryGetValue((string)fdr.ItemArray[columnIndex], out value))
                {
                    if (geom is IMultiPolygon)
                    {
                        foreach (var g in ((IMultiPolygon)geom).Geometries)
                        {
                            IPolygon p = (IPolygon)g;

                            // Parts of a multipolygon away from the grid's envelope are dropped;
                            // other geometry types are kept without this test.
                            if(grd.Geometry.Envelope.Contains(p) || p.Intersects(grd.Geometry.Envelope)){

                                p.UserData = value;
                                geometries.Add(p);
                            }    
                        }
                    }
                    else
                    {
                        geom.UserData = value;
                        geometries.Add(geom);
                    }
                        

                }
            }

            for (int i_index = 0; i_index < grd.IUB; i_index++)
            {
                // Prints row progress to the console, e.g. "3/120".
                Console.WriteLine(i_index.ToString() + "/" + grd.IUB);
                // index remembers the position of the last geometry found to contain a center and
                // restarts at 0 for each row, so neighbouring cells usually match on the first
                // test.
                int index = 0;
                for (int j_index = 0; j_index < grd.JUB; j_index++)
                {

                    IPoint p = grd.CenterPoint(i_index, j_index);


                    // Skipped when no geometry was collected.
                    if (geometries.Count > 0 && geometries[index].Contains(p))
                    {
                        srfGridData.Values[i_index, j_index] = (double)geometries[index].UserData;
                    }
                    else
                    {
                        // Otherwise every geometry is tested; the last one in list order that
                        // contains the center sets the value and becomes the new index. Example:
                        // if parts A and B at positions 0 and 1 both contain it, B's value is
                        // written and index becomes 1.
                        int found = 0;   
                        foreach (IGeometry g in geometries)
                        {
                            IGeometry geometry = g;

                            if (geometry.Contains(p))
                            {
                                srfGridData.Values[i_index, j_index] = (double)geometry.UserData;
                                index = found;
                            }
                            found += 1;
                        }
                    }
                  }
            }
            return srfGridData;
        }

        public static GridData ShapeFileToGridData(string ShapeFile, int columnIndex, string GridFile)
        {


            ShapeFile shp = new ShapeFile(ShapeFile, true);
            shp.Open();
            Grid grd = new Grid(GridFile);
            GridData srfGridData = new GridData(grd);


            for (int i_index = 0; i_index < grd.IUB; i_index++)
            {
                for (int j_index = 0; j_index < grd.JUB; j_index++)
                {
                    srfGridData.Values[i_index, j_index] = -99.0;
                }
            }

            FeatureDataSet ds = new FeatureDataSet();
            shp.ExecuteIntersectionQuery(grd.Geometry.Envelope, ds);


            IList<IGeometry> geometries = new List<IGeometry>();

            foreach (FeatureDataRow fdr in ds.Tables[0].Rows)
            {


                IGeometry geom = fdr.Geometry;
                if (geom is IMultiPolygon)
                {
                    foreach (var g in ((IMultiPolygon)geom).Geometries)
                    {
                        IPolygon p = (IPolygon)g;

                        if (grd.Geometry.Envelope.Contains(p) || p.Intersects(grd.Geometry.Envelope))
                        {

                            p.UserData = Convert.ToDouble(fdr.ItemArray[columnIndex]);
                            geometries.Add(p);
                        }
                    }
                }
                else
                {
                    geom.UserData = Convert.ToDouble(fdr.ItemArray[columnIndex]);
                    geometries.Add(geom);

                }
            }

            for (int i_index = 0; i_index <grd.IUB; i_index++)
            {
                Console.WriteLine(i_index.ToString() + "/" + grd.IUB);
                int index = 0;
                for (int j_index = 0; j_index < grd.JUB; j_index++)
                {
                    
                    IPoint p = grd.CenterPoint(i_index, j_index);


                    if (geometries.Count > 0 && geometries[index].Contains(p))
                    {
                        srfGridData.Values[i_index, j_index] = (double)geometries[index].UserData;
                    }
                    else
                    {
                        int found = 0;
                        foreach (IGeometry g in geometries)
                        {
                            IGeometry geometry = g;
                            if (geometry.Contains(p))
                            {
                                srfGridData.Values[i_index, j_index] = (double)geometry.UserData;
                                index = found;
                            }       
                            found+=1;                       
                        }



                    }
                    }
            }

            return srfGridData;
        }



        /// <summary>
        /// Rasterizes features from shapeFile onto the grid stored in gridDataFile and reports
        /// progress through bw in both passes. Each polygon carries its raw attribute, whose text
        /// is looked up in mapppings; the mapped Value goes into cells whose center the polygon
        /// contains, and the other cells keep defaultValue.
        /// </summary>
        public static GridData ShapeFileToGridData(string gridDataFile, string shapeFile, int columnIndex, List<ShapeFileMapping> mapppings, double defaultValue, BackgroundWorker bw)
        {
            ShapeFile shp = new ShapeFile(shapeFile, true);
            shp.Open();
            GridData gridData = new GridData(gridDataFile);

            GridData outputGridData = GridDataHandler.BuildConstantValue(gridData, defaultValue);

            // s is a second copy used only for its Mapping flags: a true flag means the cell is
            // still open, and it is cleared once a polygon claims the cell, so the first matching
            // polygon in list order wins.
            GridData s = GridDataHandler.BuildConstantValue(gridData, defaultValue);

            FeatureDataSet ds = new FeatureDataSet();

            CoordinateTransformation ct = LayerManager.CreateCoordinateTransformationBetweenLayers(shp.CoordinateSystem.ToProj4String(),
                                                                                          gridData.Grid.ProjProjectionString);

            // When a transformation is returned, the query box is the grid envelope converted from
            // ct.Target to ct.Source, and each feature is then converted from ct.Source to
            // ct.Target before testing.
            if (ct == null)
                shp.ExecuteIntersectionQuery(outputGridData.Grid.Geometry.Envelope, ds);
            else
            {
                shp.ExecuteIntersectionQuery(GeometryTransform.TransformBox(outputGridData.Grid.Envelope,
                                                                                              ct.Target, ct.Source), ds);
            }

            // Progress starts at 0; both passes below report their count against geometries.Count.
            bw.ReportProgress(0);
            double aux = 0.0;
            IList<IGeometry> geometries = new List<IGeometry>();
            foreach (FeatureDataRow fdr in ds.Tables[0].Rows)
            {
                var currentGeo = fdr.Geometry;

                if (ct != null)
                {
                    currentGeo = GeometryTransform.TransformGeometry(currentGeo, ct.Source, ct.Target, GeometryFactory.Default);
                }

                if (currentGeo is IMultiPolygon)
                {

                    foreach (var g in ((IMultiPolygon)currentGeo).Geometries)
                    {
                        IPolygon p = (IPolygon)g;

                        if (outputGridData.Grid.Geometry.Envelope.Contains(p)
                            || p.Intersects(outputGridData.Grid.Geometry.Envelope))
                        {
                            // UserData holds the raw attribute object, compared below through
                            // ToString with ShapeFileFeature.
                            p.UserData = fdr.ItemArray[columnIndex];

                            geometries.Add(p);
                        }
                    }
                }
                else
                {
                    currentGeo.UserData = fdr.ItemArray[columnIndex];
                    geometries.Add(currentGeo);
                }
                aux++;
                reportProgress(bw, aux, geometries.Count);
            }

            aux = 0.0;
            foreach (var geo in geometries)
            {
                // SingleOrDefault throws InvalidOperationException if two mappings share one
                // feature name; a geometry with no mapping writes nothing.
                var match = mapppings.Where(mv => mv.ShapeFileFeature == geo.UserData.ToString()).SingleOrDefault();
                if (match != null)
                {
                    int minIndexI;
                    int maxIndexI;
                    int minIndexJ;
                    int maxIndexJ;

                    // Only the cell index range around the polygon's envelope is scanned, with the
                    // upper indices excluded by the loops.
                    outputGridData.Grid.GetSubGridIndex(geo.EnvelopeInternal, out minIndexI, out maxIndexI, out minIndexJ, out maxIndexJ);

                    for (int i = minIndexI; i < maxIndexI; i++)
                    {
                        for (int j = minIndexJ; j < maxIndexJ; j++)
                        {
                            //check if its already calculated
                            if (s.Mapping[i, j])
                            {
                                var centerPoint = outputGridData.Grid.CenterPoint(i, j);
                                if (geo.Contains(centerPoint))
                                {
                                    outputGridData.Values[i, j] = match.Value;
                                    s.Mapping[i, j] = false;
                                }
                            }

                        }
                    }
                }
                aux++;
                reportProgress(bw, aux, geometries.Count);
            }


            return outputGridData;


        }


        /// <summary>
        /// Reports floor(aux / p * 100) percent, e.g. aux 3 and p 8 give 37.5 and report 37;
        /// nothing is reported when p is 0.
        /// </summary>
        private static void reportProgress(BackgroundWorker bw, double aux, int p)
        {
            if (p > 0)
            {
                double percentage = (aux / Convert.ToDouble(p)) * 100;
                bw.ReportProgress(Convert.ToInt32(Math.Floor(percentage)));
            }
        }

        
    }
}
