using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using CalviNor.Shared.Domain;
using CalviNor.Utils;
using GeoAPI.Geometries;
using HDF5DotNet;
using Coordinate = GeoAPI.Geometries.Coordinate;

namespace CalviNor.Shared.Business
{
    /// <summary>
    /// MOHID HDF5 result files: loads grid-, particle-, network- and polygon-based files into the shared
    /// domain's HDF file models (their grid or network, mapping elements, time instants and the data sets
    /// under a root group, one parameter per data set name), lists their groups and instants, writes grid
    /// files (HDFWriter), converts NetCDF files to them and works on their contents (merging, interpolating
    /// onto other grids, fields at an instant).
    /// </summary>
    public static partial class HDFFileHandler
    {
        /// <summary>The groups under "/" that hold the grid and the instants rather than results.</summary>
        private static readonly string[] StructureGroups = { "Grid", "Time" };

        /// <summary>The vector quantities whose X and Y parameters (ParameterManager.TranslateXYNames) a file may hold.</summary>
        private static readonly string[] VectorNames =
        {
            "velocity", "wind velocity", "wind stress", "Vel.", "flow", "Flow", "wave stress", "wave direction", "Flux", "FlowAux", "storm water flow"
        };

        /// <summary>Data sets of particle positions rather than properties.</summary>
        private static readonly string[] PositionNames = { "Longitude", "Latitude", "X Pos", "Y Pos", "Z Pos", "X Position", "Y Position", "Z Position" };

        #region Load

        /// <summary>
        /// A grid-based file: its grid (the corners /Grid/Longitude and /Grid/Latitude when useLatLon and
        /// the file has valid ones, else /Grid/ConnectionX and /Grid/ConnectionY), its mapping elements, and
        /// the data sets under rootGroup (e.g. "/Results") with their parameters and instants.
        /// </summary>
        public static GridBasedHDFFile LoadGridBasedHDFFile(string fileName, string rootGroup, bool useLatLon)
        {
            var hdf = new GridBasedHDFFile { Path = fileName };
            var reader = hdf.GetReader(fileName);
            lock (HDFReader.HdfLocker)
                hdf.GetMappingElements(reader);
            bool latLon = useLatLon && HasValidLatLon(reader);
            hdf.LatLonValid = HasValidLatLon(reader);
            hdf.Grid = ReadGrid(reader, latLon);
            AddDataSets(hdf, reader, rootGroup);
            return hdf;
        }

        /// <summary>As LoadGridBasedHDFFile (the argument order of the older callers).</summary>
        public static GridBasedHDFFile LoadGridBasedHDFFile(string fileName, bool useLatLon, string rootGroup)
        {
            return LoadGridBasedHDFFile(fileName, rootGroup, useLatLon);
        }

        /// <summary>As LoadGridBasedHDFFile: the file stays open for reading its fields until disposed.</summary>
        public static GridBasedHDFFile OpenGridBasedHDFFile(string fileName, string rootGroup, bool useLatLon)
        {
            return LoadGridBasedHDFFile(fileName, rootGroup, useLatLon);
        }

        /// <summary>
        /// A particle-based (lagrangian) file: the data sets under rootGroup (the position data sets are
        /// not parameters) with their instants, and, when readMappingElements and the file has a /Grid, its
        /// mapping elements. Particles are read per data set (ParticleBasedHDFFile.GetParticles).
        /// </summary>
        public static ParticleBasedHDFFile LoadParticleBasedHDFFile(string fileName, string rootGroup, bool useLatLon, bool readMappingElements)
        {
            var hdf = new ParticleBasedHDFFile { Path = fileName };
            var reader = hdf.GetReader(fileName);
            if (readMappingElements && reader.CheckIfGroupExists("/Grid"))
                lock (HDFReader.HdfLocker)
                    hdf.GetMappingElements(reader);
            AddDataSets(hdf, reader, rootGroup);
            foreach (var p in hdf.ParameterInFile.Where(p => PositionNames.Contains(p.Name)).ToList())
                hdf.ParameterInFile.Remove(p);
            return hdf;
        }

