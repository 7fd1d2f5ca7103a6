/*
 * Reads results from an HDF5 file whose values are laid out per node and reach of a Network, using
 * the path and reader helpers of the HDFFile base. GetNetworkData and GetVectorField pull
 * one-dimensional double datasets through a reader from GetReader and attach them to Network, so
 * Network should be assigned first. GetInstantsInFileInstant opens the file directly to read the
 * /Time group, and GetMappingElements lists selected /Grid entries from an already open reader.
 * Dispose releases the held hDFReader.
 */
using NetTopologySuite.Geometries;

using System;
using CalviNor.Utils;
using System.Collections.Generic;
using HDF5DotNet;
using GeoAPI.Geometries;

namespace CalviNor.Shared.Domain
{
    public class NetworkBasedHDFFile : HDFFile, IDisposable
    {
        private Network network;
        public virtual Network Network
        {
            get { return network; }
            set { network = value; }
        }

        private bool disposed = false;

        public NetworkBasedHDFFile() { }

        public virtual NetworkData GetNetworkData(string DSNodeNames, string DSReachNames)
        {
            NetworkData mappingData = new NetworkData();
            mappingData.Network = this.Network;
            
            HDFReader reader = this.GetReader(this.path);

            // A null dataset name skips that read, leaving the corresponding values as NetworkData
            // initialises them.
            if (DSNodeNames != null)
                mappingData.NodeValues = reader.ReadDataSet1D_D(DSNodeNames);

            if (DSReachNames != null)
                mappingData.ReachValues = reader.ReadDataSet1D_D(DSReachNames);

            return mappingData;
        }

        public virtual NodeVectorField GetVectorField(string DSName)
        {
            NodeVectorField mappingData = new NodeVectorField(this.Network);
            
            HDFReader reader = this.GetReader(this.path);

            // CalculateRotation is called only after Modulus is loaded.
            mappingData.Modulus = reader.ReadDataSet1D_D(DSName);
                
            mappingData.CalculateRotation();

            return mappingData;
        }

        public virtual IList<DateTime> GetInstantsInFileInstant()
        {
            IList<DateTime> instants = new List<DateTime>();
            try
            {
                H5FileId file = H5F.open(this.Path, H5F.OpenMode.ACC_RDONLY);//open HDF file

                H5GroupId group = H5G.open(file, "/Time"); //first read time in the new instant

                long cnt = H5G.getNumObjects(group);

                // Datasets are visited by name in increasing order, so the returned instants
                // follow name order; each holds six floats passed to
                // TimeFunctions.MohidToDotNetTime.
                for (ulong i = 0; i < (ulong)cnt; i++)
                {
                    string name = H5L.getNameByIndex(group, "/Time", H5IndexType.NAME, H5IterationOrder.INCREASING, i);
                    H5DataSetId ds = H5D.open(group, name);
                    float[] data = new float[6];
                    H5D.read<float>(ds, new H5DataTypeId(H5T.H5Type.NATIVE_FLOAT), new H5Array<float>(data));
                    H5D.close(ds);
                    instants.Add(TimeFunctions.MohidToDotNetTime(data));
                }
                H5G.close(group);
                H5F.close(file);
            }
            catch (Exception e)
            {
                // Any failure while reading the times is rethrown as an ApplicationException
                // naming the file, with the original as inner exception.
                throw new ApplicationException("Time Group Invalid in file " + this.path + "'" , e);
            }

            return instants;
        }   

        public virtual void GetMappingElements(HDFReader myReader)
        {
            H5GroupId group = H5G.open(myReader.FileId, "/Grid");
            long cnt = H5G.getNumObjects(group);

            for (ulong i = 0; i < (ulong)cnt; i++)
            {
                string name = H5L.getNameByIndex(group, "/Grid", H5IndexType.NAME, H5IterationOrder.INCREASING, i);

                // Case-sensitive substring match: names such as "WaterLevel" or "OpenPoints" are
                // added, "Bathymetry" is not.
                if (name.Contains("Water") || name.Contains("Basin") || name.Contains("Open"))
                {
                    this.MappingElements.Add(name);
                }
            }

            H5G.close(group);
        }

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                // Only an explicit Dispose releases the reader; from the finalizer, disposing is
                // false and the managed reader is left alone.
                if (disposing)
                    if (this.hDFReader != null)
                    {
                        this.hDFReader.Dispose();
                        this.hDFReader = null;
                    }
            }

            // Set on every call, so later calls do nothing.
            disposed = true;
        }

        // Use C# destructor syntax for finalization code.
        // This destructor will run only if the Dispose method
        // does not get called.
        // It gives your base class the opportunity to finalize.
        ~NetworkBasedHDFFile()
        {
            Dispose(false);
        }

        #endregion

    }
}
