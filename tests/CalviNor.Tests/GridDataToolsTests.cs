using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CalviNor.GIS.LayerManager;
using CalviNor.GIS.UI;
using CalviNor.Shared.Domain;
using ComponentFactory.Krypton.Toolkit;
using GeoAPI.Geometries;
using MOHID.Studio.DAL;
using MOHID.Studio.Domain;
using MOHID.Studio.UI.Tools;
using MOHID.UI.Studio;
using NetTopologySuite.Geometries;
using PT.FrameworkIntegration.DAL;
using SharpMap.Data.Providers;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;
using static CalviNor.Tests.ToolWindowHelper;

namespace CalviNor.Tests
{
    // The grid data tools of the Studio's "MOHID Files" ribbon (076), opened
    // from their ribbon items: grid data from XYZ points and from a shapefile, the operator, boxes, river burn-in,
    // the porous media soil IDs, the cross-section edit of picked network nodes, and Process Flood Risk.
    [Collection("Database")]
    public class GridDataToolsTests : IDisposable
    {
        private readonly DatabaseFixture db;
        private readonly string dir = Path.Combine(Path.GetTempPath(), "calvinor-griddata-" + Guid.NewGuid().ToString("N"));
        private static readonly GeometryFactory Factory = new GeometryFactory();

        public GridDataToolsTests(DatabaseFixture db)
        {
            this.db = db;
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            var open = GenericMapToolWindow.CurrentToolWindow;
            if (open != null && !open.IsDisposed)
                open.Close();
            GenericMapToolWindow.CurrentToolWindow = null;
            typeof(CalviNor.Utils.DateTimeManager).GetField("DisplayTimeChanged", BindingFlags.Instance | BindingFlags.NonPublic)
                .SetValue(CalviNor.Utils.DateTimeManager.Instance, null);
            try { Directory.Delete(dir, true); } catch (IOException) { }
        }

        // The 3 x 4 cell geographic grid of the tests: 0.1 degree cells from (-9.5, 38.4), cell (i, j) centred on
        // (-9.45 + 0.1 j, 38.45 + 0.1 i).
        private static Grid TestGrid()
        {
            return Grid.BuildConstantGrid(-9.5, 38.4, 0, 0.1, 0.1, 4, 3, 4);
        }

        private string GridFile()
        {
            var grid = TestGrid();
            grid.FileName = Path.Combine(dir, "grid.grd");
            grid.Save();
            return grid.FileName;
        }

        private string GridDataFile(string name, Func<int, int, double> value)
        {
            var gridData = new GridData(TestGrid());
            for (int i = 0; i < 3; i++)
                for (int j = 0; j < 4; j++)
                    gridData.Values[i, j] = value(i, j);
            var file = Path.Combine(dir, name + ".dat");
            gridData.SaveAs(file);
            return file;
        }

        // The polygon over the cells i0..i1, j0..j1.
        private static IGeometry Cells(int i0, int j0, int i1, int j1)
        {
            double x0 = -9.5 + 0.1 * j0, x1 = -9.5 + 0.1 * (j1 + 1), y0 = 38.4 + 0.1 * i0, y1 = 38.4 + 0.1 * (i1 + 1);
            return Factory.CreatePolygon(Factory.CreateLinearRing(new[]
                { new Coordinate(x0, y0), new Coordinate(x1, y0), new Coordinate(x1, y1), new Coordinate(x0, y1), new Coordinate(x0, y0) }), null);
        }

        // A WGS84 geometry file (.xml) and, when asked, a shapefile of the geometries (attributes ID and Name).
        private string Geometries(string name, bool shapeFile, params NamedGeometry[] geometries)
        {
            var collection = new NamedGeometryCollection { Proj4String = "+proj=longlat +datum=WGS84 +no_defs" };
            foreach (var geometry in geometries)
            {
                int id = geometry.ID;
                collection.AddNamedGeometry(geometry);
                geometry.ID = id;
            }
            var file = Path.Combine(dir, name + (shapeFile ? ".shp" : ".xml"));
            if (shapeFile)
                ShapefileHandler.WriteNamedGeometryToShapeFile(file, collection);
            else
                collection.SaveAs(file);
            return file;
        }

