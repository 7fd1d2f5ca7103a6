/*
 * Reads numeric grids out of an HDF5 file for map data providers, leaving geometry queries,
 * feature lookup and extents to subclasses. Open must run before any loader, because every HDF
 * call starts from the file handle that Open stores. Close releases that handle, and Dispose and
 * the finalizer both call Close. Each loader takes a "group/dataset" path and opens the group,
 * dataset, type and space. It checks the storage class and rank, reads the data into a managed
 * array and closes the handles in reverse order. LoadMappingMatrix chooses which grid mask to load
 * from the dataset names present in the Grid group.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

using GeoAPI.Geometries;
using SharpMap.Data;
using HDF5DotNet;



namespace SharpMap.Data.Providers
{
    /// <summary>
    /// Base class for providers that read their data from an HDF file.
    /// </summary>
    public abstract class HDFProviderBase : IProvider, IDisposable
    {
        // #################################
        #region Fields
        // ################################

        private HDF5DotNet.H5FileId fileId = null;
        /// <summary>
        /// Stops Dispose(bool) from running its cleanup a second time once the object has been
        /// disposed.
        /// </summary>
        private bool disposed = false;

        #endregion

        // ################################
        #region Properties
        // ################################

        private string fileName;
        /// <summary>
        /// Path of the HDF file.
        /// </summary>
        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }

        /// <summary>
        /// Defaults to 0 until a caller assigns SRID; nothing in this class reads it.
        /// </summary>
        private int srid = 0;

        #endregion

        // ################################
        #region Methods
        // ################################
        abstract public Collection<IGeometry> GetGeometriesInView(Envelope bbox);

        abstract public Collection<uint> GetObjectIDsInView(Envelope bbox);

        abstract public IGeometry GetGeometryByID(uint oid);

        /// <summary>
        /// Only the geometry's bounding envelope is passed on, so subclasses match features against
        /// that box and not against the exact shape.
        /// </summary>
        public void ExecuteIntersectionQuery(IGeometry geom, FeatureDataSet ds)
        {
            ExecuteIntersectionQuery(geom.EnvelopeInternal, ds);
        }

        abstract public void ExecuteIntersectionQuery(Envelope box, FeatureDataSet ds);

        /// <summary>
        /// The file path serves as the connection identity, so two providers that read the same
        /// file report the same ID.
        /// </summary>
        public string ConnectionID
        {
            get { return fileName; }
        }

        /// <summary>
        /// Opens the HDF file read-only, thus making it ready for queries.
        /// </summary>
        /// <exception cref="InvalidOperationException">If Open is called upon an already open file</exception>
        public void Open()
        {
            // Calling Open twice throws instead of leaking a second handle; a caller must Close
            // before opening the file again.
            if (fileId == null)
            {
                {
                    fileId = H5F.open(fileName, H5F.OpenMode.ACC_RDONLY);
                }
            }
            else
            {
                throw new InvalidOperationException("Already Opened");
            }
        }

        /// <summary>
        /// Closes the HDF file.
        /// Re-Opening the file is done by calling <see cref="Open"/>.
        /// </summary>
        public void Close()
        {
            // Close can be called any number of times; only the first call after an Open releases
            // the handle, and resetting it to null lets Open succeed again.
            if (fileId != null)
            {
                H5F.close(fileId);
                fileId = null;
            }
        }

        /// <summary>
        /// Determines whether the datasource is currently open or not
        /// </summary>
        public bool IsOpen
        {
            get { return fileId != null; }
        }

        /// <summary>
        /// Returns the number of features in the datasource
        /// </summary>
        /// <returns>Number of features</returns>
        abstract public int GetFeatureCount();

        /// <summary>
        /// Returns geometry Object ID
        /// </summary>
        /// <param name="RowID"></param>
        /// <returns></returns>
        abstract public FeatureDataRow GetFeature(uint RowID);

        /// <summary>
        /// Returns the extents of the datasource
        /// </summary>
        /// <returns>boundingbox</returns>
        abstract public Envelope GetExtents();

        public int SRID
        {
            get
            {
                return srid;
            }
            set
            {
                srid = value;
            }
        }

        /// <summary>
        /// The member names match two of the dataset names that LoadMappingMatrix looks for in the
        /// Grid group.
        /// </summary>
        public enum MappingPointsType
        {
            WaterPoints2D,
            WaterPoints3D
        }

        #endregion
        /// <summary>
        /// Disposes the object
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// When disposing is true the HDF handle is closed, and the flag is set whichever way the
        /// call came in.
        /// </summary>
        internal void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    this.Close();
                }
                disposed = true;
            }
        }

        /// <summary>
        /// The finalizer goes through the public Dispose, so the handle is closed on this path as
        /// well.
        /// </summary>
        ~HDFProviderBase()
        {
            Dispose(); 
        }


        /// <summary>
        /// Splits the path at its last slash: "Grid/Depth" opens group "Grid" and dataset "Depth".
        /// A path with no slash makes Substring throw ArgumentOutOfRangeException. The file must be
        /// open first.
        /// </summary>
        protected float[] LoadDataSetReal1D(string path)
        {
            string tempPath = path.Substring(0, path.LastIndexOf("/"));
            string dataSetName = path.Substring((path.LastIndexOf("/") + 1), (path.Length - path.LastIndexOf("/") - 1));

            H5GroupId gid = H5G.open(fileId, tempPath);
            H5DataSetId did = H5D.open(gid, dataSetName);
            H5DataTypeId tid = H5D.getType(did);
            H5T.H5TClass cid = H5T.getClass(tid);
            // Any floating-point storage passes this check; the read below asks HDF to convert the
            // values to native float.
            if (cid != H5T.H5TClass.FLOAT)
                throw new System.ApplicationException("Invalid class_id of HDF Data Set");

            H5DataSpaceId sid = H5D.getSpace(did);
            int nDims = H5S.getSimpleExtentNDims(sid);
            // Only one-dimensional data is accepted; datasets of any other rank are refused before
            // memory is allocated.
            if (nDims != 1)
                throw new System.ApplicationException("Invalid dimension of HDF Data Set");

            long[] __dims = new long[7];
            __dims = H5S.getSimpleExtentDims(sid);

            // The first extent sets the array length, so a dataset of 120 values gives float[120].
            float[] array1D = new float[__dims[0]];
            H5D.read(did, new H5DataTypeId(H5T.H5Type.NATIVE_FLOAT), new H5Array<float>(array1D));

            // Handles close in reverse order of opening. If a check above throws, the handles
            // opened before it stay open.
            H5T.close(tid);
            H5S.close(sid);
            H5D.close(did);
            H5G.close(gid);
            return array1D;
        }

        /// <summary>
        /// Follows the same open, check, read and close steps as LoadDataSetReal1D, but requires
        /// rank 2 and keeps the file's row and column shape.
        /// </summary>
        protected float[,] LoadDataSetReal2D(string path)
        {
            string tempPath = path.Substring(0, path.LastIndexOf("/"));
            string dataSetName = path.Substring((path.LastIndexOf("/") + 1), (path.Length - path.LastIndexOf("/") - 1));

            H5GroupId gid = H5G.open(fileId, tempPath);
            H5DataSetId did = H5D.open(gid, dataSetName);
            H5DataTypeId tid = H5D.getType(did);
            H5T.H5TClass cid = H5T.getClass(tid);
            if (cid != H5T.H5TClass.FLOAT)
                throw new System.ApplicationException("Invalid class_id of HDF Data Set");

            H5DataSpaceId sid = H5D.getSpace(did);
            int nDims = H5S.getSimpleExtentNDims(sid);
            if (nDims != 2)
                throw new System.ApplicationException("Invalid dimension of HDF Data Set");

            long[] __dims = new long[7];
            __dims = H5S.getSimpleExtentDims(sid);

            // The extents map straight onto array bounds, so a 40 by 60 dataset becomes float[40,
            // 60].
            float[,] array2D = new float[__dims[0], __dims[1]];
            H5D.read(did, new H5DataTypeId(H5T.H5Type.NATIVE_FLOAT), new H5Array<float>(array2D));

            H5T.close(tid);
            H5S.close(sid);
            H5D.close(did);
            H5G.close(gid);
            return array2D;
        }

        /// <summary>
        /// The slice is 1-based and counts along the first dimension. Slice 1 selects index 0, and
        /// a slice outside 1 to dims[0] throws IndexOutOfRangeException during the copy.
        /// </summary>
        protected float[,] LoadDataSetReal3D(string path, int slice)
        {
            string tempPath = path.Substring(0, path.LastIndexOf("/"));
            string dataSetName = path.Substring((path.LastIndexOf("/") + 1), (path.Length - path.LastIndexOf("/") - 1));

            H5GroupId gid = H5G.open(fileId, tempPath);
            H5DataSetId did = H5D.open(gid, dataSetName);
            H5DataTypeId tid = H5D.getType(did);
            H5T.H5TClass cid = H5T.getClass(tid);
            if (cid != H5T.H5TClass.FLOAT)
                throw new System.ApplicationException("Invalid class_id of HDF Data Set");

            H5DataSpaceId sid = H5D.getSpace(did);
            int nDims = H5S.getSimpleExtentNDims(sid);
            if (nDims != 3)
                throw new System.ApplicationException("Invalid dimension of HDF Data Set");

            long[] __dims = new long[7];
            __dims = H5S.getSimpleExtentDims(sid);

            // The whole cube is read into memory before one layer is kept, so memory use grows
            // with the full dataset size and not with a single slice.
            float[, ,] array3D = new float[__dims[0], __dims[1], __dims[2]];
            H5D.read(did, new H5DataTypeId(H5T.H5Type.NATIVE_FLOAT), new H5Array<float>(array3D));

            float[,] surfaceArray = new float[__dims[1], __dims[2]];

            // Copies layer slice-1 into a 2D array. A 10x40x60 dataset read with slice 10 yields a
            // 40x60 array from index 9.
            for (int i = 0; i < Convert.ToInt32(__dims[2]); i++)
            {
                for (int j = 0; j < Convert.ToInt32(__dims[1]); j++)
                    surfaceArray[j, i] = array3D[slice - 1, j, i];
            }
            // Dropping the reference lets the full cube be collected once the method returns; only
            // the 2D slice is kept.
            array3D = null;

            H5T.close(tid);
            H5S.close(sid);
            H5D.close(did);
            H5G.close(gid);
            return surfaceArray;
        }

        /// <summary>
        /// Works like LoadDataSetReal2D for integer storage, read as native int.
        /// </summary>
        protected int[,] LoadDataSetInt2D(string path)
        {
            string tempPath = path.Substring(0, path.LastIndexOf("/"));
            string dataSetName = path.Substring((path.LastIndexOf("/") + 1), (path.Length - path.LastIndexOf("/") - 1));

            H5GroupId gid = H5G.open(fileId, tempPath);
            H5DataSetId did = H5D.open(gid, dataSetName);
            H5DataTypeId tid = H5D.getType(did);
            H5T.H5TClass cid = H5T.getClass(tid);
            if (cid != H5T.H5TClass.INTEGER)
                throw new System.ApplicationException("Invalid class_id of HDF Data Set");

            H5DataSpaceId sid = H5D.getSpace(did);
            int nDims = H5S.getSimpleExtentNDims(sid);
            if (nDims != 2)
                throw new System.ApplicationException("Invalid dimension of HDF Data Set");

            long[] __dims = new long[7];
            __dims = H5S.getSimpleExtentDims(sid);

            int[,] array2D = new int[__dims[0], __dims[1]];
            H5D.read(did, new H5DataTypeId(H5T.H5Type.NATIVE_INT), new H5Array<int>(array2D));

            H5T.close(tid);
            H5S.close(sid);
            H5D.close(did);
            H5G.close(gid);
            return array2D;
        }

        /// <summary>
        /// Integer version of LoadDataSetReal3D, with the same 1-based slice rule and the same
        /// whole-cube read.
        /// </summary>
        protected int[,] LoadDataSetInt3D(string path, int slice)
        {
            string tempPath = path.Substring(0, path.LastIndexOf("/"));
            string dataSetName = path.Substring((path.LastIndexOf("/") + 1), (path.Length - path.LastIndexOf("/") - 1));

            H5GroupId gid = H5G.open(fileId, tempPath);
            H5DataSetId did = H5D.open(gid, dataSetName);
            H5DataTypeId tid = H5D.getType(did);
            H5T.H5TClass cid = H5T.getClass(tid);
            if (cid != H5T.H5TClass.INTEGER)
                throw new System.ApplicationException("Invalid class_id of HDF Data Set");

            H5DataSpaceId sid = H5D.getSpace(did);
            int nDims = H5S.getSimpleExtentNDims(sid);
            if (nDims != 3)
                throw new System.ApplicationException("Invalid dimension of HDF Data Set");

            long[] __dims = new long[7];
            __dims = H5S.getSimpleExtentDims(sid);

            int[, ,] array3D = new int[__dims[0], __dims[1], __dims[2]];
            H5D.read(did, new H5DataTypeId(H5T.H5Type.NATIVE_INT), new H5Array<int>(array3D));

            int[,] surfaceArray = new int[__dims[1], __dims[2]];

            for (int i = 0; i < Convert.ToInt32(__dims[2]); i++)
            {
                for (int j = 0; j < Convert.ToInt32(__dims[1]); j++)
                    surfaceArray[j, i] = array3D[slice - 1, j, i];
            }
            array3D = null;

            H5T.close(tid);
            H5S.close(sid);
            H5D.close(did);
            H5G.close(gid);
            return surfaceArray;
        }

        /// <summary>
        /// Returns 0 instead of throwing whenever the path cannot be split or opened, so callers
        /// can use 0 as a test that the dataset exists.
        /// </summary>
        protected int DataSetRank(string path)
        {
            H5GroupId gid = null;
            H5DataSetId did = null;
            H5DataSpaceId sid = null;
            try
            {
                string tempPath = path.Substring(0, path.LastIndexOf("/"));
                string dataSetName = path.Substring((path.LastIndexOf("/") + 1), (path.Length - path.LastIndexOf("/") - 1));
                gid = H5G.open(fileId, tempPath);
                did = H5D.open(gid, dataSetName);
                sid = H5D.getSpace(did);
                int nDims = H5S.getSimpleExtentNDims(sid);
                H5S.close(sid);
                H5D.close(did);
                H5G.close(gid);
                return nDims;
            }
            catch (Exception)
            {
                // Only the handles that were actually opened before the failure are closed; any
                // that are still null are skipped.
                if (sid != null) H5S.close(sid);
                if (did != null) H5D.close(did);
                if (gid != null) H5G.close(gid);
                return 0;
            }
            
        }

        /// <summary>
        /// Returns the size of the first dimension. Passed as a 1-based slice to the 3D loaders, it
        /// selects the last layer: dims[0] = 10 selects index 9. Datasets that are not 3D throw.
        /// </summary>
        protected int SurfaceSlice(string path)
        {
            string tempPath = path.Substring(0, path.LastIndexOf("/"));
            string dataSetName = path.Substring((path.LastIndexOf("/") + 1), (path.Length - path.LastIndexOf("/") - 1));

            H5GroupId gid = H5G.open(fileId, tempPath);
            H5DataSetId did = H5D.open(gid, dataSetName);
            H5DataTypeId tid = H5D.getType(did);

            H5DataSpaceId sid = H5D.getSpace(did);
            int nDims = H5S.getSimpleExtentNDims(sid);
            if (nDims != 3)
                throw new System.ApplicationException("Invalid dimension of HDF Data Set");

            long[] __dims = new long[7];
            __dims = H5S.getSimpleExtentDims(sid);

            H5T.close(tid);
            H5S.close(sid);
            H5D.close(did);
            H5G.close(gid);
            return (int)__dims[0];
        }

        /// <summary>
        /// Lists the entries of the Grid group by name and loads the first mask found, in this
        /// order: WaterPoints3D, WaterPoints2D, BasinPoints.
        /// </summary>
        protected int[,] LoadMappingMatrix(int slice)
        {
            H5GroupId gid = H5G.open(fileId, "Grid");

            IList<string> objNames = new List<string>();
            // Each entry name is fetched by its index in increasing name order, from 0 up to the
            // entry count.
            long nObj = H5G.getNumObjects(gid);
            for (ulong i = 0; i < (ulong)nObj; i++)
                objNames.Add(H5L.getNameByIndex(gid, "/Grid", H5IndexType.NAME, H5IterationOrder.INCREASING, i));
            H5G.close(gid);

            if (objNames.Contains("WaterPoints3D"))
            {
                // Slice matters only in this branch; the 2D masks ignore it.
                return LoadDataSetInt3D("Grid/WaterPoints3D", slice);
            }
            else if (objNames.Contains("WaterPoints2D"))
            {
                return LoadDataSetInt2D("Grid/WaterPoints2D");
            }
            else if (objNames.Contains("BasinPoints"))
            {
                return LoadDataSetInt2D("Grid/BasinPoints");
            }
            else
            {
                // A Grid group that has none of the three mask datasets throws instead of
                // returning an empty matrix.
                throw new System.NotSupportedException("Invalid Mapping Group Name");
            }
        }
    }
}
