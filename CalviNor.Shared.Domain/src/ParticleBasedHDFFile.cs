/*
 * Reads particle results from an HDF file into points whose X and Y are positions and whose Z is
 * the parameter value. Coordinate dataset paths come from the value dataset path by name
 * substitution. Geographic names are tried first, then projected position names. The class also
 * lists time instants from the /Time group and collects selected /Grid child names. Disposal
 * releases the inherited reader once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GeoAPI.Geometries;
using CalviNor.Utils;

namespace CalviNor.Shared.Domain
{
    public class ParticleBasedHDFFile : HDFFile, IDisposable
    {
        /// <summary>
        /// Not filled by GetParticles, which builds and returns its own list.
        /// </summary>
        private IList<IPoint> particles;
        /// <summary>
        /// Lista de pontos das partículas
        /// </summary>
        public virtual IList<IPoint> Particles
        {
            get { return particles; }
            set { particles = value; }
        }

        private bool disposed = false;

        public ParticleBasedHDFFile()
            : base()
        {         
        }

        /// <summary>
        /// Carrega as coordenadas das partículas para um determinado parâmetro e um determinado Instant
        /// </summary>
        /// <param name="DataSetName"></param>
        /// <param name="ParameterName"></param>
        /// <returns></returns>
        public IList<IPoint> GetParticles(string DataSetName, string ParameterName, bool useLatLon)
        {
            HDFReader myReader = GetReader(base.path);
            
            string lonDataSetName = ""; string latDataSetName = "";

            bool sucess = true;
            if (useLatLon)
            {
                // Replace swaps every occurrence of ParameterName, including folder and dataset
                // names.
                lonDataSetName = DataSetName.Replace(ParameterName, "Longitude");
                latDataSetName = DataSetName.Replace(ParameterName, "Latitude");

                // DataSetName must contain "/", because this Substring runs outside the try and
                // throws ArgumentOutOfRangeException when the slash is missing.
                string lonGroup = lonDataSetName.Substring(0, lonDataSetName.LastIndexOf("/"));

                // Opening and closing the group only probes for its existence; any exception
                // switches to the projected position names below.
                try
                {
                    // Try open the the group Longitude
                    HDF5DotNet.H5GroupId id = HDF5DotNet.H5G.open(myReader.FileId, lonGroup);
                    HDF5DotNet.H5G.close(id);
                }
                catch (Exception)
                {
                    sucess = false;
                }
            }

            if (!useLatLon || !sucess)
            {
                lonDataSetName = DataSetName.Replace(ParameterName, "X Pos");
                latDataSetName = DataSetName.Replace(ParameterName, "Y Pos");

                // For example, "/Results/Temperature/Temperature_00001" becomes "/Results/X Pos/X
                // Pos_00001" and then "/Results/X Pos/X Position_00001": the folder keeps the
                // short name and the instance dataset gets the long one.
                lonDataSetName = lonDataSetName.Replace("X Pos_", "X Position_");
                latDataSetName = latDataSetName.Replace("Y Pos_", "Y Position_");
            }

            double[] particles_X = myReader.ReadDataSet1D_D(lonDataSetName);
            double[] particles_Y = myReader.ReadDataSet1D_D(latDataSetName);
            double[] particles_Value = myReader.ReadDataSet1D_D(DataSetName);

            IList<IPoint> particles = new List<IPoint>();
            // The loop is bounded by the X array, so the Y and value arrays must be at least as
            // long.
            for (int i = 0; i <= particles_X.GetUpperBound(0); i++)
            {
                particles.Add(new NetTopologySuite.Geometries.Point(particles_X[i], particles_Y[i], particles_Value[i]));
            }

            return particles;
        
        }
        
        public virtual IList<DateTime> GetInstantsInFileInstant()
        {
            IList<DateTime> Instants = new List<DateTime>();
            try
            {
                // Opens the file at Path read-only and independently of any reader.
                HDF5DotNet.H5FileId hdfFile = HDF5DotNet.H5F.open(this.Path, HDF5DotNet.H5F.OpenMode.ACC_RDONLY);
                HDF5DotNet.H5GroupId gid = HDF5DotNet.H5G.open(hdfFile, "/Time");
                long nElem = HDF5DotNet.H5G.getNumObjects(gid);
                for (ulong i = 0; i < (ulong)nElem; i++)
                {
                    // Datasets are visited in increasing name order, so the instants follow
                    // dataset names rather than stored times.
                    string name = HDF5DotNet.H5L.getNameByIndex(gid, "/Time", HDF5DotNet.H5IndexType.NAME, HDF5DotNet.H5IterationOrder.INCREASING, i);
                    HDF5DotNet.H5DataSetId temp = HDF5DotNet.H5D.open(gid, name);

                    float[] time = new float[6];
                    HDF5DotNet.H5D.read(temp, new HDF5DotNet.H5DataTypeId(HDF5DotNet.H5T.H5Type.NATIVE_FLOAT), new HDF5DotNet.H5Array<float>(time));

                    HDF5DotNet.H5D.close(temp);
                    // Each dataset holds six floats that TimeFunctions.MohidToDotNetTime converts
                    // to a DateTime.
                    Instants.Add(TimeFunctions.MohidToDotNetTime(time));
                }

                HDF5DotNet.H5G.close(gid);
                HDF5DotNet.H5F.close(hdfFile);
            }
            catch (Exception e)
            {
                // Every failure while opening or reading comes out as an ApplicationException
                // carrying the file path, with the original exception inner.
                throw new ApplicationException("Time Group Invalid in file " + path + "'", e);
            }
            return Instants;
        }

        /// <summary>
        /// Constroi a lista interna de MappingElements
        /// </summary>
        /// <param name="myReader"></param>
        public virtual void GetMappingElements(HDFReader myReader)
        {
            // Uses the file already opened by the given reader. Names are appended to
            // MappingElements, so a second call adds duplicates.
            HDF5DotNet.H5GroupId gid = HDF5DotNet.H5G.open(myReader.FileId, "/Grid");
            long nElem = HDF5DotNet.H5G.getNumObjects(gid);
            for (ulong i = 0; i < (ulong)nElem; i++)
            {
                string name = HDF5DotNet.H5L.getNameByIndex(gid, "/Grid", HDF5DotNet.H5IndexType.NAME, HDF5DotNet.H5IterationOrder.INCREASING, i);
                if (name.Contains("Water") || name.Contains("Basin") || name.Contains("Open"))
                {
                    MappingElements.Add(name);
                }    
            }
            HDF5DotNet.H5G.close(gid);
        }

        /// <summary>
        /// The new modifier hides the base Dispose. Because this class lists IDisposable, calls
        /// through IDisposable or a ParticleBasedHDFFile variable land here, while calls through an
        /// HDFFile variable bind to the base method.
        /// </summary>
        public new void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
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
                // The flag makes repeated calls do nothing. The finalizer path passes false and
                // skips the reader, since managed objects may already be finalized.
                this.disposed = true;
            }
        }

        ~ParticleBasedHDFFile()
        {
            Dispose(false);
        }
    }


}
