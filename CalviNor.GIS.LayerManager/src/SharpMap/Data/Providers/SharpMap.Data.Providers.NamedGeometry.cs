/*
 * Serves a NamedGeometryCollection to SharpMap as a data provider, so each named geometry can be
 * drawn and queried as a map feature. The collection comes from a constructor: an empty one, one
 * passed in, or one loaded from a file when that file exists. Open loads from the file only if no
 * collection is held yet. View and intersection queries scan every named geometry and keep those
 * whose envelope meets the box, returning either bare geometries or feature rows. Adds and removes
 * go straight to the held collection, so later queries see them at once.
 */
using System;
using GeoAPI.Geometries;
using CalviNor.Shared.Domain;

namespace SharpMap.Data.Providers
{
    public class NamedGeometryProvider : IProvider
    {
        private string filename;
        public string Filename
        {
            get { return filename; }
            set { filename = value; }
        }

        /// <summary>
        /// Every query reads this collection directly, and IsOpen is true exactly when it is not
        /// null.
        /// </summary>
        private NamedGeometryCollection namedGeometryCollection;
        public NamedGeometryCollection NamedGeometryCollection
        {
            get { return namedGeometryCollection; }
        }

        #region Cosntructors
        public NamedGeometryProvider()
        {
            namedGeometryCollection = new NamedGeometryCollection();
        }

        /// <summary>
        /// Uses the given collection as is, with no file name; passing null leaves IsOpen false.
        /// </summary>
        public NamedGeometryProvider(NamedGeometryCollection ngc)
        {
            namedGeometryCollection = ngc;
        }

        /// <summary>
        /// When the file is missing, an empty collection is kept instead of null, so the provider
        /// still counts as open and new geometries start from nothing.
        /// </summary>
        public NamedGeometryProvider(string filename)
        {
            this.filename = filename;

            if (System.IO.File.Exists(filename))
            {
                namedGeometryCollection = NamedGeometryCollection.Load(filename);
                // The loaded collection is told its file name, then SetLastID is called once its
                // geometries are in place.
                namedGeometryCollection.FileName = filename;
                namedGeometryCollection.SetLastID();
            }
            else
                namedGeometryCollection = new NamedGeometryCollection();
        }
        #endregion

        public void AddNamedGeometry(NamedGeometry geo)
        {
            namedGeometryCollection.AddNamedGeometry(geo);
        }
        
        public void RemovedNamedGeometry(NamedGeometry ng)
        {
            namedGeometryCollection.RemoveNamedGeometry(ng);
        }

        public System.Collections.ObjectModel.Collection<GeoAPI.Geometries.IGeometry> GetGeometriesInView(GeoAPI.Geometries.Envelope bbox)
        {
            System.Collections.ObjectModel.Collection<GeoAPI.Geometries.IGeometry> geometries = new System.Collections.ObjectModel.Collection<GeoAPI.Geometries.IGeometry>();

            // When the box's bottom edge is NaN, the scan is skipped and an empty collection is
            // returned.
            if (!double.IsNaN(bbox.Bottom()))
            {
                foreach (NamedGeometry ng in namedGeometryCollection.NamedGeometries)
                {
                    // Only envelopes are compared, so a geometry whose envelope meets the box is
                    // returned even if its shape does not.
                    if (bbox.Intersects(ng.Geometry.EnvelopeInternal))
                        geometries.Add(ng.Geometry);
                }
            }
            return geometries;
        }

        public System.Collections.ObjectModel.Collection<uint> GetObjectIDsInView(GeoAPI.Geometries.Envelope bbox)
        {
            throw new NotImplementedException();
        }

        public GeoAPI.Geometries.IGeometry GetGeometryByID(uint oid)
        {
            throw new NotImplementedException();
        }