        private static MainForm2 Studio(out LayerManager lm, params PresistableLayer[] layers)
        {
            var studio = new MainForm2 { WindowState = FormWindowState.Normal };
            studio.Show();
            Application.DoEvents();
            lm = studio.dockPanelMain.Contents.OfType<MapWindow3>().Single().LayerManager;
            foreach (var layer in layers)
                lm.InsertTopLayer(layer);
            return studio;
        }

        // The tool of the ribbon item "MOHID Files" > subGroup > name, opened as the item opens it.
        private static T Open<T>(MainForm2 studio, string subGroup, string name) where T : GenericMapToolWindow
        {
            studio.OpenTool(studio.GetToolByGroupSubGroupAndName("MOHID Files", subGroup, name));
            var tool = Assert.IsType<T>(GenericMapToolWindow.CurrentToolWindow);
            Application.DoEvents();
            return tool;
        }

        // Clicks the run button; returns the message boxes shown until the inputs are enabled again.
        private static IList<string> Run(Control tool, string button = "kryptonButtonbtnProcess")
        {
            return ClosingMessageBoxes(() =>
            {
                Field<KryptonButton>(tool, button).PerformClick();
                Assert.True(PumpUntil(() => Field<Control>(tool, "kryptonHeaderGroup1").Enabled));
            });
        }

        private static string Number(double value)
        {
            return value.ToString(CultureInfo.CurrentCulture);
        }

        [Fact]
        public void EachToolIsOnTheRibbonAndRefusesAMapWithoutItsLayers()
        {
            LayerManager lm;
            using (var studio = Studio(out lm))
            {
                var expected = new Dictionary<string, string>
                {
                    { "Grid Data|Construct from Points", "Load a grid layer in the map first." },
                    { "Grid Data|Construct from Shape", "Load a grid layer in the map first." },
                    { "Grid Data|Operator", "Load a grid data layer in the map first." },
                    { "Grid Data|Create Boxes", "Load a grid layer in the map first." },
                    { "Grid Data|River Burn In", "Load a grid data (DTM) layer in the map first." },
                    { "MOHID Land|Porous Media", "Load a grid data (DTM) layer in the map first." },
                    { "MOHID Land|Default Cross Sections", "Load a drainage network layer in the map first." },
                    { "MOHID Land|Edit Cross Section", "Load a drainage network layer in the map first." }
                };
                foreach (var item in expected)
                {
                    var path = item.Key.Split('|');
                    var tool = studio.GetToolByGroupSubGroupAndName("MOHID Files", path[0], path[1]);
                    Assert.Equal(new[] { item.Value }, ClosingMessageBoxes(() => studio.OpenTool(tool)));
                    Assert.Null(GenericMapToolWindow.CurrentToolWindow);
                }

                // Process Flood Risk opens on any map and refuses to run without a simulation.
                var flood = Open<DlgProcessFloodRisk>(studio, "Grid Data", "Process Flood Risk");
                Assert.Equal(new[] { "No simulation selected." }, ClosingMessageBoxes(() => Field<KryptonButton>(flood, "kryptonButton2").PerformClick()));
                flood.Close();
            }
        }

        [Fact]
        public void GridDataFromPointsWeighsThePointsWithinTheRadiusByInverseSquaredDistance()
        {
            var xyz = Path.Combine(dir, "soundings.xyz");
            File.WriteAllText(xyz, "<begin_xyz>\n-9.45 38.45 5\n-9.35 38.45 7\n-9.15 38.65 20\n<end_xyz>\n");
            var output = Path.Combine(dir, "fromxyz.dat");
            LayerManager lm;
            using (var studio = Studio(out lm, LayerFactory.GridLayer(GridFile(), null), LayerFactory.XYZLayer(xyz, "")))
            {
                var tool = Open<DlgConstructGridDataFromGridAndXYZ>(studio, "Grid Data", "Construct from Points");
                Assert.Equal(xyz, Field<KryptonTextBox>(tool, "kryptonTextBoxXYZFile").Text);
                Field<KryptonTextBox>(tool, "kryptonTextBoxRadius").Text = Number(0.15);
                Field<KryptonTextBox>(tool, "fileNameTextBox").Text = output;
                Assert.Equal(new[] { "Grid Data created" }, Run(tool));
                Assert.NotNull(lm.GetLayerByName("fromxyz"));
                tool.Close();
            }

            var result = new GridData(output);
            Assert.Equal(5, result.Values[0, 0], 6);
            Assert.Equal(7, result.Values[0, 1], 6);
            // (1, 0) lies 0.1 from the 5 and 0.1 * sqrt(2) from the 7: weights 100 and 50.
            Assert.Equal((5 * 100 + 7 * 50) / 150.0, result.Values[1, 0], 6);
            Assert.Equal(20, result.Values[1, 3], 6);
            // No point within 0.15 of (0, 3): the fill value, unmapped.
            Assert.Equal(-99, result.Values[0, 3], 6);
            Assert.False(result.Mapping[0, 3]);
        }

