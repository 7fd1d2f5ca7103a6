using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using HDF5DotNet;

namespace CalviNor.Utils
{
    /// <summary>
    /// This class serves as a lighweight wrapper to HDF5 Reader. It can open and read HDF5 file, 
    /// using wrapper around HDF5 C++ dll.
    /// </summary>
    public class HDFReader : IDisposable
    {
        /// <summary>
        /// This fields has to be initialized once before any calls to HDF file. It contains
        /// call to H5.open() function which should be called only once.
        /// </summary>
        public static bool hdf5Initialized = false;

        /// <summary>
        /// Object for locking based on examples presented on http://www.hdfgroup.org/hdf5_techniques/managing_circular_references.html
        /// </summary>
        public static object HdfLocker = new object();
        #region Properties

        /// <summary>
        /// Represents HDF File name
        /// </summary>
        private string FileNameData;
        public string FileName
        {
            get { return FileNameData; }
            set { FileNameData = value; }
        }

        /// <summary>
        /// Represents HDF File id
        /// </summary>
        private H5LocId FileIdData;
        public H5LocId FileId
        {
            get { return FileIdData; }
            set { FileIdData = value; }
        }

        #endregion

        // Determines whether HDF File handle was properly initialized
        private bool isOpen = false;

        // Used to signal if the disposal of the object occured
        private bool disposed = false;

        /// <summary>
        /// This constructor initializes an instance of HDF Reader for the passed in HDF File
        /// </summary>
        /// <param name="HDFFileName">HDF File Name</param>
        public HDFReader(string HDFFileName)
        {
            // Check if the file exist
            if (!File.Exists(HDFFileName))
            {
                // This check runs before any HDF5 call, so a missing file is reported as
                // FileNotFoundException rather than wrapped.
                throw new FileNotFoundException("File " + HDFFileName + " not Found");
            }

            // Set the file name and open it
            FileName = HDFFileName;
            try
            {
                if (!isOpen)
                {
                    // The flag check and H5.Open share HdfLocker, so the library is initialised
                    // once per process even when readers are created on several threads at once.
                    // Dispose does not reset hdf5Initialized.
                    lock (HdfLocker)
                    {
                        if (!hdf5Initialized)
                        {
                            H5.Open();
                            hdf5Initialized = true;
                        }
                        // The file is opened read-only, and FileId keeps the handle until Dispose
                        // closes it.
                        FileId = H5F.open(FileName, H5F.OpenMode.ACC_RDONLY);
                        isOpen = true;
                    }
                }
            }
            catch (Exception e)
            {
                // Every failure from the open, including the library's own errors, is rethrown as
                // a plain Exception with the original kept as InnerException.
                throw new Exception("Unable to open HDF File", e);
            }
        }

        #region 1D reader methods

        /// <summary>
        /// Gets One-Dimensional data from HDF Data Set. This method has to be run if HDF Data contains
        /// floating point data, performs type checking.
        /// </summary>
        /// <param name="path">HDF path to data set</param>
        /// <returns>An array of doubles, with retrieved data set</returns>
        public double[] ReadDataSet1D_D(String path)
        {
            // The whole read holds HdfLocker, the same lock the constructor and Dispose take. HDF5
            // calls from every reader in the process therefore run one at a time.
            lock (HdfLocker)
            {
                //Get the group anme and data set name from the path
                string Grid = path.Substring(0, path.LastIndexOf("/"));
                string dataSetName = path.Substring(path.LastIndexOf("/") + 1, path.Length - path.LastIndexOf("/") - 1);

                // Open group and data set and get its type
                H5GroupId group1 = H5G.open(FileId, Grid);
                H5DataSetId dataset_id = H5D.open(group1, dataSetName);
                H5DataTypeId type_id = H5D.getType(dataset_id);
                H5T.H5TClass class_id = H5T.getClass(type_id);

                // Check type if data is double, if not throw an exception - this method must be called to read double values only
                if (class_id != H5T.H5TClass.FLOAT)
                    throw new ApplicationException("Invalid class_id of HDF Data Set");

                H5DataSpaceId space_id = H5D.getSpace(dataset_id);
                int ndims = H5S.getSimpleExtentNDims(space_id);

                // Check if the dimnsion of the data is 1, if not throw an exception 
                if (ndims != 1)
                    throw new ApplicationException("Invalid dimension of HDF Data Set");

                long[] dims = new long[7];
                dims = H5S.getSimpleExtentDims(space_id);

                // Read the data set and return it
                double[] dArray = new double[dims[0]];
                // The memory type here is NATIVE_DOUBLE, so HDF5 converts any stored float width
                // to double during the read.
                H5D.read(
                    dataset_id,
                    new H5DataTypeId(H5T.H5Type.NATIVE_DOUBLE),
                    new H5Array<double>(dArray));

                // Close all the handles 
                H5T.close(type_id);
                H5S.close(space_id);
                H5D.close(dataset_id);
                H5G.close(group1);

                return dArray;
            }
        }
        
