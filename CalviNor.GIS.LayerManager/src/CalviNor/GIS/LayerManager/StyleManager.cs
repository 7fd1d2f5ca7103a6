/*
 * StyleManager keeps one list of LayerStyle objects, and that list is the only state shared by
 * every query here. The typed views filter it by runtime type into new lists on each read. The
 * GetDefault* methods look a style up by name and exact type and append it on a miss, so repeated
 * calls hand back the same stored instance. Reading SimpleVectorLayerStyles or the drainage view
 * can therefore grow LayerStyles as a side effect. Save and Load round-trip the whole manager
 * through XmlSerializer, and a failed load yields a fresh manager seeded with four factory styles.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Xml.Serialization;
using System.Xml;
using System.Linq;
using CalviNor.GeographicFeatures.Domain;
using CalviNor.GIS.LayerManager.Style;

namespace CalviNor.GIS.LayerManager
{
    /// <summary>
    /// XmlSerializer must know ahead of time each concrete subclass it may meet inside LayerStyles;
    /// a derived style it was not told about makes serialization throw.
    /// </summary>
    [XmlInclude(typeof(SimpleVectorLayerStyle))]
    [XmlInclude(typeof(TransparencyLayerStyle))]
    [XmlInclude(typeof(ClassifiedLayerStyle))]
    [XmlInclude(typeof(LayerStyle))]
    [XmlInclude(typeof(GradientLayerStyle))]
    [Serializable()]
    public class StyleManager
    {

        /// <summary>
        /// GetByStyleType groups these values into three views, and GetFillStyles gives display
        /// text only to the first three.
        /// </summary>
        public enum LayerStyleTypes
        {
            StylesForShapes, StylesForGridData, StylesForVectorField,
            Mesh, Lines, GridData, RasterLayerStyle, VectorGradedLayerStyle, GradientLayerStyle, ArrowLayerStyle
        }

        /// <summary>
        /// Holds every style this manager knows. The public setter lets XmlSerializer, or a caller,
        /// replace the whole list; no view caches anything, so a replacement is seen at once.
        /// </summary>
        private List<LayerStyle> layerStyles;

        public List<LayerStyle> LayerStyles
        {
            get { return layerStyles; }
            set { layerStyles = value; }
        }

        [XmlIgnore()]
        public List<LayerStyle> SimpleVectorLayerStyles
        {
            get
            {
                // Uses an "is" test, so subclasses of SimpleVectorLayerStyle count too. On an
                // empty result the fallback comes from GetDefaultSimpleVectorStyle, which also
                // appends it to LayerStyles. A second read then finds it there and does not create
                // it again.
                var res = (from sp in LayerStyles where sp is SimpleVectorLayerStyle select sp).ToList();
                if (res.Count == 0)
                    res.Add(GetDefaultSimpleVectorStyle());
                return res;
            }
        }

        [XmlIgnore()]
        public List<LayerStyle> SimpleDrainageNetworkStyles
        {
            get
            {
                // A new list built by the getter, so the Insert below does not reorder
                // LayerStyles. GetDefaultDrainageNetworkSimpleStyle still appends to LayerStyles
                // when the style is missing.
                List<LayerStyle> ls = this.SimpleVectorLayerStyles;
                // Matches on name alone within the simple vector styles. A style with that name
                // but a different type does not stop the insert.
                if (ls.All(x=>x.Name!="Default Drainage Network Style")) {
                    ls.Insert(0, this.GetDefaultDrainageNetworkSimpleStyle());
                }
                // Stable partition: names containing "Drainage" (case-sensitive) come first in
                // their current order, then all the rest. Example from an empty manager: the
                // simple view yields [Default Simple Style]; the insert gives [Default Drainage
                // Network Style, Default Simple Style]; the partition keeps that order.
                var lsDraining = ls.Where(x => x.Name.Contains("Drainage")).ToList();
                lsDraining.AddRange(ls.Where(x => !x.Name.Contains("Drainage")));
                return lsDraining;
            }
        }

        /// <summary>
        /// Only gradient, transparency and classified styles, and unlike the simple view no default
        /// is added, so this can be empty.
        /// </summary>
        private List<LayerStyle> themeVectorLayerStyles
        {
            get
            {
                return (from sp in LayerStyles where sp is GradientLayerStyle || sp is TransparencyLayerStyle || sp is ClassifiedLayerStyle select sp).ToList();
            }
        }

        /// <summary>
        /// The simple vector styles, including the possible default, come first and then the theme
        /// styles. The list is new, so the Add calls do not touch LayerStyles.
        /// </summary>
        private List<LayerStyle> stylesForVectorLayer
        {
            get
            {
                List<LayerStyle> list = this.SimpleVectorLayerStyles;
                foreach (LayerStyle item in this.themeVectorLayerStyles)
                {
                    list.Add(item);
                }
                return list;
            }
        }

        private List<LayerStyle> arrowStyles
        {
            get
            {
                // The fallback arrow style goes only into the returned list, not into LayerStyles.
                // With no stored arrow style, each read therefore returns a different new
                // instance.
                var res = (from sp in LayerStyles where sp is ArrowLayerStyle select sp).ToList();
                if (res.Count == 0)
                    res.Add(new ArrowLayerStyle(0, 1));
                return res;
            }
        }

        public StyleManager()
        {
            layerStyles = new List<LayerStyle>();
        }

        /// <summary>
        /// The ten enum values fall into three views, and each call returns a new list. Null comes
        /// back only for a value outside the enum, such as a cast integer.
        /// </summary>
        public List<LayerStyle> GetByStyleType(LayerStyleTypes type)
        {
            switch (type)
            {
                case LayerStyleTypes.StylesForShapes:
                case LayerStyleTypes.RasterLayerStyle:
                    return this.stylesForVectorLayer;
                case LayerStyleTypes.StylesForGridData:
                case LayerStyleTypes.Mesh: case LayerStyleTypes.GridData: case LayerStyleTypes.VectorGradedLayerStyle: case LayerStyleTypes.GradientLayerStyle:
                    return this.themeVectorLayerStyles;
                case LayerStyleTypes.StylesForVectorField:
                case LayerStyleTypes.Lines: case LayerStyleTypes.ArrowLayerStyle:
                    return this.arrowStyles;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Only ShapeFile, Geometry (also named Polygon) and MOHIDBasedVectorLayer produce styles.
        /// Every other layer type gets an empty list, never null.
        /// </summary>
        public List<LayerStyle> GetByLayerType(PresistableLayer.LayerTypes layerType)
        {
            // Matching styles are copied into this list one by one, so a caller changing it leaves
            // LayerStyles as it was.
            List<LayerStyle> returningList = new List<LayerStyle>();
            LayerStyle ls;
            switch (layerType)
            {
                case PresistableLayer.LayerTypes.GeometryLayer:
                    break;
                case PresistableLayer.LayerTypes.HDFPolygonCollection:
                    break;
                case PresistableLayer.LayerTypes.HDFNetworkCollection:
                    break;
                case PresistableLayer.LayerTypes.Geometry:
                case PresistableLayer.LayerTypes.ShapeFile:
                    // Reading SimpleVectorLayerStyles may append "Default Simple Style" to
                    // LayerStyles if no simple style exists yet.
                    foreach (LayerStyle style in SimpleVectorLayerStyles)
                    {
                        ls = style;
                        returningList.Add(ls);
                    }
                    break;
                case PresistableLayer.LayerTypes.BackgroundImageCollection:
                    break;
                case PresistableLayer.LayerTypes.MOHIDBasedVectorLayer:
                    foreach (LayerStyle style in themeVectorLayerStyles)
                    {
                        ls = style;
                        returningList.Add(ls);
                    }
                    break;
                case PresistableLayer.LayerTypes.MOHIDBasedLabelLayer:
                    break;
                case PresistableLayer.LayerTypes.BusinessObjectLayer:
                    break;
                case PresistableLayer.LayerTypes.BusinessObjectLayerGroup:
                    break;
                case PresistableLayer.LayerTypes.WMSLayer:
                    break;
                default:
                    break;
            }
            return returningList;
        }

        /// <summary>
        /// GetType() equality means a subclass instance does not match the requested type. The
        /// first match in list order wins, and null comes back when nothing matches.
        /// </summary>
        public LayerStyle GetByNameAndType(string name, Type layerType)
        {
            return (from ls in this.LayerStyles where ls.Name == name && ls.GetType() == layerType select ls).FirstOrDefault();
        }

        /// <summary>
        /// Matches by name across all types, so when two styles share a name, the one added first
        /// is returned.
        /// </summary>
        public LayerStyle GetByName(string name)
        {
            return (from ls in this.LayerStyles where ls.Name == name select ls).FirstOrDefault();
        }

        /// <summary>
        /// Lookup and cache in one step: the enum name is the key, so District is looked up as
        /// "District". The switch runs only on a miss. A stored style whose name matches a type
        /// that would otherwise throw, such as "Country", is still returned.
        /// </summary>
        public LayerStyle GetForGeoReferenceBaseObjectType(GeoReferenceBase.GeoReferenceBaseTypes type)
        {
            LayerStyle returnStyle = GetByName(type.ToString());
            if (returnStyle == null)
            {
                switch (type)
                {
                    case GeoReferenceBase.GeoReferenceBaseTypes.GeoReferenceView:
                        throw new NotImplementedException("Layer Style not defined");
                    case GeoReferenceBase.GeoReferenceBaseTypes.Country:
                        throw new NotImplementedException("Layer Style not defined");
                    case GeoReferenceBase.GeoReferenceBaseTypes.HydrographicRegion:
                        throw new NotImplementedException("Layer Style not defined");
                    case GeoReferenceBase.GeoReferenceBaseTypes.HydrographicBasin:
                        throw new NotImplementedException("Layer Style not defined");
                    case GeoReferenceBase.GeoReferenceBaseTypes.HydrographicSubBasin:
                        throw new NotImplementedException("Layer Style not defined");
                    case GeoReferenceBase.GeoReferenceBaseTypes.Division:
                        throw new NotImplementedException("Layer Style not defined");
                    case GeoReferenceBase.GeoReferenceBaseTypes.Sector:
                        throw new NotImplementedException("Layer Style not defined");
                    case GeoReferenceBase.GeoReferenceBaseTypes.DrainageNetwork:
                        throw new NotImplementedException("Layer Style not defined");
                    case GeoReferenceBase.GeoReferenceBaseTypes.RoadNetwork:
                        throw new NotImplementedException("Layer Style not defined");
                    case GeoReferenceBase.GeoReferenceBaseTypes.CorporativeNetwork:
                        throw new NotImplementedException("Layer Style not defined");
                    case GeoReferenceBase.GeoReferenceBaseTypes.District:
                        // Only District, County, Parish, WaterBody, WaterNetwork and
                        // WaterIrrigationZone have factory fallbacks; every other type reaching
                        // the switch throws.
                        returnStyle = StyleFactory.GetDefaultDistrictStyle();
                        break;
                    case GeoReferenceBase.GeoReferenceBaseTypes.County:
                        returnStyle = StyleFactory.GetDefaultCountyStyle();
                        break;
                    case GeoReferenceBase.GeoReferenceBaseTypes.Parish:
                        returnStyle = StyleFactory.GetDefaultParishStyle();
                        break;
                    case GeoReferenceBase.GeoReferenceBaseTypes.WaterBody:
                        returnStyle = StyleFactory.GetDefaultWaterBodyStyle();
                        break;
                    case GeoReferenceBase.GeoReferenceBaseTypes.WaterNetwork:
                        returnStyle = StyleFactory.GetWaterNetworkStyle();
                        break;
                    case GeoReferenceBase.GeoReferenceBaseTypes.WaterIrrigationZone:
                        returnStyle = StyleFactory.GetWaterIrrigationZoneStyles();
                        break;
                    case GeoReferenceBase.GeoReferenceBaseTypes.PopulationRegion:
                        throw new NotImplementedException("Layer Style not defined");
                    default:
                        throw new NotImplementedException("Layer Style not defined");
                }
                // Renaming overwrites the factory's own name so the GetByName call above finds
                // this instance next time. The Add below then makes it persist through Save.
                returnStyle.Name = type.ToString();
                this.LayerStyles.Add(returnStyle);
            }
            return returnStyle;
        }

        /// <summary>
        /// Same lazy pattern as the other defaults: find by fixed name and exact type, otherwise
        /// create, append and return. The result is one shared instance per name.
        /// </summary>
        public LayerStyle GetDefaultSimpleVectorStyle()
        {
            LayerStyle style = GetByNameAndType("Default Simple Style", typeof(SimpleVectorLayerStyle));
            if (style == null)
            {
                style = new SimpleVectorLayerStyle("Default Simple Style", SimpleVectorLayerStyle.GeometryTypes.Polygon);
                LayerStyles.Add(style);
            }
            return style;
        }

        public LayerStyle GetDefaultDrainageNetworkSimpleStyle()
        {
            LayerStyle style = this.GetByNameAndType("Default Drainage Network Style", typeof(SimpleVectorLayerStyle));
            if (style == null)
            {
                // These settings apply only when the style is first created. After that the stored
                // instance, edits and all, is returned, including one restored by Load.
                SimpleVectorLayerStyle nstyle = new SimpleVectorLayerStyle("Default Drainage Network Style", SimpleVectorLayerStyle.GeometryTypes.Polygon);
                nstyle.LineWidth = 20;
                nstyle.LineColor = Color.Blue;
                nstyle.EnableOutline = true;
                nstyle.OutLineColor = Color.DarkBlue;
                nstyle.OutlineWidth = 30;
                nstyle.WidthRenderOption = LayerStyle.WidthRenderOptions.StrahlerOrder;
                this.LayerStyles.Add(nstyle);
                style = nstyle;
            }
            return style;
        }

        /// <summary>
        /// Only a style whose exact type is SimpleVectorLayerStyle matches, so the casts below
        /// apply to an instance this method just built.
        /// </summary>
        public LayerStyle GetDefaultToolVectorStyle()
        {
            LayerStyle style = GetByNameAndType("Default Tool Style", typeof(SimpleVectorLayerStyle));
            if (style == null)
            {
                style = new SimpleVectorLayerStyle("Default Tool Style", SimpleVectorLayerStyle.GeometryTypes.Polygon);
                ((SimpleVectorLayerStyle)style).LineColor = Color.Yellow;
                ((SimpleVectorLayerStyle)style).LineWidth = 3;
                ((SimpleVectorLayerStyle)style).FillColor = Color.Yellow;
                ((SimpleVectorLayerStyle)style).OutLineColor = Color.Orange;
                ((SimpleVectorLayerStyle)style).OutlineWidth = 4;

                LayerStyles.Add(style);
            }
            return style;
        }

        /// <summary>
        /// Exact-type lookup, so a subclass instance with this name is ignored and a second style
        /// with the same name gets appended.
        /// </summary>
        public LayerStyle GetDefaultGradientStyle()
        {
            LayerStyle style = GetByNameAndType("Default Gradient Layer Style", typeof(GradientLayerStyle));
            if (style == null)
            {
                style = new GradientLayerStyle("Default Gradient Layer Style");
                LayerStyles.Add(style);
            }
            return style;
        }

        public LayerStyle GetDefaultVelocityModulusStyle()
        {
            // Same name-and-type cache; the constructor arguments are set only on first creation.
            LayerStyle style = GetByNameAndType("Default Velocity Modulus Style", typeof(GradientLayerStyle));
            if (style == null)
            {
                style = new GradientLayerStyle("Default Velocity Modulus Style", 0, 2);
                LayerStyles.Add(style);
            }
            return style;
        }

        public LayerStyle GetDefaultVelocityArrowStyle()
        {
            // Unlike the arrowStyles fallback, this arrow style is stored in LayerStyles and
            // reused on later calls.
            LayerStyle style = GetByNameAndType("Default Velocity Arrow Style", typeof(ArrowLayerStyle));
            if (style == null)
            {
                style = new ArrowLayerStyle("Default Velocity Arrow Style", 0, 2);
                LayerStyles.Add(style);
            }
            return style;
        }

        public LayerStyle GetDefaultParticleStyle()
        {
            // Cached under its own name, so it does not clash with the other gradient defaults.
            LayerStyle style = GetByNameAndType("Default Particle Style", typeof(GradientLayerStyle));
            if (style == null)
            {
                style = new GradientLayerStyle("Default Particle Style", 0, 0);
                ((GradientLayerStyle)style).AboveMaxColor = Color.Black;
                ((GradientLayerStyle)style).ShowAboveMax = true;
                ((GradientLayerStyle)style).PointSize = 4;
                ((GradientLayerStyle)style).UsePointSmooth = true;
                ((GradientLayerStyle)style).RenderAsPixel = true;
                // Appended only after all properties are set, so no half-configured instance is
                // ever stored.
                LayerStyles.Add(style);
            }
            return style;
        }

        public void Save(string fileName)
        {
            // Writes the whole list, including any defaults that earlier lookups appended.
            StyleManager.Serialize(fileName, this);
        }

        public static StyleManager Load(string fileName)
        {
            return StyleManager.Deserialize(fileName);
        }

        private static void Serialize(string file, StyleManager styleManager)
        {
            // Uses the runtime type, which for a plain StyleManager is the same type Deserialize
            // expects.
            XmlSerializer xmls = new XmlSerializer(styleManager.GetType());
            // File.CreateText creates the file or overwrites an existing one, writing UTF-8.
            StreamWriter fs = File.CreateText(file);
            xmls.Serialize(fs, styleManager);
            fs.Flush();
            fs.Close();
        }

        private static StyleManager Deserialize(string file)
        {
            try
            {
                XmlSerializer xmls = new XmlSerializer(typeof(StyleManager));
                StreamReader fs = File.OpenText(file);
                // With DTDs prohibited, the reader throws on any document holding a DTD, which
                // sends control to the catch below. A null XmlResolver keeps external resources
                // from being fetched.
                XmlReaderSettings settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
                StyleManager styleManager = (StyleManager)xmls.Deserialize(XmlReader.Create(fs, settings));
                fs.Close();
                return styleManager;
            }
            catch (Exception)
            {
                // The fallback manager holds exactly four factory styles. Every other default is
                // recreated lazily by the GetDefault* methods on first use.
                StyleManager styleManager = new StyleManager();
                styleManager.LayerStyles.Add(StyleFactory.GetDefaultGradientStyle());
                styleManager.LayerStyles.Add(StyleFactory.GetDefaultFecalColiformStyle());
                styleManager.LayerStyles.Add(StyleFactory.GetDefaultRainIntensityStyle());
                styleManager.LayerStyles.Add(StyleFactory.GetDefaultSoilMoistureStyle());
                return styleManager;
            }
        }

        /// <summary>
        /// One entry per enum value. The values are distinct, so Dictionary.Add never meets a
        /// duplicate key; seven of the ten map to an empty string.
        /// </summary>
        public static Dictionary<LayerStyleTypes, string> GetFillStyles()
        {
            Dictionary<LayerStyleTypes, string> types = new Dictionary<LayerStyleTypes, string>();
            foreach (LayerStyleTypes t in Enum.GetValues(typeof(LayerStyleTypes)))
            {
                types.Add(t, StyleManager.GetFillStyleTypeString(t));
            }
            return types;
        }

        /// <summary>
        /// Only the three "StylesFor" values have display text; each other value falls through to
        /// "".
        /// </summary>
        private static string GetFillStyleTypeString(LayerStyleTypes fs)
        {
            switch (fs)
            {
                case LayerStyleTypes.StylesForGridData:
                    return "Grid Data Styles";
                case LayerStyleTypes.StylesForShapes:
                    return "Shape Styles";
                case LayerStyleTypes.StylesForVectorField:
                    return "Vector Field Styles";
                default:
                    return "";
            }
        }
    }
}