        /// <summary>
        /// A network-based (drainage network) file: its network, read from /Nodes (X and Y, or Longitude
        /// and Latitude when useLatLon and present: one node per value, numbered from 1) and /Reaches (Up and
        /// Down: the numbers of each reach's nodes), when the file has them; its mapping elements; and the
        /// data sets under rootGroup with their instants.
        /// </summary>
        public static NetworkBasedHDFFile LoadNetworkBasedHDFFile(string fileName, string rootGroup, bool useLatLon)
        {
            var hdf = new NetworkBasedHDFFile { Path = fileName };
            var reader = hdf.GetReader(fileName);
            if (reader.CheckIfGroupExists("/Grid"))
                lock (HDFReader.HdfLocker)
                    hdf.GetMappingElements(reader);
            if (reader.CheckIfDataSetExists("/Reaches/Up"))
            {
                bool latLon = useLatLon && reader.CheckIfDataSetExists("/Nodes/Longitude");
                var x = reader.ReadDataSet1D_D(latLon ? "/Nodes/Longitude" : "/Nodes/X");
                var y = reader.ReadDataSet1D_D(latLon ? "/Nodes/Latitude" : "/Nodes/Y");
                var up = reader.ReadDataSet1D_D("/Reaches/Up");
                var down = reader.ReadDataSet1D_D("/Reaches/Down");
                var network = new Network { Nodes = new List<NetworkNode>(), Reaches = new List<NetworkReach>() };
                network.Coord_tip = latLon ? 4 : 5;
                for (int n = 0; n < x.Length; n++)
                    network.Nodes.Add(new NetworkNode(network, n + 1, new Coordinate(x[n], y[n])));
                for (int r = 0; r < up.Length; r++)
                    network.Reaches.Add(new NetworkReach(network, r + 1, (int)up[r], (int)down[r]));
                network.ConnectNetwork();
                hdf.Network = network;
            }
            AddDataSets(hdf, reader, rootGroup);
            return hdf;
        }

        /// <summary>
        /// A polygon-based file: the data sets under rootGroup with their instants and, when readPolygons,
        /// the polygons of /Polygons.
        /// </summary>
        public static PolygonBasedHDFFile LoadPolygonBasedHDFFile(string fileName, string rootGroup, bool readPolygons)
        {
            var hdf = new PolygonBasedHDFFile { Path = fileName };
            var reader = hdf.GetReader(fileName);
            AddDataSets(hdf, reader, rootGroup);
            if (readPolygons && reader.CheckIfGroupExists("/Polygons"))
                hdf.GetPolygons();
            return hdf;
        }

        #endregion

        #region Groups, instants and names

        /// <summary>The names of the file's result groups under "/" (e.g. "Results"), without /Grid and /Time.</summary>
        public static IList<string> GetRootGroups(string fileName)
        {
            using (var reader = new HDFReader(fileName))
                return GetAllRootGroups(reader).Select(g => g.TrimStart('/')).ToList();
        }

        /// <summary>The paths of the file's result groups under "/" (e.g. "/Results"), without /Grid and /Time.</summary>
        public static IList<string> GetAllRootGroups(HDFReader reader)
        {
            return ChildNames(reader, "/").Where(n => !StructureGroups.Contains(n))
                .Select(n => "/" + n).Where(reader.CheckIfGroupExists).ToList();
        }

        /// <summary>The instants of the file's /Time data sets, in their name order (Time_00001 …); empty without /Time.</summary>
        public static IList<DateTime> GetInstantsFromFile(HDFReader reader)
        {
            var instants = new List<DateTime>();
            if (!reader.CheckIfGroupExists("/Time"))
                return instants;
            foreach (var name in ChildNames(reader, "/Time"))
            {
                var time = reader.ReadDataSet1D_D("/Time/" + name);
                instants.Add(TimeFunctions.MohidToDotNetTime(time.Select(t => (float)t).ToArray()));
            }
            return instants;
        }

