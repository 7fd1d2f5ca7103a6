/*
 * Reads two- and three-dimensional grid fields and their masks from an HDF5 results file and pairs
 * them with the file's Grid. Each read method opens a reader through GetReader(path) and reads the
 * values. It then builds a mask: every cell is true when no mapping name is given, otherwise a
 * boolean data set under /Grid is read. GetMappingElements and CheckLatLon inspect an already open
 * reader and set the Is3D, NumberOfLayers and LatLonValid flags kept on the object. Grid must be
 * set before any read method, because default masks are sized from its IUB and JUB.
 */
using System;
using GeoAPI.Geometries;
using NetTopologySuite.Geometries;
using CalviNor.Utils;
using HDF5DotNet;



namespace CalviNor.Shared.Domain
{
    /// <summary>
    /// Disposal releases only the reader held in hDFReader; the Grid and the field objects already
    /// returned are left as they are.
    /// </summary>
    public class GridBasedHDFFile : HDFFile, IDisposable
    {
        #region Attributes

        /// <summary>
        /// Assigned to every returned field object, and supplies the IUB × JUB size of the default
        /// masks.
        /// </summary>
        private Grid grid;
        /// <summary>
        /// GetMappingElements sets this to true when it finds a rank-3 Water mask and does not set
        /// it back to false.
        /// </summary>
        private bool is3D;
        /// <summary>
        /// Taken from the first dimension of a rank-3 Water mask; stays 0 until such a mask is
        /// found.
        /// </summary>
        private int numberOfLayers;
        /// <summary>
        /// Result of CheckLatLon; the constructor starts it at true.
        /// </summary>
        private bool latLonValid;
        /// <summary>
        /// Guards Dispose(bool) so the reader is released at most once.
        /// </summary>
        private bool disposed = false;//Disposing of class resources

        #endregion Attributes

        #region Properties

        public virtual Grid Grid
        {
            get { return grid; }
            set { grid = value; }
        }

        public virtual bool Is3D
        {
            get { return is3D; }
            set { is3D = value; }
        }

        public virtual int NumberOfLayers
        {
            get { return numberOfLayers; }
            set { numberOfLayers = value; }
        }

        public virtual bool LatLonValid
        {
            get { return latLonValid; }
            set { latLonValid = value; }
        }

