using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using CalviNor.GIS.LayerManager;
using CalviNor.GIS.LayerManager.Style;
using CalviNor.Shared.Domain;
using GeoAPI.Geometries;
using NetTopologySuite.Geometries;
using SharpMap.Data.Providers;
using SharpMap.Layers;
using Xunit;

namespace CalviNor.Tests
{
    // 007's LayerManager: layers added through the LayerFactory, the map state saved and read back,
    // and the KML export of monitoring stations.
    public class LayerManagerTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "calvinor-gis-" + Guid.NewGuid().ToString("N"));
        private readonly string shapeFile, gridDataFile, stateFile;

        public LayerManagerTests()
        {
            Directory.CreateDirectory(dir);
            shapeFile = Path.Combine(dir, "areas.shp");
            gridDataFile = Path.Combine(dir, "depth.dat");
            stateFile = Path.Combine(dir, "map.xml");

            // Two named polygons near Lisbon, written as a shapefile with the product's writer.
            var f = new GeometryFactory();
            var areas = new NamedGeometryCollection { Proj4String = LayerManager.WGS84_Proj4String };
            areas.AddNamedGeometry(new NamedGeometry("North", Box(f, -9.3, 38.8, -9.1, 39.0)));
            areas.AddNamedGeometry(new NamedGeometry("South", Box(f, -9.3, 38.5, -9.1, 38.7)));
            ShapefileHandler.WriteNamedGeometryToShapeFile(shapeFile, areas);

            // A 3 x 4 cell geographic grid (0.1 degree cells) whose cell (i, j) holds 10 * i + j.
            var grid = Grid.BuildConstantGrid(-9.5, 38.4, 0, 0.1, 0.1, 4, 3, 4);
            var gridData = new GridData(grid);
            for (int i = 0; i < 3; i++)
                for (int j = 0; j < 4; j++)
                    gridData.Values[i, j] = 10 * i + j;
            gridData.SaveAs(gridDataFile);
        }

        private static IPolygon Box(GeometryFactory f, double x0, double y0, double x1, double y1)
        {
            return f.CreatePolygon(f.CreateLinearRing(new[]
            {
                new Coordinate(x0, y0), new Coordinate(x1, y0), new Coordinate(x1, y1), new Coordinate(x0, y1), new Coordinate(x0, y0)
            }), null);
        }

        public void Dispose()
        {
            try { Directory.Delete(dir, true); } catch (IOException) { }
        }

        private PresistableLayer AddShapeFile(LayerManager lm)
        {
            var features = ShapefileHandler.GetShapeFileFeatures(shapeFile).ToList();
            var style = new SimpleVectorLayerStyle("Areas", SimpleVectorLayerStyle.GeometryTypes.Polygon)
            {
                FillColor = Color.FromArgb(255, 10, 200, 30),
                OutLineColor = Color.Navy,
                OutlineWidth = 2
            };
            var layer = LayerFactory.ShapeFileLayer(shapeFile, features.Single(c => c.Name == "Name"), features, style);
            lm.AddLayer(layer);
            return layer;
        }

        private PresistableLayer AddGridData(LayerManager lm)
        {
            var style = new GradientLayerStyle("Depth", 0, 40) { ColorBlendType = GradientLayerStyle.ColorBlends.InverseRainbowMOHID, ShowAboveMax = true, AboveMaxColor = Color.Purple };
            var feature = new FeatureColumn("Value", 0, 23);
            var layer = LayerFactory.GridDataLayer(gridDataFile, style, new List<FeatureColumn> { feature }, feature);
            lm.InsertTopLayer(layer);
            return layer;
        }

        [Fact]
        public void ShapefileAndGridDataLayers_SavedAndLoaded_KeepLayersAndStyles()
        {
            var lm = new LayerManager(800, 600);
            var shp = AddShapeFile(lm);
            var grid = AddGridData(lm);
            shp.Visible = false;
            grid.MaxVisibility = 50;
            lm.Save(stateFile);

            var loaded = new LayerManager(800, 600);
            loaded.LoadLayerManagerFromXML(stateFile);

            Assert.Equal(new[] { "depth", "areas" }, loaded.Layers.Select(l => l.LayerName).ToArray());
            Assert.Equal(2, loaded.Map.Layers.Count);

            var loadedShp = loaded.GetLayerByName("areas");
            Assert.Equal(PresistableLayer.LayerTypes.ShapeFile, loadedShp.LayerType);
            Assert.IsType<ShapeFile>(((VectorLayer)loadedShp.Layer).DataSource);
            Assert.False(loadedShp.Visible);
            Assert.Equal("Name", loadedShp.Feature.Name);
            var shpStyle = Assert.IsType<SimpleVectorLayerStyle>(loadedShp.LayerStyle);
            Assert.Equal("Areas", shpStyle.Name);
            Assert.Equal(Color.FromArgb(255, 10, 200, 30).ToArgb(), shpStyle.FillColor.ToArgb());
            Assert.Equal(Color.Navy.ToArgb(), shpStyle.OutLineColor.ToArgb());
            Assert.Equal(2, shpStyle.OutlineWidth);
            Assert.Equal(shp.Layer.Envelope, loadedShp.Layer.Envelope);

            var loadedGrid = loaded.GetLayerByName("depth");
            Assert.Equal(PresistableLayer.LayerTypes.FastGridDataLayer, loadedGrid.LayerType);
            var gridLayer = Assert.IsType<FastGridDataLayer>(loadedGrid.Layer);
            Assert.Equal(21, gridLayer.GridData.Values[2, 1], 6);
            Assert.Equal(50, loadedGrid.MaxVisibility);
            var gridStyle = Assert.IsType<GradientLayerStyle>(loadedGrid.LayerStyle);
            Assert.Same(gridStyle, gridLayer.LayerStyle);
            Assert.Equal(GradientLayerStyle.ColorBlends.InverseRainbowMOHID, gridStyle.ColorBlendType);
            Assert.Equal(40, gridStyle.MaxValue);
            Assert.Equal(Color.Purple.ToArgb(), gridStyle.AboveMaxColor.ToArgb());
            Assert.Equal(grid.Layer.Envelope, loadedGrid.Layer.Envelope);
        }

        [Fact]
        public void GridDataLayer_IsDrawnInItsStyleColours()
        {
            var lm = new LayerManager(800, 600);
            var layer = AddGridData(lm);
            var style = (GradientLayerStyle)layer.LayerStyle;
            lm.Map.Size = new Size(400, 300);
            lm.Map.ZoomToExtents();
            using (var image = (Bitmap)lm.Map.GetMap())
            {
                // The centre of cell (i = 1, j = 2): x = -9.5 + 2.5 * 0.1, y = 38.4 + 1.5 * 0.1.
                var at = lm.Map.WorldToImage(new Coordinate(-9.25, 38.55));
                var pixel = image.GetPixel((int)at.X, (int)at.Y);
                Assert.Equal(style.GetColor(12).ToArgb(), pixel.ToArgb());
            }
        }

        [Fact]
        public void SavedLayerWhoseFileIsGone_IsLeftOutOnLoad()
        {
            var lm = new LayerManager(800, 600);
            AddShapeFile(lm);
            AddGridData(lm);
            lm.Save(stateFile);
            File.Delete(gridDataFile);

            var loaded = new LayerManager(800, 600);
            loaded.LoadLayerManagerFromXML(stateFile);

            Assert.Equal(new[] { "areas" }, loaded.Layers.Select(l => l.LayerName).ToArray());
            Assert.Single(loaded.Map.Layers);
        }

        [Fact]
        public void XYZLayer_RangeIsItsPointsMinimumAndMaximumEveryTime()
        {
            // Many points, z 10 to 60 in shuffled order, each end once: a range gathered by threads without a lock loses an end now and then.
            const int n = 100000;
            var f = new GeometryFactory();
            string file = Path.Combine(dir, "soundings.xyz");
            new XYZPoints(Enumerable.Range(0, n).Select(i => (IPoint)f.CreatePoint(new Coordinate(-9 + i * 1e-5, 38.5, 10 + 50.0 * (i * 7919L % n) / (n - 1)))).ToArray()).SaveAs(file);
            for (int run = 0; run < 10; run++)
            {
                var layer = LayerFactory.XYZLayer(file, null);
                Assert.Equal(new[] { 10.0, 60.0 }, new[] { layer.Feature.Minimum, layer.Feature.Maximum });
                var style = Assert.IsType<GradientLayerStyle>(layer.LayerStyle);
                Assert.Equal(new[] { 10.0, 60.0 }, new[] { style.MinValue, style.MaxValue });
            }
        }

        [Fact]
        public void MouseCoordinatesOnAUtmMap_AreConvertedFromTheMapProjection()
        {
            var wgs84 = DotSpatial.Projections.KnownCoordinateSystems.Geographic.World.WGS1984;
            var utm29 = DotSpatial.Projections.ProjectionInfo.FromProj4String("+proj=utm +zone=29 +ellps=WGS84 +datum=WGS84 +units=m +no_defs");
            var lm = new LayerManager(800, 600) { ProjectionInfo = utm29, TransformMouseCoordinatesToWGS84 = true };
            // Lisbon, given in the map's UTM 29N metres as the mouse reports it.
            var lisbon = new Coordinate(-9.14, 38.71);
            var onMap = DotSpatial.Projections.GeometryTransform.TransformCoordinate(lisbon, wgs84, utm29);

            var shown = lm.GetTransformedCoordiante(onMap);

            Assert.Equal(lisbon.X, shown.X, 6);
            Assert.Equal(lisbon.Y, shown.Y, 6);
        }

        [Fact]
        public void NetworkDataLayerQuery_FindsTheReachThatCrossesASmallBox()
        {
            // Three nodes joined by two reaches (1 -> 2 -> 3), with a value on each reach.
            string dnt = ToolTestFiles.River(dir);
            var data = new NetworkData { Network = new Network(dnt), ReachValues = new List<double> { 1.5, 2.5 }, Instant = new DateTime(2024, 1, 1) };
            var layer = new FastNetworkDataLayer("river", data);

            // A click box around the middle of the first reach, smaller than the reach.
            var found = new SharpMap.Data.FeatureDataSet();
            layer.ExecuteIntersectionQuery(new Envelope(-8.955, -8.945, 38.045, 38.055), found);

            var row = Assert.Single(found.Tables[0].Rows.Cast<System.Data.DataRow>());
            Assert.Equal(1.5, (double)row["Value"]);
        }

        private class Drawn : CalviNor.Generic.Interfaces.IDrawableBusinessObject
        {
            public IGeometry Geometry { get; set; }
            public string LabelProperty { get; set; }
            public bool IsSelected { get; set; }
        }

        [Fact]
        public void BusinessObjectQuery_FindsTheObjectInTheBoxAfterOneWithNoPlace()
        {
            var objects = new System.ComponentModel.BindingList<Drawn>
            {
                new Drawn { LabelProperty = "nowhere", Geometry = NetTopologySuite.Geometries.Point.Empty },
                new Drawn { LabelProperty = "west", Geometry = new NetTopologySuite.Geometries.Point(-9.2, 38.7) },
                new Drawn { LabelProperty = "east", Geometry = new NetTopologySuite.Geometries.Point(-8.6, 38.7) }
            };
            var provider = new BusinessObjectProvider<Drawn>(objects);

            var found = new SharpMap.Data.FeatureDataSet();
            provider.ExecuteIntersectionQuery(new Envelope(-8.7, -8.5, 38.6, 38.8), found);

            var row = Assert.Single(found.Tables[0].Rows.Cast<System.Data.DataRow>());
            Assert.Equal("east", row["Label"]);
        }

        [Fact]
        public void MonitoringStationsKml_HasEachStationAtItsCoordinates()
        {
            var f = new GeometryFactory();
            var stations = new List<MonitoringStation>
            {
                new MonitoringStation("Cascais", MonitoringStation.MonitoringStationTypes.Meteorologic, f.CreatePoint(new Coordinate(-9.4215, 38.6912))),
                new MonitoringStation("Tejo", MonitoringStation.MonitoringStationTypes.Hydrological, f.CreatePoint(new Coordinate(-8.987, 39.0125)))
            };
            var kml = Path.Combine(dir, "stations.kml");

            KMLConverter.WriteMonitoringStationsToKML(kml, stations);

            XNamespace ns = "http://www.opengis.net/kml/2.2";
            var placemarks = XDocument.Load(kml).Descendants(ns + "Placemark").ToList();
            Assert.Equal(2, placemarks.Count);
            foreach (var station in stations)
            {
                var placemark = placemarks.Single(p => (string)p.Element(ns + "name") == station.Name);
                var lonLat = ((string)placemark.Descendants(ns + "coordinates").Single()).Trim().Split(',');
                Assert.Equal(station.Location.Coordinate.X, double.Parse(lonLat[0], CultureInfo.InvariantCulture), 9);
                Assert.Equal(station.Location.Coordinate.Y, double.Parse(lonLat[1], CultureInfo.InvariantCulture), 9);
            }
            Assert.Equal("#Meteorological Station", (string)placemarks.Single(p => (string)p.Element(ns + "name") == "Cascais").Element(ns + "styleUrl"));
        }
    }
}
