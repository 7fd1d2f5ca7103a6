// Stand-in for NetTopologySuite 1.x (NetTopologySuite.IO ShapefileWriter, ShapefileReader,
// DbaseFileHeader, DbaseFileWriter, DbaseFileReader): shapefile and dBase reading and writing as
// the parts call them, handed on to the served NetTopologySuite.IO.Esri.Shapefile.
extern alias NTS2;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using GeoAPI.Geometries;
using NetTopologySuite.Geometries;
using Esri = NTS2::NetTopologySuite.IO.Esri;
using Dbf = NTS2::NetTopologySuite.IO.Esri.Dbf;
using Fields = NTS2::NetTopologySuite.IO.Esri.Dbf.Fields;
using N = NTS2::NetTopologySuite.Geometries;

namespace NetTopologySuite.IO
{
    /// <summary>Writes the members of a geometry collection as the records of a .shp/.shx pair.</summary>
    public class ShapefileWriter
    {
        readonly IGeometryFactory factory;

        public ShapefileWriter() : this(GeometryFactory.Default) { }
        public ShapefileWriter(IGeometryFactory factory) { this.factory = factory ?? GeometryFactory.Default; }

        /// <summary>
        /// Writes filename.shp and filename.shx (and a .dbf holding a record number, which a
        /// DbaseFileWriter may replace), one record per member of the collection.
        /// </summary>
        public void Write(string filename, IGeometryCollection geometryCollection)
        {
            var members = geometryCollection.Geometries.ToList();
            var type = ShapeTypeOf(members.FirstOrDefault());
            var shp = Path.ChangeExtension(filename, null) + ".shp";
            var options = new Esri.Shapefiles.Writers.ShapefileWriterOptions(type, new Fields.DbfNumericInt32Field("FID", 9));
            using (var writer = Esri.Shapefile.OpenWrite(shp, options))
            {
                int fid = 0;
                foreach (var g in members)
                {
                    writer.Geometry = NetTopologySuite.Nts2.ToNts(g);
                    writer.Fields[0].Value = fid++;
                    writer.Write();
                }
            }
        }

        public static void WriteGeometryCollection(string filename, IGeometryCollection geometryCollection)
        {
            new ShapefileWriter(geometryCollection.Factory).Write(filename, geometryCollection);
        }

        static Esri.ShapeType ShapeTypeOf(IGeometry g)
        {
            bool z = g != null && g.Coordinate != null && !double.IsNaN(g.Coordinate.Z);
            if (g is IPoint) return z ? Esri.ShapeType.PointZM : Esri.ShapeType.Point;
            if (g is IMultiPoint) return z ? Esri.ShapeType.MultiPointZM : Esri.ShapeType.MultiPoint;
            if (g is ILineString || g is IMultiLineString) return z ? Esri.ShapeType.PolyLineZM : Esri.ShapeType.PolyLine;
            if (g is IPolygon || g is IMultiPolygon) return z ? Esri.ShapeType.PolygonZM : Esri.ShapeType.Polygon;
            throw new ArgumentException("Geometry type cannot be written to a shapefile: " + (g == null ? "none" : g.GeometryType));
        }
    }

    /// <summary>Reads all the shapes of a .shp file.</summary>
    public class ShapefileReader : IEnumerable<IGeometry>
    {
        readonly string filename;
        readonly IGeometryFactory factory;

        public ShapefileReader(string filename) : this(filename, GeometryFactory.Default) { }
        public ShapefileReader(string filename, IGeometryFactory factory)
        {
            this.filename = filename;
            this.factory = factory ?? GeometryFactory.Default;
        }

        public IGeometryCollection ReadAll()
        {
            var options = new Esri.Shapefiles.Readers.ShapefileReaderOptions { Factory = NetTopologySuite.Nts2.Factory(factory) };
            var all = Esri.Shapefile.ReadAllGeometries(filename, options);
            return factory.CreateGeometryCollection(all.Select(g => NetTopologySuite.Nts2.FromNts(g, factory)).ToArray());
        }

