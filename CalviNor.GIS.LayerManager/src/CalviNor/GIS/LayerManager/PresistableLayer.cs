using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using CalviNor.GIS.LayerManager.Style;
using Common.Logging;
using SharpMap.Data;
using SharpMap.Layers;
using SharpMap.Rendering.Thematics;
using SharpMap.Styles;

namespace CalviNor.GIS.LayerManager
{
    /// <summary>
    /// A map layer as the layer manager keeps and saves it: the SharpMap layer, its kind, source
    /// file, style, feature column, visibility range and legend settings.
    /// It is saved with XmlSerializer (its class and property names are the map state format).
    /// The SharpMap layer itself is not written: a layer class that implements IPresistableLayer
    /// is written as its class name (LayerClass) and its ConstructorInfo, and is rebuilt on load by
    /// that class's static RebuildFromInfo(layerName, info); other layers are rebuilt from their
    /// kind and FileName (shapefiles, geometry files, label layers, rasters, tile layers).
    /// A layer that cannot be rebuilt (e.g. its file is gone) stays null and the manager drops it.
    /// </summary>
    [Serializable]
    public class PresistableLayer
    {
        public enum LayerTypes
        {
            Unknown,
            Layer,
            LegacyLayer,
            VectorLayer,
            VectorLayerLineStyle,
            VectorLayerSquareStyle,
            PolygonLayer,
            AreaLayer,
            Shape,
            ShapeFile,
            Geometry,
            GeometryLayer,
            Drawing,
            XYZPointLayer,
            FastPointLayer,
            FastGrid,
            FastGridDataLayer,
            FastNetworkLayer,
            NetworkDataLayer,
            NetworkDataLayerLegacy,
            WindLayer,
            WaterColumnVectorLayer,
            LabelLayer,
            LabelLayerLegacy,
            MOHIDBasedVectorLayer,
            MOHIDBasedLabelLayer,
            MohidFile,
            HDF,
            Animation,
            AnimationLayer,
            Vector,
            GridAnimation,
            VectorAnimation,
            HDFGridDataAnimation,
            HDFVectorAnimation,
            HDFParticleAnimation,
            HDFPolygonCollection,
            HDFNetworkCollection,
            BusinessObject,
            BusinessObjectLayer,
            BusinessObjectLayerGroup,
            BackgroundImageCollection,
            RasterLayerGroup,
            WMSLayer,
            BingMap,
            GoogleMap,
            OpenStreetMap,
            // Other names the parts use for the same kinds (never written: the first name is).
            [XmlIgnore] HDFPolygonAnimation = HDFGridDataAnimation,
            [XmlIgnore] HDFPolygon = HDFGridDataAnimation,
            [XmlIgnore] GridBasedHDF = HDFGridDataAnimation,
            [XmlIgnore] HDFParticles = HDFParticleAnimation,
            [XmlIgnore] GDALRaster = RasterLayerGroup,
            [XmlIgnore] Grid = FastGrid,
            [XmlIgnore] Polygon = Geometry
        }

        /// <summary>Suffix of the label layers the map window creates for a layer.</summary>
        internal const string LabelSuffix = " [Labels]";

        [NonSerialized] private ILayer layer;
        [NonSerialized] private bool rebuildTried;
        private string layerName;
        private string fileName;
        private string layerClass;
        private string constructorInfo;
        private string projectionInfoString;
        private LayerStyle layerStyle;
        private bool visible = true;
        private double minVisibility;
        private double maxVisibility = double.MaxValue;
        private string legendEntry;

        public PresistableLayer()
        {
            ShowInLegend = true;
            LegendHeight = 40;
            Features = new List<FeatureColumn>();
        }

        public PresistableLayer(LayerTypes layerType) : this()
        {
            LayerType = layerType;
        }

        public PresistableLayer(LayerTypes layerType, ILayer layer) : this(layerType)
        {
            Layer = layer;
        }

        public PresistableLayer(LayerTypes layerType, ILayer layer, LayerStyle layerStyle) : this(layerType, layer)
        {
            LayerStyle = layerStyle;
        }

        public PresistableLayer(LayerTypes layerType, ILayer layer, LayerStyle layerStyle, IList<FeatureColumn> features, FeatureColumn feature)
            : this(layerType, layer)
        {
            Features = features == null ? new List<FeatureColumn>() : features.ToList();
            Feature = feature;
            LayerStyle = layerStyle;
        }

        #region the SharpMap layer