        [Fact]
        public void GridDataFromAShapefileTakesTheAttributeOfThePolygonHoldingEachCell()
        {
            var shp = Geometries("zones", true, new NamedGeometry("north", Cells(2, 2, 2, 3)) { ID = 9 }, new NamedGeometry("west", Cells(0, 0, 0, 1)) { ID = 7 });
            var output = Path.Combine(dir, "fromshape.dat");
            LayerManager lm;
            using (var studio = Studio(out lm, LayerFactory.GridLayer(GridFile(), null), LayerFactory.ShapeFileLayer(shp, null, null, null)))
            {
                var tool = Open<DlgShapeToGridData>(studio, "Grid Data", "Construct from Shape");
                var attribute = Field<KryptonComboBox>(tool, "kryptonComboBoxAttribute");
                Assert.Equal(new[] { "ID", "Name" }, attribute.Items.Cast<string>());
                attribute.SelectedIndex = 0;
                Field<KryptonTextBox>(tool, "fileNameTextBox").Text = output;
                Assert.Equal(new[] { "Grid Data created" }, Run(tool));
                tool.Close();
            }

            var result = new GridData(output);
            Assert.Equal(new[] { 7.0, 7.0, 9.0, 9.0, -99.0 }, new[] { result.Values[0, 0], result.Values[0, 1], result.Values[2, 2], result.Values[2, 3], result.Values[1, 1] });
        }

        [Fact]
        public void GridDataFromAShapefileByItsFourthAttributeIsReturnedFilled()
        {
            // Two areas a little wider than cells (0..1, 0..1) and cell (2, 3), their value in the fourth attribute.
            Func<double, double, double, double, IGeometry> area = (x0, y0, x1, y1) => Factory.CreatePolygon(Factory.CreateLinearRing(new[]
                { new Coordinate(x0, y0), new Coordinate(x1, y0), new Coordinate(x1, y1), new Coordinate(x0, y1), new Coordinate(x0, y0) }), null);
            var shp = Path.Combine(dir, "areas.shp");
            new NetTopologySuite.IO.ShapefileWriter().Write(shp, Factory.CreateGeometryCollection(new[] { area(-9.51, 38.39, -9.29, 38.61), area(-9.21, 38.59, -9.09, 38.71) }));
            var header = new NetTopologySuite.IO.DbaseFileHeader();
            foreach (var column in new[] { "ID", "A", "B", "DEPTH" })
                header.AddColumn(column, 'N', 8, 2);
            using (var writer = new NetTopologySuite.IO.DbaseFileWriter(Path.ChangeExtension(shp, ".dbf")))
            {
                writer.Write(header);
                writer.Write(new List<object> { 1.0, 0.0, 0.0, 4.5 });
                writer.Write(new List<object> { 2.0, 0.0, 0.0, 7.0 });
            }

            var result = MOHID.Studio.Business.ShapefileHandler.ShapeFileToGridData(shp, "DEPTH", GridFile());

            Assert.Equal(new[] { 4.5, 4.5, 4.5, 4.5, 7.0, -999.0 }, new[] { result.Values[0, 0], result.Values[0, 1], result.Values[1, 0], result.Values[1, 1], result.Values[2, 3], result.Values[1, 2] });
        }

