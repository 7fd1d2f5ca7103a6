/*
 * Turns model output into KML documents for a globe viewer: coloured grid cells,
 * monitoring-station points, image ground overlays and camera fly-through tours. The grid writers
 * first register colour styles under short ids, then add one placemark per mapped cell that names
 * its style as "#" plus that id. createSinglePlacemark converts the cell polygon, sets its
 * altitude and a time window around the grid instant, and appends it to the shared geDocument.
 * Most methods serialise the finished document straight to a file. SaveGroundOverlayAnimation and
 * the Start/Middle/Write trio instead leave the document with the caller, who must write it once
 * all features are added.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CalviNor.GIS.LayerManager.Style;
using CalviNor.Shared.Domain;
using CalviNor.Utils;
using GeoAPI.Geometries;
using Google.KML;
using System.Drawing.Imaging;
using System.Drawing;

namespace CalviNor.GIS.LayerManager
{
    public static partial class KMLConverter
    {
        /// <summary>
        /// Single-file export without heights, so every cell polygon is drawn clamped to the
        /// ground.
        /// </summary>
        public static void WriteGridDataToKML(string KMLFile, GridData gridData, LayerStyle layerStyle)
        {
            WriteGridDataToKML(KMLFile, gridData, layerStyle, null);
        }

        /// <summary>
        /// Builds a whole document from one grid and writes it to KMLFile in one call; a non-null
        /// height grid lifts each cell to that grid's value at the same i,j.
        /// </summary>
        public static void WriteGridDataToKML(string KMLFile, GridData gridData, LayerStyle layerStyle, GridData height)
        {

            geDocument document = new geDocument();
            document.Name = "Color Base Grid Data";
            document.Description = "KML from MOHID Grid Data";
            var ColorsPolys = new List<ColorRangeNumeric>();
            // The branch is chosen by the runtime type of layerStyle; a style of any other type
            // adds no styles or placemarks, and the file still holds the empty named document.
            if (layerStyle is GradientLayerStyle)
            {
                GradientLayerStyle usedStyle = layerStyle as GradientLayerStyle;

                // Registers styles "1" to "100", one per percent step of the value range, so a
                // cell can be matched to a style by its percentage alone.
                for (int i = 1; i <= 100; i++)
                {
                    // Linear step value: with Min 0 and Max 10, i = 25 gives 2.5 and i = 100 gives
                    // exactly Max.
                    double value = i * (usedStyle.MaxValue - usedStyle.MinValue) / 100d + usedStyle.MinValue;
                    if (usedStyle.LogaritmicScale)
                    {
                        // With a logarithmic scale the step is taken in log10 space and then
                        // raised back; with Min 1 and Max 1000, i = 50 gives 10^1.5, about 31.6.
                        // Both bounds must be positive for Log10 to be finite.
                        value = i * (Math.Log10(usedStyle.MaxValue) - Math.Log10(usedStyle.MinValue)) / 100d +
                                Math.Log10(usedStyle.MinValue);
                        value = Math.Pow(10, value);
                    }
                    System.Drawing.Color color = usedStyle.GetColor(value);
                    createSingleStyle(i.ToString(), document, color);
                }
                // Out-of-range styles use the ids just outside 1..100, "0" below and "101" above,
                // so they cannot clash with the percent ids.
                if (usedStyle.ShowBelowMin) createSingleStyle("0", document, usedStyle.BelowMinColor);
                if (usedStyle.ShowAboveMax) createSingleStyle("101", document, usedStyle.AboveMaxColor);

                geMultiGeometry multiGeometry = new geMultiGeometry();

                // Cells run over i in [0, IUB) and j in [0, JUB); cells whose Mapping flag is
                // false get no placemark.
                for (int i = 0; i < gridData.Grid.IUB; i++)
                {
                    for (int j = 0; j < gridData.Grid.JUB; j++)
                    {
                        if (gridData.Mapping[i, j])
                        {
                            // Order of checks matters: out-of-range cells take "#0" or "#101" only
                            // when the matching Show flag is set, and otherwise fall through and
                            // are dropped because the last test needs Min <= value <= Max. A NaN
                            // value fails every comparison and is also dropped.
                            if (gridData.Values[i, j] < usedStyle.MinValue && usedStyle.ShowBelowMin)
                                createSinglePlacemark("#0", gridData, document, i, j, height);
                            else if (gridData.Values[i, j] > usedStyle.MaxValue && usedStyle.ShowAboveMax)
                                createSinglePlacemark("#101", gridData, document, i, j, height);
                            else if (gridData.Values[i, j] >= usedStyle.MinValue &&
                                     gridData.Values[i, j] <= usedStyle.MaxValue)
                            {
                                // Percent of the value within the range: with Min 0, Max 10 and
                                // value 2.34 this is 23.4.
                                double var = 100 * (gridData.Values[i, j] - usedStyle.MinValue) /
                                             (usedStyle.MaxValue - usedStyle.MinValue);
                                // Rounding up maps each value to the step whose top edge is at or
                                // above it, so 23.4 becomes 24 and uses style "#24".
                                int varInt = Convert.ToInt32(Math.Ceiling(var));
                                // A value equal to Min gives 0, which has no percent style and is
                                // lifted to 1; 101 can only come from floating-point excess over
                                // 100 and is pulled back to the top style.
                                if (varInt == 0) varInt = 1;
                                else if (varInt == 101) varInt = 100;
                                createSinglePlacemark("#" + varInt.ToString(), gridData, document, i, j, height);
                            }
                        }
                    }
                }

                
            }else if (layerStyle is TransparencyLayerStyle)
            {
                // Same percent bucketing as the gradient branch, but there are no below-min or
                // above-max styles here, so only values within [Min, Max] produce placemarks.
                TransparencyLayerStyle usedStyle = layerStyle as TransparencyLayerStyle;

                for (int i = 1; i <= 100; i++)
                {
                    double value = i * (usedStyle.MaxValue - usedStyle.MinValue) / 100d + usedStyle.MinValue;
                    if (usedStyle.LogaritmicScale)
                    {
                        value = i * (Math.Log10(usedStyle.MaxValue) - Math.Log10(usedStyle.MinValue)) / 100d +
                                Math.Log10(usedStyle.MinValue);
                        value = Math.Pow(10, value);
                    }
                    System.Drawing.Color color = usedStyle.GetColor(value);
                    createSingleStyle(i.ToString(), document, color);
                }



                geMultiGeometry multiGeometry = new geMultiGeometry();

                for (int i = 0; i < gridData.Grid.IUB; i++)
                {
                    for (int j = 0; j < gridData.Grid.JUB; j++)
                    {
                        if (gridData.Mapping[i, j])
                        {
                            if (gridData.Values[i, j] >= usedStyle.MinValue && gridData.Values[i, j] <= usedStyle.MaxValue)
                            {
                                double var = 100 * (gridData.Values[i, j] - usedStyle.MinValue) /
                                             (usedStyle.MaxValue - usedStyle.MinValue);
                                int varInt = Convert.ToInt32(Math.Ceiling(var));
                                if (varInt == 0) varInt = 1;
                                else if (varInt == 101) varInt = 100;
                                createSinglePlacemark("#" + varInt.ToString(), gridData, document, i, j, height);
                            }
                        }
                    }
                }
            }
            else if (layerStyle is ClassifiedLayerStyle)
            {
                // Classified styles use the range colour's ARGB integer, as text, as the style id,
                // so ranges that share a colour share one id.
                ClassifiedLayerStyle usedStyle = layerStyle as ClassifiedLayerStyle;

                foreach (ColorRangeNumeric colorRange in usedStyle.ColorRangeNumeric)
                {
                    createSingleStyle(colorRange.ColorArgb.ToString(), document, colorRange.Color);
                    ColorsPolys.Add(colorRange);
                }

                geMultiGeometry multiGeometry = new geMultiGeometry();

                for (int i = 0; i < gridData.Grid.IUB; i++)
                {
                    for (int j = 0; j < gridData.Grid.JUB; j++)
                    {
                        if (gridData.Mapping[i, j])
                        {
                            // The first range in list order whose inclusive From..To bounds
                            // contain the value wins, so a value on a shared boundary goes to the
                            // earlier range.
                            ColorRangeNumeric cr =  usedStyle.ColorRangeNumeric.Where(range => range.From <= gridData.Values[i, j] && range.To >= gridData.Values[i, j]).FirstOrDefault();
                            // Values that fall in no range produce no placemark.
                            if(cr!=null)createSinglePlacemark("#" + cr.ColorArgb.ToString(), gridData, document, i, j, height);
                        }
                    }
                }
            }

            // The document is serialised and written over any existing file at KMLFile.
            geKML kml = new geKML(document);
            File.WriteAllBytes(KMLFile, kml.ToKML());
        }

        /// <summary>
        /// Adds one cell as a placemark to doc; i and j index both gridData and, when given,
        /// height, so the height grid needs at least the same extent.
        /// </summary>
        private static void createSinglePlacemark(string styleURL, GridData gridData, geDocument doc, int i, int j, GridData height)
        {
            // The cell geometry must convert to a KML polygon, or this cast throws
            // InvalidCastException.
            var geometry = (gePolygon) KMLUtility.GeoAPIToGoogleKML(gridData.Grid.Polygons[i, j]);
            if (height == null)
            {
                geometry.AltitudeMode = geAltitudeModeEnum.clampToGround;
            }
            else
            {
                // With heights, the polygon uses absolute altitude and every outer-ring vertex
                // gets the same altitude, the cell's height value, so each cell is drawn as a flat
                // tile at that level.
                geometry.AltitudeMode = geAltitudeModeEnum.absolute;
                foreach (
                    geCoordinates coord in ((geBoundaryIs)geometry.OuterBoundaryIs).LinearRing.Coordinates)
                {
                    coord.Altitude = Convert.ToSingle(height.Values[i, j]);
                }
            }


            var mapPoint = new gePlacemark();
            // Without an instant the placemark has no time primitive and shows at all times.
            if (gridData.Instant != null)
            {
                var timeStamp = new geTimeStamp(new geDateTime {dateTime = gridData.Instant.Value});
                // The visible window is one hour centred on the instant: instant T gives T minus
                // 30 minutes to T plus 30 minutes.
                var timeSpan = new geTimeSpan {Begin =
                                                   new geDateTime
                                                       {dateTime = gridData.Instant.Value.AddMinutes(-30)},
                                               End =
                                                   new geDateTime
                                                       {dateTime = gridData.Instant.Value.AddMinutes(30)}
                                              };
                mapPoint.TimePrimitive = timeSpan;
            }
            mapPoint.Geometry = geometry;
            mapPoint.StyleUrl = styleURL;
            // Name carries the cell indices and raw value, for example "[3,7] - 12.5".
            mapPoint.Name = "[" + i.ToString() + "," + j.ToString() + "] - " + gridData.Values[i, j].ToString();
            mapPoint.Visibility = true;
            doc.Features.Add(mapPoint);
        }

        /// <summary>
        /// Writes one point placemark per station to KMLFile, styled by station type; an empty list
        /// gives a document with the two styles and no placemarks.
        /// </summary>
        public static void WriteMonitoringStationsToKML(string KMLFile, IList<MonitoringStation> monitoringStations)
        {

            geDocument document = new geDocument();
            document.Name = "Monitoring Stations";
            document.Description = "KML Monitoring Stations";


            // The style id given here is what placemarks refer to below with a leading "#".
            geStyle styleMeteoStation = new geStyle("Meteorological Station");
            styleMeteoStation.IconStyle = new geIconStyle();
            styleMeteoStation.IconStyle.Icon = new geIcon("http://labs.google.com/ridefinder/images/mm_20_yellow.png");
            document.StyleSelectors.Add(styleMeteoStation);

            geStyle styleHydroStation = new geStyle("Hydrological Station");
            styleHydroStation.IconStyle = new geIconStyle();
            styleHydroStation.IconStyle.Icon = new geIcon("http://labs.google.com/ridefinder/images/mm_20_blue.png");
            document.StyleSelectors.Add(styleHydroStation);

            foreach (MonitoringStation station in monitoringStations)
            {
                var mapPoint = new gePlacemark();
                mapPoint.Geometry = (gePoint) KMLUtility.GeoAPIToGoogleKML(station.Location);
                // Only Meteorologic stations get the yellow style; every other station type falls
                // to the hydrological style.
                if (station.StationType == MonitoringStation.MonitoringStationTypes.Meteorologic)
                    mapPoint.StyleUrl = "#Meteorological Station";
                else mapPoint.StyleUrl = "#Hydrological Station";
                mapPoint.Name = station.Name;
                // The description puts the name and the station type on separate lines using the
                // "\n\r" sequence.
                mapPoint.Description = station.Name + "\n\r" + station.StationType;
                mapPoint.Visibility = true;
                document.Features.Add(mapPoint);
            }

            geKML kml = new geKML(document);
            File.WriteAllBytes(KMLFile, kml.ToKML());
        }

        /// <summary>
        /// Saves the image as PNG at baseName and writes a KML beside it whose ground overlay
        /// stretches the image over the envelope.
        /// </summary>
        public static void SaveGroundOverlayForGoogleEarth(string baseName, Image image, IEnvelope envelope,
                                                           DateTime? instant)
        {

            var document = new geDocument();
            document.Name = "Test";
            document.Description = "Test Description";

            // The LatLonBox takes north, south, east and west: MaxY and MinY as latitudes, MaxX
            // and MinX as longitudes, so the envelope must be in geographic degrees.
            var box = new geGroundOverlay.geLatLonBox(new geAngle90(envelope.MaxY), new geAngle90(envelope.MinY), new geAngle180(envelope.MaxX), new geAngle180(envelope.MinX));

            geGroundOverlay overlay = new geGroundOverlay(box);
            overlay.Name = "Test Name";
            if (instant != null)
            {
                var timeStamp = new geTimeStamp(new geDateTime {dateTime = instant.Value});
                // Overlays stay visible for five minutes centred on the instant, T minus 2.5 to T
                // plus 2.5 minutes.
                var timeSpan = new geTimeSpan
                               {
                                   Begin = new geDateTime {dateTime = instant.Value.AddMinutes(-2.5)},
                                   End = new geDateTime {dateTime = instant.Value.AddMinutes(2.5)}
                               };
                overlay.TimePrimitive = timeSpan;
            }

            image.Save(baseName, ImageFormat.Png);
            // The icon points at baseName exactly as passed, so a relative image path is resolved
            // against wherever the KML is opened from.
            overlay.Icon = new geIcon(baseName);
            document.Features.Add(overlay);

            geKML kml = new geKML(document);
            // The KML path is baseName with every ".png" replaced by ".kml", so overlay.png gives
            // overlay.kml.
            File.WriteAllBytes(baseName.Replace(".png", ".kml"), kml.ToKML());
        }

        /// <summary>
        /// Like SaveGroundOverlayForGoogleEarth, but the image is written with the BMP encoder and
        /// the icon refers to it through a fixed web base address.
        /// </summary>
        public static void SaveGroundOverlaySingleImage(string baseName, Image image, IEnvelope envelope,DateTime? instant)
        {

            var document = new geDocument();
            document.Name = "Test";
            document.Description = "Test Description";

            var box = new geGroundOverlay.geLatLonBox(new geAngle90(envelope.MaxY), new geAngle90(envelope.MinY), new geAngle180(envelope.MaxX), new geAngle180(envelope.MinX));
                
            geGroundOverlay overlay = new geGroundOverlay(box);
            overlay.Name = "Image";
            if (instant != null)
            {
                var timeStamp = new geTimeStamp(new geDateTime {dateTime = instant.Value});
                var timeSpan = new geTimeSpan
                               {
                                   Begin = new geDateTime {dateTime = instant.Value.AddMinutes(-2.5)},
                                   End = new geDateTime {dateTime = instant.Value.AddMinutes(2.5)}
                               };
                overlay.TimePrimitive = timeSpan;
            }

            image.Save(baseName, ImageFormat.Bmp);
            // Path.Combine joins only the file name to the base address, so any directory in
            // baseName is dropped from the icon reference.
            string overlayIconUrl = Path.Combine("http://localhost:8080/", Path.GetFileName(baseName));
            overlay.Icon = new geIcon(overlayIconUrl);
            document.Features.Add(overlay);

            geKML kml = new geKML(document);
            File.WriteAllBytes(baseName.Replace(".png", ".kml"), kml.ToKML());
        }

        /// <summary>
        /// Adds one time-tagged overlay to a document the caller owns and writes only the image;
        /// the caller serialises the document once all frames are added.
        /// </summary>
        public static void SaveGroundOverlayAnimation(geDocument document, string baseName, Image image, IEnvelope envelope,DateTime? instant)
        {
            var box = new geGroundOverlay.geLatLonBox(new geAngle90(envelope.MaxY), new geAngle90(envelope.MinY), new geAngle180(envelope.MaxX), new geAngle180(envelope.MinX));

            geGroundOverlay overlay = new geGroundOverlay(box);
            overlay.Name = "Image";
            try
            {
                if (instant != null)
                {
                    var timeStamp = new geTimeStamp(new geDateTime { dateTime = instant.Value });
                    // Rebuilding the DateTime from its fields drops sub-second precision before
                    // the five-minute window is built, and useUTC asks the library to write the
                    // bounds as UTC.
                    var timeSpan = new geTimeSpan
                    {
                        Begin = new geDateTime { dateTime = new DateTime(instant.Value.Year, instant.Value.Month, instant.Value.Day, instant.Value.Hour, instant.Value.Minute, instant.Value.Second).AddMinutes(-2.5), useUTC = true },
                        End = new geDateTime { dateTime = new DateTime(instant.Value.Year, instant.Value.Month, instant.Value.Day, instant.Value.Hour, instant.Value.Minute, instant.Value.Second).AddMinutes(2.5), useUTC = true }
                    };
                    overlay.TimePrimitive = timeSpan;
                }
            }
            catch (Exception)
            {
                string caboom = "Caboom";
                throw;
            }
            // The copy and its clone, not the caller's image, are made transparent and saved.
            var myBitmap = new Bitmap(image);

            var rect = new Rectangle(0, 0, image.Width, image.Height);
            // Cloning to 32bpp ARGB gives every pixel an alpha channel, which MakeTransparent
            // needs to store the cleared colour.
            var processedBitmap = myBitmap.Clone(rect, PixelFormat.Format32bppArgb);
            // With no argument MakeTransparent clears the bitmap's default transparent colour, so
            // that background shows the globe through the overlay.
            processedBitmap.MakeTransparent();
            // The processed bitmap is written as PNG so the transparency is kept in the file.
            processedBitmap.Save(baseName, ImageFormat.Png);

            // As in SaveGroundOverlaySingleImage, only the file name of baseName goes into the
            // icon reference.
            string overlayIconUrl = Path.Combine("http://localhost:8080/", Path.GetFileName(baseName));
            overlay.Icon = new geIcon(overlayIconUrl);
            document.Features.Add(overlay);
        }

        /// <summary>
        /// Writes a tour that flies the camera through each position's origin and destination in
        /// list order; with no positions the document has only its name and "Empty" description.
        /// </summary>
        public static void SaveKMLTour(string kmlFile, IList<KMLCameraTour> positions, string tourName)
        {
            var document = new geDocument();
            document.Name = tourName;
            document.Description = "Empty";

            // Only the first position gets an extra lead-in fly-to, so n positions yield 2n+1 tour
            // primitives, for example 7 for 3 positions.
            bool firstCamera = true;

            if (positions.Count != 0)
            {
                gxTour googleEarthTour = new gxTour(tourName);
                gxPlayList kmlPlayList = new gxPlayList();

                foreach (KMLCameraTour ktCT in positions)
                {
                    // The lead-in uses smooth mode with zero duration, placing the camera at the
                    // first origin before the first bounce move starts.
                    if (firstCamera)
                    {
                        firstCamera = false;
                        //Initial Camera Position
                        var cameraOrigin = new geCamera(
                            new geAngle90(ktCT.Origin.Latitude),
                            new geAngle180(ktCT.Origin.Longitude),
                            ktCT.Origin.Altitude,
                            new geAnglePos90(ktCT.Origin.Tilt),
                            new geAngle180(ktCT.Origin.Roll),
                            AltitudeModeOf(ktCT.Origin),
                            ktCT.Origin.Heading);

                        // A position with no begin time gets cameras without time primitives; with
                        // one, the origin cameras are pinned to that single instant.
                        if (ktCT.DateTimeBegin != null)
                            cameraOrigin.TimePrimitive = dateTimePrimitive((DateTime) ktCT.DateTimeBegin,
                                                                   (DateTime) ktCT.DateTimeBegin);

                        var flyToOrigin = new gxFlyTo();
                        flyToOrigin.FlyToPosition = cameraOrigin;
                        flyToOrigin.FlyToMode = gxFlyToModeEnum.smooth;
                        flyToOrigin.Duration = 0;
                        kmlPlayList.TourPrimitives.Add(flyToOrigin);
                    }

                    //Start Camera Position
                    geCamera cameraStart = new geCamera(
                        new geAngle90(ktCT.Origin.Latitude),
                        new geAngle180(ktCT.Origin.Longitude),
                        ktCT.Origin.Altitude,
                        new geAnglePos90(ktCT.Origin.Tilt),
                        new geAngle180(ktCT.Origin.Roll),
                        AltitudeModeOf(ktCT.Origin),
                        ktCT.Origin.Heading);
                    if (ktCT.DateTimeBegin != null)
                        cameraStart.TimePrimitive = dateTimePrimitive((DateTime) ktCT.DateTimeBegin,
                                                              (DateTime) ktCT.DateTimeBegin);

                    gxFlyTo flyToStart = new gxFlyTo();
                    flyToStart.FlyToPosition = cameraStart;
                    // Each position jumps to its origin in zero time, so consecutive positions are
                    // joined by a cut, not a flight.
                    flyToStart.FlyToMode = gxFlyToModeEnum.bounce;
                    flyToStart.Duration = 0;
                    kmlPlayList.TourPrimitives.Add(flyToStart);


                    //End Camera Position
                    geCamera cameraDestination = new geCamera(
                        new geAngle90(ktCT.Destination.Latitude),
                        new geAngle180(ktCT.Destination.Longitude),
                        ktCT.Destination.Altitude,
                        new geAnglePos90(ktCT.Destination.Tilt),
                        new geAngle180(ktCT.Destination.Roll),
                        AltitudeModeOf(ktCT.Destination),
                        ktCT.Destination.Heading);
                    // Destination cameras span begin to end; if DateTimeBegin is set then
                    // DateTimeEnd must be too, as the cast of an empty nullable throws.
                    if (ktCT.DateTimeBegin != null)
                        cameraDestination.TimePrimitive = dateTimePrimitive((DateTime) ktCT.DateTimeBegin,
                                                                    (DateTime) ktCT.DateTimeEnd);

                    gxFlyTo flyToDestination = new gxFlyTo();
                    flyToDestination.FlyToPosition = cameraDestination;
                    flyToDestination.FlyToMode = gxFlyToModeEnum.bounce;
                    // Duration is the flight time from origin to destination for this position.
                    flyToDestination.Duration = ktCT.Duration;
                    kmlPlayList.TourPrimitives.Add(flyToDestination);
                }

                googleEarthTour.PlayList = kmlPlayList;
                document.Features.Add(googleEarthTour);
            }

            geKML kml = new geKML(document);

            // The KML first goes to a temp file so it can be re-read line by line and the root
            // element rewritten before the real output is produced.
            string tempPath = Path.GetTempFileName();
            File.WriteAllBytes(tempPath, kml.ToKML());
            using (var readerTemp = new StreamReader(tempPath))
            {
                using (var writerFile = new StreamWriter(kmlFile))
                {
                    String line;
                    while ((line = readerTemp.ReadLine()) != null)
                    {
                        // A line that is exactly "<kml>" becomes a root element declaring the KML,
                        // gx, kml and atom namespaces, which the gx tour elements need; lines that
                        // differ even slightly are copied unchanged.
                        if (line != "<kml>")
                            writerFile.WriteLine(line);
                        else  writerFile.WriteLine("<kml xmlns=\"http://www.opengis.net/kml/2.2\" xmlns:gx=\"http://www.google.com/kml/ext/2.2\" xmlns:kml=\"http://www.opengis.net/kml/2.2\" xmlns:atom=\"http://www.w3.org/2005/Atom\">");
                    }
                }
            }
            // The temp file is deleted only after both streams close.
            File.Delete(tempPath);
        }



        /// <summary>
        /// Equal begin and end give a single time stamp; otherwise a begin-to-end time span.
        /// </summary>
        private static gxTimePrimitive dateTimePrimitive(DateTime beginDateCamera, DateTime endDateCamera)
        {
            var beginDateGoogle = new gxDateTime {dateTime = beginDateCamera};
            var endDateGoogle = new gxDateTime {dateTime = endDateCamera};

            // CompareTo is exact to the tick, so times differing by any amount produce a span.
            if (beginDateCamera.CompareTo(endDateCamera) == 0)
            {
                var timeStamp = new gxTimeStamp(beginDateGoogle);
                return timeStamp;
            }
            var timeDataset = new gxTimeSpan {Begin = beginDateGoogle, End = endDateGoogle};
            return timeDataset;
        }
        #region Write KML From multiple File

        /// <summary>
        /// Return the start of the geDocument
        /// </summary>
        /// <returns></returns>
        public static geDocument WriteGridDataToKMLStart()
        {
            // First of three calls: create with this method, add grids with
            // WriteGridDataToKMLMiddle, then save with WriteGridDataToKMLWrite.
            geDocument doc = new geDocument();
            doc.Name = "Color Base Grid Data";
            doc.Description = "KML from MOHID Grid Data";
            return doc;
        }

        /// <summary>
        /// Write a new gridData to the kml
        /// </summary>
        /// <param name="doc">The geDocument of the kml</param>
        /// <param name="gridData">The grid data to be wrote</param>
        /// <param name="layerStyle">the style of the gridData</param>
        /// <param name="height">the gridData of the height</param>
        public static geDocument WriteGridDataToKMLMiddle(geDocument doc, GridData gridData, LayerStyle layerStyle, GridData height)
        {
            // Styles and placemarks are added to doc in place with the same rules as
            // WriteGridDataToKML, and the same instance is returned.
            var ColorsPolys = new List<ColorRangeNumeric>();
            if (layerStyle is GradientLayerStyle)
            {
                GradientLayerStyle usedStyle = layerStyle as GradientLayerStyle;

                // Percent styles "1" to "100" follow the linear or logarithmic steps described in
                // WriteGridDataToKML.
                for (int i = 1; i <= 100; i++)
                {
                    double value = i * (usedStyle.MaxValue - usedStyle.MinValue) / 100d + usedStyle.MinValue;
                    if (usedStyle.LogaritmicScale)
                    {
                        value = i * (Math.Log10(usedStyle.MaxValue) - Math.Log10(usedStyle.MinValue)) / 100d +
                                Math.Log10(usedStyle.MinValue);
                        value = Math.Pow(10, value);
                    }
                    System.Drawing.Color color = usedStyle.GetColor(value);
                    createSingleStyle(i.ToString(), doc, color);
                }
                if (usedStyle.ShowBelowMin) createSingleStyle("0", doc, usedStyle.BelowMinColor);
                if (usedStyle.ShowAboveMax) createSingleStyle("101", doc, usedStyle.AboveMaxColor);

                geMultiGeometry multiGeometry = new geMultiGeometry();

                for (int i = 0; i < gridData.Grid.IUB; i++)
                {
                    for (int j = 0; j < gridData.Grid.JUB; j++)
                    {
                        if (gridData.Mapping[i, j])
                        {
                            // Below-min and above-max cells use "#0" and "#101" only when shown;
                            // otherwise out-of-range and NaN values are skipped.
                            if (gridData.Values[i, j] < usedStyle.MinValue && usedStyle.ShowBelowMin)
                                createSinglePlacemark("#0", gridData, doc, i, j, height);
                            else if (gridData.Values[i, j] > usedStyle.MaxValue && usedStyle.ShowAboveMax)
                                createSinglePlacemark("#101", gridData, doc, i, j, height);
                            else if (gridData.Values[i, j] >= usedStyle.MinValue &&
                                     gridData.Values[i, j] <= usedStyle.MaxValue)
                            {
                                // Linear percent of the range, rounded up to pick a style id from
                                // 1 to 100, for example 23.4 becomes "#24".
                                double var = 100 * (gridData.Values[i, j] - usedStyle.MinValue) /
                                             (usedStyle.MaxValue - usedStyle.MinValue);
                                int varInt = Convert.ToInt32(Math.Ceiling(var));
                                if (varInt == 0) varInt = 1;
                                else if (varInt == 101) varInt = 100;
                                createSinglePlacemark("#" + varInt.ToString(), gridData, doc, i, j, height);
                            }
                        }
                    }
                }


            }
            else if (layerStyle is TransparencyLayerStyle)
            {
                TransparencyLayerStyle usedStyle = layerStyle as TransparencyLayerStyle;

                for (int i = 1; i <= 100; i++)
                {
                    double value = i * (usedStyle.MaxValue - usedStyle.MinValue) / 100d + usedStyle.MinValue;
                    if (usedStyle.LogaritmicScale)
                    {
                        value = i * (Math.Log10(usedStyle.MaxValue) - Math.Log10(usedStyle.MinValue)) / 100d +
                                Math.Log10(usedStyle.MinValue);
                        value = Math.Pow(10, value);
                    }
                    System.Drawing.Color color = usedStyle.GetColor(value);
                    createSingleStyle(i.ToString(), doc, color);
                }



                geMultiGeometry multiGeometry = new geMultiGeometry();

                for (int i = 0; i < gridData.Grid.IUB; i++)
                {
                    for (int j = 0; j < gridData.Grid.JUB; j++)
                    {
                        if (gridData.Mapping[i, j])
                        {
                            // Only values within [Min, Max] are placed; this branch has no
                            // out-of-range styles.
                            if (gridData.Values[i, j] >= usedStyle.MinValue && gridData.Values[i, j] <= usedStyle.MaxValue)
                            {
                                double var = 100 * (gridData.Values[i, j] - usedStyle.MinValue) /
                                             (usedStyle.MaxValue - usedStyle.MinValue);
                                int varInt = Convert.ToInt32(Math.Ceiling(var));
                                if (varInt == 0) varInt = 1;
                                else if (varInt == 101) varInt = 100;
                                createSinglePlacemark("#" + varInt.ToString(), gridData, doc, i, j, height);
                            }
                        }
                    }
                }
            }
            else if (layerStyle is ClassifiedLayerStyle)
            {
                ClassifiedLayerStyle usedStyle = layerStyle as ClassifiedLayerStyle;

                foreach (ColorRangeNumeric colorRange in usedStyle.ColorRangeNumeric)
                {
                    createSingleStyle(colorRange.ColorArgb.ToString(), doc, colorRange.Color);
                    ColorsPolys.Add(colorRange);
                }

                geMultiGeometry multiGeometry = new geMultiGeometry();

                for (int i = 0; i < gridData.Grid.IUB; i++)
                {
                    for (int j = 0; j < gridData.Grid.JUB; j++)
                    {
                        if (gridData.Mapping[i, j])
                        {
                            // First matching range by inclusive bounds wins, and unmatched values
                            // are skipped.
                            ColorRangeNumeric cr = usedStyle.ColorRangeNumeric.Where(range => range.From <= gridData.Values[i, j] && range.To >= gridData.Values[i, j]).FirstOrDefault();
                            if (cr != null) createSinglePlacemark("#" + cr.ColorArgb.ToString(), gridData, doc, i, j, height);
                        }
                    }
                }
            }

            // Returning the same doc lets calls be chained or repeated, one per grid.
            return doc;
        }

        /// <summary>
        /// Writes to the KML file the doc geDocument
        /// </summary>
        /// <param name="doc">The geDocument that will be in the kml</param>
        /// <param name="KMLFile">tHE kml file where he will write</param>
        public static void WriteGridDataToKMLWrite(geDocument doc, string KMLFile)
        {
            // Serialises the finished document and overwrites any existing file at KMLFile.
            geKML kml = new geKML(doc);
            File.WriteAllBytes(KMLFile, kml.ToKML());
        }
        #endregion
    }
}