        /// <summary>
        /// Enumerating reads every shape of the file through ReadAll before the first one is
        /// returned, whereas NetTopologySuite's reader reads one record per step.
        /// </summary>
        public IEnumerator<IGeometry> GetEnumerator() { return ((IEnumerable<IGeometry>)ReadAll().Geometries).GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>One column of a dBase file.</summary>
    public class DbaseFieldDescriptor
    {
        public string Name { get; set; }
        public char DbaseType { get; set; }
        public int Length { get; set; }
        public int DecimalCount { get; set; }

        /// <summary>The .NET type of the column's values.</summary>
        public Type Type
        {
            get
            {
                switch (char.ToUpperInvariant(DbaseType))
                {
                    case 'N': case 'F': return DecimalCount == 0 ? typeof(int) : typeof(double);
                    case 'L': return typeof(bool);
                    case 'D': return typeof(DateTime);
                    default: return typeof(string);
                }
            }
        }
    }

    /// <summary>The columns and record count of a dBase file.</summary>
    public class DbaseFileHeader
    {
        readonly List<DbaseFieldDescriptor> fields = new List<DbaseFieldDescriptor>();

        public DbaseFileHeader() { }
        public DbaseFileHeader(Encoding encoding) { Encoding = encoding; }

        public Encoding Encoding { get; set; }
        public int NumRecords { get; set; }
        public int NumFields { get { return fields.Count; } }
        public DbaseFieldDescriptor[] Fields { get { return fields.ToArray(); } }
        public DateTime LastUpdateDate { get; set; }

        /// <summary>Adds a column: type 'C' text, 'N'/'F' number, 'L' logical, 'D' date.</summary>
        public void AddColumn(string fieldName, char fieldType, int fieldLength, int decimalCount)
        {
            // Any type letter is stored here and the name is kept at full length; a letter other
            // than N, F, L or D is later written as text. NetTopologySuite's AddColumn shortens
            // names longer than 10 characters and throws on an undefined type.
            fields.Add(new DbaseFieldDescriptor
            {
                Name = fieldName, DbaseType = char.ToUpperInvariant(fieldType), Length = fieldLength, DecimalCount = decimalCount
            });
        }

        public void RemoveColumn(string fieldName) { fields.RemoveAll(f => f.Name == fieldName); }

        internal Fields.DbfField[] ToDbfFields()
        {
            return fields.Select(f =>
            {
                switch (f.DbaseType)
                {
                    case 'N': case 'F': return (Fields.DbfField)new Fields.DbfNumericDoubleField(f.Name, f.Length, f.DecimalCount);
                    case 'L': return new Fields.DbfLogicalField(f.Name, 1);
                    case 'D': return new Fields.DbfDateField(f.Name, 8);
                    default: return new Fields.DbfCharacterField(f.Name, f.Length);
                }
            }).ToArray();
        }

        internal static DbaseFileHeader From(Dbf.DbfReader reader)
        {
            var header = new DbaseFileHeader(reader.Encoding) { NumRecords = reader.RecordCount, LastUpdateDate = reader.LastUpdateDate };
            foreach (var f in reader.Fields)
            {
                char t;
                switch (f.FieldType)
                {
                    case Dbf.DbfType.Numeric: t = 'N'; break;
                    case Dbf.DbfType.Float: t = 'F'; break;
                    case Dbf.DbfType.Logical: t = 'L'; break;
                    case Dbf.DbfType.Date: t = 'D'; break;
                    default: t = 'C'; break;
                }
                header.AddColumn(f.Name, t, f.Length, f.NumericScale);
            }
            return header;
        }
    }

    /// <summary>Writes a dBase file: first the header, then one record (list of values) per call.</summary>
    public class DbaseFileWriter : IDisposable
    {
        readonly string filename;
        readonly Encoding encoding;
        Dbf.DbfWriter writer;
        DbaseFieldDescriptor[] columns;

        public DbaseFileWriter(string filename) : this(filename, Encoding.UTF8) { }
        public DbaseFileWriter(string filename, Encoding encoding)
        {
            this.filename = filename;
            this.encoding = encoding ?? Encoding.UTF8;
        }

        public void Write(DbaseFileHeader header)
        {
            columns = header.Fields;
            // header.NumRecords is ignored here, and the file's record count comes from the
            // records actually written. NetTopologySuite writes the count given in the header.
            writer = new Dbf.DbfWriter(filename, header.ToDbfFields(), encoding);
        }

        public void Write(IList columnValues)
        {
            if (writer == null) throw new InvalidOperationException("Header must be written first.");
            for (int i = 0; i < columns.Length; i++)
            {
                object v = i < columnValues.Count ? columnValues[i] : null;
                if (v == DBNull.Value) v = null;
                switch (columns[i].DbaseType)
                {
                    case 'N': case 'F': v = v == null ? (object)null : Convert.ToDouble(v); break;
                    case 'L': v = v == null ? (object)null : Convert.ToBoolean(v); break;
                    case 'D': v = v == null ? (object)null : Convert.ToDateTime(v); break;
                    default: v = v == null ? null : Convert.ToString(v); break;
                }
                writer.Fields[i].Value = v;
            }
            writer.Write();
        }

        /// <summary>Finishes the file (writes the record count into the header).</summary>
        public void Close()
        {
            if (writer != null) writer.Dispose();
            writer = null;
        }

        public void Dispose() { Close(); }
    }

    /// <summary>Reads a dBase file; enumerating it gives each record as an ArrayList of its values.</summary>
    public class DbaseFileReader : IEnumerable
    {
        readonly string filename;
        readonly Encoding encoding;

        public DbaseFileReader(string filename) : this(filename, null) { }
        public DbaseFileReader(string filename, Encoding encoding)
        {
            this.filename = filename;
            this.encoding = encoding;
        }

        public DbaseFileHeader GetHeader()
        {
            using (var reader = new Dbf.DbfReader(filename, encoding))
                return DbaseFileHeader.From(reader);
        }

        public IEnumerator GetEnumerator()
        {
            using (var reader = new Dbf.DbfReader(filename, encoding))
            {
                foreach (var record in reader)
                    yield return new ArrayList(record.GetValues());
            }
        }
    }
}