        public void ExecuteIntersectionQuery(GeoAPI.Geometries.IGeometry geom, FeatureDataSet ds)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Builds a new four-column table on each call and appends it to ds, so two calls leave two
        /// tables; with three geometries of which two meet the box, the table gets two rows.
        /// </summary>
        public void ExecuteIntersectionQuery(GeoAPI.Geometries.Envelope box, FeatureDataSet ds)
        {
            FeatureDataTable dt = new FeatureDataTable();

            System.Data.DataColumn dc;

            dc = new System.Data.DataColumn();
            dc.DataType = System.Type.GetType("System.Int32");
            dc.ColumnName = "ID";
            dt.Columns.Add(dc);

            dc = new System.Data.DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "Name";
            dt.Columns.Add(dc);

            dc = new System.Data.DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "ExternalID";
            dt.Columns.Add(dc);

            dc = new System.Data.DataColumn();
            dc.DataType = typeof(object);
            dc.ColumnName = "NamedGeometry";
            dt.Columns.Add(dc);

            SharpMap.Data.FeatureDataRow fdr;
            foreach (NamedGeometry ng in namedGeometryCollection.NamedGeometries)
            {
                if (box.Intersects(ng.Geometry.EnvelopeInternal))
                {
                    fdr = dt.NewRow();
                    fdr[0] = ng.ID;
                    fdr[1] = ng.Name;
                    fdr[2] = ng.ExternalID;
                    // The NamedGeometry object itself goes into the fourth column, so a caller
                    // holding a row can reach the whole item.
                    fdr[3] = ng;
                    fdr.Geometry = ng.Geometry;
                    dt.AddRow(fdr);
                }
            }

            ds.Tables.Add(dt);
        }

        public int GetFeatureCount()
        {
            return this.NamedGeometryCollection.NamedGeometries.Count;
        }

        /// <summary>
        /// RowID is a position in the NamedGeometries list, not the ID property: RowID 0 gives the
        /// first item whatever its ID. The row has only ID, Name and geometry, and it is made from
        /// a fresh table without being added to it.
        /// </summary>
        public FeatureDataRow GetFeature(uint RowID)
        {
            FeatureDataTable dt = new FeatureDataTable();

            System.Data.DataColumn dc;

            dc = new System.Data.DataColumn();
            dc.DataType = System.Type.GetType("System.Int32");
            dc.ColumnName = "ID";
            dt.Columns.Add(dc);

            dc = new System.Data.DataColumn();
            dc.DataType = System.Type.GetType("System.String");
            dc.ColumnName = "Name";
            dt.Columns.Add(dc);

            FeatureDataRow fdr;

            fdr = dt.NewRow();
            fdr[0] = namedGeometryCollection.NamedGeometries[(int)RowID].ID;
            fdr[1] = namedGeometryCollection.NamedGeometries[(int)RowID].Name;
            fdr.Geometry = namedGeometryCollection.NamedGeometries[(int)RowID].Geometry;

            return fdr;
        }

        /// <summary>
        /// Returns null when the collection is empty, so callers must handle a missing extent.
        /// </summary>
        public GeoAPI.Geometries.Envelope GetExtents()
        {
            if (namedGeometryCollection.NamedGeometries.Count > 0)
                return ((IGeometry)namedGeometryCollection.Geometry).EnvelopeInternal;
            return null;
        }

        /// <summary>
        /// Returns the file name, which is null when the provider was built without one.
        /// </summary>
        public string ConnectionID
        {
            get { return Filename; }
        }

        public void Open()
        {
            // Loads only when no collection is held and the file name points to an existing file;
            // otherwise the current state is kept.
            if (namedGeometryCollection == null && filename != string.Empty && System.IO.File.Exists(filename))
            {
                namedGeometryCollection = NamedGeometryCollection.Load(filename);
                namedGeometryCollection.SetLastID();
            }
        }

        /// <summary>
        /// Close keeps the collection, so IsOpen stays true afterwards.
        /// </summary>
        public void Close()
        {

        }

        public bool IsOpen
        {
            get { return namedGeometryCollection != null; }
        }

        private int srid;
        public int SRID
        {
            get { return srid; }
            set { srid = value; }
        }

        #region IDisposable
        private bool disposed = false;
        /// <summary>
        /// Dispose only sets the disposed flag; the provider holds nothing here that needs
        /// releasing.
        /// </summary>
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

        ~NamedGeometryProvider()
        {
            this.Dispose();
        }
        #endregion
    }
}