        /// <summary>
        /// Gets One-Dimensional data from HDF Data Set. This method has to be run if HDF Data contains
        /// integer data, it performs type checking.
        /// </summary>
        /// <param name="path">HDF path to data set</param>
        /// <returns>An array of integer, with retrieved data set</returns>
        public int[] ReadDataSet1D_I(String path)
        {
            lock (HdfLocker)
            {
                string Grid = path.Substring(0, path.LastIndexOf("/"));
                string dataSetName = path.Substring(path.LastIndexOf("/") + 1, path.Length - path.LastIndexOf("/") - 1);

                H5PropertyListId gapl_id = new H5PropertyListId(H5P.Template.FILE_ACCESS);
                H5GroupId group1 = H5G.open(FileId, Grid, gapl_id);
                H5DataSetId dataset_id = H5D.open(group1, dataSetName);
                H5DataTypeId type_id = H5D.getType(dataset_id);
                H5T.H5TClass class_id = H5T.getClass(type_id);

                if (class_id != H5T.H5TClass.INTEGER)
                    throw new ApplicationException("Invalid class_id of HDF Data Set");

                H5DataSpaceId space_id = H5D.getSpace(dataset_id);
                int ndims = H5S.getSimpleExtentNDims(space_id);

                if (ndims != 1)
                    throw new ApplicationException("Invalid dimension of HDF Data Set");

                long[] dims = new long[7];
                dims = H5S.getSimpleExtentDims(space_id);

                int[] iArray = new int[dims[0]];
                H5Array<int> writeBuffer = new H5Array<int>(iArray);
                H5D.read(
                    dataset_id,
                    new H5DataTypeId(H5T.H5Type.NATIVE_INT),
                    writeBuffer);

                H5T.close(type_id);
                H5S.close(space_id);
                H5D.close(dataset_id);
                H5G.close(group1);

                return iArray;
            }
        }

        #endregion

