/*
 * Serves the cells of a grid vector field to SharpMap as map features. The caller supplies the
 * cell outlines through SharpGeometry, a multipolygon whose members carry their grid indices as
 * GridPoint user data. The view and intersection queries walk these polygons, while the extents
 * come from the field's grid instead. The box query keeps only the cells the field marks in
 * Mapping and emits, for each, a row with its indices and the field's X and Y components at that
 * cell. SharpGeometry has to be assigned before either query runs, since both iterate it directly.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Data.Common;
using System.Collections.ObjectModel;
using GeoAPI.Geometries;
using NetTopologySuite.Geometries;
using SharpMap.Converters;
using SharpMap.Data;
using SharpMap.Extensions;
using Brejc.Geometry;
using Brejc.Geometry.GeoJSON;
using CalviNor.Shared.Domain;

namespace SharpMap.Data.Providers
{
    public class VectorFieldProvider : IProvider, IDisposable
    {
        string filename;
        string dataSetPathX, dataSetPathY;
        /// <summary>
        /// IsOpen reports true only once this has been assigned through the HDFFile setter.
        /// </summary>
        private GridBasedHDFFile hdfFile;
        private GridVectorField vectorField;

        public GridBasedHDFFile HDFFile
        {
            get { return hdfFile; }
            set { hdfFile = value; }
        }


        int srid;

        /// <summary>
        /// Cell outlines in map coordinates. The box query casts each member to Polygon and its
        /// UserData to GridPoint, so both must hold for every member.
        /// </summary>
        private IMultiPolygon sharpGeometry;
        public IMultiPolygon SharpGeometry
        {
            get { return sharpGeometry;  }
            set { sharpGeometry = value; }
        }

        public VectorFieldProvider(GridVectorField VectorField, string connectionInfo)
        {
            vectorField = VectorField;
            filename = connectionInfo;
        }

        public System.Collections.ObjectModel.Collection<IGeometry> GetGeometriesInView(Envelope bbox)
        {
            System.Collections.ObjectModel.Collection<IGeometry> geometries = new System.Collections.ObjectModel.Collection<IGeometry>();
            // A geometry is kept only when its envelope lies wholly inside bbox: with bbox
            // spanning 0..10 on both axes, a cell spanning 9..11 in X is dropped even though it
            // overlaps.
            foreach(var geom in this.sharpGeometry)
            {
                if(bbox.Contains(geom.EnvelopeInternal))
                    geometries.Add(geom);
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
            DataColumn posCol = new DataColumn();

            posCol.DataType = System.Type.GetType("System.Int32");
            posCol.ColumnName = "I";
            dt.Columns.Add(posCol);

            posCol = new DataColumn();
            posCol.DataType = System.Type.GetType("System.Int32");
            posCol.ColumnName = "J";
            dt.Columns.Add(posCol);

            posCol = new DataColumn();
            posCol.DataType = System.Type.GetType("System.Double");
            posCol.ColumnName = "X";
            dt.Columns.Add(posCol);

            posCol = new DataColumn();
            posCol.DataType = System.Type.GetType("System.Double");
            posCol.ColumnName = "Y";
            dt.Columns.Add(posCol);

            posCol = new DataColumn();
            posCol.DataType = System.Type.GetType("System.Double");
            posCol.ColumnName = "Modulus";
            dt.Columns.Add(posCol);

            posCol = new DataColumn();
            posCol.DataType = System.Type.GetType("System.Double");
            posCol.ColumnName = "Rotation";
            dt.Columns.Add(posCol);

            // BeginLoadData suspends notifications, index maintenance and constraint checks until
            // EndLoadData, and the table is added to ds only after all rows are in.
            dt.BeginLoadData();


            Geometry geometry;
            GridPoint pt;
            foreach (var geom in this.sharpGeometry)  {
                geometry = (Geometry)geom;
                // Only the centroid is tested, so a cell spanning 9..11 against a box ending at 10
                // is kept because its centre at 10 lies on the edge, unlike in
                // GetGeometriesInView.
                if(box.Intersects(geometry.Centroid.Coordinate))
                {
                    pt = (GridPoint)geometry.UserData;

                    // Cells whose Mapping flag is false produce no row, even when they lie in the
                    // box.
                    if(vectorField.Mapping[pt.I, pt.J])
                    {
                        FeatureDataRow fdr = dt.NewRow();
                        // The row carries the cell centre as a point rather than the cell polygon.
                        fdr.Geometry = ((Polygon)geometry).Centroid;

                        fdr["I"] = pt.I;
                        fdr["J"] = pt.J;
                        fdr["X"] = vectorField.X[pt.I, pt.J];
                        fdr["Y"] = vectorField.Y[pt.I, pt.J];
                        if (Debugger.IsAttached) Debugger.Break();
                        

                        dt.AddRow(fdr);
                    }
                    
                }
            }

            dt.EndLoadData();
            ds.Tables.Add(dt);

        }

        public int GetFeatureCount()
        {
            throw new NotImplementedException();
        }

        public FeatureDataRow GetFeature(uint RowID)
        {
            throw new NotImplementedException();
        }


        public Envelope GetExtents()
        {
            // Extents come from the grid itself, independent of whatever polygons SharpGeometry
            // holds.
            return vectorField.Grid.Envelope;
        }


        public string ConnectionID
        {
            get
            {
                // Joins the file name and both dataset paths with hyphens, so providers on the
                // same file but different datasets get distinct IDs.
                return filename + "-" + dataSetPathX + "-" + dataSetPathY;
            }
        }

        public void Open()
        {
        }

        public void Close()
        {

        }

        /// <summary>
        /// Open and Close do nothing, so this changes only through the HDFFile setter.
        /// </summary>
        public bool IsOpen
        {
            get
            {
                return hdfFile != null;
            }
        }

        /// <summary>
        /// Gets or sets the spatial reference ID (CRS)
        /// </summary>
        public int SRID
        {
            get { return srid; }
            set { srid = value; }
        }

        #region IDisposable Members

        private bool disposed = false;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        internal void Dispose(bool disposing)
        {
            // The flag makes every call after the first return without doing anything.
            if (!this.disposed)
            {
                if (disposing)
                {
                }
                disposed = true;
            }
        }

        ~VectorFieldProvider()
        {
            Dispose();
        }
        #endregion
    }
}
