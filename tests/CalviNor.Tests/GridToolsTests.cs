/*
 * Each test opens one explorer tool on a shared LayerManager and docks it in a shown form. It then
 * sets the tool's controls by their private field names and clicks its generate or process button.
 * Refusals are checked first, through the message boxes a click raises, while the output file is
 * still absent. A valid run is then pumped until its result appears on the map, and the written
 * file is read back through Grid, HDFFileHandler or ModuleTide and checked against numbers traced
 * from the inputs. Dispose closes the window held in the static CurrentToolWindow and clears what
 * the test left on the DateTimeManager singleton, so no test leaks into the next.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CalviNor.GIS.LayerManager;
using CalviNor.GIS.UI;
using CalviNor.Models.MohidWater.NumericalModel.Modules;
using CalviNor.Plugins.Modules.TidalTool;
using CalviNor.Shared.Business;
using CalviNor.Shared.Domain;
using ComponentFactory.Krypton.Toolkit;
using MOHID.Studio.Domain;
using MOHID.Studio.UI.Tools;
using NetTopologySuite.Geometries;
using SharpMap.Layers;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;
using static CalviNor.Tests.ToolWindowHelper;

namespace CalviNor.Tests
{
    // The grid, HDF and tide tools of MOHID Studio's explorer part (076 "Constant Spaced Grid", "Variable Spaced
    // Grid", "Nested Grid", "Interpolate", "Generate Tidal File"), each opened on a map as the Studio opens it and
    // driven through its window: the file it writes, read back, and the layer it adds to the map.
    // libnetcdf and the HDF5 files go through the one libhdf5: the HDF5 collection.
    [Collection("HDF5")]
    public class GridToolsTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test writes into its own fresh
        /// folder under the temp path.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "calvinor-gridtools-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The tools read their input layers from this manager and add their results to it, which
        /// is how the done conditions given to Run detect completion.
        /// </summary>
        private readonly LayerManager layerManager = new LayerManager(800, 600);
        private readonly Form form = new Form { Width = 1000, Height = 700 };
        /// <summary>
        /// The tools dock into this panel, which the constructor places on the form.
        /// </summary>
        private readonly DockPanel dockPanel = new DockPanel { Dock = DockStyle.Fill, Theme = new VS2005Theme(), DocumentStyle = DocumentStyle.DockingWindow };

        public GridToolsTests()
        {
            Directory.CreateDirectory(dir);
            form.Controls.Add(dockPanel);
            // The form is shown before any tool opens, so docking and message pumping happen on a
            // live window.
            form.Show();
        }

        /// <summary>
        /// Teardown order matters: the still open tool is closed before the form hosting its dock
        /// panel is disposed.
        /// </summary>
        public void Dispose()
        {
            var open = GenericMapToolWindow.CurrentToolWindow;
            if (open != null && !open.IsDisposed)
                open.Close();
            // CurrentToolWindow is static, so it is reset even when no tool opened; otherwise the
            // next test would find this test's window.
            GenericMapToolWindow.CurrentToolWindow = null;
            form.Dispose();
            // Sets the private DisplayTimeChanged backing field of the DateTimeManager singleton
            // to null, which drops every handler subscribed during this test so none of them
            // outlives it.
            typeof(CalviNor.Utils.DateTimeManager).GetField("DisplayTimeChanged", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .SetValue(CalviNor.Utils.DateTimeManager.Instance, null);
            // Only an IOException is swallowed, so a file still held open does not fail the test
            // at cleanup.
            try { Directory.Delete(dir, true); } catch (IOException) { }
        }

        /// <summary>Opens the tool as BasePluginTool does; the messages it shows (a refusal) are returned.</summary>
        private IList<string> Open(GenericMapToolWindow tool, CalviNor.Studio.API.IExplorerWindowAPI explorer = null)
        {
            // Each call gets a fresh MapControl on the same layer manager; a null explorer is
            // passed for tools that need no project selection.
            var messages = ClosingMessageBoxes(() => GenericMapToolWindow.ShowToolWindow(tool, layerManager, new MapControl { LayerManager = layerManager }, dockPanel, explorer));
            // Lets the tool's load and docking messages run before the test touches its controls.
            Application.DoEvents();
            return messages;
        }

        /// <summary>Clicks the button and pumps until the tool has finished; the messages it showed, in order.</summary>
        private static IList<string> Run(GenericMapToolWindow tool, string button, Func<bool> done)
        {
            return ClosingMessageBoxes(() =>
            {
                // The button is reached by its private field name, so renaming that designer field
                // breaks the tests.
                Field<KryptonButton>(tool, button).PerformClick();
                // Waits for the done condition within the limit of 30 given to PumpUntil; the
                // result may appear only after the tool's work has returned to the UI thread.
                PumpUntil(done, 30);
                // This condition never holds, so the pump runs for the whole short span and any
                // work queued after the result, such as a closing message box, still runs and is
                // captured.
                PumpUntil(() => false, 1);
            });
        }

        /// <summary>Clicks the button of a tool that refuses its input (at once, before any work): the messages.</summary>
        private static IList<string> Refused(GenericMapToolWindow tool, string button)
        {
            // There is no pumping here, because the refusal is raised within the click itself,
            // before any work starts.
            return ClosingMessageBoxes(() => Field<KryptonButton>(tool, button).PerformClick());
        }

        private string SaveGrid(Grid grid, string name)
        {
            // The grid is written inside the test folder, and its FileName is the path that the
            // layers and tools later refer to.
            grid.FileName = Path.Combine(dir, name);
            grid.Save();
            return grid.FileName;
        }

        [Fact]
        public void TheConstantSpacedGridIsWrittenFromItsOriginAndSpacingAndLoadedOnTheMap()
        {
            var tool = new DlgConstructConstantSpacedGrid();
            Open(tool);
            var output = Path.Combine(dir, "constant.grd");
            Field<KryptonComboBox>(tool, "kryptonComboBoxCoordinates").SelectedIndex = 2;
            Field<KryptonTextBox>(tool, "kryptonTextBoxOriginX").Text = "1000";
            Field<KryptonTextBox>(tool, "kryptonTextBoxOriginY").Text = "2000";
            // DX is set to zero first so the refusal can be checked; it is replaced by 100 before
            // the real run.
            Field<KryptonTextBox>(tool, "kryptonTextBoxDX").Text = "0";
            Field<KryptonTextBox>(tool, "kryptonTextBoxDY").Text = "50";
            Field<KryptonNumericUpDown>(tool, "kryptonNumericUpDownColumns").Value = 4;
            Field<KryptonNumericUpDown>(tool, "kryptonNumericUpDownRows").Value = 3;
            Field<KryptonTextBox>(tool, "fileNameTextBox").Text = output;

            // A cell without width is refused.
            Assert.Contains("DX and DY must be greater than zero.", Refused(tool, "kryptonButtonGenerate"));
            // The refusal comes before anything is written.
            Assert.False(File.Exists(output));

            Field<KryptonTextBox>(tool, "kryptonTextBoxDX").Text = "100";
            // The layer takes the output's file name without its extension, "constant", which is
            // what the done condition waits for.
            Run(tool, "kryptonButtonGenerate", () => layerManager.GetLayerByName("constant") != null);

            Assert.IsType<FastGridLayer>(layerManager.GetLayerByName("constant").Layer);
            var grid = new Grid(output);
            Assert.Equal(Grid.GridTypes.ConstantSpacing, grid.GridType);
            // IUB counts the 3 rows and JUB the 4 columns, so the corner arrays run from 0 to 3
            // and from 0 to 4.
            Assert.Equal(3, grid.IUB);
            Assert.Equal(4, grid.JUB);
            // Corner (1, 1) has X = 1000 + 1 * 100 = 1100, so columns advance by DX.
            Assert.Equal(1100, grid.ConnectionX[1, 1], 6);
            // The far corner (3, 4) has Y = 2000 + 3 * 50 = 2150, so rows advance by DY.
            Assert.Equal(2150, grid.ConnectionY[3, 4], 6);
        }

        [Fact]
        public void TheVariableSpacedGridTakesEachColumnAndRowWidthAndRepeatsAWidthGivenWithACount()
        {
            var tool = new DlgConstructVariableSpacedGrid();
            Open(tool);
            var output = Path.Combine(dir, "variable.grd");
            Field<KryptonComboBox>(tool, "kryptonComboBoxCoordinates").SelectedIndex = 2;
            Field<KryptonTextBox>(tool, "kryptonTextBoxOriginX").Text = "0";
            Field<KryptonTextBox>(tool, "kryptonTextBoxOriginY").Text = "0";
            // "2*100 50" gives two columns of 100, then one of 50, for three columns in all.
            Field<KryptonTextBox>(tool, "kryptonTextBoxDX").Text = "2*100 50";
            // Widths are separated by any whitespace, newlines included; the -20 is what makes
            // this input invalid.
            Field<KryptonTextBox>(tool, "kryptonTextBoxDY").Text = "10\n-20";
            Field<KryptonTextBox>(tool, "fileNameTextBox").Text = output;

            // A negative height is refused.
            Assert.Contains(Refused(tool, "kryptonButtonGenerate"), m => m.Contains("row heights"));
            Assert.False(File.Exists(output));

            Field<KryptonTextBox>(tool, "kryptonTextBoxDY").Text = "10\n20";
            Run(tool, "kryptonButtonGenerate", () => layerManager.GetLayerByName("variable") != null);

            Assert.NotNull(layerManager.GetLayerByName("variable"));
            var grid = new Grid(output);
            Assert.Equal(Grid.GridTypes.FromVector, grid.GridType);
            // Along row 0 the corner X values accumulate the widths 100, 100 and 50 from the
            // origin: 0, 100, 200, 250.
            Assert.Equal(new[] { 0.0, 100, 200, 250 }, Enumerable.Range(0, 4).Select(j => grid.ConnectionX[0, j]));
            // In the last corner column the corner Y values accumulate the heights 10 and 20: 0,
            // 10, 30.
            Assert.Equal(new[] { 0.0, 10, 30 }, Enumerable.Range(0, 3).Select(i => grid.ConnectionY[i, 3]));
        }

        [Fact]
        public void TheNestedGridSplitsTheWindowOfCellsOfAGridLayerIntoTheSelectedProjectsTerrainFolder()
        {
            // The parent's cells measure 0.1 in X and 0.2 in Y, starting from (-9.5, 38.4).
            var parent = SaveGrid(Grid.BuildConstantGrid(-9.5, 38.4, 0, 0.1, 0.2, 4, 3, 4), "parent.grd");
            layerManager.AddLayer(LayerFactory.GridLayer(parent, null));
            var project = new Project { Name = "Tagus", RootDirectory = Path.Combine(dir, "Tagus") };
            // The terrain folder is derived from RootDirectory and is created here, because the
            // tool proposes its output inside it.
            Directory.CreateDirectory(project.DigitalTerrainDirectory);
            var explorer = new ExplorerFake();

            // Without a selected project the tool does not open.
            Assert.Contains("Select a project first.", Open(new DlgConstructNestedGrid(), explorer));
            // A refused open leaves no current tool window behind.
            Assert.Null(GenericMapToolWindow.CurrentToolWindow);

            explorer.Select(project, null);
            var tool = new DlgConstructNestedGrid();
            Open(tool, explorer);
            var output = Path.Combine(project.DigitalTerrainDirectory, "parent_Nested.grd");
            // The proposed output is the parent's file name with "_Nested" appended, placed in the
            // selected project's terrain folder.
            Assert.Equal(output, Field<KryptonTextBox>(tool, "fileNameTextBox").Text);
            // Rows 2 to 3 and columns 2 to 3, each cell split in 2 x 2.
            Field<KryptonNumericUpDown>(tool, "kryptonNumericUpDownIMin").Value = 2;
            Field<KryptonNumericUpDown>(tool, "kryptonNumericUpDownIMax").Value = 3;
            Field<KryptonNumericUpDown>(tool, "kryptonNumericUpDownJMin").Value = 2;
            Field<KryptonNumericUpDown>(tool, "kryptonNumericUpDownJMax").Value = 3;
            Field<KryptonNumericUpDown>(tool, "kryptonNumericUpDownFactor").Value = 2;
            Run(tool, "kryptonButtonGenerate", () => layerManager.GetLayerByName("parent_Nested") != null);

            var nested = new Grid(output);
            Assert.Equal(Grid.GridTypes.ConstantSpacing, nested.GridType);
            // Two parent rows times a factor of 2 give 4 nested rows, and the same holds for the
            // two columns.
            Assert.Equal(4, nested.IUB);
            Assert.Equal(4, nested.JUB);
            Assert.Equal(4, nested.Coord_tip);
            // The window bounds are 1-based: column 2 starts at -9.5 + 1 * 0.1 = -9.4, and row 2
            // starts at 38.4 + 1 * 0.2 = 38.6.
            Assert.Equal(-9.4, nested.ConnectionX[0, 0], 9);
            Assert.Equal(38.6, nested.ConnectionY[0, 0], 9);
            // A factor of 2 halves the spacing, so nested cells are 0.05 wide and 0.1 high: -9.4 +
            // 0.05 = -9.35.
            Assert.Equal(-9.35, nested.ConnectionX[0, 1], 9);
            // Two parent rows of 0.2 end at 38.6 + 0.4 = 39.0, the same corner reached by 4 nested
            // rows of 0.1.
            Assert.Equal(39.0, nested.ConnectionY[4, 4], 9);
            // Two parent columns of 0.1 end at -9.4 + 0.2 = -9.2.
            Assert.Equal(-9.2, nested.ConnectionX[4, 4], 9);
        }

        [Fact]
        public void AnHDFFileIsInterpolatedOntoTheGridOfAGridDataLayerInstantByInstant()
        {
            // The source: 2 x 2 cells of 0.2 degrees from (-9, 38), two instants of temperature 10 * n + 2 * i + j.
            var sourceGrid = Grid.BuildConstantGrid(-9, 38, 0, 0.2, 0.2, 2, 2, 4);
            var fields = new List<GridData>();
            for (int n = 1; n <= 2; n++)
            {
                // The instants are one hour apart, with n as the hour, so each field can later be
                // fetched back by its instant.
                var field = new GridData(sourceGrid) { Instant = new DateTime(2024, 5, 1, n, 0, 0) };
                for (int i = 0; i < 2; i++)
                    for (int j = 0; j < 2; j++)
                        field.Values[i, j] = 10 * n + 2 * i + j;
                fields.Add(field);
            }
            var input = Path.Combine(dir, "results.hdf5");
            HDFFileHandler.WriteGridBasedHDFFile(input, new Parameter("temperature"), fields);
            // The target: 4 x 4 cells of 0.1 degrees over it, depths 5.
            var bathymetry = new GridData(Grid.BuildConstantGrid(-9, 38, 0, 0.1, 0.1, 4, 4, 4), 5);
            var target = Path.Combine(dir, "fine.dat");
            bathymetry.SaveAs(target);
            // The tool interpolates onto the grid of this grid data layer, which is read from the
            // saved data file.
            layerManager.AddLayer(LayerFactory.GridDataLayer(target));

            var tool = new DlgInterpolateHDF();
            Open(tool);
            var notHDF = Path.Combine(dir, "notes.txt");
            // A plain text file exercises the check that the input is a grid based HDF file.
            File.WriteAllText(notHDF, "not an HDF file");
            Field<KryptonTextBox>(tool, "kryptonTextBoxInput").Text = notHDF;
            Assert.Contains(Refused(tool, "kryptonButtonbtnProcess"), m => m.StartsWith("The file is not a grid based HDF file."));

            var output = Path.Combine(dir, "fine.hdf5");
            Field<KryptonTextBox>(tool, "kryptonTextBoxInput").Text = input;
            // The combobox index is set from the enum's value, which relies on the items following
            // the order of GridInterpolationMethods.
            Field<KryptonComboBox>(tool, "kryptonComboBoxMethod").SelectedIndex = (int)GridDataFactory.GridInterpolationMethods.MIN;
            Field<KryptonTextBox>(tool, "fileNameTextBox").Text = output;
            // The run is done once a layer whose FileName is the output exists.
            Run(tool, "kryptonButtonbtnProcess", () => layerManager.Layers.Any(l => l.FileName == output));

            Assert.IsType<HDFGridDataAnimation>(layerManager.Layers.Single(l => l.FileName == output).Layer);
            // The fine cell (3, 1) lies in the source cell (1, 0): 10 * n + 2.
            var second = HDFFileHandler.GetGridDataFromHDFFile(output, new Parameter("temperature"), new DateTime(2024, 5, 1, 2, 0, 0));
            // The output keeps the 4 rows of the target grid.
            Assert.Equal(4, second.Grid.IUB);
            // Each fine cell lies wholly inside one source cell, so MIN yields that cell's value.
            // Fine cell (3, 1) spans Y 38.3 to 38.4 and X -8.9 to -8.8, inside source cell (1, 0),
            // giving 10 * 2 + 2 = 22 at the second instant.
            Assert.Equal(22, second.Values[3, 1], 9);
            // Fine cell (2, 3) spans Y 38.2 to 38.3 and X -8.7 to -8.6, inside source cell (1, 1),
            // giving 20 + 2 + 1 = 23.
            Assert.Equal(23, second.Values[2, 3], 9);
            // The first instant is interpolated as well: the same cell holds 10 * 1 + 2 = 12.
            Assert.Equal(12, HDFFileHandler.GetGridDataFromHDFFile(output, new Parameter("temperature"), new DateTime(2024, 5, 1, 1, 0, 0)).Values[3, 1], 9);
        }

        private const string NetCDF = "libnetcdf.so.19";
        [DllImport(NetCDF)] private static extern int nc_create(string path, int mode, out int ncid);
        [DllImport(NetCDF)] private static extern int nc_def_dim(int ncid, string name, UIntPtr length, out int dimid);
        [DllImport(NetCDF)] private static extern int nc_def_var(int ncid, string name, int type, int ndims, int[] dimids, out int varid);
        [DllImport(NetCDF)] private static extern int nc_put_att_text(int ncid, int varid, string name, UIntPtr length, string text);
        [DllImport(NetCDF)] private static extern int nc_put_att_double(int ncid, int varid, string name, int type, UIntPtr length, double[] values);
        [DllImport(NetCDF)] private static extern int nc_enddef(int ncid);
        [DllImport(NetCDF)] private static extern int nc_put_var_double(int ncid, int varid, double[] values);
        [DllImport(NetCDF)] private static extern int nc_close(int ncid);

        /// <summary>
        /// A FES-like constituent file: longitudes 350, 351, 352 (as -10 to -8), latitudes 38, 39, amplitude (cm)
        /// and phase (degrees) stored latitude by latitude, the node (39, 352) on land (fill value).
        /// </summary>
        private string FESFile(string name, double[] amplitude, double[] phase)
        {
            var path = Path.Combine(dir, name);
            int nc, lat, lon, vlat, vlon, amp, pha;
            // The id returned by create is taken by every later call, and the file is written
            // inside the test folder.
            Assert.Equal(0, nc_create(path, 0, out nc));
            nc_def_dim(nc, "lat", (UIntPtr)2, out lat);
            nc_def_dim(nc, "lon", (UIntPtr)3, out lon);
            nc_def_var(nc, "lat", 6, 1, new[] { lat }, out vlat);
            nc_def_var(nc, "lon", 6, 1, new[] { lon }, out vlon);
            // Amplitude and phase are 2-D over (lat, lon), so their six values run across the
            // three longitudes for latitude 38, then for latitude 39.
            nc_def_var(nc, "amplitude", 5, 2, new[] { lat, lon }, out amp);
            nc_def_var(nc, "phase", 5, 2, new[] { lat, lon }, out pha);
            nc_put_att_text(nc, amp, "units", (UIntPtr)2, "cm");
            // The sixth value of an array, node (39, 352), is set to this fill value wherever that
            // node is meant to be land.
            nc_put_att_double(nc, amp, "_FillValue", 5, (UIntPtr)1, new[] { 1e10 });
            nc_put_att_double(nc, pha, "_FillValue", 5, (UIntPtr)1, new[] { 1e10 });
            // Definitions must be ended with nc_enddef before any data can be written.
            Assert.Equal(0, nc_enddef(nc));
            nc_put_var_double(nc, vlat, new[] { 38.0, 39 });
            nc_put_var_double(nc, vlon, new[] { 350.0, 351, 352 });
            nc_put_var_double(nc, amp, amplitude);
            nc_put_var_double(nc, pha, phase);
            Assert.Equal(0, nc_close(nc));
            return path;
        }

        [Fact]
        public void TheTideFileHoldsTheFESConstituentsInterpolatedAtThePointsOfAPointLayer()
        {
            // M2 is 100, 120 and 140 cm at latitude 38, then 200 and 220 cm at latitude 39 with
            // the land node filled; its phase is 60 everywhere.
            var m2 = FESFile("m2.nc", new[] { 100.0, 120, 140, 200, 220, 1e10 }, new[] { 60.0, 60, 60, 60, 60, 1e10 });
            // K1 is 10 cm at every node, including the node that is land in M2, with phase 350 at
            // latitude 38 and 10 at latitude 39.
            var k1 = FESFile("K1_FES.nc", new[] { 10.0, 10, 10, 10, 10, 10 }, new[] { 350.0, 350, 350, 10, 10, 10 });
            var points = new NamedGeometryCollection { Proj4String = LayerManager.WGS84_Proj4String };
            points.AddNamedGeometry(new NamedGeometry("Cascais", new Point(-9.5, 38.25)));
            // The point (-8, 39) falls on node (352, 39), which is land in M2.
            points.AddNamedGeometry(new NamedGeometry("Land", new Point(-8, 39)));
            var pointsFile = Path.Combine(dir, "gauges.xml");
            points.SaveAs(pointsFile);
            layerManager.AddLayer(LayerFactory.GeometryLayer(pointsFile, null));

            var tool = new DlgTidalTool();
            Open(tool);
            var output = Path.Combine(dir, "tide.dat");
            Field<KryptonTextBox>(tool, "fileNameTextBox").Text = output;
            // This reference level is expected back as each gauge's RefLevel.
            Field<KryptonTextBox>(tool, "kryptonTextBoxRefLevel").Text = "2.08";
            // Without a FES file there is nothing to give.
            Assert.Contains("Add the FES NetCDF file of each constituent.", Refused(tool, "kryptonButtonbtnProcess"));

            var files = Field<KryptonListBox>(tool, "kryptonListBoxFiles");
            files.Items.Add(m2);
            files.Items.Add(k1);
            var input = Field<KryptonHeaderGroup>(tool, "kryptonHeaderGroup1");
            // The input group being enabled again is taken as the end of processing, together with
            // the output file existing.
            var messages = Run(tool, "kryptonButtonbtnProcess", () => File.Exists(output) && input.Enabled);
            // A single summary message reports the created file and names the point left without
            // M2.
            Assert.Contains(messages, m => m.StartsWith("Tide file created") && m.Contains("Land: no M2 data"));

            var tide = new ModuleTide();
            // The test requires ModuleTide to read the file with an empty return.
            Assert.Equal("", tide.ReadFromFile(output));
            var cascais = tide.TideGauges.Single(g => g.Name == "Cascais");
            Assert.Equal(-9.5, cascais.Longitude[0], 9);
            Assert.Equal(2.08, cascais.RefLevel, 9);
            // M2 between lon 350.5 (110 cm) at 38 and (210 cm) at 39, a quarter of the way up: 1.35 m at 60 degrees.
            var m2At = cascais.TideComponents.Single(c => c.DarwinName == "M2");
            // The file holds metres: the 135 cm interpolated from the cm data appears as 1.35.
            Assert.Equal(1.35, m2At.Amplitude, 9);
            Assert.Equal(60, m2At.Phase, 9);
            // K1 of 10 cm at 350 degrees in the south and 10 degrees in the north, a quarter of the way up: taken on
            // the complex form, about 355 degrees (not 260, the mean of the numbers), the amplitude a little less.
            var k1At = cascais.TideComponents.Single(c => c.DarwinName == "K1");
            // Traced: 0.75 * 10 cm at 350 degrees plus 0.25 * 10 cm at 10 degrees gives (9.85,
            // -0.87). That is an angle of -5.0 degrees, which is 355.0.
            Assert.InRange(k1At.Phase, 354.9, 355.1);
            // The magnitude of (9.85, -0.87) is 9.89 cm, or 0.0989 m.
            Assert.InRange(k1At.Amplitude, 0.098, 0.1);
            // The land point has the K1 of its node and no M2.
            var land = tide.TideGauges.Single(g => g.Name == "Land");
            // A gauge keeps only the constituents that have data at its node, so a node that is
            // land in M2 alone drops only M2.
            Assert.Equal(new[] { "K1" }, land.TideComponents.Select(c => c.DarwinName));
        }
    }
}
