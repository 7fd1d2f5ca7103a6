using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using CalviNor.Utils;
using GeoAPI.Geometries;
using GisSharpBlog.NetTopologySuite.Geometries;
using CalviNor.Shared.Domain;

namespace CalviNor.Shared.Business
{
    /// <summary>
    /// Static class to manipulate different kind of geometries (Convert between them)
    /// </summary>
    public static partial class GeometryHandler
    {
        #region Methods
        #region Public
        /// <summary>
        /// Converts a P3D Polygon File to a Named Geometry file
        /// </summary>
        /// <param name="polygonFile">Input P3D file</param>
        /// <param name="namedGeometryFile">Output NamedGeometry file</param>
        /// <returns>True if convertion was succesful, false otherwise</returns>
        public static bool ConvertPolyonToNamedGeometry(string polygonFile, string namedGeometryFile)
        {
            // Any exception from reading, parsing or saving is caught here, logged and reported as
            // false. A failure mid-file leaves no partial result, because SaveAs is only reached
            // after every block has parsed.
            try
            {
                EnterData enterData = new EnterData(polygonFile, System.IO.FileAccess.Read);
                NamedGeometryCollection collection = new NamedGeometryCollection();
                int counter = 0;
                
                // Each call moves to the next polygon block, so every polygon in the file becomes
                // its own geometry. The loop ends when no further block is found.
                while (enterData.ExtractBlock("<beginpolygon>", "<endpolygon>"))
                {
                    EnterDataBlock block = enterData.GetReadingLimits();
                    IList<ICoordinate> listOfCoordinates = new List<ICoordinate>();
                    int i = 0;
                    string line;
                    string[] lineData_;
                    // number format with a dot as decimal separator
                    System.Globalization.NumberFormatInfo provider = new System.Globalization.NumberFormatInfo();
                    provider.NumberDecimalSeparator = ".";

                    // StartLine and EndLine are inclusive, so the lines between the begin and end
                    // tags are each expected to hold one coordinate.
                    for (int j = block.StartLine; j <= block.EndLine; j++)
                    { 
                        line = enterData.GetFullLine(j);
                        lineData_ = Regex.Split(line, "\\s+");
                        double x = Convert.ToDouble(lineData_[0], provider);
                        double y = Convert.ToDouble(lineData_[1], provider);
                        double h = 0.0;
                        // The third token is read as the height when the upper bound is at least
                        // 2, that is, when the line has at least three tokens. Otherwise the height
                        // stays 0.0.
                        if(lineData_.GetUpperBound(0) >= 2)
                            h = Convert.ToDouble(lineData_[2], provider);
                        listOfCoordinates.Add(new Coordinate(x, y, h));
                        i++;
                    }

                    // close the polygon
                    if (listOfCoordinates[0].X != listOfCoordinates[listOfCoordinates.Count - 1].X ||
                        listOfCoordinates[0].Y != listOfCoordinates[listOfCoordinates.Count - 1].Y)
                    {
                        listOfCoordinates.Add(
                            new Coordinate(listOfCoordinates[0].X, listOfCoordinates[0].Y, listOfCoordinates[0].Z));
                    }

                    IPolygon polygon = new Polygon(new LinearRing(listOfCoordinates.ToArray()));

                    // Numbering starts at 1 and follows the order of the blocks in the file,
                    // giving "Polygon 1", "Polygon 2" and so on.
                    counter++;
                    NamedGeometry namedPolygon = new NamedGeometry("Polygon " + counter.ToString(), polygon);
                    collection.AddNamedGeometry(namedPolygon);
                }

                // The output is written even when no block was found, which gives an empty
                // collection.
                collection.SaveAs(namedGeometryFile);
                return true;

            }
            catch (Exception e)
            {
                var logger = Logger.GetLogger();
                logger.Error("Error Converting Polygon File", e);
                return false;
            }
        }