        [Fact]
        public void TheOperatorWorksCellByCellWhereBothLayersHaveValues()
        {
            var first = GridDataFile("depth", (i, j) => 10 * i + j);
            var second = GridDataFile("tide", (i, j) => i == 1 && j == 1 ? -99 : i + j);
            var output = Path.Combine(dir, "difference.dat");
            LayerManager lm;
            var firstLayer = LayerFactory.GridDataLayer(first);
            var secondLayer = LayerFactory.GridDataLayer(second);
            using (var studio = Studio(out lm, firstLayer, secondLayer))
            {
                var tool = Open<DlgGridDataOperator>(studio, "Grid Data", "Operator");
                var source = Field<BindingSource>(tool, "presistableLayerBindingSource");
                source.Position = source.IndexOf(firstLayer);
                Field<KryptonComboBox>(tool, "kryptonComboBoxOperation").SelectedIndex = (int)DlgGridDataOperator.Operations.Subtract;
                Field<KryptonRadioButton>(tool, "kryptonRadioButtonLayer").Checked = true;
                source = Field<BindingSource>(tool, "presistableLayerBindingSourceSecond");
                source.Position = source.IndexOf(secondLayer);
                Field<KryptonTextBox>(tool, "fileNameTextBox").Text = output;
                Assert.Equal(new[] { "Grid Data created" }, Run(tool));
                tool.Close();
            }

            var result = new GridData(output);
            Assert.Equal(23 - 5, result.Values[2, 3], 6);
            Assert.Equal(10 - 1, result.Values[1, 0], 6);
            Assert.False(result.Mapping[1, 1]);
        }

        [Fact]
        public void BoxesNumberTheCellsOfEachPolygonAndZeroOutside()
        {
            var boxes = Geometries("boxes", false, new NamedGeometry("estuary", Cells(0, 0, 1, 1)), new NamedGeometry("coast", Cells(2, 2, 2, 3)));
            var output = Path.Combine(dir, "boxes.dat");
            LayerManager lm;
            using (var studio = Studio(out lm, LayerFactory.GridLayer(GridFile(), null), LayerFactory.GeometryLayer(boxes, null)))
            {
                var tool = Open<DlgConstructBoxes>(studio, "Grid Data", "Create Boxes");
                Field<KryptonTextBox>(tool, "fileNameTextBox").Text = output;
                Assert.Equal(new[] { "Boxes file created" }, Run(tool));
                tool.Close();
            }

            var result = new GridData(output);
            Assert.Equal(new[] { 1.0, 1.0, 2.0, 2.0, 0.0, 0.0 },
                new[] { result.Values[0, 0], result.Values[1, 1], result.Values[2, 2], result.Values[2, 3], result.Values[0, 3], result.Values[2, 0] });
        }

        [Fact]
        public void TheRiverIsBurnedInBelowItsBanksAndNeverRisesDownstream()
        {
            // Terrain falling eastwards (100, 90, 80, 70 along each row); the river runs along row 1 from west to east.
            var dtm = GridDataFile("terrain", (i, j) => 100 - 10 * j);
            var river = Geometries("river", false, new NamedGeometry("river", Factory.CreateLineString(new[] { new Coordinate(-9.45, 38.55), new Coordinate(-9.15, 38.55) })));
            var output = Path.Combine(dir, "burned.dat");
            LayerManager lm;
            using (var studio = Studio(out lm, LayerFactory.GeometryLayer(river, null), LayerFactory.GridDataLayer(dtm)))
            {
                var tool = Open<DlgBurnInRiver>(studio, "Grid Data", "River Burn In");
                Assert.Equal(Path.Combine(dir, "terrain_BurnIn.dat"), Field<KryptonTextBox>(tool, "fileNameTextBox").Text);
                Field<KryptonTextBox>(tool, "kryptonTextBoxDepth").Text = Number(2);
                // Reaches the banks north and south of each end (11 km away), not the diagonal cells (14 km).
                Field<KryptonTextBox>(tool, "kryptonTextBoxBuffer").Text = Number(12000);
                Field<KryptonTextBox>(tool, "fileNameTextBox").Text = output;
                Assert.Equal(new[] { "River burned in" }, Run(tool));
                tool.Close();
            }

            // The ends lie 2 m below their banks (100 and 70); the cells between are weighted by distance.
            var result = new GridData(output);
            Assert.Equal(new[] { 98.0, 88.0, 78.0, 68.0 }, Enumerable.Range(0, 4).Select(j => Math.Round(result.Values[1, j], 6)));
            Assert.Equal(new[] { 100.0, 90.0, 80.0, 70.0 }, Enumerable.Range(0, 4).Select(j => result.Values[0, j]));
        }

