using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using CalviNor.GIS.LayerManager.Style;
using CalviNor.Shared.Domain;
using GeoAPI.Geometries;
using Google.KML;

namespace CalviNor.GIS.LayerManager
{
    /// <summary>
    /// KML export of grid data with altitude, of drainage networks and named geometries, and the
    /// camera tour with a time offset. Coordinates must be geographic (WGS84) degrees.
    /// </summary>
    public static partial class KMLConverter
    {
        /// <summary>How the cells are placed in height (the Sc* names are the same modes).</summary>
        public enum AltitudeModes
        {
            ClampToGround,
            RelativeToGround,
            Absolute,
            ScClampToGround = ClampToGround,
            ScRelativeToGround = RelativeToGround,
            ScAbsolute = Absolute
        }

        /// <summary>Where the cells' height comes from when they are not clamped to the ground.</summary>
        public enum AltitudeCalculation
        {
            /// <summary>One fixed altitude for every cell.</summary>
            Constant,
            /// <summary>The cell's own value.</summary>
            LayerValue,
            /// <summary>The cell's value plus the terrain (DTM) value of the cell.</summary>
            LayerValueAndDTM,
            ScFixedAltitude = Constant,
            ScLayerValue = LayerValue,
            ScLayerValueAndDTM = LayerValueAndDTM
        }

        /// <summary>A shared style with this id: polygons filled (and outlined) in the colour, lines and icons in it.</summary>
        private static void createSingleStyle(string id, geDocument document, Color color)
        {
            var style = new geStyle(id)
            {
                PolyStyle = new gePolyStyle { Color = new geColor(color), Fill = true, Outline = false },
                LineStyle = new geLineStyle { Color = new geColor(color), Width = 1 }
            };
            document.StyleSelectors.Add(style);
        }

        /// <summary>
        /// Grid data to KML with the cells clamped to the ground, or raised to a fixed altitude,
        /// to their value, or to their value plus the DTM (absolute or relative to the ground).
        /// </summary>
        public static void WriteGridDataToKML(string KMLFile, GridData gridData, AltitudeModes altitudeMode,
            AltitudeCalculation altitudeCalculation, double altitude, GridData dtm, LayerStyle layerStyle)
        {
            var document = WriteGridDataToKMLStart();
            WriteGridDataToKMLMiddle(document, gridData, layerStyle, HeightOf(gridData, altitudeMode, altitudeCalculation, altitude, dtm));
            SetAltitudeMode(document, altitudeMode);
            WriteGridDataToKMLWrite(document, KMLFile);
        }

        /// <summary>Several time steps of grid data in one KML, each cell shown during its step's time window.</summary>
        public static void WriteGridDataToKMLInSingleFile(string KMLFile, IList<GridData> gridDataList, AltitudeModes altitudeMode,
            AltitudeCalculation altitudeCalculation, double altitude, GridData dtm, PresistableLayer presistableLayer)
        {
            var document = WriteGridDataToKMLStart();
            var layerStyle = presistableLayer == null ? null : presistableLayer.LayerStyle;
            foreach (var gridData in gridDataList)
                WriteGridDataToKMLMiddle(document, gridData, layerStyle, HeightOf(gridData, altitudeMode, altitudeCalculation, altitude, dtm));
            // Every step adds the same colour styles: keep one of each.
            var seen = new HashSet<string>();
            document.StyleSelectors.RemoveAll(s => !seen.Add(s.ID ?? string.Empty));
            SetAltitudeMode(document, altitudeMode);
            WriteGridDataToKMLWrite(document, KMLFile);
        }

        /// <summary>The heights of the cells (null: clamped to the ground).</summary>
        static GridData HeightOf(GridData gridData, AltitudeModes altitudeMode, AltitudeCalculation altitudeCalculation, double altitude, GridData dtm)
        {
            if (altitudeMode == AltitudeModes.ClampToGround) return null;
            if (altitudeCalculation == AltitudeCalculation.LayerValue) return gridData;
            var height = new GridData { Grid = gridData.Grid, Mapping = gridData.Mapping, Values = new double[gridData.Grid.IUB, gridData.Grid.JUB] };
            for (int i = 0; i < gridData.Grid.IUB; i++)
                for (int j = 0; j < gridData.Grid.JUB; j++)
                    height.Values[i, j] = altitudeCalculation == AltitudeCalculation.Constant ? altitude
                        : gridData.Values[i, j] + (dtm == null ? 0 : dtm.Values[i, j]);
            return height;
        }

