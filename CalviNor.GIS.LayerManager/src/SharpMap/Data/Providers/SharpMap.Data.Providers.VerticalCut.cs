/*
 * Exposes a multipolygon to SharpMap as a data provider, treating each member polygon as one
 * feature. View and intersection queries keep the polygons whose envelope meets the given box. In
 * intersection results each row carries the polygon as its geometry and the polygon's UserData as
 * its Value. No connection is involved: Open and Close do nothing, and the provider counts as open
 * whenever a multipolygon is set.
 */
using System;
using System.Data;
using GeoAPI.Geometries;
using SharpMap.Data;

namespace SharpMap.Data.Providers
{
    public class VerticalCutProvider : IProvider
    {
        /// <summary>
        /// Can be replaced after construction; later queries use the new value, and null makes
        /// IsOpen false.
        /// </summary>
        public IMultiPolygon MultiPolygon { get; set; }

        public VerticalCutProvider(IMultiPolygon multiPolygon)
        {
            this.MultiPolygon = multiPolygon;
        }

        public System.Collections.ObjectModel.Collection<IGeometry> GetGeometriesInView(Envelope bbox)
        {
            System.Collections.ObjectModel.Collection<IGeometry> geometries = new System.Collections.ObjectModel.Collection<IGeometry>();

            // Compares envelopes only, so a polygon whose envelope meets the box is returned even
            // if its shape lies outside.
            foreach (IPolygon p in MultiPolygon.Geometries)
            {
                if (bbox.Intersects(p.EnvelopeInternal))
                {
                    geometries.Add(p);
                }
            }
            return geometries;
        }

        public System.Collections.ObjectModel.Collection<uint> GetObjectIDsInView(Envelope bbox)
        {
            throw new NotImplementedException();
        }

        public IGeometry GetGeometryByID(uint oid)
        {
            throw new NotImplementedException();
        }

        public void ExecuteIntersectionQuery(IGeometry geom, FeatureDataSet ds)
        {
            throw new NotImplementedException();
        }

        public void ExecuteIntersectionQuery(Envelope box, FeatureDataSet ds)
        {
            FeatureDataTable dt = new FeatureDataTable();

            DataColumn dcValue = new System.Data.DataColumn();
            dcValue.DataType = System.Type.GetType("System.Double");
            dcValue.ColumnName = "Value";
            dt.Columns.Add(dcValue);

            DataColumn dcI = new System.Data.DataColumn();
            dcI.DataType = System.Type.GetType("System.Int32");
            dcI.ColumnName = "I";
            dt.Columns.Add(dcI);

            DataColumn dcJ = new System.Data.DataColumn();
            dcJ.DataType = System.Type.GetType("System.Int32");
            dcJ.ColumnName = "J";
            dt.Columns.Add(dcJ);

            // BeginLoadData turns off notifications, index upkeep and constraints while rows are
            // added; EndLoadData turns them back on before the table is handed over.
            dt.BeginLoadData();

            FeatureDataRow fdr;
            foreach (IPolygon p in MultiPolygon.Geometries)
            {
                if (box.Intersects(p.EnvelopeInternal))
                {
                    fdr = dt.NewRow();
                    fdr.Geometry = p;

                    // A polygon without UserData leaves Value as DBNull; UserData of 2.5 gives
                    // Value 2.5, and a value the Double column cannot convert is rejected when
                    // assigned.
                    if(p.UserData != null)
                    {
                        fdr[0] = p.UserData;
                    }

                    dt.AddRow(fdr);
                }
            }

            dt.EndLoadData();

            ds.Tables.Add(dt);
        }

        public int GetFeatureCount()
        {
            throw new NotImplementedException();
        }

        public SharpMap.Data.FeatureDataRow GetFeature(uint RowID)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Returns the envelope of the whole multipolygon, covering every member polygon.
        /// </summary>
        public GeoAPI.Geometries.Envelope GetExtents()
        {
            return ((IGeometry)MultiPolygon).EnvelopeInternal;
        }

        /// <summary>
        /// Returns an empty string because there is no file or connection behind this provider.
        /// </summary>
        public string ConnectionID
        {
            get { return ""; }
        }

        public void Open()
        {

        }

        public void Close()
        {

        }

        public bool IsOpen
        {
            get { return MultiPolygon != null; }
        }

        public int SRID
        {
            get;
            set;
        }

        #region IDisposable
        private bool disposed = false;
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        internal void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                }
                disposed = true;
            }
        }
        #endregion

        #region Destructor

        ~VerticalCutProvider()
        {
            this.Dispose();
        }
        #endregion
    }
}