        [Fact]
        public void PorousMediaGivesEachCellTheIDOfItsSoilAndTheDefaultOutsideTheSoilMap()
        {
            var dtm = GridDataFile("terrain", (i, j) => i == 0 && j == 3 ? -99 : 50);
            var soils = Geometries("soils", true, new NamedGeometry("sand", Cells(0, 0, 2, 1)), new NamedGeometry("clay", Cells(0, 2, 2, 2)));
            var output = Path.Combine(dir, "soilid.dat");
            LayerManager lm;
            using (var studio = Studio(out lm, LayerFactory.ShapeFileLayer(soils, null, null, null), LayerFactory.GridDataLayer(dtm)))
            {
                var tool = Open<DlgConstructSoilData>(studio, "MOHID Land", "Porous Media");
                Field<KryptonComboBox>(tool, "kryptonComboBoxAttribute").SelectedIndex = 1;
                var ids = Field<KryptonDataGridView>(tool, "kryptonDataGridViewSoils").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + "=" + r.Cells[1].Value);
                Assert.Equal(new[] { "sand=1", "clay=2" }, ids);
                Field<KryptonTextBox>(tool, "kryptonTextBoxDefault").Text = Number(3);
                Field<KryptonTextBox>(tool, "fileNameTextBox").Text = output;
                Assert.Equal(new[] { "Soil ID file created" }, Run(tool));
                tool.Close();
            }

            var result = new GridData(output);
            Assert.Equal(new[] { 1.0, 1.0, 2.0, 3.0, -99.0 },
                new[] { result.Values[0, 0], result.Values[2, 1], result.Values[1, 2], result.Values[1, 3], result.Values[0, 3] });
        }

        [Fact]
        public void TheSelectedCrossSectionGoesToThePickedNodesOnly()
        {
            string dnt = ToolTestFiles.River(dir);
            LayerManager lm;
            using (var studio = Studio(out lm, LayerFactory.DrainageNetworkLayer(dnt, null)))
            {
                var tool = Open<DlgDefaultCrossSections>(studio, "MOHID Land", "Edit Cross Section");
                Field<KryptonTextBox>(tool, "topWidthKryptonTextBox").Text = Number(6);
                Field<KryptonTextBox>(tool, "bottomWidthKryptonTextBox").Text = Number(2);
                Field<KryptonTextBox>(tool, "heightKryptonTextBox").Text = Number(1.5);
                Field<KryptonButton>(tool, "kryptonButtonAdd").PerformClick();
                // Nothing picked yet: refused.
                Assert.Equal(new[] { "Pick the nodes on the map and select the cross section to give them." },
                    ClosingMessageBoxes(() => Field<KryptonButton>(tool, "kryptonButton1").PerformClick()));

                // Points clicked on the map near nodes 2 and 3 (twice near 3).
                typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(Field<KryptonCheckButton>(tool, "kryptonCheckButtonPickNodes"), new object[] { EventArgs.Empty });
                Assert.Equal(SharpMap.Forms.MapBox.Tools.DrawPoint, tool.MapBox.ActiveTool);
                var click = typeof(SharpMap.Forms.MapBox).GetMethod("OnGeometryDefined", BindingFlags.Instance | BindingFlags.NonPublic);
                foreach (var p in new[] { new Coordinate(-8.91, 38.09), new Coordinate(-8.8, 38.16), new Coordinate(-8.81, 38.15) })
                {
                    IGeometry point = Factory.CreatePoint(p);
                    if (lm.TransformMouseCoordinatesToWGS84 && lm.ProjectionInfo != null)
                        point = DotSpatial.Projections.GeometryTransform.TransformGeometry(point, DotSpatial.Projections.KnownCoordinateSystems.Geographic.World.WGS1984, lm.ProjectionInfo, Factory);
                    click.Invoke(tool.MapBox, new object[] { point });
                }
                Assert.Equal("2 node(s) picked", Field<KryptonLabel>(tool, "kryptonLabelPickedNodes").Values.Text);
                Assert.Equal(new[] { "File Saved." }, ClosingMessageBoxes(() => Field<KryptonButton>(tool, "kryptonButton1").PerformClick()));
                Assert.True(tool.IsDisposed);
            }

            var network = new Network(dnt);
            Assert.Equal(0, network.GetNodeByID(1).CrossSection.TopWidth);
            foreach (var id in new[] { 2, 3 })
            {
                var section = network.GetNodeByID(id).CrossSection;
                Assert.Equal(new[] { 6, 2, 1.5 }, new[] { section.TopWidth, section.BottomWidth, section.Height });
                Assert.Equal(CrossSection.CrossSectionOrigin.UserDefinedNormal, section.SectionOrigin);
            }
            Assert.Equal(30 - 10 * 2, network.GetNodeByID(3).TerrainValue);
        }

