/*
 * Drives the SWAN conversion windows the way a user would. Each test writes its input files into a
 * temporary folder of its own, then opens the window. Map tools are docked through
 * GenericMapToolWindow, and the SWAN-to-MOHID dialog is simply shown. The test fills Krypton
 * controls found by field name through ToolWindowHelper.Field, presses the button inside
 * ClosingMessageBoxes, and checks both the captured message texts and the files written. The
 * results tests also save a project and simulation in the database, so the windows find them
 * through the ExplorerFake. Dispose closes the tool window GenericMapToolWindow still holds and
 * clears that static, so no test inherits a window.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CalviNor.GIS.LayerManager;
using CalviNor.GIS.UI;
using CalviNor.Shared.Business;
using CalviNor.Plugins.Tools.SWAN;
using CalviNor.Shared.Domain;
using CalviNor.Utils.HDF;
using ComponentFactory.Krypton.Toolkit;
using MOHID.Studio.Domain;
using MOHID.Studio.UI.Tools;
using PT.FrameworkIntegration.DAL;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;
using static CalviNor.Tests.ToolWindowHelper;

namespace CalviNor.Tests
{
    // 028's bathymetry tools: "MOHID Bathymetry to SWAN" (DlgConvertMohidBathymetryToSWAN) writes the SWAN
    // bottom file of a MOHID bathymetry layer of the map, headed by the SWAN grid commands; "SWAN Bathymetry
    // to MOHID" (DlgConvertSWANBathymetryToMohid) reads a bottom file as a SWAN command file describes it back
    // into a MOHID bathymetry with the same values.
    [Collection("HDF5")]
    public class SWANToolsTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance of the class for every test, so each test gets its own
        /// Guid-named folder and tests never share files.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "calvinor-swantools-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Path of the MOHID bathymetry the constructor writes; every test in this class reads it.
        /// </summary>
        private readonly string bathymetry;

        // 3 rows x 4 columns of 100 m cells from (1000, 2000).
        private static double Depth(int i, int j)
        {
            // Each cell gets a distinct depth, so a swapped row or a transposed grid would fail
            // the comparisons, e.g. Depth(2, 3) = 10 + 5 + 0.75 = 15.75.
            return 10 + 2.5 * i + 0.25 * j;
        }

        public SWANToolsTests()
        {
            Directory.CreateDirectory(folder);
            bathymetry = Path.Combine(folder, "bay.dat");
            // The column count 4 is passed before the row count 3, while Values is indexed [row,
            // column]; the round trip later expects IUB 3 and JUB 4.
            var grid = Grid.BuildConstantGrid(1000, 2000, 0, 100, 100, 4, 3, 5);
            var data = new GridData(grid);
            for (int i = 0; i < 3; i++)
                for (int j = 0; j < 4; j++)
                    data.Values[i, j] = Depth(i, j);
            data.SaveAs(bathymetry);
        }

        public void Dispose()
        {
            // CurrentToolWindow is static and outlives the test, so a window left open by a failed
            // assertion is closed here and the reference cleared.
            var open = GenericMapToolWindow.CurrentToolWindow;
            if (open != null && !open.IsDisposed)
                open.Close();
            GenericMapToolWindow.CurrentToolWindow = null;
            // Only IOException is swallowed, so a folder still held open does not turn a passed
            // test into a failure; other exceptions still propagate.
            try { Directory.Delete(folder, true); } catch (IOException) { }
        }

        /// <summary>The MOHID to SWAN window of the tool on a map with the bathymetry layer, in file mode.</summary>
        private static DlgConvertMohidBathymetryToSWAN OpenMohidToSwan(Form host, string bathymetryFile)
        {
            // The layer manager holds only the bathymetry layer, so that is the only grid layer on
            // the map the window is opened with.
            var layerManager = new LayerManager(800, 600);
            layerManager.AddLayer(LayerFactory.GridDataLayer(bathymetryFile));
            // ShowToolWindow docks the window into this panel, which is placed in the host form
            // and shown first.
            var dockPanel = new DockPanel { Dock = DockStyle.Fill, Theme = new VS2005Theme(), DocumentStyle = DocumentStyle.DockingWindow };
            host.Controls.Add(dockPanel);
            host.Show();
            var window = new DlgConvertMohidBathymetryToSWAN();
            // The ExplorerFake carries no project here; the bathymetry comes from the map layer
            // alone.
            GenericMapToolWindow.ShowToolWindow(window, layerManager, new MapControl { LayerManager = layerManager }, dockPanel, new ExplorerFake());
            // Pumps the queued window messages so the docked window has finished showing before
            // its controls are changed.
            Application.DoEvents();
            Field<KryptonRadioButton>(window, "kryptonRadioButton2").Checked = true;
            return window;
        }

        [Fact]
        public void AMohidBathymetryGoesToSwanAndBackWithItsValues()
        {
            // This path is both the destination of the first conversion and the bottom file the
            // second conversion reads.
            string bottom = Path.Combine(folder, "bay.bty");
            using (var host = new Form())
            {
                var toSwan = OpenMohidToSwan(host, bathymetry);
                Field<KryptonTextBox>(toSwan, "kryptonTextBox3").Text = bottom;
                // ClosingMessageBoxes runs the click and returns the text of every message box
                // shown meanwhile, closing each; a success therefore produces exactly one text.
                var messages = ClosingMessageBoxes(() => Field<KryptonButton>(toSwan, "kryptonButton4").PerformClick());
                Assert.Equal(new[] { "File successfully converted." }, messages);
                // The tool window is closed inside the using block, before the host form that
                // contains its dock panel is disposed.
                toSwan.Close();
            }

            // The bottom file: the SWAN commands of its grid, then the depths top row first.
            var lines = File.ReadAllLines(bottom);
            // lines[0] is not checked exactly, and lines[2] holds the CGRID command with a marker
            // text that is stripped before it is reused below.
            Assert.Equal("COORD CART", lines[1]);
            Assert.StartsWith("INPGRID BOTTOM REG ", lines[3]);
            Assert.StartsWith("READ BOT 1 ", lines[4]);
            // The first data line is the top row, i = 2: Depth(2, j) gives 15, 15.25, 15.5, 15.75.
            // Empty entries are dropped because values may be padded with several spaces.
            Assert.Equal(Enumerable.Range(0, 4).Select(j => Depth(2, j)), lines[5].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(double.Parse));

            // A SWAN command file with those commands, reading the bottom file where it is.
            string swan = Path.Combine(folder, "SWAN_1.dat");
            // In READ BOT 1 '…' 1 5 FREE, the SWAN fields after the name are idla 1 and five
            // header lines, so the reader skips exactly the five command lines, lines[0] to
            // lines[4], that head the bottom file.
            File.WriteAllLines(swan, new[] { lines[1], lines[2].Replace(" [Use your custom commands hereafter]", ""), lines[3],
                "READ BOT 1 '" + bottom + "' 1 5 FREE", "COMPUTE", "STOP" });
            string back = Path.Combine(folder, "bay_back.dat");
            // This dialog is not a docked tool window; it is shown on its own and disposed by the
            // using block.
            using (var toMohid = new DlgConvertSWANBathymetryToMohid())
            {
                toMohid.Show();
                // kryptonTextBox1 takes the bottom file, kryptonTextBox3 the SWAN command file and
                // kryptonTextBox2 the MOHID destination.
                Field<KryptonTextBox>(toMohid, "kryptonTextBox1").Text = bottom;
                Field<KryptonTextBox>(toMohid, "kryptonTextBox3").Text = swan;
                Field<KryptonTextBox>(toMohid, "kryptonTextBox2").Text = back;
                var messages = ClosingMessageBoxes(() => Field<KryptonButton>(toMohid, "kryptonButtonConvert").PerformClick());
                Assert.Equal(new[] { "File successfully converted." }, messages);
            }

            // Reading the result back checks the grid bounds as well as the values: IUB 3 rows and
            // JUB 4 columns, as in the source.
            var result = new GridData(back);
            Assert.Equal(3, result.Grid.IUB);
            Assert.Equal(4, result.Grid.JUB);
            // Values pass through text, so they are compared to six decimal places.
            for (int i = 0; i < 3; i++)
                for (int j = 0; j < 4; j++)
                    Assert.Equal(Depth(i, j), result.Values[i, j], 6);
        }

        [Fact]
        public void TheToolsRefuseAMissingDestinationAndABottomFileTheSwanFileDoesNotRead()
        {
            using (var host = new Form())
            {
                var toSwan = OpenMohidToSwan(host, bathymetry);
                // An empty destination must be refused with its own message before any conversion
                // runs.
                Field<KryptonTextBox>(toSwan, "kryptonTextBox3").Text = "";
                Assert.Equal(new[] { "No destination file name given" },
                    ClosingMessageBoxes(() => Field<KryptonButton>(toSwan, "kryptonButton4").PerformClick()));
                toSwan.Close();
            }

            // other.bot is given to the tool, but the SWAN file reads bay.bot, so the two names do
            // not match.
            string bottom = Path.Combine(folder, "other.bot");
            // The content is never read by the converter in this case; only the file names are
            // compared.
            File.WriteAllLines(bottom, new[] { "1 2", "3 4" });
            string swan = Path.Combine(folder, "SWAN_2.dat");
            // READ BOT here has no header lines and an absolute path to bay.bot in the same
            // folder.
            File.WriteAllLines(swan, new[] { "COORD CART", "CGRID REG 0 0 0 100 100 1 1", "INPGRID BOTTOM REG 0 0 0 1 1 100 100 EXCEPTION -99.",
                "READ BOT 1 '" + Path.Combine(folder, "bay.bot") + "' 1 0 FREE", "COMPUTE", "STOP" });
            using (var toMohid = new DlgConvertSWANBathymetryToMohid())
            {
                toMohid.Show();
                Field<KryptonTextBox>(toMohid, "kryptonTextBox1").Text = bottom;
                Field<KryptonTextBox>(toMohid, "kryptonTextBox3").Text = swan;
                Field<KryptonTextBox>(toMohid, "kryptonTextBox2").Text = Path.Combine(folder, "other.dat");
                // The expected text is exact, including the space before the newline.
                Assert.Equal(new[] { "File conversion failed \nBathymetry file to convert and the file in SWAN data file do not match" },
                    ClosingMessageBoxes(() => Field<KryptonButton>(toMohid, "kryptonButtonConvert").PerformClick()));
            }
            // The refused conversion must leave no destination file behind.
            Assert.False(File.Exists(Path.Combine(folder, "other.dat")));
        }
    }

    // 028's "SWAN Table and TimeSeries to MOHID" (DlgConvertSWANResultsToMohid): the point tables a SWAN simulation
    // of the explorer writes (its SWAN data file names them) become MOHID time series files, one per column.
    [Collection("Database")]
    public class SWANResultsToolTests : IDisposable
    {
        /// <summary>
        /// The shared database fixture; SetupError is empty when the database was prepared without
        /// error.
        /// </summary>
        private readonly DatabaseFixture db;
        /// <summary>
        /// The project root; Dispose deletes it and everything the project directories put under
        /// it.
        /// </summary>
        private readonly string root = Path.Combine(Path.GetTempPath(), "calvinor-swanres-" + Guid.NewGuid().ToString("N"));

        public SWANResultsToolTests(DatabaseFixture db)
        {
            this.db = db;
        }

        public void Dispose()
        {
            var open = GenericMapToolWindow.CurrentToolWindow;
            if (open != null && !open.IsDisposed)
                open.Close();
            GenericMapToolWindow.CurrentToolWindow = null;
            try { Directory.Delete(root, true); } catch (IOException) { }
        }

        [Fact]
        public void TheSwanPointTablesOfTheSimulationBecomeMohidTimeSeries()
        {
            // Checked first so a failed database setup reports its own message instead of a later,
            // unrelated failure.
            Assert.Equal(string.Empty, db.SetupError);
            // The Guid in the name keeps this project distinct from projects saved by earlier runs
            // in the same database.
            var project = new Project(new NumericalModel(NumericalModel.ModelTypes.Other) { ModelName = "SWAN" }) { Name = "SWAN project " + Guid.NewGuid().ToString("N"), RootDirectory = root };
            var simulation = new Simulation(1);
            project.AddSimulation(simulation);
            simulation.Modules.Add(new ModuleInSimulation { ModuleName = "SWAN", Simulation = simulation });
            // The model is saved before the project that refers to it.
            using (var scope = BDManagerBaseClass.Instance.NewISessionScope(true))
            {
                scope.Save(project.Model);
                scope.Save(project);
            }
            // DataDirectory and ExeDirectory are derived from RootDirectory and must exist before
            // the files below are written into them.
            Directory.CreateDirectory(project.DataDirectory);
            Directory.CreateDirectory(project.ExeDirectory);
            // The file name carries simulation number 1. The TABLE of point P1 writes p1.tab with
            // TIME and HSIGN hourly, and COMPUTE runs from 00:00 to 02:00, which gives three
            // instants.
            File.WriteAllLines(Path.Combine(project.DataDirectory, "SWAN_1.dat"), new[] { "POINTS 'P1' 1000 2000",
                "TABLE 'P1' HEAD 'p1.tab' TIME HSIGN OUTPUT 20230301.000000 1 HR", "COMPUTE NONSTAT 20230301.000000 1 HR 20230301.020000", "STOP" });
            // The table sits in ExeDirectory with seven % header lines, then one row per hour:
            // 1.25 at 00:00, 1.50 at 01:00 and 1.75 at 02:00. The Hsig column name ends up in the
            // output file name.
            File.WriteAllLines(Path.Combine(project.ExeDirectory, "p1.tab"), new[] { "%", "%", "% Run:1  Table:P1", "%",
                "%       Time            Hsig", "%       [ ]             [m]", "%",
                "20230301.000000      1.25", "20230301.010000      1.50", "20230301.020000      1.75" });
            string ts = Path.Combine(root, "ts");
            Directory.CreateDirectory(ts);

            using (var host = new Form())
            {
                var dockPanel = new DockPanel { Dock = DockStyle.Fill, Theme = new VS2005Theme(), DocumentStyle = DocumentStyle.DockingWindow };
                host.Controls.Add(dockPanel);
                host.Show();
                var layerManager = new LayerManager(800, 600);
                var window = new DlgConvertSWANResultsToMohid();
                var explorer = new ExplorerFake { CurrentProject = project, CurrentSimulation = simulation };
                // The explorer hands the tool the current project and simulation, which is how the
                // tool locates SWAN_1.dat and p1.tab.
                GenericMapToolWindow.ShowToolWindow(window, layerManager, new MapControl { LayerManager = layerManager }, dockPanel, explorer);
                Application.DoEvents();
                Field<KryptonTextBox>(window, "kryptonTextBoxFolderSaveTS").Text = ts;
                // The wait runs inside ClosingMessageBoxes, so the message box shown when the
                // conversion ends is captured. PumpUntil returns false if kryptonHeaderGroup1 is
                // never enabled again.
                var messages = ClosingMessageBoxes(() =>
                {
                    Field<KryptonButton>(window, "kryptonButton4").PerformClick();
                    Assert.True(PumpUntil(() => Field<KryptonHeaderGroup>(window, "kryptonHeaderGroup1").Enabled));
                });
                Assert.Equal(new[] { "Convert finished successfully!" }, messages);
                window.Close();
            }

            // One series file per table column, named from the table file stem and the column
            // header: p1 plus Hsig.
            var series = Assert.Single(TimeSeriesHandler.GetFromASCIIFile(Path.Combine(ts, "p1_Hsig.srsw")));
            // Values are ordered by instant because their order within the file is not asserted.
            Assert.Equal(new[] { 1.25, 1.5, 1.75 }, series.Values.OrderBy(v => v.Instant).Select(v => v.Value));
            // The last instant, 02:00, is the COMPUTE end time.
            Assert.Equal(new DateTime(2023, 3, 1, 2, 0, 0), series.Values.Max(v => v.Instant));
        }

        [Fact]
        public void TheWaterLevelOfAMohidWaterSimulationBecomesSwanInputFilesListedForTheSwanProject()
        {
            Assert.Equal(string.Empty, db.SetupError);
            var project = new Project(new NumericalModel(NumericalModel.ModelTypes.MohidWater)) { Name = "Water project " + Guid.NewGuid().ToString("N"), RootDirectory = root };
            var simulation = new Simulation(1);
            project.AddSimulation(simulation);
            // The Model and Hydrodynamic modules match the Model_1.dat and Hydrodynamic_1.dat
            // files written below, which give the run period and the output interval.
            foreach (var module in new[] { "Model", "Hydrodynamic" })
                simulation.Modules.Add(new ModuleInSimulation { ModuleName = module, Simulation = simulation });
            Directory.CreateDirectory(project.DataDirectory);
            Directory.CreateDirectory(project.ExeDirectory);
            // 2 rows x 3 columns of geographic cells; the water level of instant n at (i, j) is n + i / 10 + j / 100.
            var grid = Grid.BuildConstantGrid(-9, 38, 0, 0.01, 0.01, 3, 2, 4);
            // DTMFile points at the bathymetry grid saved here, on the same grid as the results.
            project.DTMFile = Path.Combine(project.DataDirectory, "bathymetry.dat");
            new GridData(grid).SaveAs(project.DTMFile);
            // The run covers 00:00 to 02:00 with output every 3600 s, which is three instants.
            File.WriteAllLines(Path.Combine(project.DataDirectory, "Model_1.dat"), new[] { "START : 2023 3 1 0 0 0", "END : 2023 3 1 2 0 0" });
            File.WriteAllLines(Path.Combine(project.DataDirectory, "Hydrodynamic_1.dat"), new[] { "OUTPUT_TIME : 0 3600" });
            using (var writer = new HDFWriter(Path.Combine(project.ResDirectory, "Hydrodynamic_1.hdf5")))
            {
                writer.WriteGrid(grid, null, null);
                for (int n = 1; n <= 3; n++)
                {
                    // Instant n is written at hour n - 1, so instant 2 is 01:00.
                    writer.WriteInstant(n, new DateTime(2023, 3, 1, n - 1, 0, 0));
                    var level = new double[2, 3];
                    for (int i = 0; i < 2; i++)
                        for (int j = 0; j < 3; j++)
                            level[i, j] = n + i / 10.0 + j / 100.0;
                    // Dataset names carry the instant number in five digits, e.g. water
                    // level_00002.
                    writer.WriteDataSet2D("/Results/water level", "water level_" + n.ToString("00000"), level);
                }
            }
            using (var scope = BDManagerBaseClass.Instance.NewISessionScope(true))
            {
                scope.Save(project.Model);
                scope.Save(project);
            }

            using (var host = new Form())
            {
                var dockPanel = new DockPanel { Dock = DockStyle.Fill, Theme = new VS2005Theme(), DocumentStyle = DocumentStyle.DockingWindow };
                host.Controls.Add(dockPanel);
                host.Show();
                var layerManager = new LayerManager(800, 600);
                var window = new DlgConvertMohidResultsToSWAN();
                var explorer = new ExplorerFake { CurrentProject = project, CurrentSimulation = simulation };
                GenericMapToolWindow.ShowToolWindow(window, layerManager, new MapControl { LayerManager = layerManager }, dockPanel, explorer);
                Application.DoEvents();
                // water level is the only property offered; its Selected flag is set by reflection
                // because the item type is not named here.
                var level = Assert.Single(Field<BindingSource>(window, "hydroPropertiesBindingSource").List.Cast<object>());
                level.GetType().GetProperty("Selected").SetValue(level, true);
                var messages = ClosingMessageBoxes(() =>
                {
                    Field<KryptonButton>(window, "kryptonButton4").PerformClick();
                    Assert.True(PumpUntil(() => Field<KryptonHeaderGroup>(window, "kryptonHeaderGroup1").Enabled));
                });
                // The expected message is exact, including the missing space before the quote.
                Assert.Equal(new[] { "Convert finished successfully!\n\nTo run SWAN model, the converted files should be placed in folder'\\GD\\BC' of SWAN project" }, messages);
                window.Close();
            }

            // WL.ini lists one file per hour, relative to ..\GD\BC; for h = 1 it is
            // ..\GD\BC\WL_20230301010000.txt.
            Assert.Equal(new[] { 0, 1, 2 }.Select(h => "..\\GD\\BC\\WL_2023030" + "1" + h.ToString("00") + "0000.txt"), File.ReadAllLines(Path.Combine(project.ResDirectory, "WL.ini")));
            // The 01:00 file holds instant 2.
            var rows = File.ReadAllLines(Path.Combine(project.ResDirectory, "WL_20230301010000.txt"));
            Assert.Equal(2, rows.Length);
            // File rows follow i upward. For row i = 1 of instant 2 the values are 2.1, 2.11 and
            // 2.12.
            for (int i = 0; i < 2; i++)
                Assert.Equal(Enumerable.Range(0, 3).Select(j => 2 + i / 10.0 + j / 100.0), rows[i].Split(' ').Select(double.Parse));
        }
    }
}
