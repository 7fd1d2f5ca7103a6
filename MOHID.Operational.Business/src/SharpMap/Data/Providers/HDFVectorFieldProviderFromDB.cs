/*
 * Supplies a map layer with a gridded vector field read from an HDF5 result file, chosen through a
 * database lookup for the current display time. VectorField, GetGeometriesInView and
 * ExecuteIntersectionQuery each call upadateCachedData first. That method reloads only when the
 * display time has changed or more than a minute has passed since the last load; otherwise the
 * cached field is reused. It picks the stored dataset nearest the display time on either side and
 * drops it if it is more than an hour away. The queries then walk the cached grid and keep the
 * mapped cells whose polygon envelope meets the requested box.
 */
using MOHID.Operational.Domain;
using CalviNor.Shared.Business;
using CalviNor.Shared.Domain;
using GeoAPI.Geometries;
using SharpMap.Data;
using CalviNor.Utils;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using PT.FrameworkIntegration.DAL;
using MOHID.Operational.DAL;

namespace SharpMap.Data.Providers
{
    /// <summary>
    /// Hdf file provider example
    /// </summary>
    public class HDFVectorFieldProviderFromDB : IProvider
    {

        #region Class Methods

        /// <summary>
        /// Empty Constructor required by DAL
        /// </summary>
        public HDFVectorFieldProviderFromDB()
        {
        }

        /// <summary>
        /// Gridded Polygons constructor
        /// </summary>
        /// <param name="domain"></param>
        /// <param name="parameter"></param>
        /// <param name="slice"></param>
        public HDFVectorFieldProviderFromDB(ModelDomain domain, Parameter parameter, int slice)
        {
            // Domain and parameter drive the database lookup. A slice of -99 is replaced on the
            // first load by the file's layer count.
            this.ModelDomain = domain;
            this.Parameter = parameter;
            this.Slice = slice;
        }

        #region Public Fields

        // check database if hdf has been updated
        DateTime lastCacheTime = DateTime.MinValue;
        /// <summary>
        /// Display time the cache was built for. Together with lastCacheTime it decides whether
        /// upadateCachedData must reload.
        /// </summary>
        DateTime displayTime = DateTime.MinValue;
        // cachedData is used between calls in order to avoid accassing hdf5 file unnecessarily
        GridVectorField cachedData = null;