        /// <summary>The map layer (rebuilt on first use after loading; null when that failed).</summary>
        [XmlIgnore]
        public ILayer Layer
        {
            get
            {
                if (layer == null && !rebuildTried && (!string.IsNullOrEmpty(layerClass) || !string.IsNullOrEmpty(fileName) || !string.IsNullOrEmpty(constructorInfo)))
                {
                    rebuildTried = true;
                    try
                    {
                        var rebuilt = RebuildLayer();
                        if (rebuilt != null)
                        {
                            // The saved settings win over the rebuilt layer's defaults.
                            rebuilt.LayerName = layerName;
                            rebuilt.Enabled = visible;
                            rebuilt.MinVisible = minVisibility;
                            rebuilt.MaxVisible = maxVisibility;
                            if (!string.IsNullOrEmpty(projectionInfoString)) rebuilt.Proj4Projection = projectionInfoString;
                            Layer = rebuilt;
                        }
                    }
                    catch (Exception e)
                    {
                        LogManager.GetLogger(typeof(PresistableLayer)).Error("Layer '" + layerName + "' could not be rebuilt from " + (fileName ?? constructorInfo), e);
                    }
                }
                return layer;
            }
            set
            {
                layer = value;
                if (layer == null) return;
                rebuildTried = true;
                if (layer is IPresistableLayer)
                    layerClass = layer.GetType().FullName + ", " + layer.GetType().Assembly.GetName().Name;
                if (string.IsNullOrEmpty(layer.LayerName)) layer.LayerName = layerName;
                else layerName = layer.LayerName;
                if (string.IsNullOrEmpty(layer.Proj4Projection)) layer.Proj4Projection = projectionInfoString;
                else projectionInfoString = layer.Proj4Projection;
                if (layerStyle != null) ApplyStyle();
            }
        }

        /// <summary>Class of the layer ("type, assembly") rebuilt through its RebuildFromInfo.</summary>
        public string LayerClass
        {
            get { return layerClass; }
            set { layerClass = value; }
        }

        /// <summary>What the layer class needs to rebuild the layer (IPresistableLayer.ConstructorInfo).</summary>
        public string ConstructorInfo
        {
            get
            {
                var p = layer as IPresistableLayer;
                if (p != null)
                {
                    try { return p.ConstructorInfo; }
                    catch (Exception) { return constructorInfo; }
                }
                var group = layer as LayerGroup;
                if (group != null && group.Layers.OfType<GdalRasterLayerCachingProxy>().Any())
                    return LayerFactory.RasterFilesInfo(group);
                return constructorInfo;
            }
            set { constructorInfo = value; }
        }

        #endregion

        #region persisted settings

        public LayerTypes LayerType { get; set; }

        public string LayerName
        {
            get { return layer != null ? layer.LayerName : layerName; }
            set
            {
                layerName = value;
                if (layer != null) layer.LayerName = value;
            }
        }

        /// <summary>The name shown in the layer list (the layer name).</summary>
        [XmlIgnore]
        public string LayerDisplayName
        {
            get { return LayerName; }
            set { LayerName = value; }
        }

        /// <summary>
        /// The file the layer was read from; for a label layer the name of the layer it labels.
        /// </summary>
        public string FileName
        {
            get
            {
                if (string.IsNullOrEmpty(fileName) && LayerType == LayerTypes.LabelLayer && LayerName != null && LayerName.EndsWith(LabelSuffix))
                    return LayerName.Substring(0, LayerName.Length - LabelSuffix.Length);
                return fileName;
            }
            set { fileName = value; }
        }

        /// <summary>The layer's coordinate system as a proj4 string.</summary>
        public string ProjectionInfoString
        {
            get { return layer != null ? layer.Proj4Projection : projectionInfoString; }
            set
            {
                projectionInfoString = value;
                if (layer != null) layer.Proj4Projection = value;
            }
        }

        public LayerStyle LayerStyle
        {
            get { return layerStyle; }
            set
            {
                layerStyle = value;
                if (layer != null && layerStyle != null) ApplyStyle();
            }
        }

        /// <summary>The feature column the style and labels read.</summary>
        public FeatureColumn Feature { get; set; }

        /// <summary>All feature columns of the layer's data.</summary>
        public List<FeatureColumn> Features { get; set; }

        public bool Visible
        {
            get { return layer != null ? layer.Enabled : visible; }
            set
            {
                visible = value;
                if (layer != null) layer.Enabled = value;
            }
        }

        /// <summary>Smallest map zoom (world width shown) at which the layer is drawn.</summary>
        public double MinVisibility
        {
            get { return layer != null ? layer.MinVisible : minVisibility; }
            set
            {
                minVisibility = value;
                if (layer != null) layer.MinVisible = value;
            }
        }

        /// <summary>Largest map zoom at which the layer is drawn.</summary>
        public double MaxVisibility
        {
            get { return layer != null ? layer.MaxVisible : maxVisibility; }
            set
            {
                maxVisibility = value;
                if (layer != null) layer.MaxVisible = value;
            }
        }

        public bool ShowInLegend { get; set; }

        /// <summary>Text of the legend entry (the layer name unless set).</summary>
        public string LegendEntry
        {
            get { return string.IsNullOrEmpty(legendEntry) ? LayerName : legendEntry; }
            set { legendEntry = value; }
        }

        public int LegendHeight { get; set; }

        /// <summary>A layer of a tool or an edit session: not saved with the map.</summary>
        public bool TemporaryLayer { get; set; }

