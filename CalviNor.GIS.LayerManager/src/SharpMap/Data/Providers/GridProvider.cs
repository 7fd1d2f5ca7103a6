using System;
using System.Collections.ObjectModel;
using GeoAPI.Geometries;
using SharpMap.Utilities.SpatialIndexing;
using NetTopologySuite.Geometries;
using CalviNor.Shared.Domain;

namespace SharpMap.Data.Providers
{
    public class GridProvider : IProvider, IDisposable
    {
        string filename;
        CalviNor.Shared.Domain.Grid grid;

        public string Filename
        {
            get { return filename; }
            set { filename = value; }
        }

        public CalviNor.Shared.Domain.Grid Grid
        {
            get { return grid; }
            set { grid = value; }
        }

        private bool disposed = false;

        public GridProvider(string filename)
        {
            this.filename = filename;
            grid = new CalviNor.Shared.Domain.Grid(filename);
        }

        /// <summary>
        /// This constructor leaves filename unset, so ConnectionID returns null for a provider
        /// built this way.
        /// </summary>
        public GridProvider(CalviNor.Shared.Domain.Grid grd)
        {
            this.grid = grd;
        }

        /// <summary>
        /// Selects the geometries that are visible on the view.
        /// </summary>
        /// <param name="bbox">The view bounds</param>
        /// <returns></returns>
        public Collection<IGeometry> GetGeometriesInView(GeoAPI.Geometries.Envelope bbox)
        {
            Collection<IGeometry> features = new Collection<IGeometry>();

            // Visits each cell with i below IUB and j below JUB; unlike GridDataProvider there is
            // no mapping filter, so every cell is a candidate.
            for (int j = 0; j < Grid.JUB; ++j)
            {
                for (int i = 0; i < Grid.IUB; ++i)
                {
                    IPolygon poly = Grid.GetPolygon(i, j);
                    // The test uses the polygon's envelope, not its exact shape.
                    if (bbox.Intersects(poly.EnvelopeInternal))
                        features.Add(poly);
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
            throw new NotImplementedException();
        }

        /// <summary>
        /// Cells whose envelope intersects the box are returned, as in GetGeometriesInView.
        /// </summary>
        public void ExecuteIntersectionQuery(GeoAPI.Geometries.Envelope box, FeatureDataSet ds)
        {
            SharpMap.Data.FeatureDataTable tbl = new FeatureDataTable();

            //The data column for storing ID
            System.Data.DataColumn iCol = new System.Data.DataColumn();
            iCol.DataType = Type.GetType("System.Int32");
            iCol.ColumnName = "I";
            tbl.Columns.Add(iCol);

            System.Data.DataColumn jCol = new System.Data.DataColumn();
            jCol.DataType = Type.GetType("System.Int32");
            jCol.ColumnName = "J";
            tbl.Columns.Add(jCol);

            tbl.BeginLoadData();

            // A full scan costs IUB × JUB polygon builds per query, e.g. a 200 × 300 grid gives
            // 60,000 checks whatever the box size.
            for (int j = 0; j < Grid.JUB; ++j)
            {
                for (int i = 0; i < Grid.IUB; ++i)
                {
                    IPolygon poly = Grid.GetPolygon(i, j);
                    if (box.Intersects(poly.EnvelopeInternal))
                    {
                        SharpMap.Data.FeatureDataRow row = tbl.NewRow();

                        row.Geometry = poly;

                        row["I"] = i;
                        row["J"] = j;

                        tbl.AddRow(row);
                    }
                }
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
            return grid.Envelope;
        }

        public string ConnectionID
        {
            get { return filename; }
        }

        public void Open()
        {
            // A new Grid is built only when none is held and the filename is not the empty string.
            if (null == grid && filename != string.Empty)
                grid = new Grid(filename);
        }

        public void Close()
        {
        }

        public bool IsOpen
        {
            // Reports open whenever a grid is held; Close and Dispose leave the grid in place, so
            // this stays true after them.
            get { return (grid != null); }
        }

        private int srid;
        public int SRID
        {
            get { return srid; }
            set { srid = value; }
        }
        #endregion

        #region IDisposable Members
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        internal void Dispose(bool disposing)
        {
            // Only the flag changes; the grid is kept.
            if (!this.disposed)
            {
                if (disposing)
                {
                }
                disposed = true;
            }
        }

        ~GridProvider()
        {
            Dispose();
        }
        #endregion
    }
}