        #region 2D data readers
        /// <summary>
        /// Gets two dimensional data from HDF Dataset. This method has to be run if HDF Data contains
        /// floating point data.
        /// </summary>
        /// <param name="path">HDF path to data set</param>
        /// <returns>An array of doubles, with retrieved data set</returns>
        public double[,] ReadDataSet2D_D(string path)
        {
            lock (HdfLocker)
            {
                string Grid = path.Substring(0, path.LastIndexOf("/"));
                string dataSetName = path.Substring(path.LastIndexOf("/") + 1, path.Length - path.LastIndexOf("/") - 1);

                H5GroupId group1 = H5G.open(FileId, Grid);
                H5DataSetId dataset_id = H5D.open(group1, dataSetName);
                H5DataTypeId type_id = H5D.getType(dataset_id);

                H5DataSpaceId space_id = H5D.getSpace(dataset_id);
                int ndims = H5S.getSimpleExtentNDims(space_id);

                if (ndims != 2)
                    throw new ApplicationException("Invalid dimension of HDF Data Set");

                long[] dims = new long[7];
                dims = H5S.getSimpleExtentDims(space_id);

                // The result is transposed, so the caller's first index is the dataset's last
                // dimension. A dataset stored as 3 rows by 4 columns comes back as [4, 3], with
                // file element (i, j) at [j, i].
                double[,] dArray = new double[dims[1], dims[0]];
                H5T.H5TClass class_id = H5T.getClass(type_id);

                if (class_id == H5T.H5TClass.FLOAT)
                {
                    // Float data is read as NATIVE_FLOAT and then widened. A dataset stored as
                    // 64-bit floats is therefore converted to single precision by HDF5 before it
                    // reaches the double array.
                    float[,] fArray2D = new float[dims[0], dims[1]];
                    H5Array<float> writeBuffer = new H5Array<float>(fArray2D);
                    H5D.read(
                        dataset_id,
                        new H5DataTypeId(H5T.H5Type.NATIVE_FLOAT),
                        writeBuffer);

                    // Each worker writes only its own column of dArray, so the loop needs no
                    // further locking. The workers make no HDF5 calls, and the calling thread
                    // keeps HdfLocker until the loop returns.
                    Parallel.For(0, fArray2D.GetUpperBound(0) + 1, i =>
                    {
                        for (int j = 0; j <= fArray2D.GetUpperBound(1); j++)
                        {
                            dArray[j, i] = fArray2D[i, j];
                        }
                    });
                }
                else if (class_id == H5T.H5TClass.INTEGER)
                {
                    int[,] fArray2D = new int[dims[0], dims[1]];
                    H5Array<int> writeBuffer = new H5Array<int>(fArray2D);
                    H5D.read(
                        dataset_id,
                        new H5DataTypeId(H5T.H5Type.NATIVE_INT),
                        writeBuffer);

                    Parallel.For(0, fArray2D.GetUpperBound(0) + 1, i =>
                    {
                        for (int j = 0; j <= fArray2D.GetUpperBound(1); j++)
                        {
                            dArray[j, i] = fArray2D[i, j];
                        }
                    });
                }
                else
                {
                    // Only FLOAT and INTEGER classes are accepted. This check comes after the rank
                    // check, so a rank error is reported first.
                    throw new NotImplementedException("Can only read data set of type float or integer");
                }
                H5T.close(type_id);
                H5S.close(space_id);
                H5D.close(dataset_id);
                H5G.close(group1);

                return dArray;
            }
        }

        /// <summary>
        /// Gets two dimensional data from HDF Dataset. This method has to be run if HDF Data contains
        /// bool data.
        /// </summary>
        /// <param name="path">HDF path to data set</param>
        /// <returns>An array of booleans, with retrieved data set</returns>
        public bool[,] ReadDataSet2D_B(string path)
        {
            lock (HdfLocker)
            {
                string Grid = path.Substring(0, path.LastIndexOf("/"));
                string dataSetName = path.Substring(path.LastIndexOf("/") + 1, path.Length - path.LastIndexOf("/") - 1);

                H5GroupId group1 = H5G.open(FileId, Grid);
                H5DataSetId dataset_id = H5D.open(group1, dataSetName);
                H5DataTypeId type_id = H5D.getType(dataset_id);

                H5T.H5TClass class_id = H5T.getClass(type_id);
                if (class_id != H5T.H5TClass.INTEGER)
                    throw new ApplicationException("Invalid class_id of HDF Data Set");

                H5DataSpaceId space_id = H5D.getSpace(dataset_id);

                int ndims = H5S.getSimpleExtentNDims(space_id);

                if (ndims != 2)
                    throw new ApplicationException("Invalid dimension of HDF Data Set");

                long[] dims = new long[7];
                dims = H5S.getSimpleExtentDims(space_id);

                int[,] iArray2D = new int[dims[0], dims[1]];
                if (class_id == H5T.H5TClass.INTEGER)
                {
                    H5Array<int> writeBuffer = new H5Array<int>(iArray2D);
                    H5D.read(
                        dataset_id,
                        new H5DataTypeId(H5T.H5Type.NATIVE_INT),
                        writeBuffer);
                }
                // The handles are released before the conversion, which works only on the managed
                // copy.
                H5T.close(type_id);
                H5S.close(space_id);
                H5D.close(dataset_id);
                H5G.close(group1);

                bool[,] bArray2D = new bool[dims[1], dims[0]];

                // Perform parallel processing to speed up the conversion
                Parallel.For(0, iArray2D.GetUpperBound(0) + 1, i =>
                {
                    for (int j = 0; j <= iArray2D.GetUpperBound(1); j++)
                    {
                        // Only a stored value of exactly 1 counts as true. 0, 2, -1 and every
                        // other value become false.
                        if (iArray2D[i, j] == 1)
                            bArray2D[j, i] = true;
                        else
                            bArray2D[j, i] = false;
                    }
                });

                return bArray2D;
            }
        }
        
