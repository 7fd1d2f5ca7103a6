// Stand-in for SharpMap (SharpMap.Data.Providers.GeometryProvider): a data source over a list of
// geometries held in memory (features without attributes; the id is the position in the list).
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using GeoAPI.Geometries;

namespace SharpMap.Data.Providers
{
    public class GeometryProvider : IProvider
    {
        public GeometryProvider(IGeometry geometry) : this(new[] { geometry }) { }
        public GeometryProvider(IEnumerable<IGeometry> geometries)
        {
            Geometries = new List<IGeometry>(geometries);
            SRID = -1;
        }

        public IList<IGeometry> Geometries { get; set; }

        public string ConnectionID { get { return string.Empty; } }
        public bool IsOpen { get; private set; }
        public int SRID { get; set; }
        public void Open() { IsOpen = true; }
        public void Close() { IsOpen = false; }
        public void Dispose() { Geometries = null; }

        IEnumerable<int> IdsIn(Envelope box)
        {
            for (int i = 0; i < Geometries.Count; i++)
            {
                var g = Geometries[i];
                if (g != null && !g.IsEmpty && box != null && box.Intersects(g.EnvelopeInternal)) yield return i;
            }
        }

        public Collection<IGeometry> GetGeometriesInView(Envelope bbox)
        {
            return new Collection<IGeometry>(IdsIn(bbox).Select(i => Geometries[i]).ToList());
        }

        public Collection<uint> GetObjectIDsInView(Envelope bbox)
        {
            return new Collection<uint>(IdsIn(bbox).Select(i => (uint)i).ToList());
        }

        public IGeometry GetGeometryByID(uint oid) { return Geometries[(int)oid]; }

        void AddRows(IEnumerable<int> ids, FeatureDataSet ds)
        {
            var table = new FeatureDataTable();
            foreach (var i in ids)
            {
                var row = table.NewRow();
                row.Geometry = Geometries[i];
                table.AddRow(row);
            }
            ds.Tables.Add(table);
        }

        public void ExecuteIntersectionQuery(Envelope box, FeatureDataSet ds) { AddRows(IdsIn(box), ds); }

        public void ExecuteIntersectionQuery(IGeometry geom, FeatureDataSet ds)
        {
            AddRows(IdsIn(geom.EnvelopeInternal).Where(i => geom.Intersects(Geometries[i])), ds);
        }

        public int GetFeatureCount() { return Geometries.Count; }

        public FeatureDataRow GetFeature(uint rowId)
        {
            var row = new FeatureDataTable().NewRow();
            row.Geometry = Geometries[(int)rowId];
            return row;
        }

        public Envelope GetExtents()
        {
            var e = new Envelope();
            foreach (var g in Geometries) if (g != null && !g.IsEmpty) e.ExpandToInclude(g.EnvelopeInternal);
            return e;
        }
    }
}
