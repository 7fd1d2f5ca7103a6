using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CalviNor.GIS.LayerManager;
using CalviNor.Shared.Domain;
using GeoAPI.Geometries;
using MOHID.Studio.UI.Tools;
using MOHID.UI.Studio;
using NetTopologySuite.Geometries;
using SharpMap.Data.Providers;
using SharpMap.Layers;
using Xunit;

namespace CalviNor.Tests
{
    // The tools of MOHID Studio's explorer part (076): found by the Studio and opened from its ribbon (smoothing a
    // grid data layer end to end), the unit grid the curvilinear grid tool hands to gridgen, grid data built from a
    // GDAL raster, and the XYZ conversion to the Portuguese military grid (074 ShapefileHandler).
    [Collection("Database")]
    public class StudioToolsTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "calvinor-studiotools-" + Guid.NewGuid().ToString("N"));

        public StudioToolsTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            try { Directory.Delete(dir, true); } catch (IOException) { }
        }

        private static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        // A 3 x 4 cell geographic grid data file whose cell (i, j) holds 10 * i + j, with a spike of 1000 in (1, 1).
        private string SpikeGridData()
        {
            var gridData = new GridData(Grid.BuildConstantGrid(-9.5, 38.4, 0, 0.1, 0.1, 4, 3, 4));
            for (int i = 0; i < 3; i++)
                for (int j = 0; j < 4; j++)
                    gridData.Values[i, j] = 10 * i + j;
            gridData.Values[1, 1] = 1000;
            var file = Path.Combine(dir, "depth.dat");
            gridData.SaveAs(file);
            return file;
        }

        [Fact]
        public void TheStudioOpensTheSmoothToolOnAGridDataLayerAndSmoothsIt()
        {
            var input = SpikeGridData();
            var output = Path.Combine(dir, "smoothed.dat");
            using (var window = new MainForm2())
            {
                window.WindowState = FormWindowState.Normal;
                window.Show();
                Application.DoEvents();

                foreach (var name in new[] { "Smooth", "Edit Grid Data", "Construct from Raster" })
                    Assert.NotNull(window.GetToolByGroupSubGroupAndName("MOHID Files", "Grid Data", name));
                Assert.IsType<ConstructCurvilinearGridTool>(window.GetToolByGroupSubGroupAndName("MOHID Files", "Grid", "Curvilinear Grid"));
                Assert.IsType<HDFFilesVerticalCutTool>(window.GetToolByGroupSubGroupAndName("MOHID Files", "HDF Files", "Vertical Cut"));

                var layerManager = Field<LayerManager>(window, "layerManager");
                layerManager.InsertTopLayer(LayerFactory.GridDataLayer(input));
                window.OpenTool(window.GetToolByGroupSubGroupAndName("MOHID Files", "Grid Data", "Smooth"));
                var tool = Assert.IsType<DlgSmoothGridData>(GenericMapToolWindow.CurrentToolWindow);
                try
                {
                    Application.DoEvents();
                    Field<ComponentFactory.Krypton.Toolkit.KryptonRadioButton>(tool, "kryptonRadioButtonSimple").Checked = true;
                    Field<ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown>(tool, "kryptonNumericUpDown1").Value = 1;
                    Field<ComponentFactory.Krypton.Toolkit.KryptonTextBox>(tool, "kryptonTextBox1").Text = 1.0.ToString(CultureInfo.CurrentCulture);
                    Field<ComponentFactory.Krypton.Toolkit.KryptonTextBox>(tool, "fileNameTextBox").Text = output;

                    // The run ends with an information box: close message boxes as they come up.
                    using (var closer = new System.Windows.Forms.Timer { Interval = 100 })
                    {
                        closer.Tick += (s, e) =>
                        {
                            foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().FullName.Contains("MessageBox")).ToList())
                                box.Close();
                        };
                        closer.Start();
                        Field<ComponentFactory.Krypton.Toolkit.KryptonButton>(tool, "kryptonButton2").PerformClick();
                        var until = DateTime.Now.AddSeconds(30);
                        while (layerManager.GetLayerByName("smoothed") == null && DateTime.Now < until)
                        {
                            Application.DoEvents();
                            Thread.Sleep(20);
                        }
                    }
                    Assert.NotNull(layerManager.GetLayerByName("smoothed"));
                }
                finally
                {
                    tool.Close();
                }
            }
            typeof(CalviNor.Utils.DateTimeManager).GetField("DisplayTimeChanged", BindingFlags.Instance | BindingFlags.NonPublic)
                .SetValue(CalviNor.Utils.DateTimeManager.Instance, null);

            // With a filter factor of 1 each value is the mean of its 3 x 3 neighbourhood: the corner (0, 0) averages
            // 0, 1, 10 and the spike (1000 in place of 11): (0 + 1 + 10 + 1000) / 4.
            var smoothed = new GridData(output);
            Assert.Equal((0 + 1 + 10 + 1000) / 4.0, smoothed.Values[0, 0], 6);
            Assert.True(smoothed.Values[1, 1] < 200);
        }

        [Fact]
        public void TheCurvilinearGridToolScalesARegularGridToTheUnitSquareAndRefusesAVariableOne()
        {
            var regular = Path.Combine(dir, "regular.grd");
            var grid = Grid.BuildConstantGrid(1000, 2000, 0, 10, 20, 4, 2, 3);
            grid.FileName = regular;
            grid.Save();

            using (var dialog = new DlgConstructCurvilinearGrid())
            {
                var convert = typeof(DlgConstructCurvilinearGrid).GetMethod("ConvertGridToUnitary", BindingFlags.Instance | BindingFlags.NonPublic);
                var unit = (Grid)convert.Invoke(dialog, new object[] { regular });
                Assert.Equal(2, unit.IUB);
                Assert.Equal(4, unit.JUB);
                Assert.Equal(0, unit.ConnectionX[0, 0], 9);
                Assert.Equal(0.25, unit.ConnectionX[1, 1], 9);
                Assert.Equal(0.5, unit.ConnectionY[1, 1], 9);
                Assert.Equal(1, unit.ConnectionY[2, 4], 9);

                // Saved corner by corner, it reads back as a variable grid, which the tool does not take as input.
                var variable = Path.Combine(dir, "unit.grd");
                unit.GridType = Grid.GridTypes.VARI_GRID;
                unit.FileName = variable;
                unit.Save();
                Assert.Equal(Grid.GridTypes.VARI_GRID, new Grid(variable).GridType);
                Assert.Null(convert.Invoke(dialog, new object[] { variable }));
            }
        }

        [Fact]
        public void GridDataFromARasterTakesTheRasterValuesOutsideTheNonComputePolygons()
        {
            // A 10 x 10 ASCII raster over the grid's cells (rows from the north): cell (i, j) holds 10 * i + j + 1, and
            // the cell (9, 9) has no data.
            var raster = Path.Combine(dir, "dem.asc");
            var text = new System.Text.StringBuilder("ncols 10\nnrows 10\nxllcorner -9.5\nyllcorner 38.4\ncellsize 0.1\nNODATA_value -9999\n");
            for (int i = 9; i >= 0; i--)
                text.AppendLine(string.Join(" ", Enumerable.Range(0, 10).Select(j => i == 9 && j == 9 ? -9999 : 10 * i + j + 1)));
            File.WriteAllText(raster, text.ToString());
            var gridLayer = new FastGridLayer("grid", SaveGrid(Grid.BuildConstantGrid(-9.5, 38.4, 0, 0.1, 0.1, 10, 10, 4)));
            var rasterGroup = new PresistableLayer(PresistableLayer.LayerTypes.RasterLayerGroup, LayerFactory.RasterLayerGroup("dem", raster));
            // A non-compute polygon over cell (0, 0).
            var f = new GeometryFactory();
            var box = f.CreatePolygon(f.CreateLinearRing(new[]
            {
                new Coordinate(-9.49, 38.41), new Coordinate(-9.41, 38.41), new Coordinate(-9.41, 38.49), new Coordinate(-9.49, 38.49), new Coordinate(-9.49, 38.41)
            }), null);
            var polygons = new List<PresistableLayer> { new PresistableLayer(PresistableLayer.LayerTypes.Drawing, new VectorLayer("land", new GeometryProvider(box))) };
            var output = Path.Combine(dir, "fromraster.dat");
            var steps = new List<int>();

            DlgConstructGridDataFromGridAndRaster.GenerateGridDataFromRaster(gridLayer, -99, polygons, rasterGroup, output, 0,
                new SyncProgress(t => steps.Add(t.Item1)), CancellationToken.None);

            var gridData = new GridData(output);
            Assert.Equal(13, gridData.Values[1, 2], 6);
            Assert.Equal(2, gridData.Values[0, 1], 6);
            Assert.Equal(-99, gridData.Values[0, 0], 6);
            Assert.Equal(-99, gridData.Values[9, 9], 6);
            Assert.Equal(new[] { 20, 30, 40, 90, 99 }, steps);
        }

        [Fact]
        public void TheXYZConversionWritesPointsInThePortugueseMilitaryGridWithoutItsFalseOrigin()
        {
            var input = Path.Combine(dir, "wgs84.xyz");
            var output = Path.Combine(dir, "military.xyz");
            File.WriteAllText(input, "<begin_xyz>\n-8.1319061 39.6666667 12.5\n-9.1393 38.7223 3\n<end_xyz>\n");

            // On a machine whose numbers take a decimal comma the file is still read and written with points.
            var culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-PT");
            try
            {
                MOHID.Studio.Business.ShapefileHandler.MOHID_XYZFileTransForm(input, output);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }

            var lines = File.ReadAllLines(output).Where(l => !l.StartsWith("<")).Select(l => l.Split(' ')).ToList();
            Assert.Equal(2, lines.Count);
            // The grid's central point lands at its false origin less the shift, (180.598, -86.99).
            Assert.Equal(180.598, double.Parse(lines[0][0]), 0);
            Assert.Equal(-86.99, double.Parse(lines[0][1]), 0);
            Assert.Equal("12.5", lines[0][2]);
            // Lisbon lies about 87 km west and 104 km south of it.
            Assert.InRange(double.Parse(lines[1][0]), -88000, -87000);
            Assert.InRange(double.Parse(lines[1][1]), -105500, -104000);
        }

        [Fact]
        public void DefaultCrossSectionsFollowTheStrahlerOrderOfEachNode()
        {
            // Two sources (1, 2) join at node 3, which drains to the outlet 4; a fifth source joins the outlet.
            var file = Path.Combine(dir, "network.net");
            var text = new System.Text.StringBuilder("COORDINATE_TYPE : 4\n");
            foreach (var node in new[] { "1 : -9.3 38.9 : 20", "2 : -9.1 38.9 : 18", "3 : -9.2 38.8 : 10", "4 : -9.2 38.7 : 2", "5 : -9.0 38.7 : 8" })
            {
                var v = node.Split(':');
                text.Append("<BeginNode>\nID : " + v[0].Trim() + "\nCOORDINATES : " + v[1].Trim() + "\nTERRAIN_LEVEL : " + v[2].Trim() + "\n<EndNode>\n");
            }
            foreach (var reach in new[] { "1 1 3", "2 2 3", "3 3 4", "4 5 4" })
            {
                var v = reach.Split(' ');
                text.Append("<BeginReach>\nID : " + v[0] + "\nUPSTREAM_NODE : " + v[1] + "\nDOWNSTREAM_NODE : " + v[2] + "\n<EndReach>\n");
            }
            File.WriteAllText(file, text.ToString());
            var network = new Network(file);
            var sections = new List<StrahlerOrderCrossSection>
            {
                new StrahlerOrderCrossSection(1, new CrossSection { SectionType = CrossSection.CrossSectionTypes.Trapezoidal, TopWidth = 4, BottomWidth = 2, Height = 1 }),
                new StrahlerOrderCrossSection(2, new CrossSection { SectionType = CrossSection.CrossSectionTypes.Trapezoidal, TopWidth = 10, BottomWidth = 6, Height = 2 })
            };

            Assert.Equal("", CalviNor.Shared.Business.DrainageNetworkHandler.FillSectionsWithGivenValues(network, sections));
            Assert.Equal(4, network.GetNodeByID(1).CrossSection.TopWidth);
            Assert.Equal(10, network.GetNodeByID(3).CrossSection.TopWidth);
            // The outlet takes the highest order reaching it (2, not raised by the order 1 joining it).
            Assert.Equal(10, network.GetNodeByID(4).CrossSection.TopWidth);
            Assert.Equal(2, network.MaxStrahlerOrder);
            Assert.Equal(8, network.GetNodeByID(3).CrossSection.BottomLevel);

            // Without a section for order 2 the nodes of that order are reported and keep what they had.
            var errors = CalviNor.Shared.Business.DrainageNetworkHandler.FillSectionsWithGivenValues(network, sections.Take(1).ToList());
            Assert.Contains("Node 3", errors);
            Assert.Contains("Node 4", errors);
            Assert.DoesNotContain("Node 1", errors);
        }

        [Fact]
        public void ATrapezoidalNodeKeepsItsBottomLevelThroughSaveAndLoad()
        {
            var file = Path.Combine(dir, "section.net");
            File.WriteAllText(file, "COORDINATE_TYPE : 4\n<BeginNode>\nID : 1\nCOORDINATES : -9.2 38.8\nTERRAIN_LEVEL : 20\nCROSS_SECTION_TYPE : 1\n"
                + "BOTTOM_LEVEL : 18.5\nBOTTOM_WIDTH : 2\nTOP_WIDTH : 6\nHEIGHT : 1.5\n<EndNode>\n");
            var network = new Network(file);
            Assert.Equal(18.5, network.GetNodeByID(1).MinLevel);
            network.Save();
            Assert.Equal(18.5, new Network(file).GetNodeByID(1).CrossSection.BottomLevel);
        }

        private string SaveGrid(Grid grid)
        {
            var file = Path.Combine(dir, "grid.grd");
            grid.FileName = file;
            grid.Save();
            return file;
        }

        private class SyncProgress : IProgress<Tuple<int, string>>
        {
            private readonly Action<Tuple<int, string>> report;
            public SyncProgress(Action<Tuple<int, string>> report) { this.report = report; }
            public void Report(Tuple<int, string> value) { report(value); }
        }
    }
}
