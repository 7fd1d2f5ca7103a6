using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml.Linq;
using CalviNor.GIS.LayerManager;
using CalviNor.GIS.LayerManager.Style;
using CalviNor.Plugins.Tools.FileConversion;
using CalviNor.Shared.Business;
using CalviNor.Shared.Domain;
using CalviNor.Utils;
using ComponentFactory.Krypton.Toolkit;
using GeoAPI.Geometries;
using HDF5DotNet;
using MOHID.Studio.UI.Tools;
using MOHID.UI.Studio;
using CalviNor.GIS.UI;
using NetTopologySuite.Geometries;
using PT.FrameworkIntegration.UI.Forms;
using SharpMap.Data.Providers;
using Xunit;

namespace CalviNor.Tests
{
    // The File Conversion tools (025) as the Studio opens them (InitializeTool with the map's layer manager): the
    // layer exports (grid data to XYZ, KML and shapefile, XYZ points to shapefile), the HDF animation export, the
    // MOHID ASCII / XML geometry conversions, and the XYZ extractions from ETOPO, SRTM (HGT) tiles and point
    // shapefiles, with the rules the dialogs check first.
    [Collection("Database")]
    public class FileConversionToolTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "calvinor-fc-" + Guid.NewGuid().ToString("N"));

        public FileConversionToolTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Close();
            GenericMapToolWindow.CurrentToolWindow = null;
            try { Directory.Delete(dir, true); } catch (IOException) { }
        }

        // A 3 x 4 cell grid (0.1 degree cells from -9.5, 38.4) whose cell (i, j) holds 10 * i + j; coordTip 4 is
        // geographic WGS84, 3 the Lisbon Hayford-Gauss projection.
        private PresistableLayer GridDataLayer(LayerManager lm, string name, int coordTip)
        {
            var grid = Grid.BuildConstantGrid(-9.5, 38.4, 0, 0.1, 0.1, 4, 3, coordTip);
            var gridData = new GridData(grid);
            for (int i = 0; i < 3; i++)
                for (int j = 0; j < 4; j++)
                    gridData.Values[i, j] = 10 * i + j;
            string file = Path.Combine(dir, name + ".dat");
            gridData.SaveAs(file);
            var layer = LayerFactory.GridDataLayer(file, new GradientLayerStyle("Values", 0, 23), null, null);
            lm.InsertTopLayer(layer);
            return layer;
        }

        private static void Run(PT.FrameworkIntegration.UI.Interfaces.IPlugInTool tool, LayerManager lm, UiScript script, GenericMainForm main = null)
        {
            tool.InitializeTool(main, lm, null, null);
            Assert.False(script.TimedOut, "the tool's window did not finish: " + string.Join(" | ", script.Messages));
            Assert.Null(script.Error);
        }

        // Opens the export dialog of the tool, writes to the file and closes after its "exported" message.
        private static UiScript Export(string outputFile)
        {
            var script = new UiScript();
            DlgExportDataKmlShp dlg = null;
            script.Step(() => (dlg = script.Open<DlgExportDataKmlShp>()) != null)
                .Step(() =>
                {
                    UiScript.Find<KryptonTextBox>(dlg, "kryptonTextBox2").Text = outputFile;
                    UiScript.Click(dlg, "kryptonButtonExport");
                })
                .Step(() => script.Messages.Count > 0);
            return script;
        }

        [Fact]
        public void LayersAreExportedToXYZ_KML_AndShapefile_WithTheirValues()
        {
            var lm = new LayerManager(800, 600);
            GridDataLayer(lm, "depth", 4);

            string xyz = Path.Combine(dir, "depth.xyz");
            using (var script = Export(xyz))
                Run(new ConvertGridDataToXYZ(), lm, script);
            var points = XYZPoints.CreateFromFile(xyz).Geometries.Cast<IPoint>().ToList();
            Assert.Equal(12, points.Count);
            // Cell centres with their values: cell (i, j) lies at x = -9.45 + 0.1 j, y = 38.45 + 0.1 i.
            foreach (var p in points)
            {
                int i = (int)Math.Round((p.Y - 38.45) / 0.1), j = (int)Math.Round((p.X + 9.45) / 0.1);
                Assert.Equal(10 * i + j, p.Z, 6);
            }

            string kml = Path.Combine(dir, "depth.kml");
            using (var script = Export(kml))
                Run(new ConvertMOHIDtoKMLGridDataTool(), lm, script);
            XNamespace k = "http://www.opengis.net/kml/2.2";
            var placemarks = XDocument.Load(kml).Descendants(k + "Placemark").ToList();
            Assert.Equal(12, placemarks.Count);
            // The colour step of a cell is its share of the style's range (0 to 23) in hundredths, rounded up.
            Assert.Equal(new[] { "#1", "#100" }, new[] { placemarks.First(), placemarks.Last() }.Select(p => (string)p.Element(k + "styleUrl")));

            string shp = Path.Combine(dir, "depth.shp");
            using (var script = Export(shp))
                Run(new ConvertMOHIDtoShapeGridDataTool(), lm, script);
            var shapeFile = new ShapeFile(shp);
            shapeFile.Open();
            var values = Enumerable.Range(0, shapeFile.GetFeatureCount()).Select(n => shapeFile.GetFeature((uint)n))
                .ToDictionary(r => (Convert.ToInt32(r["I"]), Convert.ToInt32(r["J"])), r => Convert.ToDouble(r["Value"]));
            shapeFile.Close();
            Assert.Equal(12, values.Count);
            Assert.Equal(21, values[(3, 2)], 4);
            Assert.True(File.Exists(Path.Combine(dir, "depth.prj")));

            string vtk = Path.Combine(dir, "depth.vtk");
            using (var script = Export(vtk))
                Run(new ConvertMOHIDtoVTKGridDataTool(), lm, script);
            var vtkLines = File.ReadAllLines(vtk);
            Assert.Contains("DIMENSIONS 4 3 1", vtkLines);
            Assert.Contains("POINT_DATA 12", vtkLines);

            // The XYZ file just written, added as a point layer, goes to a point shapefile.
            lm.InsertTopLayer(LayerFactory.XYZLayer(xyz, LayerManager.WGS84_Proj4String));
            string pointShp = Path.Combine(dir, "points.shp");
            using (var script = Export(pointShp))
                Run(new ConvertMOHIDtoShape_XYZTool(), lm, script);
            var pointFile = new ShapeFile(pointShp);
            pointFile.Open();
            Assert.Equal(12, pointFile.GetFeatureCount());
            pointFile.Close();
        }

        [Fact]
        public void DrainageNetworkReachesAreExportedToKMLAndShapefile()
        {
            // Three nodes in geographic coordinates joined by two reaches (1 -> 2 -> 3).
            string dnt = ToolTestFiles.River(dir);
            var lm = new LayerManager(800, 600);
            var network = LayerFactory.DrainageNetworkLayer(dnt, null);
            network.ProjectionInfoString = LayerManager.WGS84_Proj4String;
            lm.InsertTopLayer(network);

            string kml = Path.Combine(dir, "river.kml");
            using (var script = Export(kml))
                Run(new ConvertMOHIDtoKMLDrainageNetworkTool(), lm, script);
            XNamespace k = "http://www.opengis.net/kml/2.2";
            // A line per reach, from its upstream node to its downstream one.
            var lines = XDocument.Load(kml).Descendants(k + "LineString").Select(l => ((string)l.Element(k + "coordinates")).Trim().Split(new[] { ' ', '\n' }, StringSplitOptions.RemoveEmptyEntries)).ToList();
            Assert.Equal(2, lines.Count);
            Assert.StartsWith("-9,38", lines[0].First());
            Assert.StartsWith("-8.8,38.15", lines[1].Last());

            string shp = Path.Combine(dir, "river.shp");
            using (var script = Export(shp))
                Run(new ConvertMOHIDtoShapeDrainageNetworkTool(), lm, script);
            var shapeFile = new ShapeFile(shp);
            shapeFile.Open();
            Assert.Equal(2, shapeFile.GetFeatureCount());
            shapeFile.Close();
        }

        [Fact]
        public void ExportRules_KMLOnlyFromWGS84Layers_AndNoLayerClosesTheDialog()
        {
            var lm = new LayerManager(800, 600);
            using (var script = new UiScript())
            {
                script.Step(() => script.Messages.Count > 0 && script.Open<DlgExportDataKmlShp>() == null);
                Run(new ConvertMOHIDtoKMLGridDataTool(), lm, script);
                Assert.Equal(new[] { "Information: No Grid Data Layer loaded !" }, script.Messages);
            }

            GridDataLayer(lm, "lisbon", 3);
            string kml = Path.Combine(dir, "lisbon.kml");
            using (var script = Export(kml))
            {
                Run(new ConvertMOHIDtoKMLGridDataTool(), lm, script);
                Assert.Equal(new[] { "Error: Only layers in Geographic WGS84 coordinates can be exported to KML!" }, script.Messages);
            }
            Assert.False(File.Exists(kml));
        }

        [Fact]
        public void MohidPointsConvertToXMLGeometryAndBack_AndTheGeometryToKMLAndShapefile()
        {
            string xyz = Path.Combine(dir, "stations.xyz");
            File.WriteAllLines(xyz, new[] { "<begin_xyz>", "-9.25 38.7 12.5 Cascais", "-8.61 41.15 -3 Leixoes", "<end_xyz>" });
            string xml = Path.Combine(dir, "stations.xml");
            string back = Path.Combine(dir, "back.xyz");

            foreach (var step in new[]
            {
                Tuple.Create((PT.FrameworkIntegration.UI.Interfaces.IPlugInTool)new ConvertASCIItoXMLPointsTool(), xyz, xml),
                Tuple.Create((PT.FrameworkIntegration.UI.Interfaces.IPlugInTool)new ConvertXMLtoASCIIPointsTool(), xml, back)
            })
            {
                using (var script = new UiScript())
                {
                    DlgImportMohidAsciiToNamedGeometry dlg = null;
                    script.Step(() => (dlg = script.Open<DlgImportMohidAsciiToNamedGeometry>()) != null)
                        .Step(() =>
                        {
                            UiScript.Find<KryptonTextBox>(dlg, "kryptonTextBox1").Text = step.Item2;
                            UiScript.Find<KryptonTextBox>(dlg, "kryptonTextBox2").Text = step.Item3;
                            UiScript.Click(dlg, "kryptonButtonExport");
                        })
                        .Step(() => script.Messages.Count > 0);
                    Run(step.Item1, null, script);
                    Assert.Equal("File Import: File converted", script.Messages.Single());
                }
            }

            // The geometry file holds each point's name and position (its WKT is two-dimensional).
            var geometries = NamedGeometryCollection.Load(xml).NamedGeometries;
            Assert.Equal(new[] { "Cascais", "Leixoes" }, geometries.Select(g => g.Name.Trim()));
            var leixoes = (IPoint)geometries[1].Geometry;
            Assert.Equal(new[] { -8.61, 41.15 }, new[] { leixoes.X, leixoes.Y });
            // The geometry file, added to the map in WGS84, goes to KML (a placemark per named point) and to a point shapefile.
            var lm = new LayerManager(800, 600);
            var geometryLayer = LayerFactory.GeometryLayer(xml, null);
            geometryLayer.ProjectionInfoString = LayerManager.WGS84_Proj4String;
            lm.InsertTopLayer(geometryLayer);
            string kml = Path.Combine(dir, "stations.kml");
            using (var script = Export(kml))
                Run(new ConvertMOHIDtoKML_XMLGeometryTool(), lm, script);
            XNamespace k = "http://www.opengis.net/kml/2.2";
            Assert.Equal(new[] { "Cascais", "Leixoes" }, XDocument.Load(kml).Descendants(k + "Placemark").Select(p => ((string)p.Element(k + "name")).Trim()));
            string shp = Path.Combine(dir, "stations.shp");
            using (var script = Export(shp))
                Run(new ConvertMOHIDtoShape_XMLGeometryTool(), lm, script);
            var shapeFile = new ShapeFile(shp);
            shapeFile.Open();
            Assert.Equal(2, shapeFile.GetFeatureCount());
            shapeFile.Close();

            var lines = File.ReadAllLines(back).Select(l => l.Trim()).Where(l => l.Length > 0).ToList();
            Assert.Equal(new[] { "<begin_xyz>", "<end_xyz>" }, new[] { lines.First(), lines.Last() });
            Assert.Equal(new[] { "-9.25 38.7 Cascais", "-8.61 41.15 Leixoes" },
                lines.Skip(1).Take(2).Select(l => l.Split(' ')).Select(f => f[0] + " " + f[1] + " " + f[3]));
        }

        private static void ConvertGeometryFile(PT.FrameworkIntegration.UI.Interfaces.IPlugInTool tool, string input, string output)
        {
            using (var script = new UiScript())
            {
                DlgImportMohidAsciiToNamedGeometry dlg = null;
                script.Step(() => (dlg = script.Open<DlgImportMohidAsciiToNamedGeometry>()) != null)
                    .Step(() =>
                    {
                        UiScript.Find<KryptonTextBox>(dlg, "kryptonTextBox1").Text = input;
                        UiScript.Find<KryptonTextBox>(dlg, "kryptonTextBox2").Text = output;
                        UiScript.Click(dlg, "kryptonButtonExport");
                    })
                    .Step(() => script.Messages.Count > 0);
                Run(tool, null, script);
                Assert.Equal("File Import: File converted", script.Messages.Single());
            }
        }

        [Fact]
        public void MohidLinesAndPolygonsConvertToXMLGeometryAndBack()
        {
            string lin = Path.Combine(dir, "coast.lin"), xy = Path.Combine(dir, "box.xy");
            File.WriteAllLines(lin, new[] { "<begin_line>", "-9 38", "-8.5 38.5", "-8 38.25", "<end_line>" });
            File.WriteAllLines(xy, new[] { "<beginpolygon>", "-9 38", "-8 38", "-8 39", "<endpolygon>" });
            string linXml = Path.Combine(dir, "coast.xml"), xyXml = Path.Combine(dir, "box.xml");
            ConvertGeometryFile(new ConvertASCIItoXMLLinesTool(), lin, linXml);
            ConvertGeometryFile(new ConvertASCIItoXMLPolygonsTool(), xy, xyXml);

            var line = NamedGeometryCollection.Load(linXml).NamedGeometries.Single();
            Assert.Equal("Line 1", line.Name);
            Assert.Equal(new[] { -9, -8.5, -8 }, ((ILineString)line.Geometry).Coordinates.Select(c => c.X));
            // The polygon is closed on its first vertex.
            var polygon = NamedGeometryCollection.Load(xyXml).NamedGeometries.Single();
            Assert.Equal("Polygon 1", polygon.Name);
            Assert.Equal(new[] { 38, 38, 39, 38.0 }, ((IPolygon)polygon.Geometry).ExteriorRing.Coordinates.Select(c => c.Y));

            string linBack = Path.Combine(dir, "back.lin"), xyBack = Path.Combine(dir, "back.xy");
            ConvertGeometryFile(new ConvertXMLtoASCIILinesTool(), linXml, linBack);
            ConvertGeometryFile(new ConvertXMLtoASCIIPolygonsTool(), xyXml, xyBack);
            Func<string, string[]> xyOf = f => File.ReadAllLines(f).Select(l => l.Trim()).Where(l => l.Length > 0)
                .Select(l => l.StartsWith("<") ? l : string.Join(" ", l.Split(' ').Take(2))).ToArray();
            Assert.Equal(new[] { "<begin_line>", "-9 38", "-8.5 38.5", "-8 38.25", "<end_line>" }, xyOf(linBack));
            Assert.Equal(new[] { "<beginpolygon>", "-9 38", "-8 38", "-8 39", "-9 38", "<endpolygon>" }, xyOf(xyBack));
        }

        [Fact]
        public void TwoMohidPolygonsStayTwoThroughXMLAndBack()
        {
            string xy = Path.Combine(dir, "boxes.xy"), xml = Path.Combine(dir, "boxes.xml"), back = Path.Combine(dir, "boxes_back.xy");
            File.WriteAllLines(xy, new[] { "<beginpolygon>", "-9 38", "-8 38", "-8 39", "<endpolygon>",
                "<beginpolygon>", "-7 38", "-6 38", "-6 39", "<endpolygon>" });
            ConvertGeometryFile(new ConvertASCIItoXMLPolygonsTool(), xy, xml);
            Assert.Equal(2, NamedGeometryCollection.Load(xml).NamedGeometries.Count);

            ConvertGeometryFile(new ConvertXMLtoASCIIPolygonsTool(), xml, back);
            Assert.Equal(2, File.ReadAllLines(back).Count(l => l.Trim() == "<beginpolygon>"));
        }

        private static UiScript ExportAnimation(string folder)
        {
            var script = new UiScript();
            DlgExportHDFPolygonAnimation dlg = null;
            script.Step(() => (dlg = script.Open<DlgExportHDFPolygonAnimation>()) != null)
                .Step(() =>
                {
                    UiScript.Find<KryptonDataGridView>(dlg, "gridDataKryptonDataGridView").SelectAll();
                    UiScript.Find<KryptonTextBox>(dlg, "kryptonTextBox2").Text = folder;
                    UiScript.Click(dlg, "kryptonButtonExport");
                })
                .Step(() => script.Messages.Count > 0);
            return script;
        }

        [Fact]
        public void HDFAnimationInstantsAreExportedToKMLAndShapefile_OnlyFromFilesWithABathymetry()
        {
            var lm = new LayerManager(800, 600);
            lm.InsertTopLayer(LayerFactory.HDFCollection(ToolTestFiles.HdfResults(Path.Combine(dir, "results.hdf5"), true), "temperature", "WaterPoints2D", 1, true, new GradientLayerStyle("T", 0, 30), "/Results"));

            string kmlFolder = Directory.CreateDirectory(Path.Combine(dir, "kml")).FullName;
            using (var script = ExportAnimation(kmlFolder))
            {
                Run(new ConvertMOHIDtoKMLPolygonTool(), lm, script);
                Assert.Equal("File Export: Files exported", script.Messages.Single());
            }
            var kmls = Directory.GetFiles(kmlFolder, "*.kml").OrderBy(f => f).ToList();
            Assert.Equal(2, kmls.Count);
            XNamespace k = "http://www.opengis.net/kml/2.2";
            Assert.All(kmls, f => Assert.Equal(6, XDocument.Load(f).Descendants(k + "Placemark").Count()));

            string shpFolder = Directory.CreateDirectory(Path.Combine(dir, "shp")).FullName;
            using (var script = ExportAnimation(shpFolder))
                Run(new ConvertMOHIDtoShapePolygonTool(), lm, script);
            var shps = Directory.GetFiles(shpFolder, "*.shp").OrderBy(f => f).ToList();
            Assert.Equal(2, shps.Count);
            var second = new ShapeFile(shps[1]);
            second.Open();
            var values = Enumerable.Range(0, second.GetFeatureCount()).Select(n => Convert.ToDouble(second.GetFeature((uint)n)["Value"])).OrderBy(v => v).ToList();
            second.Close();
            // Second instant: 20 + i + 0.5 j for the 2 x 3 cells.
            Assert.Equal(new[] { 20, 20.5, 21, 21, 21.5, 22 }, values);

            var plain = new LayerManager(800, 600);
            plain.InsertTopLayer(LayerFactory.HDFCollection(ToolTestFiles.HdfResults(Path.Combine(dir, "nobathymetry.hdf5"), false), "temperature", "WaterPoints2D", 1, true, new GradientLayerStyle("T", 0, 30), "/Results"));
            string none = Directory.CreateDirectory(Path.Combine(dir, "none")).FullName;
            using (var script = ExportAnimation(none))
            {
                Run(new ConvertMOHIDtoKMLPolygonTool(), plain, script);
                Assert.StartsWith("Error: The selected HDF has no bathymetry info", script.Messages.Single());
            }
            Assert.Empty(Directory.GetFiles(none));
        }

        // A MyOcean (Copernicus Marine) surface file: lon (3), lat (2), two hourly instants of thetao = 10 n + lon index + 0.5 lat index.
        private string MyOcean()
        {
            string path = Path.Combine(dir, "myocean.nc");
            double[] lon = { -9.5, -9.25, -9 }, lat = { 38.5, 38.75 }, time = { 0, 1 };
            var thetao = new List<double>();
            for (int n = 1; n <= 2; n++)
                for (int j = 0; j < 2; j++)
                    for (int i = 0; i < 3; i++)
                        thetao.Add(10 * n + i + 0.5 * j);
            int nc, dt, dy, dx, vt, vy, vx, v;
            Assert.Equal(0, nc_create(path, 0, out nc));
            Assert.Equal(0, nc_def_dim(nc, "time", (UIntPtr)2, out dt));
            Assert.Equal(0, nc_def_dim(nc, "latitude", (UIntPtr)2, out dy));
            Assert.Equal(0, nc_def_dim(nc, "longitude", (UIntPtr)3, out dx));
            Assert.Equal(0, nc_def_var(nc, "time", 6, 1, new[] { dt }, out vt));
            string units = "hours since 2022-06-01 00:00:00";
            Assert.Equal(0, nc_put_att_text(nc, vt, "units", (UIntPtr)units.Length, units));
            Assert.Equal(0, nc_def_var(nc, "latitude", 6, 1, new[] { dy }, out vy));
            Assert.Equal(0, nc_def_var(nc, "longitude", 6, 1, new[] { dx }, out vx));
            Assert.Equal(0, nc_def_var(nc, "thetao", 6, 3, new[] { dt, dy, dx }, out v));
            Assert.Equal(0, nc_enddef(nc));
            Assert.Equal(0, nc_put_var_double(nc, vt, time));
            Assert.Equal(0, nc_put_var_double(nc, vy, lat));
            Assert.Equal(0, nc_put_var_double(nc, vx, lon));
            Assert.Equal(0, nc_put_var_double(nc, v, thetao.ToArray()));
            Assert.Equal(0, nc_close(nc));
            return path;
        }

        private static UiScript ConvertMyOcean(string file, string hdf, params string[] variables)
        {
            var script = new UiScript();
            DlgConvertMyOceanToHDF5 dlg = null;
            script.Step(() => (dlg = script.Open<DlgConvertMyOceanToHDF5>()) != null)
                .Step(() =>
                {
                    // The rows the Open button lists for a chosen file: its name and each of its variables.
                    foreach (string variable in variables)
                        UiScript.Find<KryptonDataGridView>(dlg, "kryptonDataGridView1").Rows.Add(file, variable);
                    UiScript.Find<KryptonTextBox>(dlg, "kryptonTextBox1").Text = hdf;
                    UiScript.Click(dlg, "kryptonButtonProcess");
                })
                .Step(() => script.Messages.Count > 0);
            return script;
        }

        [Fact]
        public void MyOceanVariablesAreConvertedToAnHDFFile_AndAVariableTheFileLacksOrListedTwiceIsRefused()
        {
            string nc = MyOcean();
            string hdf = Path.Combine(dir, "myocean.hdf5");
            using (var script = ConvertMyOcean(nc, hdf, "thetao"))
            {
                Run(new ConvertMyOceanToHDF5(), null, script);
                Assert.Equal("Info: File generated.", script.Messages.Single());
            }
            var second = HDFFileHandler.GetGridDataFromHDFFile(hdf, CalviNor.Shared.Business.ParameterManager.Instance.GetByName("temperature"), new DateTime(2022, 6, 1, 1, 0, 0));
            Assert.Equal(new DateTime(2022, 6, 1, 1, 0, 0), second.Instant);
            // Rows south to north, columns west to east.
            Assert.Equal(20, second.Values[0, 0], 6);
            Assert.Equal(22.5, second.Values[1, 2], 6);

            string refused = Path.Combine(dir, "refused.hdf5");
            using (var script = ConvertMyOcean(nc, refused, "so"))
            {
                Run(new ConvertMyOceanToHDF5(), null, script);
                Assert.StartsWith("Error: Invalid files", script.Messages.Single());
            }
            Assert.False(File.Exists(refused));

            // The same variable listed twice is refused with a message too.
            using (var script = ConvertMyOcean(nc, refused, "thetao", "thetao"))
            {
                Run(new ConvertMyOceanToHDF5(), null, script);
                Assert.StartsWith("Error: Error ocurred!", script.Messages.Single());
            }
        }

        // An NCEP reanalysis (NOAA ESRL) file: air packed as shorts (scale 0.01, offset 280), latitudes north to
        // south, hours since 1800; air = 280 + lon index + 0.5 lat index (from the south) at both instants.
        [Fact]
        public void NCEPPackedVariableIsConvertedToAnHDFFileSouthToNorth()
        {
            string path = Path.Combine(dir, "air.2m.nc");
            double[] lon = { 350, 352.5, 355 }, lat = { 40, 37.5 }, time = { 1946016, 1946022 };
            var air = new List<short>();
            for (int n = 0; n < 2; n++)
                for (int j = 1; j >= 0; j--)
                    for (int i = 0; i < 3; i++)
                        air.Add((short)(100 * i + 50 * j));
            int nc, dt, dy, dx, vt, vy, vx, v;
            Assert.Equal(0, nc_create(path, 0, out nc));
            Assert.Equal(0, nc_def_dim(nc, "time", (UIntPtr)2, out dt));
            Assert.Equal(0, nc_def_dim(nc, "lat", (UIntPtr)2, out dy));
            Assert.Equal(0, nc_def_dim(nc, "lon", (UIntPtr)3, out dx));
            Assert.Equal(0, nc_def_var(nc, "time", 6, 1, new[] { dt }, out vt));
            string units = "hours since 1800-01-01 00:00:0.0";
            Assert.Equal(0, nc_put_att_text(nc, vt, "units", (UIntPtr)units.Length, units));
            Assert.Equal(0, nc_def_var(nc, "lat", 6, 1, new[] { dy }, out vy));
            Assert.Equal(0, nc_def_var(nc, "lon", 6, 1, new[] { dx }, out vx));
            Assert.Equal(0, nc_def_var(nc, "air", 3, 3, new[] { dt, dy, dx }, out v));
            Assert.Equal(0, nc_put_att_double(nc, v, "scale_factor", 6, (UIntPtr)1, new[] { 0.01 }));
            Assert.Equal(0, nc_put_att_double(nc, v, "add_offset", 6, (UIntPtr)1, new[] { 280.0 }));
            Assert.Equal(0, nc_enddef(nc));
            Assert.Equal(0, nc_put_var_double(nc, vt, time));
            Assert.Equal(0, nc_put_var_double(nc, vy, lat));
            Assert.Equal(0, nc_put_var_double(nc, vx, lon));
            Assert.Equal(0, nc_put_var_short(nc, v, air.ToArray()));
            Assert.Equal(0, nc_close(nc));

            string hdf = Path.Combine(dir, "air.hdf5");
            using (var script = ConvertMyOcean(path, hdf, "air"))
            {
                Run(new ConvertNCEPToHDF5(), null, script);
                Assert.Equal("Info: File generated.", script.Messages.Single());
            }
            var instant = new DateTime(1800, 1, 1).AddHours(1946022);
            var second = HDFFileHandler.GetGridDataFromHDFFile(hdf, CalviNor.Shared.Business.ParameterManager.Instance.GetByName("air"), instant);
            Assert.Equal(instant, second.Instant);
            Assert.Equal(280, second.Values[0, 0], 6);
            Assert.Equal(282.5, second.Values[1, 2], 6);
        }

        // The Studio's main window with its map; the docked tools are opened from it as from their ribbon items
        // (OpenTool: the map's layer manager and map control), and the test drives them and pumps messages.
        private static MainForm2 Studio(out LayerManager lm)
        {
            var studio = new MainForm2 { WindowState = FormWindowState.Normal };
            studio.Show();
            Application.DoEvents();
            lm = studio.dockPanelMain.Contents.OfType<MapWindow3>().Single().LayerManager;
            return studio;
        }

        [Fact]
        public void TheStudioListsEveryToolOfTheFileConversionAndActionServerPlugins()
        {
            var assemblies = new[] { typeof(ConvertGridDataToXYZ).Assembly, typeof(CalviNor.Plugins.Tools.ActionServer.AddRemoteGridData).Assembly };
            var exported = assemblies.SelectMany(a => a.GetTypes())
                .Where(t => t.GetCustomAttributes(typeof(System.ComponentModel.Composition.ExportAttribute), false).Length > 0)
                .Select(t => t.FullName).OrderBy(n => n).ToList();
            LayerManager lm;
            using (var studio = Studio(out lm))
            {
                var listed = studio.PlugInTools.Select(t => t.GetType()).Where(t => assemblies.Contains(t.Assembly)).Select(t => t.FullName).OrderBy(n => n).ToList();
                Assert.Equal(26, exported.Count);
                Assert.Equal(exported, listed);
                Assert.NotNull(studio.GetToolByGroupSubGroupAndName("File Conversion", "Online Data", "HDF from NCEP"));
                Assert.NotNull(studio.GetToolByGroupSubGroupAndName("Not Used", "Action Server", "Download HDF Polygon"));
            }
        }

        private static T OpenToolWindow<T>(PT.FrameworkIntegration.UI.Interfaces.IPlugInTool tool, MainForm2 studio) where T : GenericMapToolWindow
        {
            studio.OpenTool(tool);
            var window = Assert.IsType<T>(GenericMapToolWindow.CurrentToolWindow);
            Application.DoEvents();
            return window;
        }

        private static void SetArea(Control window, double w, double e, double s, double n)
        {
            UiScript.Find<KryptonTextBox>(window, "kryptonTextBoxW").Text = w.ToString(CultureInfo.CurrentCulture);
            UiScript.Find<KryptonTextBox>(window, "kryptonTextBoxE").Text = e.ToString(CultureInfo.CurrentCulture);
            UiScript.Find<KryptonTextBox>(window, "kryptonTextBoxS").Text = s.ToString(CultureInfo.CurrentCulture);
            UiScript.Find<KryptonTextBox>(window, "kryptonTextBoxN").Text = n.ToString(CultureInfo.CurrentCulture);
        }

        private const string NetCdf = "libnetcdf.so.19";
        [DllImport(NetCdf)] private static extern int nc_create(string path, int mode, out int ncid);
        [DllImport(NetCdf)] private static extern int nc_def_dim(int ncid, string name, UIntPtr length, out int dimid);
        [DllImport(NetCdf)] private static extern int nc_def_var(int ncid, string name, int type, int ndims, int[] dimids, out int varid);
        [DllImport(NetCdf)] private static extern int nc_put_att_text(int ncid, int varid, string name, UIntPtr length, string text);
        [DllImport(NetCdf)] private static extern int nc_enddef(int ncid);
        [DllImport(NetCdf)] private static extern int nc_put_var_double(int ncid, int varid, double[] values);
        [DllImport(NetCdf)] private static extern int nc_close(int ncid);
        [DllImport(NetCdf)] private static extern int nc_put_att_double(int ncid, int varid, string name, int type, UIntPtr length, double[] values);
        [DllImport(NetCdf)] private static extern int nc_put_var_short(int ncid, int varid, short[] values);

        // An ETOPO-like GMT grid: x and y vectors and z in row order, z = 100 x + y.
        private string Etopo()
        {
            string path = Path.Combine(dir, "etopo.grd");
            double[] x = { -10, -9.5, -9, -8.5 }, y = { 38, 38.5, 39 };
            var z = y.SelectMany(yy => x.Select(xx => 100 * xx + yy)).ToArray();
            int nc, dx, dy, vx, vy, vz;
            Assert.Equal(0, nc_create(path, 0, out nc));
            Assert.Equal(0, nc_def_dim(nc, "x", (UIntPtr)x.Length, out dx));
            Assert.Equal(0, nc_def_dim(nc, "y", (UIntPtr)y.Length, out dy));
            Assert.Equal(0, nc_def_var(nc, "x", 6, 1, new[] { dx }, out vx));
            Assert.Equal(0, nc_def_var(nc, "y", 6, 1, new[] { dy }, out vy));
            Assert.Equal(0, nc_def_var(nc, "z", 6, 2, new[] { dy, dx }, out vz));
            Assert.Equal(0, nc_enddef(nc));
            Assert.Equal(0, nc_put_var_double(nc, vx, x));
            Assert.Equal(0, nc_put_var_double(nc, vy, y));
            Assert.Equal(0, nc_put_var_double(nc, vz, z));
            Assert.Equal(0, nc_close(nc));
            return path;
        }

        [Fact]
        public void ETOPOPointsOfTheAreaAreExtractedToAnXYZLayer()
        {
            LayerManager lm;
            using (var studio = Studio(out lm))
            using (var script = new UiScript())
            {
                var window = OpenToolWindow<DlgExtractXYZFromETOPO>(new ExtractXYZFromETOPO(), studio);
                string xyz = Path.Combine(dir, "etopo.xyz");
                UiScript.Find<KryptonTextBox>(window, "kryptonTextBoxETOPO").Text = Etopo();
                UiScript.Find<KryptonTextBox>(window, "kryptonTextBoxXYZ").Text = xyz;
                UiScript.Find<KryptonCheckBox>(window, "kryptonCheckBox1").Checked = true;
                SetArea(window, -9.6, -8.9, 38.2, 39.1);
                UiScript.Click(window, "kryptonButtonGenerate");
                script.Pump(() => script.Messages.Count > 0);
                window.Close();

                Assert.Equal("Information: XYZ file created", script.Messages.Single());
                // x -9.5 and -9, y 38.5 and 39, depths (sign inverted).
                var points = XYZPoints.CreateFromFile(xyz).Geometries.Cast<IPoint>().Select(p => Tuple.Create(p.X, p.Y, p.Z)).OrderBy(p => p.Item1).ThenBy(p => p.Item2).ToList();
                Assert.Equal(new[] { Tuple.Create(-9.5, 38.5, 911.5), Tuple.Create(-9.5, 39.0, 911.0), Tuple.Create(-9.0, 38.5, 861.5), Tuple.Create(-9.0, 39.0, 861.0) }, points);
                Assert.NotNull(lm.GetLayerByName("etopo"));
            }
        }

        // One SRTM-3 tile (1201 x 1201 big-endian heights, north row first) at N38 W010: height 1000 x lat-offset.
        private string SrtmTile()
        {
            string folder = Directory.CreateDirectory(Path.Combine(dir, "srtm")).FullName;
            var bytes = new byte[1201 * 1201 * 2];
            for (int row = 0; row < 1201; row++)
                for (int col = 0; col < 1201; col++)
                {
                    short h = (short)Math.Round(1000.0 * (1200 - row) / 1200);
                    bytes[2 * (row * 1201 + col)] = (byte)(h >> 8);
                    bytes[2 * (row * 1201 + col) + 1] = (byte)h;
                }
            File.WriteAllBytes(Path.Combine(folder, "N38W010.hgt"), bytes);
            return folder;
        }

        [Fact]
        public void HGTPointsOfTheAreaAreExtracted_AlsoWithACorrection_AndAnAreaOverFourSquareDegreesIsRefused()
        {
            Configuration.CurrentConfiguration.SRTMDirectory = SrtmTile();
            LayerManager lm;
            using (var studio = Studio(out lm))
            using (var script = new UiScript())
            {
                var window = OpenToolWindow<DlgExtractXYZFromHGT>(new ExtractXYZFromHGT(), studio);
                string xyz = Path.Combine(dir, "srtm.xyz");
                UiScript.Find<KryptonTextBox>(window, "kryptonTextBoxXYZ").Text = xyz;

                SetArea(window, -10, -7, 37, 39);
                UiScript.Click(window, "kryptonButtonGenerate");
                script.Pump(() => script.Messages.Count > 0);
                Assert.Equal("Error: Area to big!", script.Messages.Single());
                Assert.False(File.Exists(xyz));

                SetArea(window, -9.51, -9.49, 38.49, 38.51);
                UiScript.Click(window, "kryptonButtonGenerate");
                script.Pump(() => script.Messages.Count > 1);

                // Correction X 0.002, Y 0.001: every sample whose corrected position lies in the area is written.
                string corrected = Path.Combine(dir, "srtm-corrected.xyz");
                UiScript.Find<KryptonTextBox>(window, "kryptonTextBoxXYZ").Text = corrected;
                UiScript.Find<KryptonTextBox>(window, "kryptonTextBox3").Text = "0.002";
                UiScript.Find<KryptonTextBox>(window, "kryptonTextBox4").Text = "0.001";
                SetArea(window, -9.51, -9.49, 38.49, 38.51);
                UiScript.Click(window, "kryptonButtonGenerate");
                script.Pump(() => script.Messages.Count > 2);
                window.Close();

                Assert.Equal("Information: XYZ file created", script.Messages[1]);
                Assert.Equal("Information: XYZ file created", script.Messages[2]);
                // The tile's samples lie every 1/1200 degree from W010 and N38.
                Func<double, double, double, int> inArea = (first, min, max) =>
                    Enumerable.Range(0, 1201).Count(i => first + i / 1200.0 >= min && first + i / 1200.0 <= max);
                Assert.Equal(inArea(-10 + 0.002, -9.51, -9.49) * inArea(38 + 0.001, 38.49, 38.51), XYZPoints.CreateFromFile(corrected).Geometries.Length);
                var points = XYZPoints.CreateFromFile(xyz).Geometries.Cast<IPoint>().ToList();
                Assert.NotEmpty(points);
                Assert.All(points, p =>
                {
                    Assert.InRange(p.X, -9.51, -9.49);
                    Assert.InRange(p.Y, 38.49, 38.51);
                    Assert.Equal(1000 * (p.Y - 38), p.Z, 0);
                });
            }
        }

        // XYZ from HGT closed, then Construct Named Points opened: the closed tool no longer follows the map's layers
        // (it answered the new tool's temporary layer and failed inside that tool's Load, breaking the docking area).
        [Fact]
        public void AToolOpenedAfterXYZFromHGTIsClosedLoadsAndDocks()
        {
            var errors = new List<Exception>();
            System.Threading.ThreadExceptionEventHandler record = (s, e) => errors.Add(e.Exception);
            Application.ThreadException += record;
            try
            {
                LayerManager lm;
                using (var studio = Studio(out lm))
                {
                    OpenToolWindow<DlgExtractXYZFromHGT>(studio.GetToolByGroupSubGroupAndName("File Conversion", "Online Data", "XYZ from HGT"), studio).Close();
                    var points = OpenToolWindow<DlgConstructNamedPoints>(studio.GetToolByGroupSubGroupAndName("MOHID Files", "Geometry Layers", "Construct Named Points"), studio);
                    Assert.Empty(errors);
                    Assert.Same(studio.dockPanelMain, points.DockPanel);
                    points.Close();
                }
            }
            finally
            {
                Application.ThreadException -= record;
            }
        }

        [Fact]
        public void RasterPixelsFromTheMinimumValueOnAreExtractedToAnXYZLayer()
        {
            // An ESRI ASCII grid of 3 x 2 half-degree pixels (north row first) with one no-data pixel.
            string asc = Path.Combine(dir, "dem.asc");
            File.WriteAllLines(asc, new[] { "ncols 3", "nrows 2", "xllcorner -9.5", "yllcorner 38.5", "cellsize 0.5", "NODATA_value -9999", "1 2 -9999", "4 5 6" });
            string xyz = Path.Combine(dir, "dem.xyz");
            LayerManager lm;
            using (var studio = Studio(out lm))
            using (var script = new UiScript())
            {
                var group = LayerFactory.RasterLayerGroup("dem", asc);
                group.Proj4Projection = LayerManager.WGS84_Proj4String;
                lm.InsertBottomLayer(new PresistableLayer(PresistableLayer.LayerTypes.RasterLayerGroup, group));
                var window = OpenToolWindow<DlgExtractXYZFromRaster>(new ExtractXYZFromRaster(), studio);
                UiScript.Find<KryptonTextBox>(window, "kryptonTextBoxMinValue").Text = 2.ToString(CultureInfo.CurrentCulture);
                UiScript.Find<KryptonTextBox>(window, "kryptonTextBoxXYZ").Text = xyz;
                UiScript.Click(window, "kryptonButtonGenerate");
                script.Pump(() => script.Messages.Count > 0);
                window.Close();

                Assert.Equal("Information: XYZ file created", script.Messages.Single());
                Assert.NotNull(lm.GetLayerByName("dem.xyz") ?? lm.GetLayerByName("dem"));
            }
            // Pixel centres; the pixel of 1 lies below the minimum and the no-data pixel is left out.
            var points = XYZPoints.CreateFromFile(xyz).Geometries.Cast<IPoint>().Select(p => Tuple.Create(p.X, p.Y, p.Z)).OrderBy(p => p.Item3).ToList();
            Assert.Equal(new[] { Tuple.Create(-8.75, 39.25, 2.0), Tuple.Create(-9.25, 38.75, 4.0), Tuple.Create(-8.75, 38.75, 5.0), Tuple.Create(-8.25, 38.75, 6.0) }, points);
        }

        [Fact]
        public void XYZPointsSavedWhereNumbersTakeADecimalCommaReadBack()
        {
            string xyz = Path.Combine(dir, "soundings.xyz");
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-PT");
            try
            {
                new XYZPoints(new IPoint[] { new Point(-9.45, 38.45, 1.5), new Point(-9.35, 38.55, -2) }).SaveAs(xyz);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
            var points = XYZPoints.CreateFromFile(xyz).Geometries.Cast<IPoint>().ToList();
            Assert.Equal(new[] { Tuple.Create(-9.45, 38.45, 1.5), Tuple.Create(-9.35, 38.55, -2.0) }, points.Select(p => Tuple.Create(p.X, p.Y, p.Z)));
        }

        [Fact]
        public void PointShapefileColumnBecomesTheZOfAnXYZLayer()
        {
            string xyz = Path.Combine(dir, "grid.xyz");
            // A point shapefile written by the product from XYZ points (numeric columns X, Y and Z).
            var source = new XYZPoints(new IPoint[] { new Point(-9.45, 38.45, 1.5), new Point(-9.35, 38.55, -2) }) { ProjProjectionString = LayerManager.WGS84_Proj4String };
            string shp = Path.Combine(dir, "soundings.shp");
            ShapefileHandler.WriteXYZPointsToShapeFile(shp, source);

            LayerManager lm;
            using (var studio = Studio(out lm))
            using (var script = new UiScript())
            {
                var window = OpenToolWindow<DlgExtractXYZFromPointShapeFile>(new ExtractXYZFromPointShapeFile(), studio);
                UiScript.Find<KryptonTextBox>(window, "kryptonTextBoxShapeFile").Text = shp;
                var columns = UiScript.Find<KryptonComboBox>(window, "kryptonComboBoxColumn");
                columns.DataSource = ShapefileHandler.GetShapefileColumnNames(shp, true);
                columns.SelectedItem = "Z";
                UiScript.Find<KryptonTextBox>(window, "kryptonTextBoxXYZ").Text = xyz;
                UiScript.Click(window, "kryptonButtonGenerate");
                script.Pump(() => script.Messages.Count > 0);
                window.Close();

                Assert.Equal("Information: XYZ file created", script.Messages.Single());
                Assert.NotNull(lm.GetLayerByName("grid"));
            }
            var points = XYZPoints.CreateFromFile(xyz).Geometries.Cast<IPoint>().OrderBy(p => p.X).ToList();
            Assert.Equal(new[] { -9.45, -9.35 }, points.Select(p => Math.Round(p.X, 6)));
            Assert.Equal(new[] { 1.5, -2 }, points.Select(p => p.Z));
        }
    }
}