        /// <summary>
        /// The parameter name of a data set: its name without the instant number ("velocity U_00012" gives
        /// "velocity U"); a name without one gives the last part of its group's path.
        /// </summary>
        public static string ParameterName(string dataSetName, string groupName, int rank)
        {
            var match = Regex.Match(dataSetName, @"^(.*)_\d+$");
            if (match.Success && match.Groups[1].Value.Length > 0)
                return match.Groups[1].Value;
            var parts = groupName.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            return parts.Length > 0 ? parts[parts.Length - 1] : dataSetName;
        }

        #endregion

        #region Reading helpers

        /// <summary>The names of the links in a group, in name order.</summary>
        private static IList<string> ChildNames(HDFReader reader, string group)
        {
            var names = new List<string>();
            lock (HDFReader.HdfLocker)
            {
                H5GroupId id = H5G.open(reader.FileId, group);
                long count = H5G.getNumObjects(id);
                for (ulong i = 0; i < (ulong)count; i++)
                    names.Add(H5L.getNameByIndex(id, group, H5IndexType.NAME, H5IterationOrder.INCREASING, i));
                H5G.close(id);
            }
            return names;
        }

        private static bool HasValidLatLon(HDFReader reader)
        {
            if (!reader.CheckIfDataSetExists("/Grid/Longitude") || !reader.CheckIfDataSetExists("/Grid/Latitude"))
                return false;
            return reader.ReadDataSet2D_D("/Grid/Longitude")[0, 0] > -360;
        }

        /// <summary>The grid of the file's corner coordinates (geographic when latLon).</summary>
        private static Grid ReadGrid(HDFReader reader, bool latLon)
        {
            var grid = new Grid
            {
                ConnectionX = reader.ReadDataSet2D_D(latLon ? "/Grid/Longitude" : "/Grid/ConnectionX"),
                ConnectionY = reader.ReadDataSet2D_D(latLon ? "/Grid/Latitude" : "/Grid/ConnectionY"),
                GridType = Grid.GridTypes.Generic
            };
            grid.OriginX = grid.ConnectionX[0, 0];
            grid.OriginY = grid.ConnectionY[0, 0];
            grid.Coord_tip = latLon ? 4 : 5;
            grid.FileName = reader.FileName;
            return grid;
        }

        /// <summary>
        /// Adds the data sets found under rootGroup and its subgroups: each with the parameter of its name
        /// (ParameterManager), its group, its instant number (the name's suffix, from 1), rank and the
        /// instant of that number; fills the parameter and vector parameter lists.
        /// </summary>
        private static void AddDataSets(HDFFile hdf, HDFReader reader, string rootGroup)
        {
            var instants = GetInstantsFromFile(reader);
            if (string.IsNullOrEmpty(rootGroup) || !reader.CheckIfGroupExists(rootGroup))
                return;
            var groups = new Stack<string>();
            groups.Push(rootGroup.TrimEnd('/'));
            while (groups.Count > 0)
            {
                var group = groups.Pop();
                foreach (var name in ChildNames(reader, group))
                {
                    var path = group + "/" + name;
                    if (reader.CheckIfGroupExists(path))
                    {
                        groups.Push(path);
                        continue;
                    }
                    int rank = reader.GetDataSetRank(path);
                    var parameter = ParameterManager.Instance.GetByName(ParameterName(name, group, rank));
                    var match = Regex.Match(name, @"_(\d+)$");
                    int index = match.Success ? int.Parse(match.Groups[1].Value) : 1;
                    var dataSet = new HDFDataSet(parameter, name, group, index, rank,
                        index >= 1 && index <= instants.Count ? instants[index - 1] : DateTime.MinValue);
                    hdf.AddHDFDataSet(dataSet);
                }
            }
            var names = new HashSet<string>(hdf.ParameterInFile.Select(p => p.Name.ToLower()));
            foreach (var vector in VectorNames)
            {
                string x, y;
                ParameterManager.Instance.TranslateXYNames(vector, out x, out y);
                var parameter = ParameterManager.Instance.GetByName(vector);
                if (names.Contains(x.ToLower()) && names.Contains(y.ToLower()) && !hdf.VectorParameterInFile.Contains(parameter))
                    hdf.VectorParameterInFile.Add(parameter);
            }
        }

        #endregion
    }
}