        /// <summary>
        /// Converts a P3D Line File to a Named Geometry file
        /// </summary>
        /// <param name="lineFile">Input P3D file</param>
        /// <param name="namedGeometryFile">Output NamedGeometry file</param>
        /// <returns>True if convertion was succesful, false otherwise</returns>
        public static bool ConvertLinesToNamedGeometry(string lineFile, string namedGeometryFile)
        {
            try
            {
                EnterData enterData = new EnterData(lineFile, System.IO.FileAccess.Read);
                NamedGeometryCollection collection = new NamedGeometryCollection();
                int counter = 0;

                // Each line block becomes its own LineString, named "Line 1", "Line 2" and so on
                // in file order.
                while (enterData.ExtractBlock("<begin_line>", "<end_line>"))
                {
                    EnterDataBlock block = enterData.GetReadingLimits();
                    // The array is sized from the inclusive block limits. A block from line 4 to
                    // line 6 holds 3 coordinates.
                    ICoordinate[] listOfCoordinates = new ICoordinate[block.EndLine - block.StartLine + 1];
                    int i = 0;
                    string line;
                    string[] lineData_;
                    // number format with a dot as decimal separator
                    System.Globalization.NumberFormatInfo provider = new System.Globalization.NumberFormatInfo();
                    provider.NumberDecimalSeparator = ".";

                    for (int j = block.StartLine; j <= block.EndLine; j++)
                    {
                        line = enterData.GetFullLine(j);
                        lineData_ = Regex.Split(line, "\\s+");
                        double x = Convert.ToDouble(lineData_[0], provider);
                        double y = Convert.ToDouble(lineData_[1], provider);
                        // Only X and Y are kept. Any further column on the line is ignored, so
                        // line heights are not read.
                        listOfCoordinates[i] = new Coordinate(x, y);
                        i++;
                    }

                    ILineString lineString = new LineString(listOfCoordinates);

                    
                    counter++;
                    NamedGeometry namedLine = new NamedGeometry("Line " + counter.ToString(), lineString);
                    collection.AddNamedGeometry(namedLine);
                }

                collection.SaveAs(namedGeometryFile);
                return true;

            }
            catch (Exception e)
            {
                var logger = Logger.GetLogger();
                logger.Error("Error Converting Line File", e);
                return false;
            }
        }

        /// <summary>
        /// Converts a P3D Point File to a Named Geometry file
        /// </summary>
        /// <param name="pointFile">Input P3D file</param>
        /// <param name="namedGeometryFile">Output NamedGeometry file</param>
        /// <returns>True if convertion was succesful, false otherwise</returns>
        public static bool ConvertPointsToNamedGeometry(string pointFile, string namedGeometryFile)
        {
            try
            {
                EnterData enterData = new EnterData(pointFile, System.IO.FileAccess.Read);
                NamedGeometryCollection collection = new NamedGeometryCollection();

                // ExtractBlock is called once, so only the first xyz block is read. Its return
                // value is not checked.
                enterData.ExtractBlock("<begin_xyz>", "<end_xyz>");
                EnterDataBlock block = enterData.GetReadingLimits();
                string line;
                string[] lineData_;
                double x, y, z;
                // number format with a dot as decimal separator
                System.Globalization.NumberFormatInfo provider = new System.Globalization.NumberFormatInfo();
                provider.NumberDecimalSeparator = ".";

                for (int i = block.StartLine; i <= block.EndLine; i++)
                {
                    line = enterData.GetFullLine(i);
                    lineData_ = Regex.Split(line, "\\s+");
                    x = Convert.ToDouble(lineData_[0], provider);
                    y = Convert.ToDouble(lineData_[1], provider);
                    // Point lines must have at least three numeric tokens, and the height is
                    // always required here.
                    z = Convert.ToDouble(lineData_[2], provider);
                    string name = "";
                    // Every token after the third is part of the name, joined with a trailing
                    // space. For example, "1.5 2.0 3.0 Well A" gives the name "Well A ".
                    for (int j = 3; j < lineData_.Count(); j++)
                        name += lineData_[j] + " ";

                    // Names are not made unique, so duplicate or empty names are stored as given.
                    NamedGeometry namedPoint = new NamedGeometry(name, new Point(x, y, z));
                    collection.AddNamedGeometry(namedPoint);
                }

                collection.SaveAs(namedGeometryFile);
                return true;

            }
            catch (Exception e)
            {
                var logger = Logger.GetLogger();
                logger.Error("Error Converting Named Point File", e);
                return false;
            }
        }