        #endregion

        #region 3D Data Readers
        /// <summary>
        /// Gets three dimensional data from HDF Dataset. This method has to be run if HDF Data contains
        /// floating point data.
        /// </summary>
        /// <param name="path">HDF Path to Data Set</param>
        /// <returns>An array of doubles, with retrieved data set</returns>
        public double[,,] ReadDataSet3D_D(string path)
        {
            lock (HdfLocker)
            {
                string Grid = path.Substring(0, path.LastIndexOf("/"));
                string dataSetName = path.Substring(path.LastIndexOf("/") + 1, path.Length - path.LastIndexOf("/") - 1);

                H5GroupId group1 = H5G.open(FileId, Grid);
                H5DataSetId dataset_id = H5D.open(group1, dataSetName);
                H5DataTypeId type_id = H5D.getType(dataset_id);

                H5T.H5TClass class_id = H5T.getClass(type_id);
                if (class_id != H5T.H5TClass.FLOAT)
                    throw new ApplicationException("Invalid class_id of HDF Data Set");

                H5DataSpaceId space_id = H5D.getSpace(dataset_id);
                int ndims = H5S.getSimpleExtentNDims(space_id);

                if (ndims != 3)
                    throw new ApplicationException("Invalid dimension of HDF Data Set");

                long[] dims = new long[7];
                dims = H5S.getSimpleExtentDims(space_id);

                float[,,] rArray3D = new float[dims[0], dims[1], dims[2]];
                H5Array<float> writeBuffer = new H5Array<float>(rArray3D);
                H5D.read(
                    dataset_id,
                    new H5DataTypeId(H5T.H5Type.NATIVE_FLOAT),
                    writeBuffer);

                // All three axes are reversed, so file element [k, i, j] lands at [j, i, k]. File
                // dimensions {2, 5, 7} give an array of [7, 5, 2].
                double[,,] bArray3D = new double[dims[2], dims[1], dims[0]];

                // The loop runs over the first file dimension, and each worker writes only its own
                // [.., .., k] plane. Convert.ToInt32 throws OverflowException if a dimension
                // exceeds int.MaxValue.
                Parallel.For(0, Convert.ToInt32(dims[0]), k =>
                {
                    for (int i = 0; i < Convert.ToInt32(dims[1]); i++)
                    {
                        for (int j = 0; j < Convert.ToInt32(dims[2]); j++)
                            bArray3D[j, i, k] = rArray3D[k, i, j];
                    }
                });

                H5T.close(type_id);
                H5S.close(space_id);
                H5D.close(dataset_id);
                H5G.close(group1);

                return bArray3D;
            }
        }