        /// <summary>The number of distinct instants of the file's data sets.</summary>
        public virtual int NumberOfInstants
        {
            get { return Instants.Count; }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Starts as a 2D file with valid coordinates; GetMappingElements and CheckLatLon may
        /// change both flags later.
        /// </summary>
        public GridBasedHDFFile()
        {
            Is3D = false;
            LatLonValid = true;
        }

       

        #endregion

        #region Methods

        /// <summary>
        /// Reads a whole rank-2 double data set, with no slice. For a mapping name containing
        /// "Open", the mask path takes its suffix from the last underscore of the data set name:
        /// mapping OpenPoints with data set Velocity_00005 gives /Grid/OpenPoints/OpenPoints_00005.
        /// Such data set names must contain an underscore, or Substring(-1) throws.
        /// </summary>
        public virtual GridData GetGridData(string dataSetName, string mappingName)
        {
            GridData myGridData = new GridData();
            myGridData.Grid = grid;

            HDFReader reader = GetReader(path);

            myGridData.Values = reader.ReadDataSet2D_D(dataSetName);
                

            if (String.IsNullOrEmpty(mappingName))
            {
                // With no mask named, every cell in the Grid's IUB × JUB extent counts as mapped;
                // the size comes from Grid, not from Values.
                myGridData.Mapping = new bool[myGridData.Grid.IUB, myGridData.Grid.JUB];

                for (int i = 0; i < myGridData.Grid.IUB; i++)
                    for (int j = 0; j < myGridData.Grid.JUB; j++)
                        myGridData.Mapping[i, j] = true;
            }
            else
            {
                string fullMappingName = "/Grid/" + mappingName;
                if (mappingName.Contains("Open"))
                {
                    fullMappingName = fullMappingName + "/" + mappingName + dataSetName.Substring(dataSetName.LastIndexOf("_"));
                }
                // A rank-2 mask is read whole; any other rank is read as one 2D layer, passing the
                // size of the mask's third dimension as the slice.
                int rank = reader.GetDataSetRank(fullMappingName);
                if (rank == 2)
                    myGridData.Mapping = reader.ReadDataSet2D_B(fullMappingName);
                else
                    myGridData.Mapping = reader.ReadDataSet2D_B(fullMappingName, reader.GetDimensions(fullMappingName)[2]);
          
            }

            return myGridData;
        }

        /// <summary>
        /// Works like the two-argument overload but picks a layer. Slice 0, or a data set of rank
        /// 2, reads the whole 2D array; any other slice reads that layer of the values.
        /// </summary>
        public virtual GridData GetGridData(string dataSetName, string mappingName, int slice)
        {
            GridData myGridData = new GridData();
            myGridData.Grid = grid;

            HDFReader reader = GetReader(path);

            int rank = reader.GetDataSetRank(dataSetName);

            if (slice == 0 || rank == 2)
                myGridData.Values = reader.ReadDataSet2D_D(dataSetName);
            else
                myGridData.Values = reader.ReadDataSet2D_D(dataSetName, slice);

            if (String.IsNullOrEmpty(mappingName))
            {
                myGridData.Mapping = new bool[myGridData.Grid.IUB, myGridData.Grid.JUB];

                for (int i = 0; i < myGridData.Grid.IUB; i++)
                    for (int j = 0; j < myGridData.Grid.JUB; j++)
                        myGridData.Mapping[i, j] = true;
            }
            else
            {  
                string fullMappingName = "/Grid/" + mappingName;
                if (mappingName.Contains("Open"))
                {
                    fullMappingName = fullMappingName + "/" + mappingName + dataSetName.Substring(dataSetName.LastIndexOf("_"));
                }

                // The mask's rank is checked apart from the values' rank. A rank-2 mask is read
                // whole and a deeper one at the requested slice; for slice 0, the size of its
                // third dimension is used as the index.
                int maskRank = reader.GetDataSetRank(fullMappingName);
                if (maskRank == 2)
                    myGridData.Mapping = reader.ReadDataSet2D_B(fullMappingName);
                else{
                    if (slice == 0)
                        myGridData.Mapping = reader.ReadDataSet2D_B(fullMappingName, reader.GetDimensions(fullMappingName)[2]);
                    else
                        myGridData.Mapping = reader.ReadDataSet2D_B(fullMappingName, slice);
                }    
            }

            return myGridData;
        }

        /// <summary>
        /// Builds a vector field from two component data sets read the same way. The rank is
        /// checked on DSNameX only, so DSNameY is read as if it had the same shape, and the Open
        /// mask suffix also comes from DSNameX.
        /// </summary>
        public virtual GridVectorField GetVectorField(string DSNameX, string DSNameY, string MappingName, int slice)
        {
            // The constructor receives the grid, and the default mask below is sized from
            // VectorField.Grid.
            GridVectorField VectorField = new GridVectorField(grid);
            HDFReader reader = GetReader(path);
            int rank = reader.GetDataSetRank(DSNameX);

            if (slice == 0 || rank == 2)
            {
                VectorField.X = reader.ReadDataSet2D_D(DSNameX);
                VectorField.Y = reader.ReadDataSet2D_D(DSNameY);
            }
            else
            {
                VectorField.X = reader.ReadDataSet2D_D(DSNameX, slice);
                VectorField.Y = reader.ReadDataSet2D_D(DSNameY, slice);
            }
                

            if (String.IsNullOrEmpty(MappingName))
            {
                VectorField.Mapping = new bool[VectorField.Grid.IUB, VectorField.Grid.JUB];

                for (int i = 0; i < VectorField.Grid.IUB; i++)
                    for (int j = 0; j < VectorField.Grid.JUB; j++)
                        VectorField.Mapping[i, j] = true;
            }
            else
            {
                string fullMappingName = "/Grid/" + MappingName;

                if (MappingName.Contains("Open"))
                {
                    fullMappingName = fullMappingName + "/" + MappingName + DSNameX.Substring(DSNameX.LastIndexOf("_"));
                }

                int maskRank = reader.GetDataSetRank(fullMappingName);
                if (maskRank == 2)
                    VectorField.Mapping = reader.ReadDataSet2D_B(fullMappingName);
                else
                {
                    if (slice == 0)
                        VectorField.Mapping = reader.ReadDataSet2D_B(fullMappingName, reader.GetDimensions(fullMappingName)[2]);
                    else
                        VectorField.Mapping = reader.ReadDataSet2D_B(fullMappingName, slice);
                }
             
        }
            return VectorField;
        }

        /// <summary>
        /// Scans the /Grid group of a file open in myReader and records in MappingElements every
        /// member name containing Water, Basin, Open or Mapping. Members are visited in increasing
        /// name order.
        /// </summary>
        public virtual void GetMappingElements(HDFReader myReader)
        {
            HDF5DotNet.H5GroupId Grid = HDF5DotNet.H5G.open(myReader.FileId, "/Grid");
            long NumObj = H5G.getNumObjects(Grid);
            for (ulong i = 0; i < (ulong)NumObj; i++)
            {
                string name = H5L.getNameByIndex(Grid, "/Grid", HDF5DotNet.H5IndexType.NAME,
                                   H5IterationOrder.INCREASING, i);

                if ((name.Contains("Water") || name.Contains("Basin") || name.Contains("Open") || name.Contains("Mapping")))
                {
                    MappingElements.Add(name);
                    // Only Water members are opened as data sets, to detect 3D files; with several
                    // rank-3 Water masks, NumberOfLayers comes from the last one visited.
                    if ((name.Contains("Water")))
                    {
                        HDF5DotNet.H5DataSetId MaskData = HDF5DotNet.H5D.open(Grid, name);
                        HDF5DotNet.H5DataSpaceId MaskDataSpace = HDF5DotNet.H5D.getSpace(MaskData);
                        int MaskRank = HDF5DotNet.H5S.getSimpleExtentNDims(MaskDataSpace);
                        if (MaskRank == 3)
                        {
                            Is3D = true;
                            long[] dims = new long[7];
                            dims = HDF5DotNet.H5S.getSimpleExtentDims(MaskDataSpace);
                            // The first dimension of the mask is taken as the layer count.
                            NumberOfLayers = (int)dims[0];
                        }
                        // The data space and data set are closed before the next member, and the
                        // group after the loop, so no HDF5 handles stay open.
                        HDF5DotNet.H5S.close(MaskDataSpace);
                        HDF5DotNet.H5D.close(MaskData);
                    }

                }
            }
            HDF5DotNet.H5G.close(Grid);
        }

        /// <summary>
        /// Reads Grid/Longitude and judges validity from its first element only: a value above -360
        /// sets LatLonValid, and a value at or below it clears it.
        /// </summary>
        public virtual void CheckLatLon(HDFReader myReader)
        {
            double[,] longitudeArray = myReader.ReadDataSet2D_D("Grid/Longitude");
            if (longitudeArray[0, 0] > -360)
                LatLonValid = true;
            else
                LatLonValid = false;
        }

        /// <summary>
        /// Reads a rank-3 double data set whole. KUB is the length of the third dimension: a 10 ×
        /// 20 × 5 array gives GetUpperBound(2) = 4, so KUB = 5.
        /// </summary>
        public virtual GridData3D GetGridData3D(string dataSetName, string mappingName)
        {
            GridData3D myGridData = new GridData3D();
            myGridData.Grid = grid;

            HDFReader reader = GetReader(path);

            myGridData.Values = reader.ReadDataSet3D_D(dataSetName);
            myGridData.KUB = myGridData.Values.GetUpperBound(2) + 1;

            if (String.IsNullOrEmpty(mappingName))
            {
                // The default 3D mask is sized by the grid's IUB and JUB together with the KUB
                // taken from the values.
                myGridData.Mapping = new bool[myGridData.Grid.IUB, myGridData.Grid.JUB, myGridData.KUB];

                for (int i = 0; i < myGridData.Grid.IUB; i++)
                    for (int j = 0; j < myGridData.Grid.JUB; j++)
                        for (int k = 0; k < myGridData.KUB; k++)
                            myGridData.Mapping[i, j, k] = true;
            }
            else
            {
                string fullMappingName = "/Grid/" + mappingName;
                if (mappingName.Contains("Open"))
                {
                    fullMappingName = fullMappingName + "/" + mappingName + dataSetName.Substring(dataSetName.LastIndexOf("_"));
                }



                // A named mask is read as a rank-3 boolean array with no rank check, so it must
                // have three dimensions.
                myGridData.Mapping = reader.ReadDataSet3D_B(fullMappingName);
            }

            return myGridData;
        }

        /// <summary>
        /// Releases the reader now and skips the finalizer, since nothing is left for it to do.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// On the finalizer path (disposing false) the reader is not touched, because managed
        /// objects may already be finalized; only the flag is set.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if(!disposed)
            {
                if(disposing)
                {
                    if (hDFReader != null)
                    {
                        hDFReader.Dispose();
                        hDFReader = null;
                    }
                }
                disposed = true;
            }
        }

        /// <summary>
        /// Runs only when Dispose was never called, and it does not release the reader.
        /// </summary>
        ~GridBasedHDFFile()
        {
            Dispose(false);
        }
    #endregion
    }

}