        /// <summary>
        /// Converts a NamedGeometry file to a P3D Point File
        /// </summary>
        /// <param name="namedGeometryFile">Input NamedGeometry file</param>
        /// <param name="pointFile">Output P3D point file</param>        
        /// <returns>True if convertion was succesful, false otherwise</returns>
        public static bool ConvertNamedGeometryToPoints(string namedGeometryFile, string pointFile)
        {
            try
            {
                NamedGeometryCollection collection = NamedGeometryCollection.Load(namedGeometryFile);
                EnterData enterData = new EnterData(pointFile, System.IO.FileAccess.Write);
                enterData.WriteLine("<begin_xyz>");

                // number format with a dot as decimal separator
                System.Globalization.NumberFormatInfo provider = new System.Globalization.NumberFormatInfo();
                provider.NumberDecimalSeparator = ".";

                foreach (NamedGeometry geometry in collection.NamedGeometries)
                {
                    // Only point geometries are written. Lines and polygons in the same collection
                    // are silently skipped.
                    if (geometry.Geometry is IPoint)
                    {
                        IPoint point = geometry.Geometry as IPoint;
                        // An empty name leaves the line with three columns. Otherwise the name
                        // follows the height after a single space, matching how the point reader
                        // rebuilds names from the tokens after the third.
                        if (String.IsNullOrEmpty(geometry.Name))
                            enterData.WriteLine(point.X.ToString(provider) + " " + point.Y.ToString(provider) + " "
                                + point.Z.ToString(provider));
                        else
                            enterData.WriteLine(point.X.ToString(provider) + " " + point.Y.ToString(provider) + " "
                                + point.Z.ToString(provider) + " " + geometry.Name);
                    }
                }

                // The closing tag and Save come after all points. If an exception is thrown
                // earlier, Save is not reached.
                enterData.WriteLine("<end_xyz>");
                enterData.Save();

                return true;

            }
            catch (Exception e)
            {
                var logger = Logger.GetLogger();
                logger.Error("Error Converting Named Point File", e);
                return false;
            }
        }

        /// <summary>
        /// Converts a NamedGeometry file to a P3D Line File
        /// </summary>
        /// <param name="namedGeometryFile">Input NamedGeometry file</param>
        /// <param name="lineFile">Output P3D file</param>        
        /// <returns>True if convertion was succesful, false otherwise</returns>
        public static bool ConvertNamedGeometryToLines(string namedGeometryFile, string lineFile)
        {
            try
            {
                NamedGeometryCollection collection = NamedGeometryCollection.Load(namedGeometryFile);
                EnterData enterData = new EnterData(lineFile, System.IO.FileAccess.Write);
                // Each line string goes into its own begin/end block, one coordinate per line.

                // number format with a dot as decimal separator
                System.Globalization.NumberFormatInfo provider = new System.Globalization.NumberFormatInfo();
                provider.NumberDecimalSeparator = ".";

                foreach (NamedGeometry geometry in collection.NamedGeometries)
                {
                    if (geometry.Geometry is ILineString)
                    {
                        ILineString line = geometry.Geometry as ILineString;
                        enterData.WriteLine("<begin_line>");
                        foreach (ICoordinate coordinate in line.Coordinates)
                        {
                            // Z is written as the third column even though the line reader ignores
                            // it.
                            enterData.WriteLine(coordinate.X.ToString(provider) + " " + 
                                coordinate.Y.ToString(provider) + " "
                                + coordinate.Z.ToString(provider));
                        }
                        enterData.WriteLine("<end_line>");
                    }
                }

                enterData.Save();

                return true;

            }
            catch (Exception e)
            {
                var logger = Logger.GetLogger();
                logger.Error("Error Converting Named Line File", e);
                return false;
            }
        }

        /// <summary>
        /// Converts a NamedGeometry file to a P3D Polygon File
        /// </summary>
        /// <param name="namedGeometryFile">Input NamedGeometry file</param>
        /// <param name="lineFile">Output P3D file</param>        
        /// <returns>True if convertion was succesful, false otherwise</returns>
        public static bool ConvertNamedGeometryToPolygons(string namedGeometryFile, string lineFile)
        {
            try
            {
                NamedGeometryCollection collection = NamedGeometryCollection.Load(namedGeometryFile);
                EnterData enterData = new EnterData(lineFile, System.IO.FileAccess.Write);
                // Each polygon gets its own block. Only the exterior ring is written, and its closing
                // coordinate repeats the first one.

                // number format with a dot as decimal separator
                System.Globalization.NumberFormatInfo provider = new System.Globalization.NumberFormatInfo();
                provider.NumberDecimalSeparator = ".";

                foreach (NamedGeometry geometry in collection.NamedGeometries)
                {
                    if (geometry.Geometry is IPolygon)
                    {
                        IPolygon polygon = geometry.Geometry as IPolygon;
                        enterData.WriteLine("<beginpolygon>");
                        // Interior rings (holes) are not written.
                        foreach (ICoordinate coordinate in polygon.ExteriorRing.Coordinates)
                        {
                            enterData.WriteLine(coordinate.X.ToString(provider) + " " +
                                coordinate.Y.ToString(provider) + " "
                                + coordinate.Z.ToString(provider));
                        }
                        enterData.WriteLine("<endpolygon>");
                    }
                }

                enterData.Save();

                return true;

            }
            catch (Exception e)
            {
                var logger = Logger.GetLogger();
                logger.Error("Error Converting Named Line File", e);
                return false;
            }
        }
        #endregion
        #region Private
        #endregion
        #endregion
        #region Properties
        #endregion
    }
}