        /// <summary>
        /// Gets three dimensional data from HDF Dataset. This method has to be run if HDF Data contains
        /// boolean data.
        /// </summary>
        /// <param name="path">HDF Path to Data Set</param>
        /// <returns>An array of booleans, with retrieved data set</returns>
        public bool[,,] ReadDataSet3D_B(string path)
        {
            lock (HdfLocker)
            {
                string Grid = path.Substring(0, path.LastIndexOf("/"));
                string dataSetName = path.Substring(path.LastIndexOf("/") + 1, path.Length - path.LastIndexOf("/") - 1);

                H5GroupId group1 = H5G.open(FileId, Grid);
                H5DataSetId dataset_id = H5D.open(group1, dataSetName);
                H5DataTypeId type_id = H5D.getType(dataset_id);

                H5T.H5TClass class_id = H5T.getClass(type_id);
                if (class_id != H5T.H5TClass.INTEGER)
                    throw new ApplicationException("Invalid class_id of HDF Data Set");

                H5DataSpaceId space_id = H5D.getSpace(dataset_id);
                int ndims = H5S.getSimpleExtentNDims(space_id);

                if (ndims != 3)
                    throw new ApplicationException("Invalid dimension of HDF Data Set");

                long[] dims = new long[7];
                dims = H5S.getSimpleExtentDims(space_id);

                int[,,] rArray3D = new int[dims[0], dims[1], dims[2]];
                H5Array<int> writeBuffer = new H5Array<int>(rArray3D);
                H5D.read(
                    dataset_id,
                    new H5DataTypeId(H5T.H5Type.NATIVE_INT),
                    writeBuffer);

                bool[,,] bArray3D = new bool[dims[2], dims[1], dims[0]];

                Parallel.For(0, Convert.ToInt32(dims[0]), k =>
                {
                    for (int i = 0; i < Convert.ToInt32(dims[1]); i++)
                    {
                        for (int j = 0; j < Convert.ToInt32(dims[2]); j++)
                            bArray3D[j, i, k] = (rArray3D[k, i, j] == 1) ? true : false;
                    }
                });

                H5T.close(type_id);
                H5S.close(space_id);
                H5D.close(dataset_id);
                H5G.close(group1);

                return bArray3D;
            }
        }
        #endregion

        #region 3D data readers with slices
        /// <summary>
        /// Gets two dimensional slice of a three dimensional data from HDF Dataset. This method has to be run if HDF Data contains
        /// floating point data.
        /// </summary>
        /// <param name="path">HDF Path to Data Set</param>
        /// <param name="slice">Section number to extract</param>
        /// <returns>An two dimensional array of doubles, containing a requested section of the retrieved data set, </returns>
        public double[,] ReadDataSet2D_D(string path, int slice)
        {
            // Slice numbers are one-based and count along the dataset's first dimension. Zero
            // reads the path as a plain two-dimensional dataset instead, so a rank-3 dataset
            // passed with zero is rejected by the rank check of that reader.
            if (slice == 0) return ReadDataSet2D_D(path);

            lock (HdfLocker)
            {
                string Grid = path.Substring(0, path.LastIndexOf("/"));
                string dataSetName = path.Substring(path.LastIndexOf("/") + 1, path.Length - path.LastIndexOf("/") - 1);

                H5GroupId group1 = H5G.open(FileId, Grid);
                H5DataSetId dataset_id = H5D.open(group1, dataSetName);
                H5DataTypeId type_id = H5D.getType(dataset_id);

                H5T.H5TClass class_id = H5T.getClass(type_id);
                if (class_id != H5T.H5TClass.FLOAT)
                    throw new ApplicationException("Invalid class_id of HDF Data Set");

                H5DataSpaceId space_id = H5D.getSpace(dataset_id);
                int ndims = H5S.getSimpleExtentNDims(space_id);

                //Only 3d data is supported, will raise an exception otherwise
                if (ndims != 3)
                    throw new NotImplementedException("Invalid Data Set Rank");

                long[] dims = new long[7];
                dims = H5S.getSimpleExtentDims(space_id);

                float[,,] rArray3D = new float[dims[0], dims[1], dims[2]];
                H5Array<float> writeBuffer = new H5Array<float>(rArray3D);
                H5D.read(
                    dataset_id,
                    new H5DataTypeId(H5T.H5Type.NATIVE_FLOAT),
                    writeBuffer);

                H5T.close(type_id);
                H5S.close(space_id);
                H5D.close(dataset_id);
                H5G.close(group1);

                double[,] rArray2D = new double[dims[2], dims[1]];

                Parallel.For(0, Convert.ToInt32(dims[2]), j =>
                {
                    for (int i = 0; i < Convert.ToInt32(dims[1]); i++)
                        rArray2D[j, i] = rArray3D[slice - 1, i, j];
                });

                return rArray2D;
            }
        }

