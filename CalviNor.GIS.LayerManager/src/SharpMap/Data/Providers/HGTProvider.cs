/*
 * Presents a raster elevation model as point features for the map. GetGeometriesInView produces a
 * regular lattice of sample points across the view box without reading the model, while the
 * envelope query turns the box into a column and row range of the model, reads each data point's
 * position and elevation, and writes rows with a 3D point and a Value column into a new table
 * added to the caller's data set. Extents come from the model's bounds, and the provider counts as
 * open whenever a model was passed in.
 */
using System;
using System.Collections.ObjectModel;
using GeoAPI.Geometries;
using SharpMap.Utilities.SpatialIndexing;
using NetTopologySuite.Geometries;
using CalviNor.Shared.Domain;
using CalviNor.Shared;
using Brejc.DemLibrary;
using Brejc.Geometry;

namespace SharpMap.Data.Providers
{
    public class HGTProvider : IProvider, IDisposable
    {
        private string connectionInfo;
        private string srtmSource = "";
        private CalviNor.Shared.Domain.XYZPoints xyzPoints;
        private bool generateIndex = false;
        private Bounds2 bounds;

        #region Public Properties

        public CalviNor.Shared.Domain.XYZPoints XyzPoints
        {
            get { return xyzPoints; }
            set { xyzPoints = value; }
        }

        private double corrX = 0.0;
        /// <summary>
        /// Gets or Sets the amount of correction needed for alligning the height element to the terrain.
        /// X coordinate.
        /// </summary>
        public double CorrX
        {
            get { return corrX; }
            set { corrX = value; }
        }

        private double corrY = 0.0;
        /// <summary>
        /// Gets or Sets the amount of correction needed for alligning the height element to the terrain
        /// Y coordinate.
        /// </summary>
        public double CorrY
        {
            get { return corrY; }
            set { corrY = value; }
        }
        #endregion

        /// <summary>
        /// Supplies positions, elevations and bounds to the envelope query and GetExtents; it is
        /// set only by the constructor.
        /// </summary>
        private Brejc.DemLibrary.IRasterDigitalElevationModel dem = null;

        public Brejc.DemLibrary.IRasterDigitalElevationModel DEM
        {
            get { return dem; }
        }

        public HGTProvider(IRasterDigitalElevationModel dem,
            string connectionInfo)
        {
            this.dem = dem;
            this.connectionInfo = connectionInfo;
        }

