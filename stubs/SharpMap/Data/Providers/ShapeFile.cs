// Stand-in for SharpMap (SharpMap.Data.Providers.ShapeFile): a shapefile as a data source. The
// shapes and the dBase attributes are read by the GeoAPI stand-in's NetTopologySuite.IO
// ShapefileReader and DbaseFileReader (which hand on to NetTopologySuite 2), the coordinate system
// from the .prj by DotSpatial.Projections.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.IO;
using System.Linq;
using DotSpatial.Projections;
using GeoAPI.Geometries;
using NetTopologySuite.IO;

namespace SharpMap.Data.Providers
{
    public class ShapeFile : IProvider
    {
        readonly string filename;
        bool isOpen;
        ProjectionInfo coordinateSystem;
        bool projectionRead;
        // Read on first use and kept until Dispose: one geometry and one attribute record per shape.
        List<IGeometry> geometries;
        List<object[]> records;
        FeatureDataTable schema;
        Envelope extents;

        public ShapeFile(string filename) : this(filename, false) { }

        /// <summary>The file is read whole into memory, so the index flag changes nothing.</summary>
        public ShapeFile(string filename, bool fileBasedIndex)
        {
            this.filename = filename;
            SRID = -1;
        }

        public string ConnectionID { get { return filename; } }
        public bool IsOpen { get { return isOpen; } }
        public int SRID { get; set; }

        /// <summary>The coordinate system read from the .prj beside the file (null when there is none).</summary>
        public ProjectionInfo CoordinateSystem
        {
            // SharpMap's ShapeFile gives a GeoAPI coordinate system from this property. This stub
            // gives DotSpatial's ProjectionInfo instead, read once from the .prj and then cached,
            // even when it is null.
            get
            {
                if (!projectionRead)
                {
                    projectionRead = true;
                    var prj = Path.ChangeExtension(filename, ".prj");
                    if (File.Exists(prj))
                    {
                        var wkt = File.ReadAllText(prj).Trim();
                        if (wkt.Length > 0) coordinateSystem = ProjectionInfo.FromEsriString(wkt);
                    }
                }
                return coordinateSystem;
            }
            set { coordinateSystem = value; projectionRead = true; }
        }

        public void Open()
        {
            if (!File.Exists(filename))
                throw new FileNotFoundException("Could not find shapefile", filename);
            Load();
            isOpen = true;
        }

        public void Close() { isOpen = false; }

        public void Dispose()
        {
            Close();
            Unload();
        }

        void Unload()
        {
            geometries = null;
            records = null;
            schema = null;
            extents = null;
        }

        void Load()
        {
            if (geometries != null) return;
            var shapes = new ShapefileReader(filename).ReadAll().Geometries.ToList();
            var table = new FeatureDataTable(Path.GetFileNameWithoutExtension(filename));
            var rows = new List<object[]>();
            var dbf = Path.ChangeExtension(filename, ".dbf");
            if (File.Exists(dbf))
            {
                var reader = new DbaseFileReader(dbf);
                var fields = reader.GetHeader().Fields;
                foreach (var f in fields) table.Columns.Add(f.Name, ColumnType(f));
                foreach (ArrayList record in reader)
                {
                    var values = new object[fields.Length];
                    for (int i = 0; i < values.Length; i++)
                        values[i] = Value(i < record.Count ? record[i] : null, table.Columns[i].DataType);
                    rows.Add(values);
                }
            }
            while (rows.Count < shapes.Count) rows.Add(new object[table.Columns.Count]);
            schema = table;
            records = rows;
            geometries = shapes;
            extents = new Envelope();
            foreach (var g in shapes) if (g != null && !g.IsEmpty) extents.ExpandToInclude(g.EnvelopeInternal);
        }

        /// <summary>The column type of a dBase field (as SharpMap's dBase reader gives it).</summary>
        static Type ColumnType(DbaseFieldDescriptor f)
        {
            switch (char.ToUpperInvariant(f.DbaseType))
            {
                case 'N': case 'F': return f.DecimalCount > 0 ? typeof(double) : f.Length < 10 ? typeof(int) : typeof(long);
                case 'L': return typeof(bool);
                case 'D': return typeof(DateTime);
                default: return typeof(string);
            }
        }

        static object Value(object v, Type type)
        {
            if (v == null || v == DBNull.Value) return DBNull.Value;
            if (type == typeof(string)) return Convert.ToString(v).TrimEnd();
            try { return Convert.ChangeType(v, type, System.Globalization.CultureInfo.InvariantCulture); }
            catch (Exception) { return DBNull.Value; }
        }

        IEnumerable<uint> IdsIn(Envelope box)
        {
            Load();
            for (int i = 0; i < geometries.Count; i++)
            {
                var g = geometries[i];
                if (g != null && !g.IsEmpty && box != null && box.Intersects(g.EnvelopeInternal))
                    yield return (uint)i;
            }
        }

        FeatureDataRow NewRow(FeatureDataTable table, uint id)
        {
            var row = table.NewRow();
            row.ItemArray = records[(int)id];
            row.Geometry = geometries[(int)id];
            return row;
        }

        public Collection<IGeometry> GetGeometriesInView(Envelope bbox)
        {
            return new Collection<IGeometry>(IdsIn(bbox).Select(id => geometries[(int)id]).ToList());
        }

        public Collection<uint> GetObjectIDsInView(Envelope bbox)
        {
            return new Collection<uint>(IdsIn(bbox).ToList());
        }

        public IGeometry GetGeometryByID(uint oid)
        {
            Load();
            return geometries[(int)oid];
        }

        public void ExecuteIntersectionQuery(Envelope box, FeatureDataSet ds)
        {
            Load();
            var table = schema.Clone();
            foreach (var id in IdsIn(box)) table.AddRow(NewRow(table, id));
            ds.Tables.Add(table);
        }

        public void ExecuteIntersectionQuery(IGeometry geom, FeatureDataSet ds)
        {
            Load();
            var table = schema.Clone();
            foreach (var id in IdsIn(geom.EnvelopeInternal))
                if (geom.Intersects(geometries[(int)id])) table.AddRow(NewRow(table, id));
            ds.Tables.Add(table);
        }

        public int GetFeatureCount()
        {
            Load();
            return geometries.Count;
        }

        /// <summary>The feature at the position (0-based) in the file; its table holds the dBase columns.</summary>
        public FeatureDataRow GetFeature(uint rowId)
        {
            Load();
            return NewRow(schema.Clone(), rowId);
        }

        public Envelope GetExtents()
        {
            Load();
            return new Envelope(extents);
        }
    }
}