        /// <summary>
        /// Gets two dimensional slice of a three dimensional data from HDF Dataset. This method has to be run if HDF Data contains
        /// boolean data.
        /// </summary>
        /// <param name="path">HDF Path to Data Set</param>
        /// <param name="slice">Section number to extract</param>
        /// <returns>An two dimensional array of booleans, containing a requested section of the retrieved data set, </returns>
        public bool[,] ReadDataSet2D_B(string path, int slice)
        {
            // The slice rule is the same as in the floating point overload: one-based along the
            // first dimension, with zero falling back to the rank-2 reader.
            if (slice == 0) return ReadDataSet2D_B(path);

            lock (HdfLocker)
            {
                string Grid = path.Substring(0, path.LastIndexOf("/"));
                string dataSetName = path.Substring(path.LastIndexOf("/") + 1, path.Length - path.LastIndexOf("/") - 1);

                H5GroupId group1 = H5G.open(FileId, Grid);
                H5DataSetId dataset_id = H5D.open(group1, dataSetName);
                H5DataTypeId type_id = H5D.getType(dataset_id);

                H5T.H5TClass class_id = H5T.getClass(type_id);
                if (class_id != H5T.H5TClass.INTEGER)
                    throw new ApplicationException("Invalid class_id of HDF Data Set");

                H5DataSpaceId space_id = H5D.getSpace(dataset_id);
                int ndims = H5S.getSimpleExtentNDims(space_id);

                //Only 3d data is supported, will raise an exception otherwise
                if (ndims != 3)
                    throw new ApplicationException("Invalid dimension of HDF Data Set");

                long[] dims = new long[7];
                dims = H5S.getSimpleExtentDims(space_id);

                int[,,] iArray3D = new int[dims[0], dims[1], dims[2]];
                H5Array<int> writeBuffer = new H5Array<int>(iArray3D);
                H5D.read(
                    dataset_id,
                    new H5DataTypeId(H5T.H5Type.NATIVE_INT),
                    writeBuffer);

                H5T.close(type_id);
                H5S.close(space_id);
                H5D.close(dataset_id);
                H5G.close(group1);

                bool[,] rArray2D = new bool[dims[2], dims[1]];

                Parallel.For(0, Convert.ToInt32(dims[2]), j =>
                {
                    for (int i = 0; i < Convert.ToInt32(dims[1]); i++)
                    {
                        if (iArray3D[slice - 1, i, j] == 1)
                            rArray2D[j, i] = true;
                        else
                            rArray2D[j, i] = false;
                    }
                });

                return rArray2D;
            }
        }
        #endregion

        /// <summary>
        /// This method checks if the data set under specified path exists
        /// </summary>
        /// <param name="path">HDF Path to check</param>
        /// <returns>True if the data set exists, false otherwise</returns>
        public bool CheckIfDataSetExists(String path)
        {
            //If we can open it then it exists
            lock (HdfLocker)
            {
                H5GroupId group1 = null;
                H5DataSetId dataset_id = null;

                try
                {
                    string path2 = path.Substring(0, path.LastIndexOf("/"));
                    string datasetName = path.Substring(path.LastIndexOf("/") + 1, path.Length - path.LastIndexOf("/") - 1);

                    group1 = H5G.open(FileId, path2);
                    dataset_id = H5D.open(group1, datasetName);
                    H5D.close(dataset_id);
                    H5G.close(group1);
                    // The handles are closed before success is reported, so a probe leaves nothing
                    // open.
                    return true;
                }
                catch (Exception)
                {
                    // Any failure, including a path with no slash or a missing group, counts as
                    // "does not exist". Handles opened before the failure are closed here.
                    if (dataset_id != null) H5D.close(dataset_id);
                    if (group1 != null) H5G.close(group1);

                    return false;
                }
            }
        }

