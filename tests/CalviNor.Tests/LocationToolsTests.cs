/*
 * Opens Studio map tools through IPlugInTool.InitializeTool against a shown main form whose
 * MapControl uses a single LayerManager, and finds each window's controls by field name. Map input
 * reaches the MapBox through its non-public mouse handlers, called by reflection at pixels derived
 * from world points at the current zoom, so geometry results are only as exact as a pixel.
 * Messages from message boxes are collected by ClosingMessageBoxes, and PumpUntil processes events
 * until the output file appears. Tests share the "Database" collection and its fixture.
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
using CalviNor.Shared.DAL;
using CalviNor.Shared.Domain;
using CalviNor.Utils;
using ComponentFactory.Krypton.Toolkit;
using GeoAPI.Geometries;
using MOHID.Studio.UI.Tools;
using PT.FrameworkIntegration.DAL;
using PT.FrameworkIntegration.UI.Forms;
using PT.FrameworkIntegration.UI.Interfaces;
using SharpMap.Forms;
using Xunit;
using static CalviNor.Tests.ToolWindowHelper;

namespace CalviNor.Tests
{
    // The Studio tools of 076 that write time series location files, a time series file from the data base and
    // named line and polygon files, each opened as the Studio opens it (the exported tool's InitializeTool with
    // the main window, the map's layer manager and map control) and driven through its window: map clicks go
    // through the map control's MapBox as a user's do. Each refuses its empty input once, then writes its file,
    // which is read back by the code that reads that format.
    [Collection("Database")]
    public class LocationToolsTests : IDisposable
    {
        /// <summary>
        /// A GUID-named folder per test instance keeps output files from colliding.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "calvinor-locationtools-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The form is given room for the 600-pixel-wide map control docked inside it.
        /// </summary>
        private readonly GenericMainForm main = new GenericMainForm { Width = 1000, Height = 700 };
        private readonly LayerManager layerManager = new LayerManager(800, 600);
        private readonly MapControl mapControl;

        public LocationToolsTests(DatabaseFixture db)
        {
            // A non-empty SetupError from the database fixture fails every test here, before any
            // window is built.
            Assert.Equal(string.Empty, db.SetupError);
            Directory.CreateDirectory(dir);
            mapControl = new MapControl { LayerManager = layerManager, Dock = DockStyle.Left, Width = 600 };
            main.Controls.Add(mapControl);
            main.Show();
            // Lets the shown form create and lay out its controls before any tool attaches to
            // them.
            Application.DoEvents();
        }

        public void Dispose()
        {
            // CurrentToolWindow is static, so it is closed and cleared here; otherwise the next
            // test's Open could find this test's window.
            if (GenericMapToolWindow.CurrentToolWindow != null)
                GenericMapToolWindow.CurrentToolWindow.Close();
            GenericMapToolWindow.CurrentToolWindow = null;
            main.Close();
            main.Dispose();
            try { Directory.Delete(dir, true); } catch (IOException) { }
        }

        /// <summary>
        /// Zooms to the given box, initializes the tool as the Studio does and returns the tool
        /// window, failing unless that window has type T.
        /// </summary>
        private T Open<T>(IPlugInTool tool, double minX, double minY, double maxX, double maxY) where T : GenericMapToolWindow
        {
            // NTS Envelope takes minX, maxX, minY, maxY, so the arguments are reordered here.
            layerManager.Map.ZoomToBox(new Envelope(minX, maxX, minY, maxY));
            // Refreshed so the map box shows the new extent before the tool attaches to it.
            mapControl.mapBox.Refresh();
            tool.InitializeTool(main, layerManager, mapControl, new ExplorerFake());
            var window = Assert.IsType<T>(GenericMapToolWindow.CurrentToolWindow);
            Application.DoEvents();
            return window;
        }

        // A click of the map at the world point (with the map's draw tools: a point, or a vertex of a line or polygon).
        private void ClickMap(double x, double y)
        {
            // Converts the world point to image pixels at the current zoom; the rounding below
            // puts the click within half a pixel of the point.
            var p = layerManager.Map.WorldToImage(new Coordinate(x, y), true);
            // A left-button mouse-up with one click is what the map's draw and select tools act
            // on.
            typeof(MapBox).GetMethod("OnMouseUp", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(mapControl.mapBox, new object[] { new MouseEventArgs(MouseButtons.Left, 1, (int)Math.Round(p.X), (int)Math.Round(p.Y), 0) });
        }

        private void DoubleClickMap()
        {
            typeof(MapBox).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(mapControl.mapBox, new object[] { EventArgs.Empty });
        }

        // A press of a check button as a user's click (it toggles, then raises Click).
        private static void Press(KryptonCheckButton button)
        {
            // Control.OnClick is non-public, so it is called by reflection on the Krypton button.
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(button, new object[] { EventArgs.Empty });
        }

        // One map pixel in world units, the precision of a click.
        private double Pixel
        {
            // World units per pixel at the current zoom; the geometry assertions use it as their
            // tolerance.
            get { return layerManager.Map.PixelSize; }
        }

        /// <summary>
        /// Reads the listed keywords from the block EnterData currently holds. A keyword that is
        /// not found is left out of the dictionary, so a later lookup of it throws
        /// KeyNotFoundException.
        /// </summary>
        private static Dictionary<string, string> Block(EnterData ed, params string[] keywords)
        {
            var values = new Dictionary<string, string>();
            foreach (var keyword in keywords)
            {
                string value = null;
                if (ed.GetData(keyword, ref value))
                    values[keyword] = value;
            }
            return values;
        }

        [Fact]
        public void TheGridLocationToolWritesEachPointWithItsGridCell()
        {
            // A 3 x 4 cell grid of 0.1 degree cells from (-9.5, 38.4); cell (i, j) has its centre at
            // (-9.45 + 0.1 j, 38.45 + 0.1 i).
            var gridData = new GridData(Grid.BuildConstantGrid(-9.5, 38.4, 0, 0.1, 0.1, 4, 3, 4));
            string gridFile = Path.Combine(dir, "depth.dat");
            gridData.SaveAs(gridFile);
            // The grid layer uses the factory's default style; the tool reads cell indices from
            // it.
            layerManager.InsertTopLayer(LayerFactory.GridDataLayer(gridFile));
            // A geometry layer holding a named station in cell (0, 3).
            string stations = Path.Combine(dir, "stations.xml");
            var collection = new NamedGeometryCollection();
            // The buoy at (-9.15, 38.45) is the centre of cell (0, 3): -9.45 + 0.1 * 3 and 38.45 +
            // 0.1 * 0.
            collection.AddNamedGeometry(new NamedGeometry("Buoy", new NetTopologySuite.Geometries.Point(-9.15, 38.45)));
            collection.SaveAs(stations);
            layerManager.InsertTopLayer(LayerFactory.GeometryLayer(stations, null));
            string output = Path.Combine(dir, "TimeSeriesLocation.dat");

            // The view spans -9.5..-9.1 by 38.4..38.7, which takes in every cell of the grid.
            var window = Open<DlgConstructGridDataTimeSeriesLocation>(new ConstructGridDataTimeSeriesLocation(), -9.5, 38.4, -9.1, 38.7);
            Field<KryptonTextBox>(window, "fileNameTextBox").Text = output;
            var messages = ClosingMessageBoxes(() =>
            {
                // The first save has no points, which raises the message checked below.
                Field<KryptonButton>(window, "kryptonButtonSave").PerformClick();
                Press(Field<KryptonCheckButton>(window, "kryptonCheckButtonSelectOnMap"));
                // (-9.25, 38.55) is the centre of cell (1, 2): -9.45 + 0.2 and 38.45 + 0.1.
                ClickMap(-9.25, 38.55);
                // Adding from the layer brings in the buoy from the station layer, after the
                // clicked point.
                Field<KryptonButton>(window, "kryptonButtonAddFromLayer").PerformClick();
                Field<KryptonButton>(window, "kryptonButtonSave").PerformClick();
                PumpUntil(() => File.Exists(output));
            });
            // messages[0] is the message from the first, empty save.
            Assert.Equal("Pick at least one point on the map or from a point layer first.", messages[0]);

            var read = new List<Dictionary<string, string>>();
            using (var ed = new EnterData(output, FileAccess.Read))
                while (ed.ExtractBlock("<BeginTimeSerie>", "<EndTimeSerie>"))
                    read.Add(Block(ed, "NAME", "COORD_X", "COORD_Y", "LOCALIZATION_I", "LOCALIZATION_J"));
            Assert.Equal(2, read.Count);
            Assert.Equal("Point_1", read[0]["NAME"]);
            // A tolerance of 0.01 degrees allows for the click being snapped to a whole pixel.
            Assert.Equal(-9.25, EnterData.ConvertToDouble(read[0]["COORD_X"]), 0.01);
            // The file's indices are one-based: cell (1, 2) is written as I = 2, J = 3, and the
            // buoy's cell (0, 3) as 1, 4.
            Assert.Equal(new[] { "2", "3" }, new[] { read[0]["LOCALIZATION_I"], read[0]["LOCALIZATION_J"] });
            Assert.Equal("Buoy", read[1]["NAME"]);
            Assert.Equal(new[] { "1", "4" }, new[] { read[1]["LOCALIZATION_I"], read[1]["LOCALIZATION_J"] });
        }

        [Fact]
        public void TheNetworkLocationToolWritesTheNodesNearestTheClicks()
        {
            // Three nodes joined by two reaches (1 -> 2 -> 3).
            string dnt = ToolTestFiles.River(dir, 4);
            layerManager.InsertTopLayer(LayerFactory.DrainageNetworkLayer(dnt, null));
            string output = Path.Combine(dir, "NodeTimeSeries.dat");

            // The view spans -9.1..-8.7 by 37.9..38.2, around the network's three nodes.
            var window = Open<DlgConstructNodeTimeSeriesLocation>(new NetworkLocationTimeseriesTool(), -9.1, 37.9, -8.7, 38.2);
            Field<KryptonTextBox>(window, "fileNameTextBox").Text = output;
            var messages = ClosingMessageBoxes(() =>
            {
                Field<KryptonButton>(window, "kryptonButtonSave").PerformClick();
                foreach (var click in new[] { new[] { -8.78, 38.16 }, new[] { -8.92, 38.08 } })
                {
                    // The select button is pressed again before each click, and each click picks
                    // one node.
                    Press(Field<KryptonCheckButton>(window, "kryptonCheckButtonSelectOnMap"));
                    ClickMap(click[0], click[1]);
                }
                Field<KryptonButton>(window, "kryptonButtonSave").PerformClick();
                PumpUntil(() => File.Exists(output));
            });
            Assert.Equal("Pick at least one node of the network on the map first.", messages[0]);

            var read = new List<Dictionary<string, string>>();
            using (var ed = new EnterData(output, FileAccess.Read))
                while (ed.ExtractBlock("<BeginNodeTimeSerie>", "<EndNodeTimeSerie>"))
                    read.Add(Block(ed, "NODE_ID", "NAME"));
            // Nodes are written in click order: the first click is nearest node 3 and the second
            // nearest node 2.
            Assert.Equal(new[] { "3", "2" }, read.Select(b => b["NODE_ID"]));
            Assert.Equal(new[] { "Node_3", "Node_2" }, read.Select(b => b["NAME"]));
        }

        [Fact]
        public void TheTimeSeriesFromDBToolWritesTheValuesOfTheTimeWindow()
        {
            // A station whose surface temperature series holds five hourly values 10, 11 ... 14.
            var t0 = new DateTime(2022, 5, 1, 0, 0, 0);
            long stationId, seriesId;
            // A random suffix keeps this parameter apart from those of earlier runs in the shared
            // database.
            string parameterName = "temperature " + Guid.NewGuid().ToString("N").Substring(0, 8);
            using (var scope = BDManagerBaseClass.Instance.NewISessionScope(true))
            {
                var parameter = new Parameter(parameterName);
                scope.Save(parameter);
                var station = new MonitoringStation("Station " + Guid.NewGuid().ToString("N"), MonitoringStation.MonitoringStationTypes.Station,
                    new NetTopologySuite.Geometries.Point(-9.2, 38.7));
                scope.Save(station);
                var series = new TimeSeries(parameter, station.Location, TimeSeries.TimeSeriesTypes.Surface);
                // Five hourly values: hour 0 holds 10 and hour 4 holds 14.
                for (int h = 0; h < 5; h++)
                    series.AddSeriesValue(new TimeSeriesValue(t0.AddHours(h), 10 + h));
                station.AddTimeSeries(series);
                scope.SaveOrUpdate(series);
                // The IDs are read after saving, so the combo box items can be matched by ID
                // below.
                stationId = station.ID;
                seriesId = series.ID;
            }
            string output = Path.Combine(dir, "temperature.srm");

            var window = Open<DlgCreateTimeSeriesFromDB>(new ConstructTimeSeriesFromDbTool(), -10, 38, -9, 39);
            var stationBox = Field<KryptonComboBox>(window, "kryptonComboBoxStation");
            // Single throws unless the window lists the new station exactly once, which shows that
            // it loaded the stations from the database.
            stationBox.SelectedItem = stationBox.Items.Cast<MonitoringStation>().Single(s => s.ID == stationId);
            var seriesBox = Field<KryptonComboBox>(window, "kryptonComboBoxTimeSeries");
            seriesBox.SelectedItem = seriesBox.Items.Cast<TimeSeries>().Single(s => s.ID == seriesId);
            Field<KryptonTextBox>(window, "fileNameTextBox").Text = output;
            var start = Field<KryptonDateTimePicker>(window, "kryptonDateTimePickerStart");
            var end = Field<KryptonDateTimePicker>(window, "kryptonDateTimePickerEnd");
            var messages = ClosingMessageBoxes(() =>
            {
                // A window after the last value holds nothing.
                start.Value = t0.AddHours(6);
                end.Value = t0.AddHours(9);
                Field<KryptonButton>(window, "kryptonButtonCreate").PerformClick();
                // Hours 1 to 3 with both ends included should give 11, 12 and 13.
                start.Value = t0.AddHours(1);
                end.Value = t0.AddHours(3);
                Field<KryptonButton>(window, "kryptonButtonCreate").PerformClick();
                PumpUntil(() => File.Exists(output));
            });
            // Only the start of the message is fixed; the rest goes on with the window's times.
            Assert.StartsWith("The series holds no value from", messages[0]);

            using (var reader = new MOHIDTimeSeriesReader(output, FileAccess.Read))
            {
                Assert.StartsWith("Station ", reader.MonitoringStationName);
                // The file's X must be the station's longitude of -9.2.
                Assert.Equal(-9.2, reader.X, 6);
                var series = Assert.Single(reader.GetTimeSeries());
                Assert.Equal(parameterName, series.Parameter.Name);
                Assert.Equal(new[] { t0.AddHours(1), t0.AddHours(2), t0.AddHours(3) }, series.Values.Select(v => v.Instant));
                Assert.Equal(new[] { 11.0, 12.0, 13.0 }, series.Values.Select(v => v.Value));
            }
        }

        // Draws each geometry with the window's draw button: a click per vertex, a double click to end.
        private void Draw(GenericMapToolWindow window, params double[][] geometries)
        {
            // Each geometry is a flat x, y, x, y array of its vertices.
            foreach (var vertices in geometries)
            {
                Press(Field<KryptonCheckButton>(window, "kryptonCheckButtonDrawOnMap"));
                for (int v = 0; v < vertices.Length; v += 2)
                    ClickMap(vertices[v], vertices[v + 1]);
                // The double click ends the current line or polygon.
                DoubleClickMap();
            }
        }

        [Fact]
        public void TheNamedLinesToolSavesTheDrawnLinesAsAMohidLineFileAndAddsItsLayer()
        {
            string output = Path.Combine(dir, "sections.lin");
            var window = Open<DlgConstructNamedLines>(new ConstructNamedLinesTool(), 0, 0, 100, 100);
            Field<KryptonTextBox>(window, "fileNameTextBox").Text = output;
            var messages = ClosingMessageBoxes(() =>
            {
                Field<KryptonButton>(window, "kryptonButtonSave").PerformClick();
                // Two lines: (10,10) (50,20) (90,10) with three points, and (20,80) (80,60) with
                // two.
                Draw(window, new[] { 10.0, 10, 50, 20, 90, 10 }, new[] { 20.0, 80, 80, 60 });
                Field<KryptonButton>(window, "kryptonButtonSave").PerformClick();
                PumpUntil(() => File.Exists(output));
            });
            Assert.Equal("Draw at least one line on the map first.", messages[0]);
            // The layer is named after the file without its extension.
            Assert.NotNull(layerManager.GetLayerByName("sections"));

            var lines = NamedGeometryCollection.Load(output).NamedGeometries.Select(g => (ILineString)g.Geometry).ToList();
            Assert.Equal(new[] { 3, 2 }, lines.Select(l => l.NumPoints));
            // A tolerance of one pixel allows for each click having been rounded to a pixel.
            Assert.Equal(50, lines[0].GetCoordinateN(1).X, Pixel);
            Assert.Equal(60, lines[1].EndPoint.Y, Pixel);
        }

        [Fact]
        public void TheNamedPolygonsToolSavesTheDrawnPolygonsAsAMohidPolygonFileAndAddsItsLayer()
        {
            string output = Path.Combine(dir, "areas.xy");
            var window = Open<DlgConstructNamedPolygons>(new ConstructNamedPoligonsTool(), 0, 0, 100, 100);
            Field<KryptonTextBox>(window, "fileNameTextBox").Text = output;
            var messages = ClosingMessageBoxes(() =>
            {
                Field<KryptonButton>(window, "kryptonButtonSave").PerformClick();
                // A 30 x 30 square with area 900, and a triangle with base 30 and height 30, so
                // area 450.
                Draw(window, new[] { 10.0, 10, 40, 10, 40, 40, 10, 40 }, new[] { 60.0, 60, 90, 60, 75, 90 });
                Field<KryptonButton>(window, "kryptonButtonSave").PerformClick();
                PumpUntil(() => File.Exists(output));
            });
            Assert.Equal("Draw at least one polygon on the map first.", messages[0]);
            Assert.NotNull(layerManager.GetLayerByName("areas"));

            var polygons = NamedGeometryCollection.Load(output).NamedGeometries.Select(g => (IPolygon)g.Geometry).ToList();
            Assert.Equal(2, polygons.Count);
            // With each vertex off by up to about a pixel, the area error stays under perimeter
            // times pixel size; the square's perimeter is 120 and the triangle's is about 97, so
            // 120 * Pixel covers both.
            Assert.Equal(900, polygons[0].Area, 120 * Pixel);
            Assert.Equal(450, polygons[1].Area, 120 * Pixel);
        }
    }
}