        /// <summary>createSinglePlacemark raises cells as absolute: relative mode is set afterwards.</summary>
        static void SetAltitudeMode(geDocument document, AltitudeModes altitudeMode)
        {
            if (altitudeMode != AltitudeModes.RelativeToGround) return;
            foreach (var placemark in document.Features.OfType<gePlacemark>())
            {
                var polygon = placemark.Geometry as gePolygon;
                if (polygon != null && polygon.AltitudeMode == geAltitudeModeEnum.absolute)
                    polygon.AltitudeMode = geAltitudeModeEnum.relativeToGround;
            }
        }

        /// <summary>The reaches of a drainage network as lines, in the style's line colour (or the gradient's colour of the Strahler order).</summary>
        public static void WriteRiverNetWorkToKML(string KMLFile, Network network, LayerStyle layerStyle)
        {
            var document = new geDocument { Name = "Drainage Network", Description = "KML from MOHID Drainage Network" };
            int maxOrder = Math.Max(1, network.Reaches.Count == 0 ? 1 : network.Reaches.Max(r => r.StrahlerOrder));
            foreach (var order in network.Reaches.Select(r => r.StrahlerOrder).Distinct())
            {
                Color color = Color.Blue;
                if (layerStyle is SimpleVectorLayerStyle) color = ((SimpleVectorLayerStyle)layerStyle).LineColor;
                else if (layerStyle is IValueBasedLayerStyle) color = ((IValueBasedLayerStyle)layerStyle).GetColor(order);
                createSingleStyle("order" + order, document, color);
                ((geStyle)document.StyleSelectors.Last()).LineStyle.Width =
                    layerStyle != null && layerStyle.WidthRenderOption == LayerStyle.WidthRenderOptions.StrahlerOrder
                        ? Math.Max(1, order * 4.0 / maxOrder) : Math.Max(1, layerStyle == null ? 1 : layerStyle.BaseLineWidth / 10);
            }
            foreach (var reach in network.Reaches)
            {
                if (reach.NTSLine == null) continue;
                document.Features.Add(new gePlacemark
                {
                    Name = string.IsNullOrEmpty(reach.Name) ? "Reach " + reach.ID : reach.Name,
                    Description = "Strahler order " + reach.StrahlerOrder,
                    Geometry = KMLUtility.GeoAPIToGoogleKML(reach.NTSLine),
                    StyleUrl = "#order" + reach.StrahlerOrder,
                    Visibility = true
                });
            }
            File.WriteAllBytes(KMLFile, new geKML(document).ToKML());
        }

        /// <summary>The named geometries (points, lines, polygons and their multi forms) as named placemarks.</summary>
        public static void WriteNamedGeometryToKML(string KMLFile, NamedGeometryCollection namedGeometryCollection, LayerStyle layerStyle)
        {
            var document = new geDocument { Name = "Geometries", Description = "KML from named geometries" };
            var style = layerStyle as SimpleVectorLayerStyle;
            var fill = style == null ? Color.FromArgb(128, Color.SteelBlue) : Color.FromArgb(style.EnableFill ? style.FillTransparency : 0, style.FillColor);
            var geometryStyle = new geStyle("geometry")
            {
                PolyStyle = new gePolyStyle { Color = new geColor(fill), Fill = style == null || style.EnableFill, Outline = style == null || style.EnableOutline },
                LineStyle = new geLineStyle
                {
                    Color = new geColor(style == null ? Color.Black : style.OutLineColor),
                    Width = style == null ? 1 : Math.Max(1, style.OutlineWidth)
                }
            };
            document.StyleSelectors.Add(geometryStyle);
            foreach (var namedGeometry in namedGeometryCollection.NamedGeometries)
            {
                if (namedGeometry.Geometry == null || namedGeometry.Geometry.IsEmpty) continue;
                document.Features.Add(new gePlacemark
                {
                    Name = namedGeometry.Name,
                    Geometry = ToKml(namedGeometry.Geometry),
                    StyleUrl = "#geometry",
                    Visibility = true
                });
            }
            File.WriteAllBytes(KMLFile, new geKML(document).ToKML());
        }

