/*
 * Keeps an ordered list of named geometries with a shared Proj4 string, and reads and writes it in
 * one of four formats picked by file extension. Load and Save both switch on the lower-cased
 * extension. ".xyz" holds named points, ".lin" line strings and ".xy" polygon exterior rings, each
 * read and written as EnterData blocks; ".xml" goes through XmlSerializer. Each geometry added
 * through AddNamedGeometry gets the next value of a running ID counter and a back-reference to
 * this collection. The text writers skip geometries of other kinds, so converting with SaveAs can
 * drop items.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GeoAPI.Geometries;
using System.IO;
using CalviNor.Utils;
using System.Text.RegularExpressions;
using System.Globalization;
using NetTopologySuite.Geometries;
using Common.Logging;
using System.Xml.Serialization;

namespace CalviNor.Shared.Domain
{
    /// <summary>
    /// Collection representing a group of Geometries, each with a name and basic styling information for viewing.
    /// </summary>
    [Serializable]
    public class NamedGeometryCollection
    {
        #region Attributes

        /// <summary>
        /// Next ID handed out by AddNamedGeometry; it only grows, so removing an item does not free
        /// its ID. XML deserialization fills the list without AddNamedGeometry, so this stays 0
        /// until SetLastID is called.
        /// </summary>
        private int lastID = 0;

        /// <summary>
        /// Exposed by reference through NamedGeometries; items added to that list directly get no
        /// ID and no back-reference.
        /// </summary>
        private List<NamedGeometry> namedGeometries = new List<NamedGeometry>();

        #endregion

        #region Properties

        /// <summary>
        /// Not serialized, and none of the loaders set it, so a loaded collection has a null
        /// FileName; Save then writes nothing until FileName is set or SaveAs is used.
        /// </summary>
        [XmlIgnore]
        public string FileName { get; set; }
        /// <summary>
        /// The text formats write this as a PROJ4_STRING keyword only when it is non-empty, and
        /// their loaders read it back from that keyword.
        /// </summary>
        public string Proj4String { get; set; }

        /// <summary>
        /// Getter-only, so XmlSerializer fills this existing list in place when deserializing.
        /// </summary>
        public List<NamedGeometry> NamedGeometries
        {
            get { return namedGeometries; }
        }

        #endregion

        #region Constructors

        public NamedGeometryCollection() { }

        public NamedGeometryCollection(string fileName)
        {
            FileName = fileName;
        }

        #endregion

        #region Methods
        /// <summary>
        /// Sets the last ID in the case that the IDs of some items have been set with values forced from outside of the collection.
        /// </summary>
        public void SetLastID()
        {
            // Example: with 3 items, the next geometry added gets ID 3. The IDs already in the
            // list are not inspected.
            lastID = namedGeometries.Count;
        }
        /// <summary>
        /// Saves the colletion to file
        /// </summary>
        public void Save()
        {
            // Path.GetExtension returns null for a null FileName, so nothing is written and no
            // error is raised; a name without an extension gives an empty string and falls to the
            // default case.
            string extension = Path.GetExtension(FileName);
            if (extension != null)
            {
                // Lower-casing makes the match case-insensitive, so "DATA.XYZ" is saved as xyz.
                switch (extension.ToLower())
                {
                    case ".xyz":
                        saveToMOHIDXYZFile();
                        return;
                    case ".lin":
                        saveToMOHIDLineFile();
                        return;
                    case ".xy":
                        saveToMOHIDPolygonFile();
                        return;
                    case ".xml":
                        saveToXml();
                        return;
                    default:
                        throw new NotImplementedException("Unsupported file extension");
                }
            }
        }

        /// <summary>
        /// Writes one "x y z" row per point inside a single begin_xyz/end_xyz block, followed by
        /// the name when there is one; non-point geometries are skipped.
        /// </summary>
        private void saveToMOHIDXYZFile()
        {
            using (EnterData ed = new EnterData(FileName, FileAccess.Write, true))
            {
                if (!String.IsNullOrEmpty(Proj4String)) ed.WriteLine("PROJ4_STRING", Proj4String);
                ed.WriteLine("<begin_xyz>");
                // A "." decimal separator keeps the output the same in any current culture,
                // matching the format the loaders parse with.
                NumberFormatInfo nfi = new NumberFormatInfo();
                nfi.NumberDecimalSeparator = ".";
                foreach (NamedGeometry ng in NamedGeometries)
                {
                    if (ng.Geometry is IPoint)
                    {
                        IPoint iPoint = ng.Geometry as IPoint;
                        // A 2D point has a NaN Z; it is written as 0 because the xyz loader
                        // requires a third number on every row.
                        double z = (double.IsNaN(iPoint.Z)) ? 0 : iPoint.Z;
                        if (string.IsNullOrEmpty(ng.Name))
                        {
                            ed.WriteLine(iPoint.X.ToString(nfi) + " " + iPoint.Y.ToString(nfi) + " " + z.ToString(nfi));
                        }
                        else
                        {
                            // The name follows a single space; the loader rejoins every token from
                            // the fourth on with a trailing space, so "Well A" comes back as "Well
                            // A ".
                            ed.WriteLine(iPoint.X.ToString(nfi) + " " + iPoint.Y.ToString(nfi) + " " + z.ToString(nfi) + " " + ng.Name);
                        }
                    }
                }
                ed.WriteLine("<end_xyz>");
                ed.Save();
            }
        }

        /// <summary>
        /// Writes each line string as its own begin_line/end_line block, with one "x y z" row per
        /// vertex; other geometry types are skipped.
        /// </summary>
        private void saveToMOHIDLineFile()
        {
            using (EnterData ed = new EnterData(FileName, FileAccess.Write, true))
            {
                if (!String.IsNullOrEmpty(Proj4String)) ed.WriteLine("PROJ4_STRING", Proj4String);
                NumberFormatInfo nfi = new NumberFormatInfo();
                nfi.NumberDecimalSeparator = ".";
                foreach (NamedGeometry ng in NamedGeometries)
                {
                    if (ng.Geometry is ILineString)
                    {
                        ed.WriteLine("<begin_line>");
                        var iLineString = ng.Geometry as ILineString;
                        foreach (var coords in iLineString.Coordinates)
                        {
                            // Z is written as it is, so a 2D vertex gets the format's NaN symbol;
                            // the line loader reads only the first two numbers.
                            ed.WriteLine(coords.X.ToString(nfi) + " " + coords.Y.ToString(nfi) + " " + coords.Z.ToString(nfi));
                        }
                        ed.WriteLine("<end_line>");
                    }
                }
                ed.Save();
            }
        }

        /// <summary>
        /// Writes each polygon as a beginpolygon/endpolygon block of its exterior ring vertices;
        /// interior rings are not written, and other geometry types are skipped.
        /// </summary>
        private void saveToMOHIDPolygonFile()
        {
            using (EnterData ed = new EnterData(FileName, FileAccess.Write, true))
            {
                if (!String.IsNullOrEmpty(Proj4String)) ed.WriteLine("PROJ4_STRING", Proj4String);
                NumberFormatInfo nfi = new NumberFormatInfo();
                nfi.NumberDecimalSeparator = ".";
                foreach (NamedGeometry ng in NamedGeometries)
                {
                    if (ng.Geometry is IPolygon)
                    {
                        ed.WriteLine("<beginpolygon>");
                        var iPolygon = ng.Geometry as IPolygon;
                        // Ring coordinates end with a copy of the first point, so the loader's
                        // ring-closing step adds nothing on reload.
                        foreach (ICoordinate coords in iPolygon.ExteriorRing.Coordinates)
                        {
                            ed.WriteLine(coords.X.ToString(nfi) + " " + coords.Y.ToString(nfi) + " " + coords.Z.ToString(nfi));
                        }
                        ed.WriteLine("<endpolygon>");
                    }
                }
                ed.Save();
            }
        }

        /// <summary>
        /// Serializes the runtime type of this object, so public properties of a subclass are
        /// included too; FileName is left out because of XmlIgnore.
        /// </summary>
        private void saveToXml()
        {
            XmlSerializer serializer = new XmlSerializer(GetType());
            // Any existing file is deleted before CreateText opens a new one.
            if (File.Exists(FileName)) File.Delete(FileName);
            StreamWriter writer = File.CreateText(FileName);
            serializer.Serialize(writer, this);
            writer.Flush();
            writer.Close();
        }

        /// <summary>
        /// Saves the collection to another file (if the file extension is different the file will be converted).
        /// </summary>
        /// <param name="fileName">The path and name of the file</param>
        public void SaveAs(string fileName)
        {
            // The extension of the new name picks the format, so this also converts the file;
            // FileName keeps the new name even when Save then throws for an unsupported extension.
            FileName = fileName;
            Save();
        }
        /// <summary>
        /// Loads the NamedGeometryCollection contained in the file
        /// </summary>
        /// <param name="fileName">The path and name of the file</param>
        /// <returns>The NamedGeometryCollection corresponding to the file, or null if the file can't be loaded</returns>
        public static NamedGeometryCollection Load(string fileName)
        {
            // Returns null for a null name or for any extension other than the four handled. Parse
            // errors in the text loaders propagate as exceptions, while the XML loader catches its
            // own.
            string extension = Path.GetExtension(fileName);
            if (extension != null)
            {
                switch (extension.ToLower())
                {
                    case ".xyz":
                        return loadFromMOHIDXYZFile(fileName);
                    case ".lin":
                        return loadFromMOHIDLineFile(fileName);
                    case ".xy":
                        return loadFromMOHIDPolygonFile(fileName);
                    case ".xml":
                        return loadFromXml(fileName);
                }
            }
            return null;
        }

        /// <summary>
        /// Any failure while opening or deserializing is logged and returned as null after the
        /// reader is closed.
        /// </summary>
        private static NamedGeometryCollection loadFromXml(string fileName)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(NamedGeometryCollection));
            StreamReader reader = null;
            try
            {
                reader = File.OpenText(fileName);
                // The result's ID counter is still 0 here because the list was filled without
                // AddNamedGeometry; call SetLastID before adding more items.
                NamedGeometryCollection result = (NamedGeometryCollection)serializer.Deserialize(reader);
                reader.Close();
                return result;
            }

            catch (Exception ex)
            {
                var logger = LogManager.GetLogger(typeof(NamedGeometryCollection));
                logger.Error("Unable to read xml file", ex);
                if (reader != null) reader.Close();
                return null;
            }
        }

        private static NamedGeometryCollection loadFromMOHIDLineFile(string fileName)
        {
            NamedGeometryCollection ngc = new NamedGeometryCollection();
            using (EnterData ed = new EnterData(fileName, FileAccess.Read, true))
            {
                string proj4String = String.Empty;
                if (ed.GetData("PROJ4_STRING", ref proj4String)) ngc.Proj4String = proj4String;
                int i = 0;
                while (ed.ExtractBlock("<begin_line>", "<end_line>"))
                {
                    EnterDataBlock blockLimits = ed.GetReadingLimits();
                    Coordinate[] coordinates = new Coordinate[blockLimits.EndLine - blockLimits.StartLine + 1];
                    int index = 0;
                    for (int line = blockLimits.StartLine; line <= blockLimits.EndLine; line++)
                    {
                        string theLine = ed.GetFullLine(line);
                        // Splitting on runs of whitespace turns "12.5   40.1 0" into three items,
                        // of which only the first two are read here.
                        string[] theItems = Regex.Split(theLine, @"\s+");

                        NumberFormatInfo nfi = new NumberFormatInfo();
                        nfi.NumberDecimalSeparator = ".";
                        double x = Convert.ToDouble(theItems[0], nfi);
                        double y = Convert.ToDouble(theItems[1], nfi);
                        coordinates[index] = new Coordinate(x, y);
                        index++;
                    }
                    ILineString line1 = new LineString(coordinates);
                    i++;
                    NamedGeometry ng = new NamedGeometry("Line " + i.ToString(), line1);
                    ngc.AddNamedGeometry(ng);
                }
            }
            return ngc;
        }

        /// <summary>
        /// Reads every beginpolygon/endpolygon block into a single-ring polygon named "Polygon 1",
        /// "Polygon 2" and so on; Z comes from a third column when one is present.
        /// </summary>
        private static NamedGeometryCollection loadFromMOHIDPolygonFile(string fileName)
        {
            NamedGeometryCollection ngc = new NamedGeometryCollection();
            using (EnterData ed = new EnterData(fileName, FileAccess.Read, true))
            {
                string proj4String = String.Empty;
                if (ed.GetData("PROJ4_STRING", ref proj4String)) ngc.Proj4String = proj4String;
                int i = 0;
                while (ed.ExtractBlock("<beginpolygon>", "<endpolygon>"))
                {
                    EnterDataBlock blockLimits = ed.GetReadingLimits();
                    IList<Coordinate> coordinateList = new List<Coordinate>();
                    int index = 0;
                    for (int line = blockLimits.StartLine; line <= blockLimits.EndLine; line++)
                    {
                        string theLine = ed.GetFullLine(line);
                        string[] theItems = Regex.Split(theLine, @"\s+");

                        NumberFormatInfo nfi = new NumberFormatInfo();
                        nfi.NumberDecimalSeparator = ".";
                        double x = Convert.ToDouble(theItems[0], nfi);
                        double y = Convert.ToDouble(theItems[1], nfi);
                        double z = 0;
                        // GetUpperBound(0) > 1 means at least three items; with only "x y"
                        // Z stays 0.
                        if (theItems.GetUpperBound(0) > 1) z = Convert.ToDouble(theItems[2], nfi);
                        coordinateList.Add(new Coordinate(x, y, z));
                        index++;
                    }
                    // When the first and last points differ in X or Y, a copy of the first point
                    // is appended to close the ring; for example, (0,0),(1,0),(1,1) becomes four
                    // points ending in (0,0). An empty block makes the index 0 access throw.
                    if ((coordinateList[0].X != coordinateList[coordinateList.Count - 1].X) || (coordinateList[0].Y != coordinateList[coordinateList.Count - 1].Y))
                        coordinateList.Add(new Coordinate(coordinateList[0].X, coordinateList[0].Y, coordinateList[0].Z));
                    IPolygon poli = new Polygon(new LinearRing(coordinateList.ToArray()));
                    i++;
                    NamedGeometry ng = new NamedGeometry("Polygon " + i.ToString(), poli);
                    ngc.AddNamedGeometry(ng);
                }
            }
            return ngc;
        }

        /// <summary>
        /// Reads only the first begin_xyz/end_xyz block; every row must have X, Y and Z, and any
        /// further tokens form the point's name.
        /// </summary>
        private static NamedGeometryCollection loadFromMOHIDXYZFile(string fileName)
        {
            NamedGeometryCollection ngc = new NamedGeometryCollection();
            using (EnterData ed = new EnterData(fileName, FileAccess.Read, true))
            {
                string proj4String = String.Empty;
                if (ed.GetData("PROJ4_STRING", ref proj4String)) ngc.Proj4String = proj4String;
                // The result of ExtractBlock is not checked; whatever reading limits follow are
                // used as they are.
                ed.ExtractBlock("<begin_xyz>", "<end_xyz>");
                EnterDataBlock limits = ed.GetReadingLimits();
                for (int line = limits.StartLine; line <= limits.EndLine; line++)
                {
                    string theLine = ed.GetFullLine(line);
                    string[] theItems = Regex.Split(theLine, @"\s+");

                    NumberFormatInfo nfi = new NumberFormatInfo();
                    nfi.NumberDecimalSeparator = ".";
                    double x = Convert.ToDouble(theItems[0], nfi);
                    double y = Convert.ToDouble(theItems[1], nfi);
                    double z = Convert.ToDouble(theItems[2], nfi);

                    string nodeName = "";
                    // Tokens after the third are joined with a space after each, so "1 2 3 Well A"
                    // gives the name "Well A " and a row of only three numbers gives "".
                    for (int i = 3; i < theItems.Count<string>(); i++) nodeName += theItems[i] + " ";

                    NamedGeometry ng = new NamedGeometry(nodeName, new Point(x, y, z));
                    ngc.AddNamedGeometry(ng);
                }
            }
            return ngc;
        }

        /// <summary>
        /// Overwrites any ID the geometry already has with the counter value, then advances the
        /// counter; adding the same object twice lists it twice, carrying the later ID.
        /// </summary>
        public void AddNamedGeometry(NamedGeometry geometry)
        {
            geometry.ID = lastID;
            lastID++;
            namedGeometries.Add(geometry);
            geometry.NamedGeometryCollection = this;
        }

        /// <summary>
        /// Leaves the geometry's back-reference to this collection and the ID counter unchanged.
        /// </summary>
        public void RemoveNamedGeometry(NamedGeometry geometry)
        {
            namedGeometries.Remove(geometry);
        }

        /// <summary>
        /// Linear search that returns the first match, or null when no item has the ID.
        /// </summary>
        public NamedGeometry GetGeometryByID(int ID)
        {
            foreach (NamedGeometry namedGeometry in namedGeometries)
            {
                if (namedGeometry.ID == ID) return namedGeometry;
            }
            return null;
        }

        public IGeometryCollection Geometry
        {
            get
            {
                // Nothing is cached: each access allocates a new collection over the same geometry
                // objects, in list order.
                return new GeometryCollection(namedGeometries.Select(ng => ng.Geometry).ToArray<IGeometry>());
            }
        }

        public static bool IsGeometryFile(string fileName)
        {
            // Any load error, or a null result from Load, counts as "not a geometry file".
            try
            {
                NamedGeometryCollection ncc = NamedGeometryCollection.Load(fileName);
                return ncc != null;
            }
            catch (Exception e)
            {
                return false;
            }
        }

        /// <summary>
        /// Routine that saves GeometryCollection to disk
        /// </summary>
        /// <param name="geometryCollection">The NetTopologySuite geometry collection</param>
        /// <param name="proj4String">The string corresponding to the coordinate system</param>
        /// <param name="fileName">The output file</param>
        public static void SaveNTSGeometryCollection(IGeometryCollection geometryCollection, string proj4String, string fileName)
        {
            // Each geometry is named by its index as text ("0", "1" and so on) and gets the same
            // number as its ID; the format then follows the extension of fileName, so for ".xyz"
            // only points are written.
            NamedGeometryCollection ngc = new NamedGeometryCollection();
            for (int i = 0; i < geometryCollection.NumGeometries; i++)
            {
                ngc.AddNamedGeometry(new NamedGeometry(i.ToString(), geometryCollection.GetGeometryN(i)));
            }
            ngc.Proj4String = proj4String;
            ngc.SaveAs(fileName);
        }
        #endregion
    }
}