        /// <summary>
        /// Checks if the group under specified path exists
        /// </summary>
        /// <param name="groupName">HDF path to check</param>
        /// <returns>True if the group exists, false otherwise</returns>
        public bool CheckIfGroupExists(string groupName)
        {
            lock (HdfLocker)
            {
                H5GroupId group1 = null;

                try
                {
                    // Any exception from the open is taken to mean the group is absent.
                    group1 = H5G.open(FileId, groupName);
                    H5G.close(group1);
                    return true;
                }
                catch (Exception)
                {
                    if (group1 != null) H5G.close(group1);
                    return false;
                }
            }
        }

        /// <summary>
        /// Gets the data set rank at the specified path
        /// </summary>
        /// <param name="path">HDF Path to check</param>
        /// <returns>Returns 1 if one-dimensional, 2 if 2 dimensional and 3 if three dimensional</returns>
        public int GetDataSetRank(String path)
        {
            lock (HdfLocker)
            {
                H5GroupId group1 = null;
                H5DataSetId dataset_id = null;
                string path2 = path.Substring(0, path.LastIndexOf("/"));
                string datasetName = path.Substring(path.LastIndexOf("/") + 1, path.Length - path.LastIndexOf("/") - 1);

                group1 = H5G.open(FileId, path2);
                dataset_id = H5D.open(group1, datasetName);

                H5DataSpaceId space_id = H5D.getSpace(dataset_id);
                // The rank is returned without checking the element type. A scalar dataset gives
                // 0.
                int ndims = H5S.getSimpleExtentNDims(space_id);

                H5S.close(space_id);
                H5D.close(dataset_id);
                H5G.close(group1);

                return ndims;
            }
        }


        /// <summary>
        /// Gets dimensions of the data set
        /// </summary>
        /// <param name="path">HDF path</param>
        /// <returns>Array that represents dimensions of the retrieved data set. For ex., [X] means one dimensional,
        /// [X, Y] is two-dimensional and [X, Y, Z] is three-dimensional
        /// </returns>
        public int[] GetDimensions(String path)
        {
            lock (HdfLocker)
            {
                H5GroupId group1 = null;
                H5DataSetId dataset_id = null;
                string Grid = path.Substring(0, path.LastIndexOf("/"));
                string dataSetName = path.Substring(path.LastIndexOf("/") + 1, path.Length - path.LastIndexOf("/") - 1);

                group1 = H5G.open(FileId, Grid);
                dataset_id = H5D.open(group1, dataSetName);

                H5DataSpaceId space_id = H5D.getSpace(dataset_id);
                int ndims = H5S.getSimpleExtentNDims(space_id);
                long[] dims = new long[7];
                dims = H5S.getSimpleExtentDims(space_id);

                H5S.close(space_id);
                H5D.close(dataset_id);
                H5G.close(group1);

                // Sizes are returned in reverse file order to match the transposed arrays the
                // readers produce, so a file shape of {3, 4} gives {4, 3}. Convert.ToInt32 throws
                // OverflowException for a dimension above int.MaxValue.
                if (ndims == 1) return new int[] { Convert.ToInt32(dims[0]) };
                else if (ndims == 2) return new int[] { Convert.ToInt32(dims[1]), Convert.ToInt32(dims[0]) };

                return new int[] { Convert.ToInt32(dims[2]), Convert.ToInt32(dims[1]), Convert.ToInt32(dims[0]) };
            }
        }