        /// <summary>A geometry as KML (multi geometries and collections as a KML multi geometry).</summary>
        static geGeometry ToKml(IGeometry geometry)
        {
            if (geometry is IGeometryCollection && !(geometry is IMultiPoint))
            {
                var multi = new geMultiGeometry();
                foreach (var part in ((IGeometryCollection)geometry).Geometries)
                    multi.Geometries.Add(ToKml(part));
                return multi;
            }
            return KMLUtility.GeoAPIToGoogleKML(geometry);
        }

        /// <summary>
        /// The camera tour as SaveKMLTour(kmlFile, positions, tourName) writes it, but each camera
        /// that carries a time shows the time window reaching maxOffset minutes back from its time
        /// (so data stamped up to maxOffset minutes earlier stays visible during the flight).
        /// </summary>
        public static void SaveKMLTour(string kmlFile, IList<KMLCameraTour> positions, string tourName, double maxOffset)
        {
            if (maxOffset <= 0)
            {
                SaveKMLTour(kmlFile, positions, tourName);
                return;
            }
            var document = new geDocument { Name = tourName, Description = "Empty" };
            if (positions.Count != 0)
            {
                var tour = new gxTour(tourName);
                var playList = new gxPlayList();
                bool first = true;
                foreach (var leg in positions)
                {
                    var begin = leg.DateTimeBegin;
                    var end = leg.DateTimeEnd ?? leg.DateTimeBegin;
                    if (first)
                    {
                        first = false;
                        playList.TourPrimitives.Add(FlyTo(leg.Origin, begin, begin, maxOffset, gxFlyToModeEnum.smooth, 0));
                    }
                    playList.TourPrimitives.Add(FlyTo(leg.Origin, begin, begin, maxOffset, gxFlyToModeEnum.bounce, 0));
                    playList.TourPrimitives.Add(FlyTo(leg.Destination, begin, end, maxOffset, gxFlyToModeEnum.bounce, leg.Duration));
                }
                tour.PlayList = playList;
                document.Features.Add(tour);
            }
            WriteTourFile(kmlFile, new geKML(document));
        }

        static gxFlyTo FlyTo(KMLCameraPositionView position, DateTime? begin, DateTime? end, double maxOffset, gxFlyToModeEnum mode, double duration)
        {
            var camera = new geCamera(new geAngle90(position.Latitude), new geAngle180(position.Longitude), position.Altitude,
                new geAnglePos90(position.Tilt), new geAngle180(position.Roll), AltitudeModeOf(position), position.Heading);
            if (begin.HasValue)
                camera.TimePrimitive = new gxTimeSpan
                {
                    Begin = new gxDateTime { dateTime = begin.Value.AddMinutes(-maxOffset) },
                    End = new gxDateTime { dateTime = (end ?? begin).Value }
                };
            return new gxFlyTo { FlyToPosition = camera, FlyToMode = mode, Duration = duration };
        }

        /// <summary>
        /// The KML altitude mode of a camera position: its own (clamped, relative or absolute); the sea-floor modes,
        /// which plain KML lacks, as relative to the ground.
        /// </summary>
        static geAltitudeModeEnum AltitudeModeOf(KMLCameraPositionView position)
        {
            switch (position.AltitudeMode)
            {
                case FC.GEPluginCtrls.AltitudeMode.ClampToGround:
                    return geAltitudeModeEnum.clampToGround;
                case FC.GEPluginCtrls.AltitudeMode.Absolute:
                    return geAltitudeModeEnum.absolute;
                default:
                    return geAltitudeModeEnum.relativeToGround;
            }
        }

        /// <summary>Writes the tour with the KML, gx and atom namespaces declared on the root.</summary>
        static void WriteTourFile(string kmlFile, geKML kml)
        {
            var text = System.Text.Encoding.UTF8.GetString(kml.ToKML());
            var lines = text.Replace("\r\n", "\n").Split('\n')
                .Select(line => line == "<kml>" ? "<kml xmlns=\"http://www.opengis.net/kml/2.2\" xmlns:gx=\"http://www.google.com/kml/ext/2.2\" xmlns:kml=\"http://www.opengis.net/kml/2.2\" xmlns:atom=\"http://www.w3.org/2005/Atom\">" : line);
            File.WriteAllLines(kmlFile, lines);
        }
    }
}