        /// <summary>
        /// Example: with the display time unchanged and a last load 30 seconds ago, nothing
        /// happens; 90 seconds ago, the data is reloaded. When no suitable dataset exists,
        /// cachedData becomes null, so the queries return empty results.
        /// </summary>
        void upadateCachedData()
        {
            if (DateTimeManager.Instance.DisplayTime != displayTime || lastCacheTime < System.DateTime.Now.AddMinutes(-1))
            {
                // Both stamps are set before the lookup runs. If the lookup throws, the next call
                // within a minute still skips the reload unless the display time moves.
                displayTime = DateTimeManager.Instance.DisplayTime;
                lastCacheTime = System.DateTime.Now;

                // The session scope lives only for the duration of this lookup and file read.
                using (ISessionScope iss = BDManagerBaseClass.Instance.NewISessionScope(false))
                {
                    IOperationalDAL iOperationalDAL = new OperationalDAL(iss);

                    // Fetches the nearest stored dataset on each side of the display time. Going
                    // by the variable names, the boolean selects the side.
                    HDFDataSet dsAfter = iOperationalDAL.HDFDataset.GetHDFDataSet(ModelDomain, Parameter, DateTimeManager.Instance.DisplayTime, true);
                        HDFDataSet dsBefore = iOperationalDAL.HDFDataset.GetHDFDataSet(ModelDomain, Parameter, DateTimeManager.Instance.DisplayTime, false);
                        HDFDataSet closestDS = null;
                        if (dsAfter != null && dsBefore != null)
                        {
                            TimeSpan diffAfter = (dsAfter.DataSetInstant - DateTimeManager.Instance.DisplayTime).Duration();
                            TimeSpan diffBefore = (dsBefore.DataSetInstant - DateTimeManager.Instance.DisplayTime).Duration();
                            // On a tie the earlier dataset wins. For example, with display 12:00,
                            // before 11:30 and after 12:30 are both 30 minutes away, so dsBefore
                            // is used.
                            if (diffBefore > diffAfter)
                                closestDS = dsAfter;
                            else
                                closestDS = dsBefore;
                        }
                        else if (dsAfter != null)
                            closestDS = dsAfter;
                        else if (dsBefore != null)
                            closestDS = dsBefore;

                        // A match more than one hour away counts as none. For example, a nearest
                        // dataset at 13:30 for display 12:00 is dropped and the cache is cleared
                        // below.
                        if (closestDS != null && (closestDS.DataSetInstant - DateTimeManager.Instance.DisplayTime).Duration() > TimeSpan.FromHours(1))
                            closestDS = null;

                        if (closestDS != null)
                        {
                            // The file handle is disposed at the end of this block, so the vector
                            // field must be fully extracted inside it.
                            using (var segmentation = HDFFileHandler.LoadGridBasedHDFFile(closestDS.HDFFile.Path, "/Results", true))
                            {
                                if (Slice == -99)
                                {
                                    // The -99 sentinel means "use the layer count". Because Slice
                                    // is overwritten, later reloads keep that number even if
                                    // another file has a different layer count.
                                    Slice = segmentation.NumberOfLayers;
                                }

                                // Get the X,Y coordinates for each cell
                                string parameterXName;
                                string parameterYName;
                                // Get X and Y coordinates names
                                ParameterManager.Instance.TranslateXYNames(Parameter.Name, out parameterXName, out parameterYName);
                                // retrieve datasets where stored the coordinates
                                IList<HDFDataSet> listSetsX = segmentation.GetDataSetByParameter(ParameterManager.Instance.GetByName(parameterXName));
                                // The X and Y component datasets are matched to the chosen instant
                                // by DataSetIndex. SingleOrDefault throws if two share the index
                                // and yields null if none does, which then fails on
                                // FullDataSetPath.
                                IList<HDFDataSet> listSetsY = segmentation.GetDataSetByParameter(ParameterManager.Instance.GetByName(parameterYName));
                                HDFDataSet setX = listSetsX.Where(h => h.DataSetIndex == closestDS.DataSetIndex).SingleOrDefault();
                                HDFDataSet setY = listSetsY.Where(h => h.DataSetIndex == closestDS.DataSetIndex).SingleOrDefault();
                                // Builds the field from the two component paths, the first mapping
                                // element and the current slice.
                                cachedData = segmentation.GetVectorField(setX.FullDataSetPath, setY.FullDataSetPath, segmentation.MappingElements[0], this.Slice);
                            }
                        }
                        else
                        {
                            cachedData = null;
                        }
                }
            }
        }

        #endregion
        #endregion

        #region IProvider Members

        /// <summary>
        /// Reading this property can trigger a database query and a file read through the refresh.
        /// </summary>
        public GridVectorField VectorField
        {
            get
            {
                upadateCachedData();
                return cachedData;
            }
        }

        public Parameter Parameter { get; set; }

        public ModelDomain ModelDomain { get; set; }

        public int Slice { get; set; }

        /// <summary>
        /// Returns the cell polygons, not points. The test uses each polygon's envelope, so a cell
        /// whose bounding box touches the view is included even if the polygon itself lies outside
        /// it. Unmapped cells are skipped, and the loops run from 0 up to JUB and IUB, exclusive.
        /// </summary>
        public Collection<IGeometry> GetGeometriesInView(Envelope bbox)
        {
            upadateCachedData();
            Collection<IGeometry> affectedGeoms = new Collection<IGeometry>();
            if (cachedData != null)
            {
                for (int j = 0; j < cachedData.Grid.JUB; j++)
                {
                    for (int i = 0; i < cachedData.Grid.IUB; i++)
                    {
                        if (cachedData.Mapping[i, j])
                        {
                            if (bbox.Intersects(cachedData.Grid.Polygons[i, j].EnvelopeInternal))
                                affectedGeoms.Add(cachedData.Grid.Polygons[i, j]);
                        }
                    }
                }
                
            }
            return affectedGeoms;
        }

