/*
 * Tests the vertical cut and 3-D view tools and the two Lagrangian tools end to end: each test
 * writes its own result files, opens the tool as a docked tool window in a shown form, sets the
 * tool's private controls through the Field helper, clicks its button, and pumps messages until
 * the result appears. It then inspects the layers, grids or files that were produced. Two pieces
 * of process-wide state are shared between tests: GenericMapToolWindow.CurrentToolWindow and the
 * DisplayTimeChanged subscribers of the DateTimeManager singleton. Every Dispose clears both. The
 * xUnit collections keep the HDF5 tests, and separately the database tests, from running in
 * parallel with each other.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CalviNor.GIS.LayerManager;
using CalviNor.GIS.UI;
using CalviNor.Utils;
using CalviNor.Plugins.Tools.Visualization;
using CalviNor.Shared.Domain;
using CalviNor.Utils.HDF;
using ComponentFactory.Krypton.Toolkit;
using HDF5DotNet;
using MOHID.Studio.Domain;
using MOHID.Studio.UI.Tools;
using PT.FrameworkIntegration.DAL;
using SharpMap.Layers;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;
using static CalviNor.Tests.ToolWindowHelper;

namespace CalviNor.Tests
{
    // 029's axis vertical cut (HDFFilesVerticalCutToolAxis opens DlgVerticalCut_v2): a row of cells of a 3-D MOHID
    // result file, cut through all its layers, opens a "Vertical Cut" map window whose colour layer holds, for every
    // instant, the values of the row's cells layer by layer, with the layer faces at their depths times the
    // vertical distortion and the land cell left out.
    [Collection("HDF5")]
    public class VerticalCutTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for every test, so each test writes into its own directory,
        /// which Dispose deletes.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "calvinor-vcut-" + Guid.NewGuid().ToString("N"));
        private readonly string path3D, path2D;

        // 4 rows x 5 columns of 1000 m cells, 3 layers, two instants; cell (1, 2) has land in its bottom layer.
        private const int I = 4, J = 5, K = 3;

        /// <summary>
        /// Each digit place encodes one index, so any value read from the wrong cell shows up. For
        /// example, instant 2, row 1, column 3, layer 2 gives 200 + 10 + 3 + 0.5 = 213.5.
        /// </summary>
        private static double Temperature(int instant, int i, int j, int k)
        {
            return 100 * instant + 10 * i + j + 0.25 * k;
        }

        // Face depths (face 0 the bottom): the bottom deepens one metre a column, faces every third of it.
        private static double Depth(int j, int face)
        {
            // For column 0, face 0 lies at 30 and face 3 at 0. For column 2, face 1 lies at 32 * 2
            // / 3 ≈ 21.333.
            return (30 + j) * (K - face) / (double)K;
        }

        public VerticalCutTests()
        {
            Directory.CreateDirectory(dir);
            path3D = Path.Combine(dir, "hydro3d.hdf5");
            path2D = Path.Combine(dir, "surface.hdf5");
            // The corner arrays are (I + 1) x (J + 1). x grows 1000 per column and y grows 1000
            // per row.
            var x = new double[I + 1, J + 1];
            var y = new double[I + 1, J + 1];
            for (int i = 0; i <= I; i++)
                for (int j = 0; j <= J; j++)
                {
                    x[i, j] = 1000 * j;
                    y[i, j] = 1000 * i;
                }
            var grid = new Grid { ConnectionX = x, ConnectionY = y, GridType = Grid.GridTypes.Generic, Coord_tip = 5 };
            var water = new int[I, J, K];
            var faces = new double[I, J, K + 1];
            for (int i = 0; i < I; i++)
                for (int j = 0; j < J; j++)
                {
                    for (int k = 0; k < K; k++)
                        water[i, j, k] = i == 1 && j == 2 && k == 0 ? 0 : 1;
                    for (int f = 0; f <= K; f++)
                        faces[i, j, f] = Depth(j, f);
                }
            using (var writer = new HDFWriter(path3D))
            {
                writer.WriteGrid(grid, null, null);
                writer.WriteDataSet3D("/Grid", "WaterPoints3D", water);
                for (int n = 1; n <= 2; n++)
                {
                    writer.WriteInstant(n, new DateTime(2023, 3, 1, n, 0, 0));
                    // Both instants get the same face depths, so the expected section geometry is
                    // the same for each of them.
                    writer.WriteDataSet3D("/Grid/VerticalZ", "Vertical_" + n.ToString("00000"), faces);
                    var values = new double[I, J, K];
                    for (int i = 0; i < I; i++)
                        for (int j = 0; j < J; j++)
                            for (int k = 0; k < K; k++)
                                values[i, j, k] = Temperature(n, i, j, k);
                    writer.WriteDataSet3D("/Results/temperature", "temperature_" + n.ToString("00000"), values);
                }
            }
            // The surface file has the same grid and one instant but no 3-D dataset. It is the
            // input for the "no 3D data" refusal.
            using (var writer = new HDFWriter(path2D))
            {
                writer.WriteGrid(grid, null, null);
                writer.WriteInstant(1, new DateTime(2023, 3, 1, 1, 0, 0));
                writer.WriteDataSet2D("/Results/temperature", "temperature_00001", new double[I, J]);
            }
        }

        /// <summary>
        /// Closes any tool window a failed test left open and clears the static reference, so the
        /// next test's ShowToolWindow starts clean.
        /// </summary>
        public void Dispose()
        {
            var open = GenericMapToolWindow.CurrentToolWindow;
            if (open != null && !open.IsDisposed)
                open.Close();
            GenericMapToolWindow.CurrentToolWindow = null;
            // The map windows the tools opened stay subscribed to the process-wide display clock: drop them.
            typeof(CalviNor.Utils.DateTimeManager).GetField("DisplayTimeChanged", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .SetValue(CalviNor.Utils.DateTimeManager.Instance, null);
            // A failure to delete the directory is ignored, so cleanup never turns into a test
            // failure.
            try { Directory.Delete(dir, true); } catch (IOException) { }
        }

        [Fact]
        public void ARowCutThroughAllLayersShowsTheRowsValuesLayerByLayerInANewMapWindow()
        {
            var layerManager = new LayerManager(800, 600);
            // Builds the collection layer from the 3-D file with K layers, as the cut tool needs.
            layerManager.AddLayer(LayerFactory.HDFCollection(path3D, "temperature", "WaterPoints3D", K, false, null, "/Results"));
            using (var form = new Form { Width = 1000, Height = 700 })
            {
                // The form is shown so the dock panel and its windows get handles and
                // Application.DoEvents can process their messages.
                var dockPanel = new DockPanel { Dock = DockStyle.Fill, Theme = new VS2005Theme(), DocumentStyle = DocumentStyle.DockingWindow };
                form.Controls.Add(dockPanel);
                form.Show();
                var mapControl = new MapControl { LayerManager = layerManager };
                var dialog = new DlgVerticalCut_v2();
                // ShowToolWindow docks the dialog and records it as the current tool window, which
                // the next assert checks.
                GenericMapToolWindow.ShowToolWindow(dialog, layerManager, mapControl, dockPanel, null);
                Application.DoEvents();
                Assert.Same(dialog, GenericMapToolWindow.CurrentToolWindow);

                // Along a row (the default): row Y = 2, columns 1 to 5, layers 1 to 3.
                Field<KryptonNumericUpDown>(dialog, "kryptonNumericUpDownStartY").Value = 2;
                Field<KryptonNumericUpDown>(dialog, "kryptonNumericUpDownStartX").Value = 1;
                Field<KryptonNumericUpDown>(dialog, "kryptonNumericUpDownEndX").Value = J;
                Field<KryptonNumericUpDown>(dialog, "kryptonNumericUpDownStartZ").Value = 1;
                Field<KryptonNumericUpDown>(dialog, "kryptonNumericUpDownEndZ").Value = K;
                // The cut window appears only after further message processing, hence the
                // PumpUntil that follows.
                Field<KryptonButton>(dialog, "kryptonButtonDoCut").PerformClick();

                // PumpUntil processes messages until the condition holds; the assert fails if it
                // never does.
                Assert.True(PumpUntil(() => dockPanel.Contents.OfType<MapWindow3>().Any(w => w.TabText == "Vertical Cut")));
                var cut = dockPanel.Contents.OfType<MapWindow3>().Single(w => w.TabText == "Vertical Cut");

                var layer = Assert.Single(cut.LayerManager.Layers);
                // The single layer is an animation with one grid layer per instant, in the order
                // of the file's instants.
                var animation = Assert.IsType<HDFGridDataAnimation>(layer.Layer);
                Assert.Equal(new[] { new DateTime(2023, 3, 1, 1, 0, 0), new DateTime(2023, 3, 1, 2, 0, 0) }, animation.Instants);
                for (int n = 1; n <= 2; n++)
                {
                    var section = ((FastGridDataLayer)animation.Layers[n - 1]).GridData;
                    // The section's rows are the K layers and its columns are the J cells of the
                    // row.
                    Assert.Equal(K, section.Grid.IUB);
                    Assert.Equal(J, section.Grid.JUB);
                    for (int k = 0; k < K; k++)
                        for (int j = 0; j < J; j++)
                        {
                            // Row Y = 2 in the dialog is 1-based, so it is data row i = 1, the row
                            // that holds the land cell. Its mapping is therefore false at column
                            // 2, layer 0. For the other cells, for example n = 1, j = 4, k = 2
                            // gives 100 + 10 + 4 + 0.5 = 114.5.
                            Assert.Equal(!(j == 2 && k == 0), section.Mapping[k, j]);
                            if (section.Mapping[k, j])
                                Assert.Equal(Temperature(n, 1, j, k), section.Values[k, j], 3);
                        }
                    // Columns as wide as the cells (metres along the cut); faces at minus the depth times the distortion
                    // of 10, a face between two columns at their mean depth.
                    for (int j = 0; j <= J; j++)
                        Assert.Equal(1000 * j, section.Grid.ConnectionX[0, j], 3);
                    // Bottom face of column 0: -10 * 30 = -300.
                    Assert.Equal(-10 * Depth(0, 0), section.Grid.ConnectionY[0, 0], 3);
                    // Face 1 at corner column 2 lies between columns 1 and 2: Depth(1, 1) = 31 * 2
                    // / 3 ≈ 20.667 and Depth(2, 1) = 32 * 2 / 3 ≈ 21.333. Their mean is 21, which
                    // becomes -210.
                    Assert.Equal(-10 * (Depth(1, 1) + Depth(2, 1)) / 2, section.Grid.ConnectionY[1, 2], 3);
                    // The top face has depth 0 in every column, so the last corner is 0 too.
                    Assert.Equal(0, section.Grid.ConnectionY[K, J], 3);
                }
                cut.Close();
            }
        }

        [Fact]
        public void TheCutRefusesAMapWithoutHdfLayersAndHdfLayersWithoutLayers()
        {
            // With no layers at all, ValidateWindow returns the first refusal message instead of
            // an empty result.
            var layerManager = new LayerManager(800, 600);
            using (var dialog = new DlgVerticalCut_v2 { LayerManager = layerManager })
                Assert.Equal("Need to have at least one hdf layer in map (polygon, vector or particle)", dialog.ValidateWindow());

            // A 2-D layer opened with zero layers counts as an HDF layer but still has no 3-D
            // data, which gives the second message.
            layerManager.AddLayer(LayerFactory.HDFCollection(path2D, "temperature", "WaterPoints2D", 0, false, null, "/Results"));
            using (var dialog = new DlgVerticalCut_v2 { LayerManager = layerManager })
                Assert.Equal("HDF contains no 3D data", dialog.ValidateWindow());
        }

        // 029's 3D view (DlgVisualization3D): with a bathymetry layer on the map it builds the bottom, coloured by its
        // style, into a new docked 3D window; without one it offers nothing to build.
        [Fact]
        public void TheBathymetryOfTheMapBecomesTheColouredBottomOfANew3DWindow()
        {
            string bathymetry = Path.Combine(dir, "bottom.dat");
            var bottom = new GridData(Grid.BuildConstantGrid(1000, 2000, 0, 100, 100, 4, 3, 5));
            // The bottom values 10 + i + j vary per cell, so the coloured bottom has a range to
            // colour.
            for (int i = 0; i < 3; i++)
                for (int j = 0; j < 4; j++)
                    bottom.Values[i, j] = 10 + i + j;
            bottom.SaveAs(bathymetry);
            using (var form = new Form { Width = 1000, Height = 700 })
            {
                var dockPanel = new DockPanel { Dock = DockStyle.Fill, Theme = new VS2005Theme(), DocumentStyle = DocumentStyle.DockingWindow };
                form.Controls.Add(dockPanel);
                form.Show();
                var empty = new LayerManager(800, 600);
                var dialog = new DlgVisualization3D();
                GenericMapToolWindow.ShowToolWindow(dialog, empty, new MapControl { LayerManager = empty }, dockPanel, null);
                Application.DoEvents();
                // With no bathymetry layer on the map, the build button stays disabled.
                Assert.False(Field<KryptonButton>(dialog, "kryptonButtonDoCut").Enabled);
                dialog.Close();

                var layerManager = new LayerManager(800, 600);
                // A grid data layer read from the saved file acts as the map's bathymetry.
                layerManager.AddLayer(LayerFactory.GridDataLayer(bathymetry));
                dialog = new DlgVisualization3D();
                GenericMapToolWindow.ShowToolWindow(dialog, layerManager, new MapControl { LayerManager = layerManager }, dockPanel, null);
                Application.DoEvents();
                Field<KryptonButton>(dialog, "kryptonButtonDoCut").PerformClick();
                Assert.True(PumpUntil(() => dockPanel.Contents.OfType<Window3D>().Any()));
                var window = dockPanel.Contents.OfType<Window3D>().Single();
                // The new 3-D window holds exactly one actor. It is visible and carries a lookup
                // table for its colours, and it is the visible actor named "bottom".
                var actor = Assert.Single(window.VtkControl.Actors);
                Assert.True(actor.Visibility);
                Assert.NotNull(actor.Mapper.LookupTable);
                Assert.Equal("bottom", Assert.Single(window.VtkObjectManager.VisibleActors).Name);
                window.Close();
            }
        }
    }
}

namespace CalviNor.Tests
{
    // 029's Lagrangian tools on the Lagrangian result file of the explorer's simulation: "Lagrangian Results"
    // (LagrangianPlume opens DlgGenerateLagrangianLayers) brings the ticked properties onto the map, an eulerian field as
    // a grid animation and a particle property as a particle animation, named as the tool lists them; "Refine Lagrangian
    // Grid Results" (DlgRefineLagrangianGridResults) averages the ticked particle property on a finer grid over the
    // chosen cells, each layer split in two, into a new result file.
    [Collection("Database")]
    public class LagrangianToolsTests : IDisposable
    {
        /// <summary>
        /// The database fixture's SetupError is asserted empty at the start of each test, so a
        /// database setup failure shows as that message.
        /// </summary>
        private readonly DatabaseFixture db;
        /// <summary>
        /// Project root for the test. It is removed in Dispose together with everything the tools
        /// wrote under it.
        /// </summary>
        private readonly string root = Path.Combine(Path.GetTempPath(), "calvinor-laglayers-" + Guid.NewGuid().ToString("N"));

        public LagrangianToolsTests(DatabaseFixture db)
        {
            this.db = db;
        }

        public void Dispose()
        {
            // Same cleanup as the vertical cut tests: close the leftover tool window and drop the
            // display clock's subscribers.
            var open = GenericMapToolWindow.CurrentToolWindow;
            if (open != null && !open.IsDisposed)
                open.Close();
            GenericMapToolWindow.CurrentToolWindow = null;
            // The map windows the tools opened stay subscribed to the process-wide display clock: drop them.
            typeof(CalviNor.Utils.DateTimeManager).GetField("DisplayTimeChanged", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .SetValue(CalviNor.Utils.DateTimeManager.Instance, null);
            try { Directory.Delete(root, true); } catch (IOException) { }
        }

        /// <summary>A MOHID Water project in the database, its DTM on the grid, with simulation 1 of the given modules.</summary>
        private Project SaveSimulation(Grid grid, params string[] modules)
        {
            // A unique project name keeps repeated runs from colliding in the database.
            var project = new Project(new NumericalModel(NumericalModel.ModelTypes.MohidWater)) { Name = "Spill project " + Guid.NewGuid().ToString("N"), RootDirectory = root };
            var simulation = new Simulation(1);
            project.AddSimulation(simulation);
            foreach (var module in modules)
                simulation.Modules.Add(new ModuleInSimulation { ModuleName = module, Simulation = simulation });
            // The data directory is created before the DTM file is saved into it.
            Directory.CreateDirectory(project.DataDirectory);
            project.DTMFile = Path.Combine(project.DataDirectory, "bathymetry.dat");
            new GridData(grid).SaveAs(project.DTMFile);
            using (var scope = BDManagerBaseClass.Instance.NewISessionScope(true))
            {
                // The model is saved first, then the project, within one session scope.
                scope.Save(project.Model);
                scope.Save(project);
            }
            return project;
        }

        [Fact]
        public void TheTickedEulerianAndParticlePropertiesOfTheSimulationComeOntoTheMap()
        {
            Assert.Equal(string.Empty, db.SetupError);
            var grid = Grid.BuildConstantGrid(-9, 38, 0, 0.01, 0.01, 3, 2, 4);
            var project = SaveSimulation(grid, "Lagrangian");
            // Two instants; three particles at depths n, 2n, 3n; the concentration of instant n at (i, j) is n * 10 + i + j.
            using (var writer = new HDFWriter(Path.Combine(project.ResDirectory, "Lagrangian_1.hdf5")))
            {
                writer.WriteGrid(grid, null, null);
                for (int n = 1; n <= 2; n++)
                {
                    string suffix = "_" + n.ToString("00000");
                    writer.WriteInstant(n, new DateTime(2023, 3, 1, n, 0, 0));
                    var concentration = new double[2, 3];
                    for (int i = 0; i < 2; i++)
                        for (int j = 0; j < 3; j++)
                            concentration[i, j] = n * 10 + i + j;
                    writer.WriteDataSet2D("/Results/concentration", "concentration" + suffix, concentration);
                    // Particle properties are 1-D arrays of three values, one per particle. The
                    // longitudes and latitudes place the particles inside the 3 x 2 grid.
                    foreach (var particle in new[] { Tuple.Create("Depth", new[] { n, 2.0 * n, 3.0 * n }),
                        Tuple.Create("Longitude", new[] { -8.995, -8.985, -8.975 }), Tuple.Create("Latitude", new[] { 38.005, 38.005, 38.015 }) })
                        writer.WriteRaw("/Results/" + particle.Item1, particle.Item1 + suffix, H5T.H5Type.NATIVE_DOUBLE, new H5Array<double>(particle.Item2), 3);
                }
            }

            var layerManager = new LayerManager(800, 600);
            using (var host = new Form())
            {
                var dockPanel = new DockPanel { Dock = DockStyle.Fill, Theme = new VS2005Theme(), DocumentStyle = DocumentStyle.DockingWindow };
                host.Controls.Add(dockPanel);
                host.Show();
                var window = new DlgGenerateLagrangianLayers();
                GenericMapToolWindow.ShowToolWindow(window, layerManager, new MapControl { LayerManager = layerManager }, dockPanel,
                    new ExplorerFake { CurrentProject = project, CurrentSimulation = project.Simulations[0] });
                Application.DoEvents();
                // Each binding source must list exactly one property. It is ticked through
                // reflection on that item's Selected property.
                foreach (var source in new[] { "eulerianPropertiesBindingSource", "particlePropertiesBindingSource" })
                {
                    var property = Assert.Single(Field<BindingSource>(window, source).List.Cast<object>());
                    property.GetType().GetProperty("Selected").SetValue(property, true);
                }
                // ClosingMessageBoxes runs the action, closes any message boxes it raises and
                // returns their messages, which must be none.
                var messages = ClosingMessageBoxes(() =>
                {
                    Field<KryptonButton>(window, "kryptonButton4").PerformClick();
                    // The tool's header group becomes enabled again once generation has finished.
                    Assert.True(PumpUntil(() => Field<KryptonHeaderGroup>(window, "kryptonHeaderGroup1").Enabled));
                });
                Assert.Empty(messages);
                window.Close();
            }

            // The layers are looked up by the names the tool gives them.
            var eulerian = Assert.IsType<HDFGridDataAnimation>(layerManager.GetLayerByName("Eulerian Concentration").Layer);
            var second = ((FastGridDataLayer)eulerian.Layers[1]).GridData;
            // Instant 2 at i = 1, j = 2: 2 * 10 + 1 + 2 = 23.
            Assert.Equal(2 * 10 + 1 + 2, second.Values[1, 2], 6);
            var particles = Assert.IsType<HDFParticleAnimation>(layerManager.GetLayerByName("Particle Depth [m]").Layer);
            Assert.Equal(new[] { new DateTime(2023, 3, 1, 1, 0, 0), new DateTime(2023, 3, 1, 2, 0, 0) }, particles.Instants);
        }

        [Fact]
        public void TheTickedParticlePropertyIsAveragedOnTheRefinedCellsOfTheChosenArea()
        {
            Assert.Equal(string.Empty, db.SetupError);
            // 3 x 3 cells of 0.01 degrees, one layer; three particles at the surface: two in the first refined cell
            // (temperatures 10 and 20), one in the third refined row and column (30).
            var grid = Grid.BuildConstantGrid(-9, 38, 0, 0.01, 0.01, 3, 3, 4);
            // The project carries both modules. The same file is then also copied as the
            // WaterProperties result of simulation 1.
            var project = SaveSimulation(grid, "Lagrangian", "WaterProperties");
            string lagrangian = Path.Combine(project.ResDirectory, "Lagrangian_1.hdf5");
            using (var writer = new HDFWriter(lagrangian))
            {
                writer.WriteGrid(grid, null, null);
                // A 3 x 3 x 1 mask with every cell water.
                writer.WriteDataSet3D("/Grid", "WaterPoints3D", new[,,] { { { 1 }, { 1 }, { 1 } }, { { 1 }, { 1 }, { 1 } }, { { 1 }, { 1 }, { 1 } } });
                writer.WriteInstant(1, new DateTime(2023, 3, 1, 1, 0, 0));
                foreach (var particle in new[] { Tuple.Create("temperature", new[] { 10.0, 20, 30 }),
                    Tuple.Create("Longitude", new[] { -8.9975, -8.997, -8.9875 }), Tuple.Create("Latitude", new[] { 38.0025, 38.003, 38.0125 }) })
                    writer.WriteRaw("/Results/" + particle.Item1, particle.Item1 + "_00001", H5T.H5Type.NATIVE_DOUBLE, new H5Array<double>(particle.Item2), 3);
            }
            File.Copy(lagrangian, Path.Combine(project.ResDirectory, "WaterProperties_1.hdf5"));

            var layerManager = new LayerManager(800, 600);
            using (var host = new Form())
            {
                var dockPanel = new DockPanel { Dock = DockStyle.Fill, Theme = new VS2005Theme(), DocumentStyle = DocumentStyle.DockingWindow };
                host.Controls.Add(dockPanel);
                host.Show();
                var window = new DlgRefineLagrangianGridResults();
                // Opening the tool must show no message boxes.
                Assert.Empty(ClosingMessageBoxes(() =>
                {
                    GenericMapToolWindow.ShowToolWindow(window, layerManager, new MapControl { LayerManager = layerManager }, dockPanel,
                        new ExplorerFake { CurrentProject = project, CurrentSimulation = project.Simulations[0] });
                    Application.DoEvents();
                }));
                // Cells 1 to 2 along both axes, each split in two (a limit past the other on the way is refused by a message).
                ClosingMessageBoxes(() =>
                {
                    // The messages collected while setting these limits are not checked.
                    foreach (var limit in new[] { Tuple.Create("xMax", 2), Tuple.Create("xMin", 1), Tuple.Create("yMax", 2), Tuple.Create("yMin", 1),
                        Tuple.Create("dxSplit", 2), Tuple.Create("dySplit", 2) })
                        Field<KryptonNumericUpDown>(window, limit.Item1).Value = limit.Item2;
                });
                // The property list must hold only the particle property, temperature.
                var properties = Field<KryptonCheckedListBox>(window, "kryptonCheckedListBox1");
                Assert.Equal(new object[] { "temperature" }, properties.Items.Cast<object>());
                properties.SetItemChecked(0, true);
                // A timer closes any DlgAddHDFPolygonLayer dialog that appears while the
                // refinement runs, so the test does not wait on it.
                var closer = new Timer { Interval = 100 };
                closer.Tick += (sender, e) => { foreach (var add in Application.OpenForms.OfType<DlgAddHDFPolygonLayer>().ToList()) add.Close(); };
                closer.Start();
                var messages = ClosingMessageBoxes(() =>
                {
                    Field<KryptonButton>(window, "kryptonButton2").PerformClick();
                    // The tool's output text box becomes enabled again when the refinement is
                    // done.
                    Assert.True(PumpUntil(() => Field<KryptonTextBox>(window, "kryptonTextBox2").Enabled));
                });
                closer.Stop();
                Assert.Empty(messages);
                window.Close();
            }

            using (var reader = new HDFReader(Path.Combine(project.ResDirectory, "LagrangianGridRefined_1.hdf5")))
            {
                var temperature = reader.ReadDataSet3D_D("/Results/temperature/temperature_00001");
                // Two cells split in two give 4 along each axis, and the one layer split in two
                // gives 2.
                Assert.Equal(new[] { 4, 4, 2 }, new[] { temperature.GetLength(0), temperature.GetLength(1), temperature.GetLength(2) });
                for (int i = 0; i < 4; i++)
                    for (int j = 0; j < 4; j++)
                    {
                        // Refined cells are 0.005 degrees wide from the grid origin. The first two
                        // particles at 0.0025 and 0.003 from it fall in cell (0, 0), averaging (10
                        // + 20) / 2 = 15. The third, at 0.0125 / 0.005 = 2.5, falls in (2, 2) with
                        // 30. Every other cell is 0. Only layer 1 holds values; layer 0 stays 0.
                        Assert.Equal(i == 0 && j == 0 ? 15 : i == 2 && j == 2 ? 30 : 0, temperature[i, j, 1], 6);
                        Assert.Equal(0, temperature[i, j, 0], 6);
                    }
            }
        }
    }
}
