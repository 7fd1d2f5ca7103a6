/*
 * Builds map layers from HDF result files and adds them to a LayerManager: wind arrows, eulerian
 * grid animations, particle animations and plume point animations for simulation runs, and colour,
 * arrow and particle layers of a vertical cut. Each public loader opens a file through
 * HDFFileHandler only long enough to read dataset names, mappings, grids or values. It then builds
 * PresistableLayer objects and hands them to AddResultLayer or AddCutLayer, which name them and
 * insert them on top. Progress goes through Report as (percent, text) pairs, and cancellation is
 * checked between layers. The vertical cut path first writes a temporary section file, then reads
 * its layers back and places particles along the section using the cut's cells.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using CalviNor.GIS.LayerManager.Style;
using CalviNor.Shared.Business;
using CalviNor.Shared.Business.Views;
using CalviNor.Shared.Domain;
using CalviNor.Utils;
using GeoAPI.Geometries;
using SharpMap.Layers;

namespace CalviNor.GIS.LayerManager
{
    /// <summary>The layers of a simulation's results (lagrangian and atmospheric dispersion runs) and of vertical cuts.</summary>
    public static partial class LayerFactory
    {
        #region simulation results

        /// <summary>
        /// The layers of an atmospheric dispersion run: the wind arrows of its hydrodynamic (meteo) file, a grid
        /// animation of every eulerian (average concentration) parameter of its lagrangian file, and its particles
        /// (coloured by origin). All are geographic.
        /// </summary>
        public static void LoadDispersionSimulationLayers(LayerManager layerManager, StyleManager styleManager, string hydrodynamicFile, bool createWind,
            string lagrangianFile, bool createEulerian, bool createLagrangian, bool replace, IProgress<Tuple<int, string>> progress, CancellationToken token)
        {
            // Wind is read from the hydrodynamic file, not the lagrangian one, always at slice 0
            // and in lat/lon; without a StyleManager the style argument is null.
            if (createWind)
            {
                Report(progress, 10, "Loading wind...");
                var wind = HDFVectorCollection(hydrodynamicFile, "wind velocity", FirstMapping(hydrodynamicFile, true), 0, true,
                    styleManager == null ? null : styleManager.GetDefaultVelocityArrowStyle(), "/Results");
                AddResultLayer(layerManager, wind, "Wind", true, replace);
            }
            // Cancellation is checked only between stages, so a wind load that has started runs to
            // its end.
            token.ThrowIfCancellationRequested();
            if (createEulerian)
            {
                IList<string> parameters;
                // Only datasets of rank above 1 are grid fields; Distinct keeps one entry per
                // parameter name even when several datasets carry it. The file is closed before
                // the loader reopens it.
                using (var hdf = HDFFileHandler.LoadGridBasedHDFFile(lagrangianFile, "/Results", true))
                    parameters = hdf.HDFDataSets.Where(d => d.Rank > 1).Select(d => d.Parameter.Name).Distinct().ToList();
                // Layers are geographic, use slice 0, and are named "Average " plus the parameter,
                // so a parameter X gives "Average X".
                LoadLagrangianEulerianLayers(layerManager, styleManager, parameters, lagrangianFile, replace, true, 0, progress, token,
                    parameters.ToDictionary(p => p, p => "Average " + p));
            }
            if (createLagrangian)
            {
                IList<string> parameters;
                using (var hdf = HDFFileHandler.LoadParticleBasedHDFFile(lagrangianFile, "/Results", true, false))
                    parameters = hdf.ParameterInFile.Select(p => p.Name).ToList();
                // "Origin ID" is preferred; otherwise the first particle property in the file is
                // used, and a file with none gets no particle layer.
                var particle = parameters.Contains("Origin ID") ? "Origin ID" : parameters.FirstOrDefault();
                if (particle != null)
                    LoadLagrangianParticleLayers(layerManager, styleManager, new List<string> { particle }, lagrangianFile, replace, true, progress, token,
                        new Dictionary<string, string> { { particle, "Particles" } });
            }
            Report(progress, 100, "Done!");
        }

        /// <summary>
        /// A grid animation (of the layer slice, 0 for 2-D fields) of each eulerian parameter of a lagrangian file,
        /// named by friendlyNames (or the parameter), from the group under /Results that holds it.
        /// </summary>
        public static void LoadLagrangianEulerianLayers(LayerManager layerManager, StyleManager styleManager, IList<string> parameters, string lagrangianFile,
            bool replace, bool useLatLon, int slice, IProgress<Tuple<int, string>> progress, CancellationToken token, IDictionary<string, string> friendlyNames)
        {
            IList<HDFDataSet> dataSets;
            string mapping;
            using (var hdf = HDFFileHandler.LoadGridBasedHDFFile(lagrangianFile, "/Results", useLatLon))
            {
                dataSets = hdf.HDFDataSets;
                // A mapping containing "WaterPoints" is preferred over the first one; the mapping
                // is null when the file has none.
                mapping = hdf.MappingElements.FirstOrDefault(m => m.Contains("WaterPoints")) ?? hdf.MappingElements.FirstOrDefault();
            }
            for (int n = 0; n < parameters.Count; n++)
            {
                token.ThrowIfCancellationRequested();
                string parameter = parameters[n], name = FriendlyName(friendlyNames, parameter);
                // Integer division: with 3 parameters the steps report 0, 33 and 66 before the
                // final 100.
                Report(progress, n * 100 / parameters.Count, "Loading " + name + "...");
                // A name matches exactly or as the last path segment, so "X" also finds "Group/X";
                // the first match wins. A missing parameter stops the whole load, and the layers
                // added before it stay in the manager.
                var dataSet = dataSets.FirstOrDefault(d => d.Parameter.Name == parameter || d.Parameter.Name.EndsWith("/" + parameter));
                if (dataSet == null)
                    throw new InvalidOperationException("The file " + lagrangianFile + " has no results of " + parameter + ".");
                // The group is the parent path of the dataset group, so "/Results/A/B" gives
                // "/Results/A"; with no slash, or only a leading one, the result is empty and
                // "/Results" is used instead.
                string group = dataSet.DataSetGroup.Substring(0, Math.Max(dataSet.DataSetGroup.LastIndexOf('/'), 0));
                // Only rank-3 datasets use the requested slice, while 2-D ones always read slice
                // 0. The style is looked up by layer name and may be null.
                var layer = HDFCollection(lagrangianFile, dataSet.Parameter.Name, mapping, dataSet.Rank == 3 ? slice : 0, useLatLon,
                    styleManager == null ? null : styleManager.GetByName(name), string.IsNullOrEmpty(group) ? "/Results" : group);
                AddResultLayer(layerManager, layer, name, useLatLon, replace);
            }
            Report(progress, 100, "Done!");
        }

        /// <summary>A particle animation of each particle property of a lagrangian file, named by friendlyNames (or the property).</summary>
        public static void LoadLagrangianParticleLayers(LayerManager layerManager, StyleManager styleManager, IList<string> parameters, string lagrangianFile,
            bool replace, bool useLatLon, IProgress<Tuple<int, string>> progress, CancellationToken token, IDictionary<string, string> friendlyNames)
        {
            // Lat/lon layers carry the WGS84 Proj4 string; others get an empty projection.
            string proj4 = useLatLon ? LayerManager.WGS84_Proj4String : string.Empty;
            for (int n = 0; n < parameters.Count; n++)
            {
                token.ThrowIfCancellationRequested();
                string name = FriendlyName(friendlyNames, parameters[n]);
                Report(progress, n * 100 / parameters.Count, "Loading " + name + "...");
                // ?? binds before ?:, so with a StyleManager the style named like the layer is
                // used, or else a clone of the default particle style; without a StyleManager the
                // style is null.
                var style = styleManager == null ? null : styleManager.GetByName(name) ?? styleManager.GetDefaultParticleStyle().Clone();
                var layer = HDFParticleCollection(lagrangianFile, parameters[n], useLatLon, style, "/Results", proj4);
                AddResultLayer(layerManager, layer, name, useLatLon, replace);
            }
            Report(progress, 100, "Done!");
        }

        /// <summary>
        /// The plume of a lagrangian file: its centre ("Longitude/Latitude average") and its envelope
        /// ("Longitude/Latitude envelope") at each instant, as point animations named "Plume Center" and
        /// "Plume Envelope".
        /// </summary>
        public static void LoadLagrangianPlumeLayers(LayerManager layerManager, bool replace, bool envelope, bool average, string lagrangianFile,
            bool useLatLon, IProgress<Tuple<int, string>> progress, CancellationToken token)
        {
            // Each requested plume is a (dataset parameter, layer name) pair; only the Latitude
            // parameter is looked up, and the matching longitude dataset is found by its path.
            var plumes = new List<Tuple<string, string>>();
            if (average)
                plumes.Add(Tuple.Create("Latitude average", "Plume Center"));
            if (envelope)
                plumes.Add(Tuple.Create("Latitude envelope", "Plume Envelope"));
            string proj4 = useLatLon ? LayerManager.WGS84_Proj4String : string.Empty;
            foreach (var plume in plumes)
            {
                token.ThrowIfCancellationRequested();
                Report(progress, 0, "Loading " + plume.Item2 + "...");
                var steps = new List<FastPointLayer>();
                // The file is opened once per plume, and each matching dataset becomes one
                // animation step, in instant order.
                using (var hdf = HDFFileHandler.LoadParticleBasedHDFFile(lagrangianFile, "/Results", useLatLon, false))
                {
                    var reader = hdf.GetReader(lagrangianFile);
                    foreach (var dataSet in hdf.GetDataSetByParameter(Shared.Business.ParameterManager.Instance.GetByName(plume.Item1)).OrderBy(d => d.DataSetInstant))
                    {
                        var latitudes = reader.ReadDataSet1D_D(dataSet.FullDataSetPath);
                        // Every "Latitude" in the path is replaced, so the longitude dataset must
                        // sit at the same path with that word changed.
                        var longitudes = reader.ReadDataSet1D_D(dataSet.FullDataSetPath.Replace("Latitude", "Longitude"));
                        // The shorter array decides the point count, so extra values in either are
                        // dropped; X is longitude and Y is latitude.
                        var points = Enumerable.Range(0, Math.Min(latitudes.Length, longitudes.Length))
                            .Select(p => (IPoint)new NetTopologySuite.Geometries.Point(longitudes[p], latitudes[p], 0)).ToArray();
                        // Only the first step is enabled, so the animation starts by showing its
                        // earliest instant.
                        steps.Add(new FastPointLayer(dataSet.FullDataSetPath, points, proj4) { Instant = dataSet.DataSetInstant, Enabled = steps.Count == 0 });
                    }
                }
                // A requested plume with no datasets stops the load, though a plume added before
                // it stays in the manager.
                if (steps.Count == 0)
                    throw new InvalidOperationException("The file " + lagrangianFile + " has no " + plume.Item1 + " results.");
                var layer = new PresistableLayer(PresistableLayer.LayerTypes.HDFParticleAnimation, new HDFParticleAnimation(plume.Item2, steps),
                    StyleFactory.GetDefaultGradientStyle(0, 1)) { FileName = lagrangianFile };
                AddResultLayer(layerManager, layer, plume.Item2, useLatLon, replace);
            }
            Report(progress, 100, "Done!");
        }

        /// <summary>
        /// Returns the mapped name when the dictionary holds the parameter; a null dictionary or a
        /// missing key gives the parameter itself.
        /// </summary>
        static string FriendlyName(IDictionary<string, string> friendlyNames, string parameter)
        {
            string name;
            return friendlyNames != null && friendlyNames.TryGetValue(parameter, out name) ? name : parameter;
        }

        /// <summary>
        /// Progress is optional: with a null reporter every report does nothing.
        /// </summary>
        static void Report(IProgress<Tuple<int, string>> progress, int percent, string text)
        {
            if (progress != null)
                progress.Report(new Tuple<int, string>(percent, text));
        }

        /// <summary>The file's first water points mapping (or its first mapping).</summary>
        static string FirstMapping(string fileName, bool useLatLon)
        {
            // Opens the file only to read its mappings, with the same WaterPoints preference as
            // the eulerian loader; returns null when there is no mapping.
            using (var hdf = HDFFileHandler.LoadGridBasedHDFFile(fileName, "/Results", useLatLon))
                return hdf.MappingElements.FirstOrDefault(m => m.Contains("WaterPoints")) ?? hdf.MappingElements.FirstOrDefault();
        }

        /// <summary>Names the layer and adds it on top; a layer of that name is replaced (replace) or the new one gets a name of its own.</summary>
        static void AddResultLayer(LayerManager layerManager, PresistableLayer layer, string name, bool latLon, bool replace)
        {
            // Lookup is by exact name. With replace, the old layer is removed and the new one
            // takes its name; otherwise a unique name is generated from the manager's layer names,
            // as for a second "Wind".
            var existing = layerManager.GetLayerByName(name);
            if (existing != null && replace)
                layerManager.RemoveLayer(existing);
            else if (existing != null)
                name = UniqueNameGenerator.GenerateUniqueName(name, layerManager.Layers.Select(l => l.LayerName).ToList());
            // Both the wrapper and its inner SharpMap layer get the name, and the projection is
            // set from latLon, overwriting whatever the builder gave.
            layer.LayerName = name;
            layer.Layer.LayerName = name;
            layer.ProjectionInfoString = latLon ? LayerManager.WGS84_Proj4String : string.Empty;
            layerManager.InsertTopLayer(layer, false);
        }

        #endregion

        #region vertical cuts

        /// <summary>
        /// The layers of an axis vertical cut in the cut window's layer manager: the section (HDFFileHandler.CreateVerticalFile)
        /// along the row StartI (AxisX, cells StartJ..EndJ) or the column StartJ (AxisY, cells StartI..EndI) of the grid,
        /// layers StartK..EndK, as a colour layer of the colour parameter, an arrow layer of the arrows parameter (velocity
        /// along the cut and vertical velocity) and the particles in the cut's cells at their depths.
        /// </summary>
        public static void CreateVerticalCutLayers(LayerManager layerManager, StyleManager styleManager, VerticalCutConfiguration config,
            string colorFileName, string colorParameter, string colorRootGroup, LayerStyle colorStyle,
            string arrowsFileName, string arrowsParameter, string arrowsRootGroup, LayerStyle arrowsStyle,
            string particleFileName, string particleParameter, string particleRootGroup, LayerStyle particleStyle,
            IProgress<Tuple<int, string>> progress, CancellationToken token)
        {
            // The grid comes from the first file given, in the order colour, arrows, particles,
            // under "/Results" when that file's root group is empty. Particle positions are
            // located on this same grid.
            string gridFile = !string.IsNullOrEmpty(colorFileName) ? colorFileName : !string.IsNullOrEmpty(arrowsFileName) ? arrowsFileName : particleFileName;
            string gridRoot = !string.IsNullOrEmpty(colorFileName) ? colorRootGroup : !string.IsNullOrEmpty(arrowsFileName) ? arrowsRootGroup : particleRootGroup;
            Grid grid;
            using (var hdf = HDFFileHandler.LoadGridBasedHDFFile(gridFile, string.IsNullOrEmpty(gridRoot) ? "/Results" : gridRoot, config.Geographic))
                grid = hdf.Grid;
            // Fails before any file is written when the cut is neither a row nor a column, or
            // leaves the grid.
            var cells = AxisCutCells(grid, config);
            // GetTempFileName creates an empty file to reserve a unique name; deleting it leaves
            // only the path, where CreateVerticalFile writes the section.
            string sectionFile = Path.GetTempFileName();
            File.Delete(sectionFile);
            // The colour file is passed as null when it is empty; the arrows arguments go through
            // as given.
            HDFFileHandler.CreateVerticalFile(sectionFile, config, !string.IsNullOrEmpty(colorFileName) ? colorFileName : null, colorParameter,
                arrowsFileName, arrowsParameter, AxisCutLine(grid, cells, config), progress, token);

            // The section layers read the temporary file in its own 2-D coordinates: mapping
            // WaterPoints2D, slice 0, not lat/lon.
            if (!string.IsNullOrEmpty(colorFileName))
                AddCutLayer(layerManager, HDFCollection(sectionFile, colorParameter, "WaterPoints2D", 0, false, colorStyle, "/Results"), colorParameter);
            if (!string.IsNullOrEmpty(arrowsFileName))
                AddCutLayer(layerManager, HDFVectorCollection(sectionFile, arrowsParameter, "WaterPoints2D", 0, false, arrowsStyle, "/Results"), arrowsParameter);
            if (!string.IsNullOrEmpty(particleFileName))
            {
                token.ThrowIfCancellationRequested();
                Report(progress, 100, "Placing the particles in the cut...");
                double[,] edges;
                // The first row of the section grid's ConnectionX gives the horizontal edges of
                // the cut's columns, so a particle in cut cell c is placed between edges[0, c] and
                // edges[0, c + 1].
                using (var section = HDFFileHandler.LoadGridBasedHDFFile(sectionFile, "/Results", false))
                    edges = section.Grid.ConnectionX;
                var steps = new List<FastPointLayer>();
                // Every depth is scaled by the same factor: InversionFactor -1 with
                // VerticalDistortion 3 draws a depth of 4 at -12. A distortion of 0 or less counts
                // as 1.
                double factor = config.InversionFactor * (config.VerticalDistortion > 0 ? config.VerticalDistortion : 1);
                using (var hdf = HDFFileHandler.LoadParticleBasedHDFFile(particleFileName, string.IsNullOrEmpty(particleRootGroup) ? "/Results" : particleRootGroup, config.Geographic, false))
                {
                    var reader = hdf.GetReader(particleFileName);
                    foreach (var dataSet in hdf.GetDataSetByParameter(Shared.Business.ParameterManager.Instance.GetByName(particleParameter)).OrderBy(d => d.DataSetInstant))
                    {
                        var particles = hdf.GetParticles(dataSet.FullDataSetPath, dataSet.Parameter.Name, config.Geographic);
                        // The parameter name in the path becomes "Z Pos", then "Z Pos_" becomes "Z
                        // Position_", so ".../Origin ID_00003" becomes ".../Z Position_00003".
                        // Without that dataset every depth is 0.
                        string zPath = dataSet.FullDataSetPath.Replace(dataSet.Parameter.Name, "Z Pos").Replace("Z Pos_", "Z Position_");
                        var depths = reader.CheckIfDataSetExists(zPath) ? reader.ReadDataSet1D_D(zPath) : new double[particles.Count];
                        var points = new List<IPoint>();
                        // The loop stops at the shorter of the particle list and the depth array.
                        for (int p = 0; p < particles.Count && p < depths.Length; p++)
                        {
                            // Particles outside the grid, or in cells that are not on the cut, are
                            // left out of this step.
                            var cell = grid.GetGridPoint(particles[p]);
                            int column = cell == null ? -1 : cells.FindIndex(c => c.Item1 == cell.I && c.Item2 == cell.J);
                            if (column < 0)
                                continue;
                            // Edges 100 and 250 around the particle's column with t = 0.4 give x =
                            // 100 + 0.4 * 150 = 160; y is the scaled depth and z keeps the
                            // particle's Z.
                            double t = AlongCell(grid, cell.I, cell.J, config, particles[p].Coordinate);
                            points.Add(new NetTopologySuite.Geometries.Point(edges[0, column] + t * (edges[0, column + 1] - edges[0, column]), depths[p] * factor, particles[p].Z));
                        }
                        // Steps get an empty projection because x is a position along the section,
                        // not a geographic coordinate.
                        steps.Add(new FastPointLayer(dataSet.FullDataSetPath, points.ToArray(), string.Empty) { Instant = dataSet.DataSetInstant, Enabled = steps.Count == 0 });
                    }
                }
                // Unlike the plume loader, a particle file without matching datasets adds no layer
                // and raises no error.
                if (steps.Count > 0)
                    AddCutLayer(layerManager, new PresistableLayer(PresistableLayer.LayerTypes.HDFParticleAnimation, new HDFParticleAnimation(particleParameter, steps),
                        particleStyle ?? StyleFactory.GetDefaultGradientStyle(0, 1)) { FileName = particleFileName }, particleParameter);
            }
        }

        /// <summary>
        /// Like AddResultLayer, but with no name check or replacement and always without a
        /// projection.
        /// </summary>
        static void AddCutLayer(LayerManager layerManager, PresistableLayer layer, string name)
        {
            layer.LayerName = name;
            layer.Layer.LayerName = name;
            layer.ProjectionInfoString = string.Empty;
            layerManager.InsertTopLayer(layer, false);
        }

        /// <summary>The cells (i, j) of the cut, in its order.</summary>
        static List<Tuple<int, int>> AxisCutCells(Grid grid, VerticalCutConfiguration config)
        {
            // Config indices are 1-based and cells are 0-based: AxisX with StartI 2, StartJ 3 and
            // EndJ 5 gives (1,2), (1,3), (1,4), with j increasing. EndI is ignored along a row and
            // EndJ along a column.
            var cells = new List<Tuple<int, int>>();
            if (config.CutDirection == VerticalCutConfiguration.VerticalCutDirections.AxisX)
                for (int j = config.StartJ - 1; j <= config.EndJ - 1; j++)
                    cells.Add(Tuple.Create(config.StartI - 1, j));
            else if (config.CutDirection == VerticalCutConfiguration.VerticalCutDirections.AxisY)
                for (int i = config.StartI - 1; i <= config.EndI - 1; i++)
                    cells.Add(Tuple.Create(i, config.StartJ - 1));
            else
                throw new NotSupportedException("Only cuts along a row or a column of cells are made here.");
            // A cut must span at least two cells, each with i below grid.IUB and j below grid.JUB;
            // a start after the end leaves the list empty and fails here.
            if (cells.Count < 2 || cells.Any(c => c.Item1 < 0 || c.Item1 >= grid.IUB || c.Item2 < 0 || c.Item2 >= grid.JUB))
                throw new ArgumentException("The cut needs at least two cells of the grid.");
            return cells;
        }

        /// <summary>The cut line: from the middle of the first cell's entry side, through the cells' centres, to the middle of the last cell's exit side.</summary>
        static ILineString AxisCutLine(Grid grid, List<Tuple<int, int>> cells, VerticalCutConfiguration config)
        {
            var coordinates = new List<Coordinate>();
            Coordinate entry, exit;
            // The first cell supplies the entry point and the last cell the exit point; the other
            // outputs of each call are discarded.
            SideMiddles(grid, cells[0].Item1, cells[0].Item2, config, out entry, out exit);
            coordinates.Add(entry);
            coordinates.AddRange(cells.Select(c => grid.GetCenter(c.Item1, c.Item2)));
            SideMiddles(grid, cells[cells.Count - 1].Item1, cells[cells.Count - 1].Item2, config, out entry, out exit);
            coordinates.Add(exit);
            // For n cells the line has n + 2 vertices.
            return NetTopologySuite.Geometries.GeometryFactory.Default.CreateLineString(coordinates.ToArray());
        }

        /// <summary>The middles of the cell's sides the cut enters and leaves by (west and east along a row, south and north along a column).</summary>
        static void SideMiddles(Grid grid, int i, int j, VerticalCutConfiguration config, out Coordinate entry, out Coordinate exit)
        {
            // ConnectionX/Y hold corner coordinates indexed [i, j], so cell (i, j) has its corners
            // at i..i+1 and j..j+1.
            var x = grid.ConnectionX;
            var y = grid.ConnectionY;
            if (config.CutDirection == VerticalCutConfiguration.VerticalCutDirections.AxisX)
            {
                // Along a row the entry side joins corners (i, j) and (i+1, j), and the exit side
                // joins (i, j+1) and (i+1, j+1); each middle is the average of the two corners.
                entry = new Coordinate((x[i, j] + x[i + 1, j]) / 2, (y[i, j] + y[i + 1, j]) / 2);
                exit = new Coordinate((x[i, j + 1] + x[i + 1, j + 1]) / 2, (y[i, j + 1] + y[i + 1, j + 1]) / 2);
            }
            else
            {
                // Any other direction is treated as a column: entry between (i, j) and (i, j+1),
                // exit between (i+1, j) and (i+1, j+1).
                entry = new Coordinate((x[i, j] + x[i, j + 1]) / 2, (y[i, j] + y[i, j + 1]) / 2);
                exit = new Coordinate((x[i + 1, j] + x[i + 1, j + 1]) / 2, (y[i + 1, j] + y[i + 1, j + 1]) / 2);
            }
        }

        /// <summary>How far (0 to 1) the point lies through the cell along the cut.</summary>
        static double AlongCell(Grid grid, int i, int j, VerticalCutConfiguration config, Coordinate point)
        {
            Coordinate entry, exit;
            SideMiddles(grid, i, j, config, out entry, out exit);
            // Projects the point onto the entry-to-exit segment and clamps the result: entry
            // (0,0), exit (10,0) and point (4,3) give t = 40/100 = 0.4, and points beyond either
            // side give 0 or 1.
            double dx = exit.X - entry.X, dy = exit.Y - entry.Y;
            double t = ((point.X - entry.X) * dx + (point.Y - entry.Y) * dy) / (dx * dx + dy * dy);
            return Math.Max(0, Math.Min(1, t));
        }

        #endregion
    }
}