        public Collection<uint> GetObjectIDsInView(Envelope bbox)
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
            upadateCachedData();
            var featureCol = new FeatureDataTable();
            var colI = new DataColumn();
			colI.DataType = System.Type.GetType("System.Int32");
			colI.ColumnName = "I";
			featureCol.Columns.Add(colI);

            var colJ = new DataColumn();
            colJ.DataType = System.Type.GetType("System.Int32");
            colJ.ColumnName = "J";
            featureCol.Columns.Add(colJ);

            var colX = new DataColumn();
            colX.DataType = System.Type.GetType("System.Double");
            colX.ColumnName = "X";
            featureCol.Columns.Add(colX);

            var colY = new DataColumn();
            colY.DataType = System.Type.GetType("System.Double");
            colY.ColumnName = "Y";
            featureCol.Columns.Add(colY);

            var colModulus = new DataColumn();
            colModulus.DataType = System.Type.GetType("System.Double");
            colModulus.ColumnName = "Modulus";
            featureCol.Columns.Add(colModulus);

            var colRotation = new DataColumn();
            colRotation.DataType = System.Type.GetType("System.Double");
            colRotation.ColumnName = "Rotation";
            featureCol.Columns.Add(colRotation);

            if (cachedData != null)
            {
                // BeginLoadData suspends notifications, index upkeep and constraints while rows
                // are added in bulk. EndLoadData restores them after the loops.
                featureCol.BeginLoadData();
                for (int j = 0; j < cachedData.Grid.JUB; j++)
                {
                    for (int i = 0; i < cachedData.Grid.IUB; i++)
                    {
                        if (cachedData.Mapping[i, j])
                        {
                            IGeometry geometry = cachedData.Grid.Polygons[i, j];

                            if (box.Intersects(geometry.EnvelopeInternal))
                            {
                                FeatureDataRow row = featureCol.NewRow();
                                // The row geometry is the cell centroid, so each vector is drawn
                                // at its cell centre.
                                row.Geometry = cachedData.Grid.Polygons[i, j].Centroid;
                                row["I"] = i;
                                row["J"] = j;
                                row["X"] = cachedData.X[i, j];
                                row["Y"] = cachedData.Y[i, j];

                                if (System.Diagnostics.Debugger.IsAttached)
                                    System.Diagnostics.Debugger.Break();
                                featureCol.AddRow(row);
                            }
                        }
                    }
                }
                featureCol.EndLoadData();
            }

            ds.Tables.Add(featureCol);
        }

        public int GetFeatureCount()
        {
            throw new NotImplementedException();
        }

        public FeatureDataRow GetFeature(uint RowID)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Does not refresh the cache. It returns null until another member has loaded data, and it
        /// may describe an older display time.
        /// </summary>
        public Envelope GetExtents()
        {
            if (cachedData != null)
                return cachedData.Grid.Envelope;
            else
                return null;
        }

        public string ConnectionID { get { return ""; } }

        public void Open()
        {
        }

        public void Close()
        {
        }

        /// <summary>
        /// Open and Close do nothing, so the provider counts as open as soon as a domain is
        /// assigned.
        /// </summary>
        public bool IsOpen
        {
            get { return (ModelDomain != null); }
        }

        private int srid;
        /// <summary>
        /// Only stored here; nothing shown in this class reprojects or tags geometries with it.
        /// </summary>
        public int SRID
        {
            get { return this.srid; }
            set { this.srid = value; }
        }
        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