        /// <summary>
        /// Gets mapping elements
        /// </summary>
        /// <param name="is3D">When the method completes, is3D contains true if data is three-dimensional, false otherwise</param>
        /// <param name="numberOfLayers">If the data is 3d, contains the depth of the data</param>
        /// <returns>A list of strings containing mapping elements</returns>
        public virtual IList<String> GetMappingElements(out bool is3D, out int numberOfLayers)
        {
            // The outputs are set first so they hold false and 0 when no rank-3 "Water" element is
            // found.
            is3D = false;
            numberOfLayers = 0;

            // Get all known mapping elements
            IList<String> mapElements = new List<String>();
      
            lock (HdfLocker)
            {
                // The group is fixed at "/Grid", and opening it throws if the file has no such
                // group.
                H5GroupId mapElementGroup = H5G.open(FileId, "/Grid");
                long numOfMapElements = H5G.getNumObjects(mapElementGroup);

                for (ulong j = 0; j < (ulong)numOfMapElements; j++)
                {
                    // Links are visited in increasing name order. This order decides which "Water"
                    // element sets numberOfLayers when there are several.
                    String currentElementName = H5L.getNameByIndex(mapElementGroup, "/Grid", H5IndexType.NAME, H5IterationOrder.INCREASING, j);

                    // Matching is a case-sensitive substring test. A name that contains more than
                    // one term, such as "OpenWater", is still added only once.
                    if (currentElementName.Contains("Water") || currentElementName.Contains("Basin") || currentElementName.Contains("Open") || currentElementName.Contains("Mapping"))
                    {
                        mapElements.Add(currentElementName);

                        if (currentElementName.Contains("Water"))
                        {
                            H5DataSetId dataset_id = H5D.open(mapElementGroup, currentElementName);
                            H5DataSpaceId space_id = H5D.getSpace(dataset_id);

                            int ndims = H5S.getSimpleExtentNDims(space_id);

                            if (ndims == 3)
                            {
                                is3D = true;
                                long[] dims = new long[7];
                                dims = H5S.getSimpleExtentDims(space_id);

                                // The layer count is the first dimension, the same axis the slice
                                // readers index, so valid slices run from 1 to numberOfLayers.
                                // Each rank-3 "Water" element overwrites it, so the last one in
                                // name order wins, and is3D stays true once set.
                                numberOfLayers = (int)dims[0];
                            }

                            H5S.close(space_id);
                            H5D.close(dataset_id);
                        }
                    }
                }

                H5G.close(mapElementGroup);

                return mapElements;
            }
        }
        #region IDisposable Members

        /// <summary>
        /// Disposes this HDFReader performing all the necessary cleanup operations
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        
        /// <summary>
        /// Disposes this HDFReader performing all the necessary cleanup operations
        /// </summary>
        /// <param name="disposing">True if called from Dispose(), false if called from the finalizer</param>
        private void Dispose(bool disposing)
        {
            // If the object has not been disposed yet, then clean all the allocated
            // resources
            if (!this.disposed)
            {
                // If disposing equals true, dispose all managed 
                // and unmanaged resources. 
                if (disposing)
                {
                    // Close file handle if the file is open
                    if (isOpen)
                    {
                        lock (HdfLocker)
                        {
                            // FileId must still hold the H5FileId returned by H5F.open. The
                            // as-cast yields null for any other H5LocId assigned through the
                            // setter.
                            H5F.close(FileId as H5FileId);
                            isOpen = false;
                        }
                    }

                }

                // Set the flag that the object has been disposed
                disposed = true;
            }
        }

        /// <summary>
        /// Finalizer for the HDFReader class fo performing all the necessary cleanup operation
        /// </summary>
        ~HDFReader()
        {
            // This call passes false, so the finalizer only marks the object disposed. The file
            // handle is closed only through Dispose().
            Dispose(false);
        }
        #endregion
    }
}
