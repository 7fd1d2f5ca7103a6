/*
 * Drives MOHID Studio's main window on the test's UI thread and reaches its private fields and
 * methods by reflection. Where a click would show a modal dialog, the click is queued with
 * BeginInvoke. A UiScript then pumps messages and runs its steps in order against the forms that
 * open, collecting the message boxes shown. The files the loaders read are written into a
 * per-instance temporary folder. Dispose deletes that folder and drops the tool window and
 * display-clock subscribers that outlive each window.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CalviNor.GIS.LayerManager;
using CalviNor.GIS.UI;
using CalviNor.GIS.UI.AddLayers;
using CalviNor.Shared.Business;
using CalviNor.Shared.Domain;
using ComponentFactory.Krypton.Toolkit;
using GeoAPI.Geometries;
using MOHID.Studio.UI;
using MOHID.Studio.UI.Tools;
using MOHID.UI.Studio;
using NetTopologySuite.Geometries;
using Qios.DevSuite.Components;
using Qios.DevSuite.Components.Ribbon;
using SharpMap.Data.Providers;
using SharpMap.Layers;
using Xunit;

namespace CalviNor.Tests
{
    // The map's commands in MOHID Studio's main window (061 MainForm2): the Map page shown while the map is the
    // active document, whose Add Layer menu lists 008's layer loaders (each opens its dialog on the map's
    // managers), and the map's layers kept with the workspace.
    [Collection("Database")]
    public class StudioMapTests : IDisposable
    {
        /// <summary>
        /// Each test gets its own instance and so its own folder; the GUID keeps parallel or
        /// earlier runs apart.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "calvinor-studiomap-" + Guid.NewGuid().ToString("N"));

        public StudioMapTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            // The current tool window is static and outlives the main window, so it is closed and
            // cleared to keep the next test from starting with a stale one.
            var tool = GenericMapToolWindow.CurrentToolWindow;
            if (tool != null && !tool.IsDisposed)
                tool.Close();
            // The tool window is cleared even when it was already disposed, so the static never
            // points at a dead form.
            GenericMapToolWindow.CurrentToolWindow = null;
            // The closed windows stay subscribed to the process-wide display clock: drop them (as MainWindowTests).
            typeof(CalviNor.Utils.DateTimeManager).GetField("DisplayTimeChanged", BindingFlags.Instance | BindingFlags.NonPublic)
                .SetValue(CalviNor.Utils.DateTimeManager.Instance, null);
            // A delete that fails with IOException is ignored, so cleanup never fails a test that
            // passed.
            try { Directory.Delete(dir, true); } catch (IOException) { }
        }

        /// <summary>A 3 x 4 cell geographic grid data file near Lisbon whose cell (i, j) holds 10 i + j.</summary>
        private string GridDataFile()
        {
            string file = Path.Combine(dir, "depth.dat");
            var gridData = new GridData(Grid.BuildConstantGrid(-9.5, 38.4, 0, 0.1, 0.1, 4, 3, 4));
            // Example: cell (2, 3) holds 10 × 2 + 3 = 23, so every cell's value is distinct.
            for (int i = 0; i < 3; i++)
                for (int j = 0; j < 4; j++)
                    gridData.Values[i, j] = 10 * i + j;
            gridData.SaveAs(file);
            return file;
        }

        /// <summary>One file of each kind the loaders read, by loader.</summary>
        private IList<KeyValuePair<string, string>> FilesOfEachKind()
        {
            // The keys must equal the Add Layer menu titles exactly, because AddLayer picks the
            // item with Single on its title. The order matters too: the tests index files 0–5 by
            // position and take entry 4 as the network.
            var f = new GeometryFactory();
            string xyz = Path.Combine(dir, "soundings.xyz");
            new XYZPoints(new IPoint[] { f.CreatePoint(new Coordinate(-9.4, 38.5, 5)), f.CreatePoint(new Coordinate(-9.2, 38.6, 12)) }).SaveAs(xyz);

            string shape = Path.Combine(dir, "areas.shp");
            var areas = new NamedGeometryCollection { Proj4String = LayerManager.WGS84_Proj4String };
            // The ring repeats its first coordinate to close, giving a triangle.
            areas.AddNamedGeometry(new NamedGeometry("North", f.CreatePolygon(f.CreateLinearRing(new[]
            {
                new Coordinate(-9.3, 38.8), new Coordinate(-9.1, 38.8), new Coordinate(-9.1, 39.0), new Coordinate(-9.3, 38.8)
            }), null)));
            ShapefileHandler.WriteNamedGeometryToShapeFile(shape, areas);

            string xml = Path.Combine(dir, "stations.xml");
            var stations = new NamedGeometryCollection { Proj4String = LayerManager.WGS84_Proj4String };
            stations.AddNamedGeometry(new NamedGeometry("Cascais", f.CreatePoint(new Coordinate(-9.42, 38.69))));
            // Saved in the named-geometry XML format that the "XML Layer" loader reads.
            stations.SaveAs(xml);

            // Three nodes joined by two reaches (1 -> 2 -> 3).
            string dnt = ToolTestFiles.River(dir);

            return new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>("Grid Data", GridDataFile()),
                new KeyValuePair<string, string>("XYZ Points", xyz),
                new KeyValuePair<string, string>("ESRI Shapefile", shape),
                new KeyValuePair<string, string>("XML Layer", xml),
                new KeyValuePair<string, string>("Network", dnt),
                new KeyValuePair<string, string>("HDF (Grid Data)", ToolTestFiles.HdfResults(Path.Combine(dir, "results.hdf5"), false))
            };
        }

        /// <summary>
        /// Show and DoEvents create the handles and the docked contents before any test looks them
        /// up.
        /// </summary>
        private static MainForm2 OpenStudio()
        {
            var window = new MainForm2 { WindowState = FormWindowState.Normal };
            window.Show();
            Application.DoEvents();
            return window;
        }

        private static MapWindow3 Map(MainForm2 window)
        {
            // Single also checks that the window docks exactly one map at startup.
            return window.dockPanelMain.Contents.OfType<MapWindow3>().Single();
        }

        /// <summary>
        /// Picks the loader in the Map page's Add Layer menu, as a user: its dialog opens on the map, the file is
        /// chosen in the dialog's file picker and OK pressed. Returns the message boxes shown meanwhile.
        /// </summary>
        private static IList<string> AddLayer(MainForm2 window, string loader, string file)
        {
            // The Add Layer menu is a private field, read by reflection so the test clicks the
            // same items a user sees.
            var menu = (QCompositeWindow)typeof(MainForm2).GetField("addLayerMenu", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(window);
            var item = menu.Items.OfType<QCompositeMenuItem>().Single(i => i.Title == loader);
            Form dialog = null;
            using (var script = new UiScript(60))
            {
                // First step: it returns false, to be tried again, until one of the two add-layer
                // dialogs is open and its file picker's form is visible. It then types the path
                // and presses the picker's open button through FileDialog's private fields.
                script.Step(() =>
                {
                    dialog = Application.OpenForms.OfType<Form>().FirstOrDefault(f => f is DlgAddGisDataItem || f is DlgAddHDFPolygonLayer);
                    if (dialog == null)
                        return false;
                    var picker = ToolWindowHelper.Field<OpenFileDialog>(dialog, "openFileDialog1");
                    var pickerForm = (Form)typeof(FileDialog).GetField("form", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(picker);
                    if (pickerForm == null || !pickerForm.Visible)
                        return false;
                    ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(picker)).Text = file;
                    ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(picker)).PerformClick();
                    return true;
                }).Step(() =>
                {
                    // Second step: once the picker closes, the dialog is visible again, and only
                    // then is OK pressed.
                    if (!dialog.Visible)
                        return false;
                    UiScript.Click(dialog, "btnOK");
                    return true;
                }).Step(() => !dialog.Visible);
                // The item's click opens a modal dialog, so it is queued to run from the loop that
                // Pump drives instead of blocking here before the script starts.
                window.BeginInvoke(new Action(() => item.PerformClick()));
                script.Pump(() => script.Done);
                // A timeout names the loader and every message box seen, which usually tells why
                // the dialog never closed.
                Assert.False(script.TimedOut, loader + ": " + string.Join(" | ", script.Messages));
                Assert.Null(script.Error);
                return script.Messages;
            }
        }

        [Fact]
        public void TheMapPageAddsALayerOfEachKindThroughTheLoadersItLists()
        {
            var files = FilesOfEachKind();
            using (var window = OpenStudio())
            {
                var map = Map(window);
                map.Activate();
                Application.DoEvents();
                var page = Assert.Single(window.qRibbonMain.Controls.OfType<QRibbonPage>(), p => p.Text == "Map");
                Assert.Contains(page.Items.SelectMany(p => p.Items.OfType<QRibbonItem>()), i => i.Title == "Add Layer");
                var menu = (QCompositeWindow)typeof(MainForm2).GetField("addLayerMenu", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(window);
                // The menu lists exactly the loaders GetLayerLoader returns, by description and in
                // the same order.
                Assert.Equal(LayerLoaderHelper.GetLayerLoader(null, null).Select(l => l.Description), menu.Items.OfType<QCompositeMenuItem>().Select(i => i.Title));

                foreach (var file in files)
                {
                    var messages = AddLayer(window, file.Key, file.Value);
                    // Assert.True is used with a message so a failure names the loader and the
                    // boxes it raised.
                    Assert.True(messages.Count == 0, file.Key + ": " + string.Join(" | ", messages));
                }

                var layers = map.LayerManager.Layers;
                // One layer per file: none dropped and none added twice.
                Assert.Equal(files.Count, layers.Count);
                Assert.IsType<FastGridDataLayer>(layers.Single(l => l.FileName == files[0].Value).Layer);
                Assert.IsType<FastPointLayer>(layers.Single(l => l.FileName == files[1].Value).Layer);
                Assert.IsType<ShapeFile>(((VectorLayer)layers.Single(l => l.FileName == files[2].Value).Layer).DataSource);
                Assert.IsType<NamedGeometryProvider>(((VectorLayer)layers.Single(l => l.FileName == files[3].Value).Layer).DataSource);
                Assert.IsType<FastNetworkLayer>(layers.Single(l => l.FileName == files[4].Value).Layer);
                // The HDF loader adds a group, which must have at least one child layer.
                Assert.NotEmpty(((LayerGroup)layers.Single(l => l.FileName == files[5].Value).Layer).Layers);

                // Another document active: the Map page leaves the ribbon.
                var explorer = window.dockPanelMain.Contents.OfType<ExplorerWindow>().Single();
                // Making the explorer the active content takes the map out of focus, which must
                // hide the Map page.
                explorer.Pane.ActiveContent = explorer;
                Application.DoEvents();
                Assert.DoesNotContain(window.qRibbonMain.Controls.OfType<QRibbonPage>(), p => p.Text == "Map");
            }
        }

        [Fact]
        public void ASavedWorkspaceReopensTheMapsLayers()
        {
            // A short unique name, so saved workspaces of other runs are never reopened.
            string name = "Map workspace " + Guid.NewGuid().ToString("N").Substring(0, 8);
            string gridData = GridDataFile();
            // An SRTM tile of 121 x 121 samples (1/120 degree apart) from W010 N38, each as high as its row from the south.
            string srtm = Directory.CreateDirectory(Path.Combine(dir, "srtm")).FullName;
            // 121 × 121 samples of two bytes each.
            var tile = new byte[121 * 121 * 2];
            for (int i = 0; i < tile.Length; i += 2)
                tile[i + 1] = (byte)(120 - i / 2 / 121);
            // The tile's name sets its south-west corner, which the existing comment places at
            // W010 N38.
            File.WriteAllBytes(Path.Combine(srtm, "N38W010.hgt"), tile);
            using (var window = OpenStudio())
            {
                var layerManager = Map(window).LayerManager;
                Assert.Empty(AddLayer(window, "Grid Data", gridData));
                // This dialog is shown directly on the map's layer manager rather than through the
                // Add Layer menu.
                using (var hgt = new DlgAddHGTLayer { LayerManager = layerManager })
                {
                    hgt.Show();
                    ToolWindowHelper.Field<TextBox>(hgt, "directoryTextBox").Text = srtm;
                    // Samples lie at -10 + k/120. The window -9.605 to -9.395 takes k = 48 to 72,
                    // which is 25 columns, and the south/north bounds likewise take 25 rows. That
                    // gives the 25 × 25 points checked below.
                    ToolWindowHelper.Field<TextBox>(hgt, "west").Text = "-9.605";
                    ToolWindowHelper.Field<TextBox>(hgt, "east").Text = "-9.395";
                    ToolWindowHelper.Field<TextBox>(hgt, "south").Text = "38.395";
                    ToolWindowHelper.Field<TextBox>(hgt, "north").Text = "38.605";
                    ((Button)hgt.AcceptButton).PerformClick();
                }
                var added = (FastPointLayer)layerManager.GetLayerByName("SRTM").Layer;
                Assert.Equal(25 * 25, added.XYZPoints.Geometries.Length);
                // The workspace is saved with both layers, and saving clears its Changed flag.
                Assert.Equal(string.Empty, WorkSpaceManager.Instance.SaveWorkSpace(name));
                Assert.False(WorkSpaceManager.Instance.CurrentWorkSpace.Changed);

                foreach (var saved in layerManager.Layers.ToList())
                    layerManager.RemoveLayer(saved);
                // Removing the layers must mark the workspace changed, and reopening it must bring
                // them back.
                Assert.True(WorkSpaceManager.Instance.CurrentWorkSpace.Changed);
                Assert.Equal(string.Empty, WorkSpaceManager.Instance.OpenWorkSpace(name));

                // The Nasa HGT layer is read again from the tile, over the same area.
                Assert.Equal(new[] { "SRTM", "depth" }, layerManager.Layers.Select(l => l.LayerName));
                // The HGT layer is rebuilt, not copied: its point count and envelope must match
                // the layer built before saving.
                var srtmLayer = Assert.IsType<FastPointLayer>(layerManager.GetLayerByName("SRTM").Layer);
                Assert.Equal(added.XYZPoints.Geometries.Length, srtmLayer.XYZPoints.Geometries.Length);
                Assert.Equal(added.Envelope, srtmLayer.Envelope);
                var layer = layerManager.GetLayerByName("depth");
                Assert.Equal(gridData, layer.FileName);
                Assert.Equal("depth", layer.LayerName);
                Assert.IsType<FastGridDataLayer>(layer.Layer);
            }
        }

        /// <summary>The map pixels each of the files named in the domain's "files" draws, in the domain's "pixels".</summary>
        private static void DrawEachFileOnItsMap()
        {
            // Runs inside another AppDomain through DoCallBack, so it is static and exchanges data
            // only through the domain's named slots.
            var files = (string[])AppDomain.CurrentDomain.GetData("files");
            var pixels = new int[files.Length];
            for (int n = 0; n < files.Length; n++)
            {
                // Each file gets its own 200 × 200 map, so the pixel counts do not mix.
                var layerManager = new LayerManager(true) { Map = new SharpMap.Map(new System.Drawing.Size(200, 200)) };
                // Files ending in .dnt go to the drainage network layer; every other file is drawn
                // as a grid.
                layerManager.InsertTopLayer(files[n].EndsWith(".dnt") ? LayerFactory.DrainageNetworkLayer(files[n], null) : LayerFactory.GridLayer(files[n], null));
                // Zooming to the extents makes the layer fill the image, so a working draw leaves
                // pixels with non-zero alpha.
                layerManager.Map.ZoomToExtents();
                using (var image = (System.Drawing.Bitmap)layerManager.Map.GetMap())
                    for (int x = 0; x < image.Width; x++)
                        for (int y = 0; y < image.Height; y++)
                            if (image.GetPixel(x, y).A > 0)
                                pixels[n]++;
            }
            AppDomain.CurrentDomain.SetData("pixels", pixels);
        }

        [Fact]
        public void DrainageNetworkAndGridLayersDrawOnTheMap()
        {
            // Both layers draw only through OpenGL (under Xvfb, Mesa's).
            string grid = Path.Combine(dir, "mesh.grd");
            var mesh = Grid.BuildConstantGrid(-9.5, 38.4, 0, 0.1, 0.1, 4, 3, 4);
            mesh.FileName = grid;
            mesh.Save();
            // OpenTK names the hidden window of its context after the entry assembly, which the test host lacks; in a
            // domain named like OpenTK.dll it takes that one, as the Studio's map takes MOHID.UI.Studio.exe.
            var domain = AppDomain.CreateDomain("map.OpenTK.dll", null, AppDomain.CurrentDomain.SetupInformation);
            // The domain is unloaded in finally, so the OpenTK state it holds is released even
            // when an assertion fails.
            try
            {
                // Entry 4 of FilesOfEachKind is the network file; that call also writes the other
                // files into the folder.
                domain.SetData("files", new[] { FilesOfEachKind()[4].Value, grid });
                domain.DoCallBack(DrawEachFileOnItsMap);
                var pixels = (int[])domain.GetData("pixels");
                Assert.True(pixels[0] > 0, "network: no pixel drawn");
                Assert.True(pixels[1] > 0, "grid: no pixel drawn");
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        /// <summary>
        /// A 3-D MOHID results file of 2 x 4 geographic cells (0.01 degree from -9.5, 38.5) and 2 layers 10 m thick, two
        /// instants: cell (i, j, k) holds 100 n + 10 i + j + k at instant n.
        /// </summary>
        private string Results3D()
        {
            const int I = 2, J = 4, K = 2;
            string path = Path.Combine(dir, "hydro3d.hdf5");
            // Corner arrays have one more row and column than the cells; x grows with j and y with
            // i, in 0.01 degree steps.
            var x = new double[I + 1, J + 1];
            var y = new double[I + 1, J + 1];
            for (int i = 0; i <= I; i++)
                for (int j = 0; j <= J; j++)
                {
                    // Example: corner (1, 4) lies at x -9.46, y 38.51.
                    x[i, j] = -9.5 + 0.01 * j;
                    y[i, j] = 38.5 + 0.01 * i;
                }
            // Every cell is water in both layers.
            var water = new int[I, J, K];
            var faces = new double[I, J, K + 1];
            for (int i = 0; i < I; i++)
                for (int j = 0; j < J; j++)
                {
                    for (int k = 0; k < K; k++)
                        water[i, j, k] = 1;
                    // The faces of each column sit at 20, 10 and 0, which gives two layers each 10
                    // m thick.
                    for (int f = 0; f <= K; f++)
                        faces[i, j, f] = 10 * (K - f);
                }
            using (var writer = new CalviNor.Utils.HDF.HDFWriter(path))
            {
                // Only the corner arrays are set on the grid; the other two arguments are passed
                // as null.
                writer.WriteGrid(new Grid { ConnectionX = x, ConnectionY = y, GridType = Grid.GridTypes.Generic, Coord_tip = 4 }, null, null);
                writer.WriteDataSet3D("/Grid", "WaterPoints3D", water);
                for (int n = 1; n <= 2; n++)
                {
                    writer.WriteInstant(n, new DateTime(2023, 3, 1, n, 0, 0));
                    // Instant numbers are padded to five digits, so the first one is named
                    // Vertical_00001.
                    writer.WriteDataSet3D("/Grid/VerticalZ", "Vertical_" + n.ToString("00000"), faces);
                    var values = new double[I, J, K];
                    for (int i = 0; i < I; i++)
                        for (int j = 0; j < J; j++)
                            for (int k = 0; k < K; k++)
                                values[i, j, k] = 100 * n + 10 * i + j + k;
                    // Example: instant 1, cell (1, 2, 1) holds 100 + 10 + 2 + 1 = 113.
                    writer.WriteDataSet3D("/Results/temperature", "temperature_" + n.ToString("00000"), values);
                }
            }
            return path;
        }

        [Fact]
        public void TheVerticalCutCutsAnHdfLayerAddedFromTheMapPage()
        {
            string results = Results3D();
            using (var window = OpenStudio())
            {
                Assert.Empty(AddLayer(window, "HDF (Grid Data)", results));
                Assert.Empty(ToolWindowHelper.ClosingMessageBoxes(() => window.OpenTool(window.GetToolByGroupSubGroupAndName("MOHID Files", "HDF Files", "Vertical Cut"))));
                var tool = Assert.IsType<DlgVerticalCut>(GenericMapToolWindow.CurrentToolWindow);
                try
                {
                    // A line drawn on the map along the second row, from its first cell to its last.
                    var factory = new GeometryFactory();
                    // Row 1 spans latitudes 38.51 to 38.52, so 38.515 is its middle. The
                    // longitudes stay inside cells j = 0 to 3 (-9.5 to -9.46).
                    IGeometry line = factory.CreateLineString(new[] { new Coordinate(-9.4995, 38.515), new Coordinate(-9.4605, 38.515) });
                    var layerManager = Map(window).LayerManager;
                    // The line is given in WGS84 and moved into the map's projection whenever the
                    // map takes mouse coordinates that way, as a line drawn by hand would be.
                    if (layerManager.TransformMouseCoordinatesToWGS84 && layerManager.ProjectionInfo != null)
                        line = DotSpatial.Projections.GeometryTransform.TransformGeometry(line, DotSpatial.Projections.KnownCoordinateSystems.Geographic.World.WGS1984, layerManager.ProjectionInfo, factory);
                    // The map box's private geometry-defined handler is invoked as if the user had
                    // finished drawing the line.
                    typeof(SharpMap.Forms.MapBox).GetMethod("OnGeometryDefined", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tool.MapBox, new object[] { line });
                    Assert.Empty(ToolWindowHelper.ClosingMessageBoxes(() => ToolWindowHelper.Field<KryptonButton>(tool, "kryptonButton1").PerformClick()));

                    var cut = window.dockPanelMain.Contents.OfType<DockableMapWindow>().Single(w => w.TabText == "Vertical Cut");
                    var animation = Assert.IsType<VerticalCutPolygonAnimation>(cut.LayerManager.Layers[0].Layer);
                    var cells = ((VerticalCutProvider)((VectorLayer)animation.Layers[0]).DataSource).MultiPolygon;
                    // Instant 1, row 1: each column j gives its two layers 110 + j and 111 + j, in
                    // that order — 110, 111, 111, 112 and so on up to 113, 114.
                    Assert.Equal(Enumerable.Range(0, 4).SelectMany(j => new[] { 110.0 + j, 111 + j }), cells.Geometries.Select(c => (double)c.UserData));
                    cut.Close();
                }
                finally
                {
                    tool.Close();
                }
            }
        }

        [Fact]
        public void RemoveDepressionsListsAndRaisesThePitOfADtmAddedFromTheMapPage()
        {
            // A 6 x 6 cell DTM sloping from its corner (0, 0), with a pit in cell (3, 3).
            string dtm = Path.Combine(dir, "dtm.dat"), filled = Path.Combine(dir, "filled.dat");
            // Cells are 0.01 degree wide, 6 by 6, starting at -9.5, 38.4.
            var dtmData = new GridData(Grid.BuildConstantGrid(-9.5, 38.4, 0, 0.01, 0.01, 6, 6, 4));
            // Every cell except the pit holds 10 + i + j; the pit's neighbours hold 15 to 17, so
            // the pit at 1 is the only depression.
            for (int i = 0; i < 6; i++)
                for (int j = 0; j < 6; j++)
                    dtmData.Values[i, j] = i == 3 && j == 3 ? 1 : 10 + i + j;
            dtmData.SaveAs(dtm);
            using (var window = OpenStudio())
            {
                Assert.Empty(AddLayer(window, "Grid Data", dtm));
                window.OpenTool(window.GetToolByGroupSubGroupAndName("MOHID Files", "MOHID Land", "Remove Depressions"));
                var tool = Assert.IsType<DlgRemoveDepressions>(GenericMapToolWindow.CurrentToolWindow);
                var depressions = ToolWindowHelper.Field<BindingSource>(tool, "dTMDepressionBindingSource");
                // The Click helper fails first if the button lies outside its pane, so a button
                // hidden by the layout is caught.
                Click(tool, "kryptonButton2");
                Assert.True(ToolWindowHelper.PumpUntil(() => depressions.Count == 1, 30), "found " + depressions.Count);
                Assert.Equal(new[] { 3, 3 }, new[] { ((DTMDepression)depressions.Current).CenterPoint.I, ((DTMDepression)depressions.Current).CenterPoint.J });

                // The listed pit raised, then the working copy saved.
                Click(tool, "kryptonButtonRaise");
                // Raising runs in the background; the wait ends once the progress bar hides with
                // the list still shown.
                Assert.True(ToolWindowHelper.PumpUntil(() => depressions.Count > 0 && !ToolWindowHelper.Field<ProgressBar>(tool, "progressBarForTools").Visible, 30));
                ToolWindowHelper.Field<KryptonTextBox>(tool, "fileNameTextBox").Text = filled;
                // Generating reports through exactly one message box.
                Assert.Single(ToolWindowHelper.ClosingMessageBoxes(() => Click(tool, "kryptonButtonGenerate")));
            }
            var result = new GridData(filled);
            // The pit, at 1 before, must now be higher than the lowest original height of 10.
            Assert.True(result.Values[3, 3] > 10);
        }

        /// <summary>Presses a button of the tool as a user can: its middle lies in the tool's pane, on its own group.</summary>
        private static void Click(Form tool, string name)
        {
            // The button's middle is converted to the pane's coordinates. It must fall inside the
            // pane's client area, and the child found there must be the button's own group, or the
            // button counts as unreachable.
            var button = ToolWindowHelper.Field<KryptonButton>(tool, name);
            Control group = button.Parent.Parent, pane = group.Parent;
            var middle = pane.PointToClient(button.PointToScreen(new System.Drawing.Point(button.Width / 2, button.Height / 2)));
            Assert.True(pane.ClientRectangle.Contains(middle) && pane.GetChildAtPoint(middle) == group, name + " is out of reach");
            button.PerformClick();
        }

        [Fact]
        public void DelineateWatershedAddsTheNetworkAndTheBasinOfADtmAddedFromTheMapPage()
        {
            // A 6 x 6 cell DTM draining north to south into the valley of column 2; the outlet at its mouth, cell (0, 2).
            string dtm = Path.Combine(dir, "valley.dat");
            var dtmData = new GridData(Grid.BuildConstantGrid(-9.5, 38.4, 0, 0.01, 0.01, 6, 6, 4));
            // Heights rise with i and by 2 per column away from column 2. Water therefore runs
            // along column 2 toward row 0.
            for (int i = 0; i < 6; i++)
                for (int j = 0; j < 6; j++)
                    dtmData.Values[i, j] = 10 + i + 2 * Math.Abs(j - 2);
            dtmData.SaveAs(dtm);
            // The program beside these tests (the machine's configuration may name another folder's).
            MOHID.Studio.Configuration.Configuration.CurrentConfiguration.BasinDelineator = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"MohidExe\x86\BasinDelineator_release_double.exe");
            // The BasinDelineator setting is overridden to the program in the test output folder
            // before the window opens.
            using (var window = OpenStudio())
            {
                var layerManager = Map(window).LayerManager;
                Assert.Empty(AddLayer(window, "Grid Data", dtm));
                window.OpenTool(window.GetToolByGroupSubGroupAndName("MOHID Files", "MOHID Land", "Delineate Watershed"));
                var tool = Assert.IsType<DlgDelineateBasin>(GenericMapToolWindow.CurrentToolWindow);
                ToolWindowHelper.Field<KryptonCheckBox>(tool, "kryptonCheckBoxDelineateBasin").Checked = true;
                // Formatted in the current culture, as a user would type it into the box.
                ToolWindowHelper.Field<KryptonTextBox>(tool, "kryptonTextBoxTresholdArea").Text = 3.ToString(CultureInfo.CurrentCulture);
                // The point -9.475, 38.405 falls in cell i = 0, j = 2: 0.025 and 0.005 degrees
                // from the grid's corner.
                IGeometry outlet = new GeometryFactory().CreatePoint(new Coordinate(-9.475, 38.405));
                if (layerManager.TransformMouseCoordinatesToWGS84 && layerManager.ProjectionInfo != null)
                    outlet = DotSpatial.Projections.GeometryTransform.TransformGeometry(outlet, DotSpatial.Projections.KnownCoordinateSystems.Geographic.World.WGS1984, layerManager.ProjectionInfo, new GeometryFactory());
                typeof(SharpMap.Forms.MapBox).GetMethod("OnGeometryDefined", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tool.MapBox, new object[] { outlet });
                Assert.Empty(ToolWindowHelper.ClosingMessageBoxes(() => ToolWindowHelper.Field<KryptonButton>(tool, "kryptonButton5").PerformClick()));

                // One tree of reaches, the most drained node at the outlet; every cell drains to it.
                var network = Assert.IsType<FastNetworkLayer>(layerManager.GetLayerByName("Drainage Network").Layer).Network;
                Assert.True(network.Nodes.Count > 1);
                // Exactly one reach fewer than nodes means the reaches form a single tree.
                Assert.Equal(network.Nodes.Count - 1, network.Reaches.Count);
                var mouth = network.Nodes.OrderByDescending(n => n.DrainedArea).First();
                // The node with the largest drained area is compared by its stored GridI and
                // GridJ.
                Assert.Equal(new[] { 1, 3 }, new[] { mouth.GridI, mouth.GridJ });
                var basin = (VectorLayer)layerManager.GetLayerByName("Delineation").Layer;
                var polygon = ((NamedGeometryProvider)basin.DataSource).NamedGeometryCollection.NamedGeometries.Single().Geometry;
                // The basin covers the whole 6 × 6 grid of 0.01-degree cells, 0.06² in area, so
                // every cell drains to the outlet.
                Assert.Equal(0.06 * 0.06, polygon.Area, 6);
                tool.Close();
            }
        }

        [Fact]
        public void CurvilinearGridFillsAPolygonAddedFromTheMapPageThatFloodRiskClipsWith()
        {
            // A polygon with its four corners marked (third column 1) and two more vertices on its sides.
            string polygon = Path.Combine(dir, "bay.xy");
            // The four points marked 1 are the corners; the two marked 0 lie on the bottom and
            // right sides.
            File.WriteAllLines(polygon, new[] { "<beginpolygon>", "-9.5 38.4 1", "-9.45 38.39 0", "-9.4 38.4 1", "-9.38 38.45 0", "-9.4 38.5 1", "-9.5 38.5 1", "<endpolygon>" });
            using (var window = OpenStudio())
            {
                var layerManager = Map(window).LayerManager;
                Assert.Empty(AddLayer(window, "XML Layer", polygon));
                window.OpenTool(window.GetToolByGroupSubGroupAndName("MOHID Files", "Grid", "Curvilinear Grid"));
                var tool = Assert.IsType<DlgConstructCurvilinearGrid>(GenericMapToolWindow.CurrentToolWindow);
                // The tool lists one entry per marked corner, which gives 4.
                Assert.Equal(4, ToolWindowHelper.Field<BindingSource>(tool, "namedGeometryBindingSourceRight").Count);
                // With NX 4 and NY 2 the grid must have 4 × 2 = 8 cells, as IUB × JUB is checked
                // below.
                ToolWindowHelper.Field<KryptonNumericUpDown>(tool, "kryptonNumericUpDownNX").Value = 4;
                ToolWindowHelper.Field<KryptonNumericUpDown>(tool, "kryptonNumericUpDownNY").Value = 2;
                Assert.Empty(ToolWindowHelper.ClosingMessageBoxes(() =>
                {
                    ToolWindowHelper.Field<KryptonButton>(tool, "kryptonButtonbtnProcess").PerformClick();
                    Assert.True(ToolWindowHelper.PumpUntil(() => ToolWindowHelper.Field<KryptonButton>(tool, "kryptonButtonSave").Enabled, 30));
                }));

                var grid = Assert.IsType<FastGridLayer>(layerManager.GetLayerByName("New Grid").Layer).Grid;
                var corners = new[] { grid.ConnectionX[0, 0], grid.ConnectionY[0, 0], grid.ConnectionX[grid.IUB, grid.JUB], grid.ConnectionY[grid.IUB, grid.JUB] };
                // The corner values checked next come from the first and last grid connections.
                Assert.Equal(8, grid.IUB * grid.JUB);
                Assert.Contains(-9.5, corners);
                Assert.Contains(38.5, corners);

                // Save Grid adds the grid and its polygon (styled as the polygon kind); Process Flood Risk clips with that kind.
                ToolWindowHelper.AnswerFileDialog(ToolWindowHelper.Field<SaveFileDialog>(tool, "saveFileDialog1"), Path.Combine(dir, "bay.grd"));
                // Any message boxes shown while saving are closed and not checked.
                ToolWindowHelper.ClosingMessageBoxes(() => ToolWindowHelper.Field<KryptonButton>(tool, "kryptonButtonSave").PerformClick());
                Assert.NotNull(layerManager.GetLayerByName("bay_ConvertedPoly"));
                tool.Close();
                window.OpenTool(window.GetToolByGroupSubGroupAndName("MOHID Files", "Grid Data", "Process Flood Risk"));
                var clip = ToolWindowHelper.Field<BindingSource>(GenericMapToolWindow.CurrentToolWindow, "presistableLayerBindingSourcePolys");
                // Flood Risk's clipping list must hold the original polygon layer, found by its
                // file name.
                Assert.Contains(layerManager.Layers.Single(l => l.FileName == polygon), clip.Cast<PresistableLayer>());
            }
        }

        /// <summary>A left click at the point, as the control's window gets it from X (button down, then up).</summary>
        private static void MouseClick(Control control, int x, int y)
        {
            // The down message carries 1 in wParam (left button held) and the up message carries
            // 0. lParam packs y in its high 16 bits and x in its low 16 bits; for example (5, 5)
            // gives 0x50005.
            foreach (int msg in new[] { 0x201, 0x202 })
                typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(control, new object[] { Message.Create(control.Handle, msg, (IntPtr)(msg == 0x201 ? 1 : 0), (IntPtr)(y << 16 | x)) });
        }

        [Fact]
        public void TheMapImagesHeightSetWithTheUpArrowAloneIsTheSavedImagesHeightAndASaveThatCannotBeWrittenIsTold()
        {
            // Beside the writable target, a folder named taken.png is created, so writing an image
            // to that path must fail.
            string file = Path.Combine(dir, "map.png");
            // A folder already has this file's name, so an image cannot be written there.
            string taken = Directory.CreateDirectory(Path.Combine(dir, "taken.png")).FullName;
            // The height expected in the saved image is set inside the script, before the up arrow
            // is clicked.
            decimal height = 0;
            using (var window = OpenStudio())
            using (var script = new UiScript(60))
            {
                Map(window).Activate();
                Application.DoEvents();
                var page = window.qRibbonMain.Controls.OfType<QRibbonPage>().Single(p => p.Text == "Map");
                var image = page.Items.SelectMany(p => p.Items.OfType<QRibbonItem>()).Single(i => i.Title == "Image");
                DlgMapImageView dialog = null;
                script.Step(() => (dialog = script.Open<DlgMapImageView>()) != null).Step(() =>
                {
                    UiScript.Find<KryptonTextBox>(dialog, "kryptonTextBoxDestinationPath").Text = file;
                    // Height's up arrow (the spin buttons: the up-down's control that is no text box), then Save Image.
                    var upDown = UiScript.Find<KryptonNumericUpDown>(dialog, "kryptonNumericUpDown2");
                    var spinner = upDown.Controls.Cast<Control>().Single(c => !(c is TextBox));
                    // The expected height is computed before the click, so it is exactly one
                    // increment above the value the dialog opened with.
                    height = upDown.Value + upDown.Increment;
                    // Clicking 2 pixels from the spinner's top, at its middle, lands on the up
                    // arrow alone.
                    MouseClick(spinner, spinner.Width / 2, 2);
                    var save = UiScript.Find<KryptonButton>(dialog, "kryptonButton4");
                    // Save shows a message box, so the click is queued rather than run inside the
                    // step.
                    save.BeginInvoke(new Action(() => MouseClick(save, 5, 5)));
                }).Step(() => script.Messages.Count > 0).Step(() =>
                {
                    // The second save goes to the folder's path and must end in an error box,
                    // which is the second message.
                    UiScript.Find<KryptonTextBox>(dialog, "kryptonTextBoxDestinationPath").Text = taken;
                    var save = UiScript.Find<KryptonButton>(dialog, "kryptonButton4");
                    save.BeginInvoke(new Action(() => save.PerformClick()));
                }).Step(() => script.Messages.Count > 1)
                  .Step(() => dialog.Visible && !ToolWindowHelper.Field<Form>(dialog, "progressWindow").Visible);
                // The Image button opens the dialog modally, so the click is queued before
                // pumping.
                window.BeginInvoke(new Action(() => image.PerformClick()));
                script.Pump(() => script.Done);
                Assert.Null(script.Error);
                Assert.False(script.TimedOut);
                Assert.Equal(2, script.Messages.Count);
                Assert.Equal("Saved Image: Image saved with success", script.Messages[0]);
                Assert.StartsWith("Map Image: ", script.Messages[1]);
            }
            // The file is opened after the window has closed, and its height must equal the one
            // set through the arrow.
            using (var saved = System.Drawing.Image.FromFile(file))
                Assert.Equal(height, saved.Height);
        }

        [Fact]
        public void TheMapsQueryOfAMonitoringStationOpensItsDialogWhoseEditIsStoredAndDrawn()
        {
            string name = "Station " + Guid.NewGuid().ToString("N").Substring(0, 8);
            var random = new Random();
            // A random location keeps the ±0.001 query box on this station alone, away from
            // stations of other runs.
            double x = -8 + random.NextDouble(), y = 40 + random.NextDouble();
            long id;
            using (var scope = PT.FrameworkIntegration.DAL.BDManagerBaseClass.Instance.NewISessionScope(true))
            {
                var station = new MonitoringStation(name, MonitoringStation.MonitoringStationTypes.WaterQuality, new Point(x, y)) { ShowOnMap = true };
                scope.Save(station);
                id = station.ID;
            }
            using (var window = OpenStudio())
            using (var script = new UiScript(60))
            {
                var map = Map(window);
                map.Activate();
                Application.DoEvents();
                var pages = window.qRibbonMain.Controls.OfType<QRibbonPage>().ToList();
                Func<string, string, QRibbonItem> item = (page, title) => pages.Single(p => p.Text == page).Items.SelectMany(p => p.Items.OfType<QRibbonItem>()).Single(i => i.Title == title);
                // Stations on Map adds the layer and makes it the map's current layer, which the
                // Query tool searches.
                item("Environmental Monitoring", "Stations on Map").PerformClick();
                var layer = map.LayerManager.GetLayerByName("Monitoring Stations");
                Assert.Same(layer, map.CurrentLayer);
                // The steps below run once the query further down opens the station's dialog.
                item("Map", "Query").PerformClick();

                // The dialog's station must be the one saved above; the edit renames it and moves
                // it 0.5 degree east before OK.
                Form edit = null;
                script.Step(() => (edit = script.Open<CalviNor.Shared.UI.DlgMonitoringStationAddOrEdit>()) != null)
                    .Step(() =>
                    {
                        Assert.Equal(id, ((CalviNor.Shared.UI.DlgMonitoringStationAddOrEdit)edit).MonitoringStation.ID);
                        ToolWindowHelper.Field<TextBox>(edit, "textBoxName").Text = name + " moved";
                        ToolWindowHelper.Field<NumericUpDown>(edit, "numericLongitude").Value = (decimal)x + 0.5m;
                        edit.AcceptButton.PerformClick();
                    })
                    .Step(() => !edit.Visible);
                // A click on the station with the Query tool.
                window.BeginInvoke(new Action(() => typeof(SharpMap.Forms.MapBox).GetMethod("Query", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(map.MapBox, new object[] { new Envelope(x - 0.001, x + 0.001, y - 0.001, y + 0.001) })));
                // The Query call is queued because it opens the modal edit dialog.
                script.Pump(() => script.Done);
                Assert.False(script.TimedOut, string.Join(" | ", script.Messages));
                Assert.Null(script.Error);
                // The layer's data source must show the edited name without reloading the map.
                var drawn = ((BusinessObjectProvider<MonitoringStation>)((VectorLayer)layer.Layer).DataSource).BusinessObjects.Single(s => s.ID == id);
                Assert.Equal(name + " moved", drawn.Name);
            }
            using (var scope = PT.FrameworkIntegration.DAL.BDManagerBaseClass.Instance.NewISessionScope())
            {
                var stored = new CalviNor.Shared.DAL.SharedDAL(scope).MonitoringStation.GetByID(id);
                Assert.Equal(name + " moved", stored.Name);
                // The new longitude is read from a fresh scope, so it comes from the stored row.
                Assert.Equal(x + 0.5, stored.Location.Coordinate.X, 6);
            }
        }

        [Fact]
        public void TheLayerListsVisibilityBoxRedrawsTheMapWithTheLayerHidden()
        {
            // Uses a standalone map window on its own layer manager, with no main window.
            var layerManager = new LayerManager(true) { Map = new SharpMap.Map(new System.Drawing.Size(400, 400)) };
            using (var mapWindow = new MapWindow3 { LayerManager = layerManager, StyleManager = new StyleManager(), TopLevel = true })
            {
                mapWindow.Show();
                layerManager.InsertTopLayer(LayerFactory.GridDataLayer(GridDataFile()));
                Assert.True(ToolWindowHelper.PumpUntil(() => ToolWindowHelper.Field<DataGridView>(mapWindow, "kryptonDataGridView1").Rows.Count == 1, 10));
                var redrawnWithLayerOn = new List<bool>();
                // Records the layer's Enabled flag at every redraw, to show both how many redraws
                // happen and what each one drew.
                mapWindow.MapBox.MapRefreshed += (s, e) => redrawnWithLayerOn.Add(layerManager.Layers[0].Layer.Enabled);

                // A click on the box of the Visible column, as Mono's grid handles it (the cell toggles, then CellContentClick).
                var grid = ToolWindowHelper.Field<DataGridView>(mapWindow, "kryptonDataGridView1");
                grid.CurrentCell = grid[0, 0];
                // The protected handler is invoked directly after selecting the Visible cell of
                // the first row.
                typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, 0) });
                Application.DoEvents();

                Assert.False(layerManager.Layers[0].Visible);
                // Exactly one redraw followed the click, and it ran with the layer already
                // disabled.
                Assert.Equal(new[] { false }, redrawnWithLayerOn);
            }
        }
    }
}