        public Collection<IGeometry> GetGeometriesInView(GeoAPI.Geometries.Envelope bbox)
        {
            Collection <IGeometry> result = new Collection<IGeometry>();

            // The step is a hundredth of the smaller box side, so a box 2 wide and 1 tall gives a
            // step of 0.01 and about 101 rows of 201 points.
            double height = bbox.Height / 100.0;
            double width = bbox.Width / 100.0;

            double step = Math.Min(height, width);
            // For a box flat in one direction the step falls back to the other side's hundredth;
            // for a single-point box it is infinite, so the loops add just the bottom-left point.
            if (step <= 0) step = Math.Max(height, width) > 0 ? Math.Max(height, width) : double.PositiveInfinity;

            // Points are generated arithmetically from the box and step; the elevation model is
            // not consulted here.
            for (double latitude = GeoAPIEx.Bottom(bbox); latitude <= GeoAPIEx.Top(bbox); latitude += step)
            {
                for (double longitude = GeoAPIEx.Left(bbox); longitude <= GeoAPIEx.Right(bbox); longitude += step)
                {
                    result.Add(new NetTopologySuite.Geometries.Point(longitude, latitude));
                }
            }

            return result;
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

        public void ExecuteIntersectionQuery(GeoAPI.Geometries.Envelope bbox, FeatureDataSet ds)
        {
            SharpMap.Data.FeatureDataTable tbl = new FeatureDataTable();

            System.Data.DataColumn valueCol = new System.Data.DataColumn();
            valueCol.DataType = Type.GetType("System.Double");
            valueCol.ColumnName = "Value";
            tbl.Columns.Add(valueCol);

            // Converts the left edge into a column index from its fraction of the model width;
            // with MinX 10, DeltaX 1, LonLength 1200 and left 10.5 this gives 600 − 1 = 599, one
            // column of margin.
            int cmin = GeoAPIEx.Left(bbox) < dem.Bounds.MinX ? 0 :
                (int)((GeoAPIEx.Left(bbox) - dem.Bounds.MinX) / dem.Bounds.DeltaX * dem.LonLength) - 1;
            // The right edge gets one column of margin the other way: right 10.75 gives 900 + 1 =
            // 901, and a box beyond MaxX uses LonLength.
            int cmax = GeoAPIEx.Right(bbox) > dem.Bounds.MaxX ? dem.LonLength :
                (int)((GeoAPIEx.Right(bbox) - dem.Bounds.MinX) / dem.Bounds.DeltaX * dem.LonLength) + 1;
            int rmin = GeoAPIEx.Bottom(bbox) < dem.Bounds.MinY ? 0 :
                (int)((GeoAPIEx.Bottom(bbox) - dem.Bounds.MinY) / dem.Bounds.DeltaY * dem.LatLength) - 1;
            int rmax = GeoAPIEx.Top(bbox) > dem.Bounds.MaxY ? dem.LatLength :
                (int)((GeoAPIEx.Top(bbox) - dem.Bounds.MinY) / dem.Bounds.DeltaY * dem.LatLength) + 1;

            // The margins can step outside the raster, so the range is clamped to 0 through
            // LonLength and 0 through LatLength, which the loops treat as exclusive upper bounds.
            cmin = Math.Max(cmin, 0);
            cmax = Math.Min(cmax, dem.LonLength);
            rmin = Math.Max(rmin, 0);
            rmax = Math.Min(rmax, dem.LatLength);

            // A step of 1 reads every data point in the range.
            int deltaColumn = 1;
            int deltaRow = 1;

            tbl.BeginLoadData();

            for (int r = rmin; r < rmax; r += deltaRow)
            {
                for (int c = cmin; c < cmax; c += deltaColumn)
                {
                    GeoPosition pos = dem.GetGeoPosition(c, r);
                    Coordinate cd = new Coordinate(pos.Longitude, pos.Latitude);

                    // The index range includes the margin cells, so each point's own position is
                    // checked against the box.
                    if (!bbox.Intersects(cd))
                        continue;

                    double el = dem.GetElevationForDataPoint(c, r); 
                    // Points whose elevation equals Double.MinValue are left out of the table.
                    if (Double.MinValue == el)
                        continue;

                    SharpMap.Data.FeatureDataRow row;

                    row = tbl.NewRow();

                    // The elevation is stored both as the point's Z coordinate and in the Value
                    // column.
                    row.Geometry = new NetTopologySuite.Geometries.Point(pos.Longitude, pos.Latitude, el);

                    row[0] = el;

                    tbl.AddRow(row);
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
            // The Envelope constructor takes both X bounds first, then both Y bounds.
            return new GeoAPI.Geometries.Envelope(dem.Bounds.MinX,
                dem.Bounds.MaxX, dem.Bounds.MinY, dem.Bounds.MaxY);
        }

        public string ConnectionID
        {
            get { return connectionInfo; }
        }

        public void Open()
        {
        }

        public void Close()
        {
        }

        public bool IsOpen
        {
            // Open and Close do nothing, so the provider is open exactly when a model was
            // supplied.
            get { return null != dem; }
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

        internal void Dispose(bool disposing)
        {
            // Only the flag is set; the elevation model is not released here.
            if(!this.disposed)
            {
                if (disposing)
                {
                }
                disposed = true;
            }
        }

        ~HGTProvider()
        {
            Dispose();
        }
        #endregion
    }
}
