/*
 * Reads polygon outlines, per-polygon value series and time instants from an HDF file. Polygons
 * are built once from the X/Y data sets under each child group of /Polygons and then cached.
 * Polygons and value reads share the single reader from the base class's GetReader. Instants are
 * read through a separate read-only handle that is opened and closed within the call. Dispose
 * releases the shared reader.
 */
namespace CalviNor.Shared.Domain
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using GeoAPI.Geometries;
    using HDF5DotNet;
    using NetTopologySuite.Geometries;
    using Utils;

    /// <summary xml:lang="en">
    /// Represents a HDF file that stores the data related to monobasin geometry
    /// </summary>
    public class PolygonBasedHDFFile : HDFFile, IDisposable
    {
        ~PolygonBasedHDFFile()
        {
            // Passes false, so this finalizer only marks the object disposed. The base HDFFile
            // destructor then runs and releases the reader.
            this.Dispose(false);
        }

        #region Properties

        private IList<IPolygon> polygons;

        /// <summary xml:lang="en">
        /// List of Polygons
        /// </summary>
        public virtual IList<IPolygon> Polygons
        {
            get { return this.polygons; }
            set { this.polygons = value; }
        }

        #endregion Properties

        #region Methods

        /// <summary xml:lang="en">
        /// Retrieves the polygons in the file
        /// </summary>
        /// <returns></returns>
        public IList<IPolygon> GetPolygons()
        {
            // Works as a lazy cache: the file is read on the first call only, and setting Polygons
            // to null forces a fresh read.
            if (this.Polygons == null)
            {
                this.Polygons = new List<IPolygon>();
                // Reuses the cached reader when it already points at this path and replaces it
                // otherwise.
                HDFReader r = this.GetReader(this.path);

                H5GroupId groupId = H5G.open(r.FileId, "/Polygons");

                long nPolygons = H5G.getNumObjects(groupId);
                // Child groups are visited by name in increasing order, so the list order follows
                // the group names.
                for (ulong i = 0; i < (ulong)nPolygons; i++)
                {
                    string groupName = H5L.getNameByIndex(groupId, "/Polygons",
                                                          H5IndexType.NAME,
                                                          H5IterationOrder.INCREASING, i);

                    double[] xValues = r.ReadDataSet1D_D("/Polygons/" + groupName + "/X");
                    double[] yValues = r.ReadDataSet1D_D("/Polygons/" + groupName + "/Y");

                    // The point count comes from X, so Y must be at least as long or indexing
                    // fails.
                    Coordinate[] coords = new Coordinate[xValues.Count()];

                    for (int n = 0; n < xValues.Count(); n++)
                    {
                        coords[n] = new Coordinate(xValues[n], yValues[n]);
                    }

                    // The ring is built from the stored points unchanged, so the data must already
                    // close the ring.
                    IPolygon shape = GeometryFactory.Default.CreatePolygon(
                        GeometryFactory.Default.CreateLinearRing(coords),
                        null);

                    // Keeps the group name on the shape so callers can match a polygon to its
                    // data.
                    shape.UserData = groupName;

                    this.Polygons.Add(shape);
                }
                // Only the group is closed; the reader's file handle stays open for later calls.
                H5G.close(groupId);
            }
            return this.Polygons;
        }

        /// <summary xml:lang="en">
        /// Retrieves a list of doubles from the data set in the file
        /// </summary>
        /// <returns></returns>
        public IList<double> GetPolygonValues(string dataSetName)
        {
            HDFReader r = this.GetReader(this.path);

            // dataSetName must be a full path inside the file, such as one built from a group
            // name.
            return r.ReadDataSet1D_D(dataSetName).ToList();
        }

        /// <summary xml:lang="en">
        /// Retrieves the list of instant dimentions as DateTimes
        /// </summary>
        /// <returns></returns>
        public virtual IList<DateTime> GetInstantsInFileInstant()
        {
            IList<DateTime> dateTimes = new List<DateTime>();
            try
            {
                H5FileId fileId = H5F.open(this.Path, H5F.OpenMode.ACC_RDONLY);
                // Open Time Group

                H5GroupId timeId = H5G.open(fileId, "/Time");

                long time_nObjs = H5G.getNumObjects(timeId);

                for (ulong j = 0; j < (ulong)time_nObjs; j++)
                {
                    string currObjName = H5L.getNameByIndex(timeId, "/Time",
                                                            H5IndexType.NAME,
                                                            H5IterationOrder.INCREASING, j);
                    H5DataSetId dataSetId = H5D.open(timeId, currObjName);

                    // Each entry under /Time holds six floats, which
                    // TimeFunctions.MohidToDotNetTime converts.
                    float[] dateTimeOrlogio = new float[6];
                    H5D.read<float>(dataSetId, new H5DataTypeId(H5T.H5Type.NATIVE_FLOAT), new H5Array<float>(dateTimeOrlogio));
                    H5D.close(dataSetId);
                    dateTimes.Add(TimeFunctions.MohidToDotNetTime(dateTimeOrlogio));
                }

                H5G.close(timeId);
                H5F.close(fileId);
            }
            catch (Exception e)
            {
                // Any HDF failure is rethrown with the file path, and the original is kept as the
                // inner exception.
                throw new ApplicationException("Time Group Invalid in file " + this.path + "'", e);
            }

            return dateTimes;
        }

        #region IDisposable Members

        /// <summary xml:lang="en">
        /// Releases the HDF reader held by this file.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            // Suppressing finalization stops both this destructor and the base one from running
            // later.
            GC.SuppressFinalize(this);
        }

        #endregion
        private bool disposed = false;
		private void Dispose(bool disposing)
		{
			// The flag makes repeated Dispose calls do nothing.
			if (!this.disposed)
			{
				if (disposing)
				{
				    if (this.hDFReader != null)
				    {
				        this.hDFReader.Dispose();
				        this.hDFReader = null;
				    }
				}
			
				disposed = true;
			}
		}

        #endregion Methods
    }
}
