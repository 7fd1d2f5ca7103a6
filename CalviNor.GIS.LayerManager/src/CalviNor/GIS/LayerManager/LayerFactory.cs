using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.IO;
using System.Linq;
using BruTile.Web;
using CalviNor.GIS.LayerManager.Style;
using CalviNor.Shared.Domain;
using DotSpatial.Projections;
using SharpMap.Data.Providers;
using SharpMap.Layers;

namespace CalviNor.GIS.LayerManager
{
    /// <summary>
    /// Builds the map layers the add-layer dialogs and tools offer, each wrapped in a
    /// PresistableLayer with its kind, source file, style and feature columns; and rebuilds, on
    /// load, the layers whose class does not rebuild itself.
    /// </summary>
    public static partial class LayerFactory
    {
        /// <summary>proj4 text of the web map tiles (matched by the layer manager as WebMercator).</summary>
        const string WebMercatorProj4 = " +x_0=0 +y_0=0 +lon_0=0 +lat_1=0 +proj=merc +datum=wgs84 +no_defs";

        static string NameOf(string fileName)
        {
            return Path.GetFileNameWithoutExtension(fileName);
        }

        static void RequireFile(string fileName)
        {
            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName))
                throw new FileNotFoundException("The layer's file was not found", fileName);
        }

        /// <summary>A label layer showing the feature column of a vector layer (or of the last enabled vector layer of a group).</summary>
        public static PresistableLayer CreateLabelLayer(PresistableLayer fileLayer)
        {
            if (fileLayer == null) throw new ArgumentNullException("fileLayer", "The labelled layer is not in the map");
            var sharpLabelLayer = new LabelLayer(fileLayer.LayerName + PresistableLayer.LabelSuffix)
            {
                TextRenderingHint = TextRenderingHint.AntiAlias,
                SmoothingMode = SmoothingMode.HighQuality,
                MaxVisible = fileLayer.MaxVisibility,
                MinVisible = fileLayer.MinVisibility,
                Proj4Projection = fileLayer.ProjectionInfoString
            };
            if (fileLayer.Layer is VectorLayer)
                sharpLabelLayer.DataSource = ((VectorLayer)fileLayer.Layer).DataSource;
            else if (fileLayer.Layer is LayerGroup)
                foreach (var vectorLayer in ((LayerGroup)fileLayer.Layer).Layers.OfType<VectorLayer>())
                    if (vectorLayer.Enabled)
                        sharpLabelLayer.DataSource = vectorLayer.DataSource;
            if (fileLayer.Feature != null)
                sharpLabelLayer.LabelColumn = fileLayer.Feature.Name;
            var label = new PresistableLayer(PresistableLayer.LayerTypes.LabelLayer, sharpLabelLayer, new LabelLayerStyle())
            {
                ShowInLegend = false,
                FileName = fileLayer.LayerName,
                Feature = fileLayer.Feature
            };
            return label;
        }

        #region points, grids, networks

        public static PresistableLayer XYZLayer(string fileName, string proj4String)
        {
            RequireFile(fileName);
            var points = XYZPoints.CreateFromFile(fileName);
            var feature = new FeatureColumn("Value", points.Minimum, points.Maximum);
            return XYZLayer(fileName, StyleFactory.GetDefaultGradientStyle(points.Minimum, points.Maximum),
                new List<FeatureColumn> { feature }, feature, proj4String, points);
        }

        public static PresistableLayer XYZLayer(string fileName, LayerStyle layerStyle, IList<FeatureColumn> featureColumns, FeatureColumn feature, string proj4String)
        {
            RequireFile(fileName);
            return XYZLayer(fileName, layerStyle, featureColumns, feature, proj4String, XYZPoints.CreateFromFile(fileName));
        }

        static PresistableLayer XYZLayer(string fileName, LayerStyle layerStyle, IList<FeatureColumn> featureColumns, FeatureColumn feature, string proj4String, XYZPoints points)
        {
            var layer = new FastPointLayer(NameOf(fileName), points);
            if (!string.IsNullOrEmpty(proj4String)) layer.Proj4Projection = proj4String;
            if (layerStyle == null) layerStyle = StyleFactory.GetDefaultGradientStyle(points.Minimum, points.Maximum);
            return new PresistableLayer(PresistableLayer.LayerTypes.XYZPointLayer, layer, layerStyle, featureColumns, feature)
            {
                FileName = fileName
            };
        }

        /// <summary>The mesh of a MOHID grid file, drawn with a simple vector style.</summary>
        public static PresistableLayer GridLayer(string fileName, LayerStyle layerStyle)
        {
            RequireFile(fileName);
            var layer = new FastGridLayer(NameOf(fileName), fileName);
            if (!(layerStyle is SimpleVectorLayerStyle))
                layerStyle = new SimpleVectorLayerStyle("Grid Style", SimpleVectorLayerStyle.GeometryTypes.Polygon) { EnableFill = false };
            return new PresistableLayer(PresistableLayer.LayerTypes.FastGrid, layer, layerStyle) { FileName = fileName };
        }

        /// <summary>The cells of a MOHID grid data file coloured by value (default gradient over its range).</summary>
        public static PresistableLayer GridDataLayer(string fileName)
        {
            return GridDataLayer(fileName, null, null, null);
        }

        public static PresistableLayer GridDataLayer(string fileName, LayerStyle layerStyle, IList<FeatureColumn> featureColumns, FeatureColumn feature)
        {
            RequireFile(fileName);
            var gridData = new GridData(fileName);
            var layer = new FastGridDataLayer(NameOf(fileName), gridData);
            if (feature == null) feature = new FeatureColumn("Value", gridData.Mininum, gridData.Maximum);
            if (featureColumns == null) featureColumns = new List<FeatureColumn> { feature };
            if (!(layerStyle is IValueBasedLayerStyle))
                layerStyle = StyleFactory.GetDefaultGradientStyle(gridData.Mininum, gridData.Maximum);
            return new PresistableLayer(PresistableLayer.LayerTypes.FastGridDataLayer, layer, layerStyle, featureColumns, feature)
            {
                FileName = fileName
            };
        }

        /// <summary>A MOHID drainage network (.dnt).</summary>
        public static PresistableLayer DrainageNetworkLayer(string fileName, LayerStyle layerStyle)
        {
            RequireFile(fileName);
            var layer = new FastNetworkLayer(NameOf(fileName), fileName);
            return new PresistableLayer(PresistableLayer.LayerTypes.FastNetworkLayer, layer, layerStyle ?? StyleFactory.GetDefaultNetworkStyle())
            {
                FileName = fileName
            };
        }

        #endregion

        #region vector files

        /// <summary>
        /// An ESRI shapefile; its projection comes from the .prj beside it when there is one.
        /// </summary>
        public static PresistableLayer ShapeFileLayer(string fileName, FeatureColumn feature, IList<FeatureColumn> featureColumns, LayerStyle layerStyle)
        {
            RequireFile(fileName);
            var layer = new VectorLayer(NameOf(fileName), new ShapeFile(fileName));
            var proj4 = ProjectionOfShapeFile(fileName);
            if (!string.IsNullOrEmpty(proj4)) layer.Proj4Projection = proj4;
            return new PresistableLayer(PresistableLayer.LayerTypes.ShapeFile, layer,
                layerStyle ?? new SimpleVectorLayerStyle("Default Simple Style", SimpleVectorLayerStyle.GeometryTypes.Polygon),
                featureColumns, feature)
            {
                FileName = fileName
            };
        }

        /// <summary>The proj4 text of the shapefile's .prj (empty when none or unreadable).</summary>
        internal static string ProjectionOfShapeFile(string fileName)
        {
            try
            {
                var prj = Path.ChangeExtension(fileName, ".prj");
                if (!File.Exists(prj)) return string.Empty;
                var wkt = File.ReadAllText(prj).Trim();
                return string.IsNullOrEmpty(wkt) ? string.Empty : ProjectionInfo.FromEsriString(wkt).ToProj4String();
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>The named geometries of a geometry (XML) file.</summary>
        public static PresistableLayer GeometryLayer(string fileName, LayerStyle layerStyle)
        {
            return GeometryLayer(fileName, layerStyle, null, null);
        }

        public static PresistableLayer GeometryLayer(string fileName, LayerStyle layerStyle, IList<FeatureColumn> featureColumns, FeatureColumn feature)
        {
            RequireFile(fileName);
            var provider = new NamedGeometryProvider(fileName);
            var layer = new VectorLayer(NameOf(fileName), provider);
            if (!string.IsNullOrEmpty(provider.NamedGeometryCollection.Proj4String))
                layer.Proj4Projection = provider.NamedGeometryCollection.Proj4String;
            return new PresistableLayer(PresistableLayer.LayerTypes.Geometry, layer,
                layerStyle ?? StyleFactory.GetDefaultPolygonStyle(), featureColumns, feature)
            {
                FileName = fileName
            };
        }

        /// <summary>
        /// An empty geometry layer for a tool's drawing, kept in the given (temporary) file.
        /// </summary>
        public static PresistableLayer EmptyGeometryLayer(string fileName, StyleManager styleManager)
        {
            var provider = new NamedGeometryProvider();
            provider.Filename = fileName;
            provider.NamedGeometryCollection.FileName = fileName;
            var layer = new VectorLayer("TemporaryGeometryLayer", provider);
            var style = styleManager != null ? styleManager.GetDefaultToolVectorStyle() : StyleFactory.GetDefaultPolygonStyle();
            return new PresistableLayer(PresistableLayer.LayerTypes.VectorLayer, layer, style)
            {
                FileName = fileName,
                ShowInLegend = false
            };
        }

        #endregion

        #region business objects

        /// <summary>
        /// The objects the data actions give (IDrawableBusinessObject of type T) as a layer that
        /// fetches them again on each display time change.
        /// </summary>
        public static PresistableLayer CreateBusinessObjectLayer<T>(string layerName, IBusinessObjectLayerDataActions layerDataActions, LayerStyle layerStyle, string proj4String)
        {
            var layer = new BusinessObjectLayer<T>(layerName, layerDataActions) { Proj4Projection = proj4String };
            return new PresistableLayer(PresistableLayer.LayerTypes.BusinessObjectLayer, layer, layerStyle ?? layerDataActions.LayerStyle)
            {
                ShowInLegend = false
            };
        }

        #endregion

        #region web maps

        public static PresistableLayer InitializeMapOsm()
        {
            return WebMap(PresistableLayer.LayerTypes.OpenStreetMap, "OpenStreetMap", "OSM");
        }

        public static PresistableLayer InitializeMapBing(BingMapType mapType)
        {
            return WebMap(PresistableLayer.LayerTypes.BingMap, "Bing " + mapType, mapType.ToString());
        }

        public static PresistableLayer InitializeMapGoogle(GoogleMapType mapType)
        {
            return WebMap(PresistableLayer.LayerTypes.GoogleMap, "Google " + mapType, mapType.ToString());
        }

        /// <summary>A tile layer of a web map server (there is no tile server here: it draws nothing).</summary>
        static PresistableLayer WebMap(PresistableLayer.LayerTypes type, string name, string mapType)
        {
            var layer = new TileAsyncLayer(name) { Proj4Projection = WebMercatorProj4 };
            return new PresistableLayer(type, layer)
            {
                ConstructorInfo = mapType,
                ShowInLegend = false
            };
        }

        #endregion

        /// <summary>
        /// The layer a saved PresistableLayer describes, for the kinds kept by file name (null when
        /// the kind is not rebuilt from a file: label layers are rebuilt by the layer manager).
        /// </summary>
        internal static ILayer RebuildLayer(PresistableLayer saved)
        {
            var fileName = saved.FileName;
            switch (saved.LayerType)
            {
                case PresistableLayer.LayerTypes.LabelLayer:
                case PresistableLayer.LayerTypes.LabelLayerLegacy:
                    return null;
                case PresistableLayer.LayerTypes.ShapeFile:
                case PresistableLayer.LayerTypes.Shape:
                    RequireFile(fileName);
                    return new VectorLayer(saved.LayerName, new ShapeFile(fileName));
                case PresistableLayer.LayerTypes.Geometry:
                case PresistableLayer.LayerTypes.GeometryLayer:
                case PresistableLayer.LayerTypes.PolygonLayer:
                case PresistableLayer.LayerTypes.VectorLayer:
                    RequireFile(fileName);
                    return new VectorLayer(saved.LayerName, new NamedGeometryProvider(fileName));
                case PresistableLayer.LayerTypes.MOHIDBasedVectorLayer:
                    RequireFile(fileName);
                    return new VectorLayer(saved.LayerName, new CrossSectionSurveyProvider(fileName));
                case PresistableLayer.LayerTypes.RasterLayerGroup:
                case PresistableLayer.LayerTypes.BackgroundImageCollection:
                    return RasterLayerGroup(saved.LayerName, saved.ConstructorInfo);
                case PresistableLayer.LayerTypes.WMSLayer:
                    return new WmsLayer(saved.LayerName);
                case PresistableLayer.LayerTypes.OpenStreetMap:
                    return InitializeMapOsm().Layer;
                case PresistableLayer.LayerTypes.BingMap:
                    return InitializeMapBing(ParseOr(saved.ConstructorInfo, BingMapType.Roads)).Layer;
                case PresistableLayer.LayerTypes.GoogleMap:
                    return InitializeMapGoogle(ParseOr(saved.ConstructorInfo, GoogleMapType.GoogleMap)).Layer;
                default:
                    return null;
            }
        }

        /// <summary>
        /// A group of raster images (read through GDAL), one layer per file ("file|file|...");
        /// files that are gone are left out.
        /// </summary>
        public static LayerGroup RasterLayerGroup(string layerName, string files)
        {
            var existing = (files ?? string.Empty).Split('|').Where(File.Exists).ToList();
            if (existing.Count == 0) throw new FileNotFoundException("None of the raster files was found", files);
            var group = new LayerGroup(layerName);
            foreach (var file in existing)
                group.Layers.Add(new GdalRasterLayerCachingProxy(new GdalRasterLayer(Path.GetFileNameWithoutExtension(file), file)));
            // The group is in its rasters' projection (the first that gives one).
            group.Proj4Projection = group.Layers.Select(l => l.Proj4Projection).FirstOrDefault(p => !string.IsNullOrEmpty(p));
            return group;
        }

        /// <summary>The raster files of a raster group, as RasterLayerGroup reads them.</summary>
        internal static string RasterFilesInfo(LayerGroup group)
        {
            return string.Join("|", group.Layers.OfType<GdalRasterLayerCachingProxy>().Select(p => p.InnerLayer.Filename));
        }

        static T ParseOr<T>(string text, T fallback) where T : struct
        {
            T value;
            return Enum.TryParse(text, out value) ? value : fallback;
        }
    }
}
