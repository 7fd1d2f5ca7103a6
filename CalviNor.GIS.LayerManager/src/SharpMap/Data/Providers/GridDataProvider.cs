using System;
using System.Collections.ObjectModel;
using GeoAPI.Geometries;
using SharpMap.Utilities.SpatialIndexing;
using NetTopologySuite.Geometries;
using CalviNor.Shared.Domain;

namespace SharpMap.Data.Providers
{
    public class GridDataProvider : IProvider, IDisposable
    {
        /// <summary>
        /// Returned by ConnectionID and used by Open to reload; the constructor taking only
        /// GridData leaves it null.
        /// </summary>
        string filename;
        CalviNor.Shared.Domain.GridData gridData;
        /// <summary>
        /// Indexes the envelope of each mapped grid data point's polygon; only the two
        /// ExecuteIntersectionQuery overloads search it.
        /// </summary>
        SharpMap.Utilities.SpatialIndexing.QuadTree quadTree;

        public CalviNor.Shared.Domain.GridData GridData
        {
            get { return gridData; }
            set
            {
                gridData = value;
                // The old tree is disposed before buildQuadTree replaces it, so the index always
                // covers the data set just assigned.
                quadTree.Dispose();
                buildQuadTree();
            }
        }

        public GridDataProvider(string filename)
        {
            this.filename = filename;
            gridData = new CalviNor.Shared.Domain.GridData(filename);
            buildQuadTree();
        }

        public GridDataProvider(CalviNor.Shared.Domain.GridData GridData, string connectionInfo)
        {
            gridData = GridData;
            buildQuadTree();
            // Set after buildQuadTree, which reads only the grid data, so this order does not
            // change the index.
            this.filename = connectionInfo;
        }

        public GridDataProvider(CalviNor.Shared.Domain.GridData GridData)
        {
            gridData = GridData;
            buildQuadTree();
        }

        private void buildQuadTree()
        {
            // The root node spans the whole grid envelope, so every cell polygon's box falls
            // inside it.
            quadTree = QuadTree.CreateRootNode(GridData.Grid.Envelope);

            Heuristic heuristic = new Heuristic();
            // Depth grows with the base-2 logarithm of the point count, rounded up: 1000 points
            // give log2(1000) ≈ 9.97, so maxdepth is 10.
            heuristic.maxdepth = (int)Math.Ceiling(Math.Log(GridData.MappedGridDataPoints.Count, 2));
            heuristic.minerror = 10;
            heuristic.tartricnt = 5;
            heuristic.mintricnt = 2;

            uint count = 0u;
            foreach (CalviNor.Shared.Domain.GridDataPoint pt in GridData.MappedGridDataPoints)
            {
                QuadTree.BoxObjects bpts = new QuadTree.BoxObjects();
                bpts.Box = pt.Polygon.EnvelopeInternal;
                // The stored ID is the point's hash code; the intersection queries rebuild a
                // GridPoint key from it with GridPoint.GetFromHashCode.
                bpts.ID = (uint)pt.GetHashCode();
                quadTree.AddNode(bpts, heuristic);
                ++count;
            }
        }

        /// <summary>
        /// Selects the geometries that are visible on the view.
        /// </summary>
        /// <param name="bbox">The view bounds</param>
        /// <returns></returns>
        public Collection<IGeometry> GetGeometriesInView(GeoAPI.Geometries.Envelope bbox)
        {
            Collection<IGeometry> features = new Collection<IGeometry>();

            // Scans every cell with i below IUB and j below JUB, without the quadtree, keeping
            // only cells flagged in Mapping.
            for(int j = 0; j < gridData.Grid.JUB; ++j)
            {
                for(int i = 0; i < gridData.Grid.IUB ; ++i)
                {
                    if(gridData.Mapping[i, j] == true)
                    {
                        IPolygon poly = gridData.Grid.GetPolygon(i, j);
                        // Only envelopes are compared, so a polygon whose box meets the view but
                        // whose shape does not is still returned.
                        if (bbox.Intersects(poly.EnvelopeInternal))
                            features.Add(poly);
                    }
                }
            }

            return features;
        }

        public Collection<uint> GetObjectIDsInView(GeoAPI.Geometries.Envelope bbox)
        {
            throw new NotImplementedException();
        }

        public IGeometry GetGeometryByID(uint oid)
        {
            throw new NotImplementedException();
        }