        /// <summary>The user may select and edit the geometries of this layer.</summary>
        public bool EditEnable { get; set; }

        #endregion

        #region derived

        [XmlIgnore]
        public bool IsQueryable
        {
            get { return layer is ICanQueryLayer; }
        }

        [XmlIgnore]
        public bool IsVectorLayer
        {
            get { return layer is VectorLayer; }
        }

        /// <summary>The HDF root group of an HDF animation layer (empty for other layers).</summary>
        public string GetHDFRootGroup()
        {
            var tokens = (ConstructorInfo ?? string.Empty).Split('$');
            if (layer is HDFGridDataAnimation || layer is HDFVectorAnimation) return tokens.Length > 5 ? tokens[5] : string.Empty;
            if (layer is HDFNetworkAnimation) return tokens.Length > 4 ? tokens[4] : string.Empty;
            if (layer is HDFParticleAnimation || layer is HDFNetworkVectorAnimation) return tokens.Length > 3 ? tokens[3] : string.Empty;
            if (layer is HDFPolygonAnimation) return tokens.Length > 2 ? tokens[2] : string.Empty;
            return string.Empty;
        }

        public override string ToString()
        {
            return LayerName;
        }

        #endregion

        #region rebuild and styling

        /// <summary>The layer described by the saved settings (null when there is none to build).</summary>
        ILayer RebuildLayer()
        {
            if (!string.IsNullOrEmpty(layerClass))
            {
                var type = FindType(layerClass);
                if (type == null) throw new TypeLoadException("Layer class " + layerClass + " not found");
                var rebuild = type.GetMethod("RebuildFromInfo", BindingFlags.Public | BindingFlags.Static, null,
                    new[] { typeof(string), typeof(string) }, null);
                if (rebuild == null) throw new MissingMethodException(layerClass, "RebuildFromInfo");
                try
                {
                    return (ILayer)rebuild.Invoke(null, new object[] { layerName, constructorInfo });
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException ?? e;
                }
            }
            return LayerFactory.RebuildLayer(this);
        }

        static Type FindType(string name)
        {
            var type = Type.GetType(name, false);
            if (type != null) return type;
            var fullName = name.Split(',')[0].Trim();
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                type = assembly.GetType(fullName, false);
                if (type != null) return type;
            }
            return null;
        }

        /// <summary>Puts the saved settings and the style on the layer.</summary>
        void ApplyStyle()
        {
            if (layer is IStyledLayer)
            {
                ((IStyledLayer)layer).LayerStyle = layerStyle;
                return;
            }
            if (layer is LabelLayer)
            {
                if (layerStyle is LabelLayerStyle)
                    ((LabelLayer)layer).Style = ((LabelLayerStyle)layerStyle).GetStyle();
                return;
            }
            if (layer is VectorLayer)
                ApplyVectorStyle((VectorLayer)layer);
            else if (layer is LayerGroup)
                foreach (var child in ((LayerGroup)layer).Layers.OfType<VectorLayer>())
                    ApplyVectorStyle(child);
        }

        void ApplyVectorStyle(VectorLayer vectorLayer)
        {
            if (layerStyle is SimpleVectorLayerStyle)
            {
                vectorLayer.Style = ((SimpleVectorLayerStyle)layerStyle).GetStyle();
                vectorLayer.Theme = null;
                return;
            }
            var column = Feature != null ? Feature.Name : null;
            var style = layerStyle;
            Func<FeatureDataRow, object> valueOf = row =>
                column != null && row.Table.Columns.Contains(column) ? row[column]
                : style.ColumnIndex < row.Table.Columns.Count ? row[style.ColumnIndex] : null;
            if (style is GradientLayerStyle)
                vectorLayer.Theme = new CustomTheme(row => ((GradientLayerStyle)style).GetThemeStyleForValue(valueOf(row)));
            else if (style is ClassifiedLayerStyle)
                vectorLayer.Theme = new CustomTheme(row => ColorStyle(((ClassifiedLayerStyle)style).GetColor(valueOf(row)), style));
            else if (style is TransparencyLayerStyle)
                vectorLayer.Theme = new CustomTheme(row => ColorStyle(((TransparencyLayerStyle)style).GetColor(ToDouble(valueOf(row))), style));
        }

        static double ToDouble(object value)
        {
            try { return value == null || value == DBNull.Value ? double.NaN : Convert.ToDouble(value); }
            catch (FormatException) { return double.NaN; }
        }

        static VectorStyle ColorStyle(System.Drawing.Color color, LayerStyle style)
        {
            return new VectorStyle
            {
                Fill = new System.Drawing.SolidBrush(color),
                Line = new System.Drawing.Pen(color, (float)Math.Max(1, style.BaseLineWidth)),
                PointColor = new System.Drawing.SolidBrush(color),
                PointSize = Math.Max(1f, style.PointSize),
                EnableOutline = false
            };
        }

        #endregion
    }
}