        [Fact]
        public void FloodRiskKeepsTheFloodedCellsWithEnoughFloodedNeighboursInItsShapefileAndGrids()
        {
            Assert.Equal(string.Empty, db.SetupError);
            var root = Path.Combine(dir, "project");
            var project = new Project(new NumericalModel(NumericalModel.ModelTypes.MohidLand)) { Name = "Flood project " + Guid.NewGuid().ToString("N"), RootDirectory = root };
            var simulation = new Simulation(1) { Name = "storm" };
            project.AddSimulation(simulation);
            // Terrain 10 + i; a flooded 2 x 2 block in the south-west and a lone flooded cell (2, 3).
            project.DTMFile = GridDataFile("terrain", (i, j) => 10 + i);
            using (var scope = BDManagerBaseClass.Instance.NewISessionScope(true))
            {
                scope.Save(project.Model);
                scope.Save(project);
            }
            var run = Path.Combine(project.ResDirectory, "Run1");
            Directory.CreateDirectory(run);
            File.Move(GridDataFile("wc", (i, j) => i <= 1 && j <= 1 ? 0.5 : i == 2 && j == 3 ? 0.4 : 0), Path.Combine(run, "MaxWaterColumn.dat"));
            File.Move(GridDataFile("vel", (i, j) => 2), Path.Combine(run, "VelocityAtMaxWaterColumn.dat"));
            var output = Path.Combine(dir, "flood");
            Directory.CreateDirectory(output);

            using (var host = new Form())
            {
                var dockPanel = new DockPanel { Dock = DockStyle.Fill, Theme = new VS2005Theme(), DocumentStyle = DocumentStyle.DockingWindow };
                host.Controls.Add(dockPanel);
                host.Show();
                var lm = new LayerManager(800, 600);
                var tool = (DlgProcessFloodRisk)Activator.CreateInstance(typeof(DlgProcessFloodRisk));
                GenericMapToolWindow.ShowToolWindow(tool, lm, new MapControl { LayerManager = lm }, dockPanel, new ExplorerFake { CurrentProject = project, CurrentSimulation = simulation });
                Application.DoEvents();
                Assert.Equal("storm", Field<KryptonTextBox>(tool, "kryptonTextBox1").Text);
                Field<KryptonCheckBox>(tool, "kryptonCheckBox3").Checked = false;
                Field<KryptonTextBox>(tool, "kryptonTextBox4").Text = "2";
                Field<KryptonTextBox>(tool, "kryptonTextBox5").Text = Number(1);
                Field<KryptonTextBox>(tool, "kryptonTextBox2").Text = output;
                Assert.Empty(Run(tool, "kryptonButton2"));
                tool.Close();
            }

            // The block is kept, the lone cell (one flooded cell in its 3 x 3) is not.
            var shapeFile = new ShapeFile(Path.Combine(output, "FloodAnalysis.shp"));
            shapeFile.Open();
            Assert.Equal(4, shapeFile.GetFeatureCount());
            var row = shapeFile.GetFeature(3);
            shapeFile.Close();
            Assert.Equal(new[] { "I", "J", "MaxWC", "MaxWL", "VelMaxWC" }, row.Table.Columns.Cast<System.Data.DataColumn>().Select(c => c.ColumnName));
            // Water level: water column + terrain - reference level, at cell (2, 2) of the file's 1-based I, J.
            Assert.Equal(new[] { 2.0, 2.0, 0.5, 0.5 + 11 - 1, 2.0 }, row.ItemArray.Select(Convert.ToDouble));
            var waterLevel = new GridData(Path.Combine(output, "MaxWaterLevel_Processed.dat"));
            Assert.Equal(0.5 + 10 - 1, waterLevel.Values[0, 1], 6);
            Assert.Equal(0, new GridData(Path.Combine(output, "MaxWaterColumn_Processed.dat")).Values[2, 3]);
            Assert.True(File.Exists(Path.Combine(output, "VelocityAtMaxWaterColumn_Processed.dat")));
        }
    }
}