        public void ExecuteIntersectionQuery(GeoAPI.Geometries.IGeometry geom, FeatureDataSet ds)
        {
            SharpMap.Data.FeatureDataTable tbl = new FeatureDataTable();

            System.Data.DataColumn valueCol = new System.Data.DataColumn();
            valueCol.DataType = Type.GetType("System.Double");
            valueCol.ColumnName = "Value";
            tbl.Columns.Add(valueCol);

            System.Data.DataColumn iCol = new System.Data.DataColumn();
            iCol.DataType = Type.GetType("System.Int32");
            iCol.ColumnName = "I";
            tbl.Columns.Add(iCol);

            System.Data.DataColumn jCol = new System.Data.DataColumn();
            jCol.DataType = Type.GetType("System.Int32");
            jCol.ColumnName = "J";
            tbl.Columns.Add(jCol);

            tbl.BeginLoadData();
            // The quadtree yields candidates by envelope; the exact polygon test follows in the
            // loop.
            Collection<uint> ids = quadTree.Search(geom.EnvelopeInternal);

            foreach (uint oid in ids)
            {
                // Casts the uint ID back to int, the type GetHashCode produced before it was cast
                // to uint at insertion.
                int hash = (int)oid;

                GridPoint gpKey = GridPoint.GetFromHashCode(hash);

                SharpMap.Data.FeatureDataRow row;

                CalviNor.Shared.Domain.GridDataPoint pt = gridData.GetGridDataPoint(gpKey);

                // Drops candidates whose box meets the query but whose polygon does not intersect
                // the geometry.
                if (!geom.Intersects(pt.Polygon)) continue;

                row = tbl.NewRow();

                row.Geometry = pt.Polygon;

                row[0] = pt.Value;
                row[1] = pt.I;
                row[2] = pt.J;

                tbl.AddRow(row);
            }

            tbl.EndLoadData();

            //Copy the results to the features dataset
            ds.Tables.Add(tbl);
        }

        public void ExecuteIntersectionQuery(GeoAPI.Geometries.Envelope box, FeatureDataSet ds)
        {
            SharpMap.Data.FeatureDataTable tbl = new FeatureDataTable();

            System.Data.DataColumn valueCol = new System.Data.DataColumn();
            valueCol.DataType = Type.GetType("System.Double");
            valueCol.ColumnName = "Value";
            tbl.Columns.Add(valueCol);

            System.Data.DataColumn iCol = new System.Data.DataColumn();
            iCol.DataType = Type.GetType("System.Int32");
            iCol.ColumnName = "I";
            tbl.Columns.Add(iCol);

            System.Data.DataColumn jCol = new System.Data.DataColumn();
            jCol.DataType = Type.GetType("System.Int32");
            jCol.ColumnName = "J";
            tbl.Columns.Add(jCol);

            tbl.BeginLoadData();
            Collection<uint> ids = quadTree.Search(box);

            foreach (uint oid in ids)
            {
                int hash = (int)oid;

                GridPoint gpKey = GridPoint.GetFromHashCode(hash);

                SharpMap.Data.FeatureDataRow row;

                CalviNor.Shared.Domain.GridDataPoint pt = gridData.GetGridDataPoint(gpKey);

                // Unlike the geometry overload, every ID the quadtree search returns becomes a
                // row, with no further polygon test.
                row = tbl.NewRow();

                row.Geometry = pt.Polygon;

                row[0] = pt.Value;
                row[1] = pt.I;
                row[2] = pt.J;

                tbl.AddRow(row);
            }

            tbl.EndLoadData();

            //Copy the results to the features dataset
            ds.Tables.Add(tbl);
        }

        #region IProvider Members

        public int GetFeatureCount()
        {
            throw new NotImplementedException();
        }

        public FeatureDataRow GetFeature(uint RowID)
        {
            throw new NotImplementedException();
        }

        public GeoAPI.Geometries.Envelope GetExtents()
        {
            return gridData.Grid.Envelope;
        }

        public string ConnectionID
        {
            get { return filename; }
        }

        public void Open()
        {
            // Reloads only when no data is held and a filename was given.
            if(null == gridData && filename != string.Empty)
                gridData = new GridData(filename);
        }

        public void Close()
        {
        }

        public bool IsOpen
        {
            // True whenever gridData is set; Dispose clears it, so this turns false afterwards.
            get { return (gridData != null); }
        }

        private int srid;
        public int SRID
        {
            get { return srid; }
            set { srid = value; }
        }
        #endregion

        #region IDisposable Members

        bool disposed = false;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            // The flag makes repeated Dispose calls do nothing after the first.
            if (!disposed)
            {
                if (disposing)
                {
                    Close();
                    gridData = null;
                }
                disposed = true;
            }
        }

        ~GridDataProvider()
        {
            Dispose();
        }
        #endregion
    }
}
