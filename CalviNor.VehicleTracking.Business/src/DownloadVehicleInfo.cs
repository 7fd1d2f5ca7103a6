using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Xml.Linq;
using CalviNor.Utils;
using CalviNor.VehicleTracking.DAL;
using CalviNor.VehicleTracking.Domain;
using GeoAPI.Geometries;
using ICSharpCode.SharpZipLib.Zip;
using log4net;
using PT.FrameworkIntegration.DAL;

namespace CalviNor.VehicleTracking.Business
{
    /// <summary>
    /// Downloads vessel positions and particulars from the vessel-traffic service the configuration
    /// names (LinkToDownloadKmzFileFromWeb) and stores them.
    /// The positions file is KML, plain or zipped (KMZ): one Placemark per vessel, its Point the
    /// position (lon,lat), its name the vessel's name and its ExtendedData the values
    /// MMSI, SHIPTYPE (AIS ship-type code), SPEED (knots), COURSE (degrees), STATUS (AIS
    /// navigational status), and optionally DWT (tonnes), FLAG, IMO and TIMESTAMP (UTC, ISO 8601;
    /// without it the report is stamped with the download time). A vessel's page,
    /// "vessels/&lt;MMSI&gt;.kml" beside the positions link, is one such Placemark that may also
    /// give LENGTH, BREADTH, YEAR and PHOTO.
    /// </summary>
    public static class DownloadVehicleInfo
    {
        private static ILog Log
        {
            get { return Logger.GetLogger(); }
        }

        /// <summary>
        /// Downloads the positions file into the temporary folder and returns the path of its KML
        /// (extracted when the file is zipped), or String.Empty when nothing could be downloaded.
        /// </summary>
        public static string DownloadAndExtractVesselFileFromMarineTraffic(string linkToDownload)
        {
            string downloaded = Path.Combine(ConfigurationBase.ApplicationTempFolder, "MARINE_TRAFFIC.kmz");
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.DownloadFile(new Uri(linkToDownload), downloaded);
                }
                Log.Debug("Vessel positions downloaded from " + linkToDownload);
            }
            catch (Exception e)
            {
                Log.Error("Vessel positions: download from " + linkToDownload + " failed", e);
                FileHandler.DeleteFileSafe(downloaded);
                return String.Empty;
            }

            if (!IsZip(downloaded))
                return downloaded;

            string folder = Path.Combine(ConfigurationBase.ApplicationTempFolder, "MARINE_TRAFFIC");
            try
            {
                new FastZip().ExtractZip(downloaded, folder, @"\.kml$");
                string kml = Directory.GetFiles(folder, "*.kml", SearchOption.AllDirectories).FirstOrDefault();
                return kml ?? String.Empty;
            }
            catch (Exception e)
            {
                Log.Error("Vessel positions: " + downloaded + " is no readable KMZ", e);
                return String.Empty;
            }
            finally
            {
                FileHandler.DeleteFileSafe(downloaded);
            }
        }

        /// <summary>Stores the positions of the file (of the vessel types the configuration keeps).</summary>
        public static void UpdateVesselsPositionFromMarineTraffic(string fileName, DateTime dateDownload)
        {
            UpdateVesselsPosition(fileName, dateDownload, null);
        }

        /// <summary>
        /// Downloads the positions and stores those inside the window. Failures are logged, never
        /// thrown, so the job calling it goes on with the positions already stored.
        /// </summary>
        public static void UpdateKMLFromMarineTraffic(IPolygon window)
        {
            string file = DownloadAndExtractVesselFileFromMarineTraffic(Configuration.CurrentConfiguration.LinkToDownloadKmzFileFromWeb);
            if (file == String.Empty)
                return;
            try
            {
                UpdateVesselsPosition(file, DateTime.Now, window);
            }
            catch (Exception e)
            {
                Log.Error("Vessel positions: storing " + file + " failed", e);
            }
            finally
            {
                FileHandler.DeleteFileSafe(file);
            }
        }

        /// <summary>
        /// Fetches the page of each vessel due an update of its particulars and stores what it
        /// gives; the next update is due VesselPropertiesUpdateInterval minutes later.
        /// </summary>
        public static void UpdateVesselsPropertiesFromMarineTraffic(DateTime dateDownload)
        {
            using (ISessionScope scope = BDManagerBaseClass.GetInstance().NewISessionScope(false))
            {
                IVehicleTrackingDAL dal = new VehicleTrackingDAL(scope);
                foreach (Vessel vessel in dal.Vessel.GetAll().Where(v => v.NextVesselPropertiesUpdateDateTime <= dateDownload))
                {
                    VesselView view = GetVesselPropertiesFromMarineTraffic(vessel.MMSI);
                    if (view != null)
                    {
                        vessel.Name = view.Name ?? vessel.Name;
                        vessel.Flag = view.Flag ?? vessel.Flag;
                        vessel.IMO = view.IMO ?? vessel.IMO;
                        if (view.VesselType != Vessel.VesselTypes.Unknown)
                            vessel.VesselType = view.VesselType;
                        if (view.DeadWeight > 0)
                        {
                            vessel.DeadWeight = view.DeadWeight;
                            vessel.DeadWeightEstimated = false;
                        }
                        if (view.Length > 0)
                            vessel.Length = view.Length;
                        if (view.Breadth > 0)
                            vessel.Breadth = view.Breadth;
                        if (view.Year > 0)
                            vessel.Year = view.Year;
                        vessel.Photo = view.Photo ?? vessel.Photo;
                        vessel.DateUpdated = dateDownload;
                    }
                    vessel.NextVesselPropertiesUpdateDateTime = dateDownload.AddMinutes(Configuration.CurrentConfiguration.VesselPropertiesUpdateInterval);
                    scope.SaveOrUpdate(vessel);
                    Thread.Sleep(Configuration.CurrentConfiguration.ThreadSleepTimeAfterDownloadRequest);
                }
            }
        }

        /// <summary>The particulars on the vessel's page, or null when the page cannot be had.</summary>
        public static VesselView GetVesselPropertiesFromMarineTraffic(string mmsi)
        {
            try
            {
                Uri page = new Uri(new Uri(Configuration.CurrentConfiguration.LinkToDownloadKmzFileFromWeb), "vessels/" + Uri.EscapeDataString(mmsi) + ".kml");
                string text;
                using (WebClient client = new WebClient())
                {
                    text = client.DownloadString(page);
                }
                XElement placemark = Placemarks(XDocument.Parse(text)).FirstOrDefault();
                if (placemark == null)
                    return null;
                Dictionary<string, string> data = Data(placemark);
                VesselView view = new VesselView();
                view.MMSI = mmsi;
                view.Name = Child(placemark, "name");
                view.Flag = Value(data, "FLAG");
                view.IMO = Value(data, "IMO");
                view.VesselType = Vessel.GetTypeFromAIVDMProtocol(Value(data, "SHIPTYPE"));
                view.DeadWeight = Number(data, "DWT");
                view.Length = Number(data, "LENGTH");
                view.Breadth = Number(data, "BREADTH");
                view.Year = (int)Number(data, "YEAR");
                view.Photo = Value(data, "PHOTO");
                return view;
            }
            catch (Exception e)
            {
                Log.Error("Vessel page of " + mmsi + " could not be read", e);
                return null;
            }
        }

        /// <summary>
        /// Adds one position per Placemark (inside the window, when one is given) to its vessel,
        /// creating the vessel when its MMSI is new, and marks whether it lies in the three-mile
        /// zone of ShallowWaterLayerFilename.
        /// </summary>
        private static void UpdateVesselsPosition(string fileName, DateTime dateDownload, IPolygon window)
        {
            IList<IGeometry> threeMileZone = ThreeMileZone();
            int stored = 0;
            using (ISessionScope scope = BDManagerBaseClass.GetInstance().NewISessionScope(false))
            {
                IVehicleTrackingDAL dal = new VehicleTrackingDAL(scope);
                foreach (XElement placemark in Placemarks(XDocument.Load(fileName)))
                {
                    Dictionary<string, string> data = Data(placemark);
                    string mmsi = Value(data, "MMSI");
                    string[] lonLat = (placemark.Descendants().FirstOrDefault(e => e.Name.LocalName == "coordinates")?.Value ?? "").Trim().Split(',');
                    if (String.IsNullOrEmpty(mmsi) || lonLat.Length < 2)
                        continue;
                    IPoint point = new NetTopologySuite.Geometries.Point(NumberConverter.ConvertToDouble(lonLat[0]), NumberConverter.ConvertToDouble(lonLat[1]));
                    if (window != null && !window.Intersects(point))
                        continue;

                    Vessel.VesselTypes vesselType = Vessel.GetTypeFromAIVDMProtocol(Value(data, "SHIPTYPE"));
                    if (Configuration.CurrentConfiguration.FilterVesselTypebyCargoFishingTanker &&
                        !(VehicleTrackingHandler.IsVesselCargo(vesselType) || VehicleTrackingHandler.IsVesselTanker(vesselType) || VehicleTrackingHandler.IsVesselFishing(vesselType)))
                        continue;

                    Vessel vessel = dal.Vessel.GetVesselByMMSI(mmsi);
                    if (vessel == null)
                        vessel = new Vessel(Child(placemark, "name"), Value(data, "FLAG"), mmsi, vesselType) { IMO = Value(data, "IMO") };
                    vessel.VesselType = vesselType;
                    if (Number(data, "DWT") > 0)
                        vessel.DeadWeight = Number(data, "DWT");
                    vessel.DateUpdated = dateDownload;

                    string timestamp = Value(data, "TIMESTAMP");
                    DateTime reported = String.IsNullOrEmpty(timestamp) ? dateDownload : DateTime.Parse(timestamp, EnterData.CultureInfoUS, System.Globalization.DateTimeStyles.AdjustToUniversal | System.Globalization.DateTimeStyles.AssumeUniversal).ToLocalTime();
                    string status = Value(data, "STATUS");
                    VehiclePosition position = new VehiclePosition(point.X, point.Y, Number(data, "SPEED"), Number(data, "COURSE"),
                        String.IsNullOrEmpty(status) ? VehiclePosition.VehicleStatusTypes.Unknown : VehiclePosition.GetTypeFromAIVDMProtocol(Convert.ToByte(status)), reported);
                    position.VesselInThreeMileZone = threeMileZone.Any(zone => zone.Intersects(point));
                    vessel.AddNewPosition(position);
                    scope.SaveOrUpdate(vessel);
                    stored++;
                }
            }
            Log.Debug("Vessel positions: " + stored + " stored from " + fileName);
        }

        /// <summary>The shapes of the three-mile zone, none when its shapefile is missing.</summary>
        private static IList<IGeometry> ThreeMileZone()
        {
            string file = Path.Combine(Configuration.CurrentConfiguration.StorageDirectory, Configuration.CurrentConfiguration.ShallowWaterLayerFilename);
            if (!File.Exists(file))
            {
                Log.Error("Vessel positions: three-mile zone " + file + " not found; every position is taken as out of it");
                return new List<IGeometry>();
            }
            return new NetTopologySuite.IO.ShapefileReader(file).ReadAll().Geometries.ToList();
        }

        private static bool IsZip(string file)
        {
            byte[] head = new byte[2];
            using (FileStream stream = File.OpenRead(file))
            {
                return stream.Read(head, 0, 2) == 2 && head[0] == (byte)'P' && head[1] == (byte)'K';
            }
        }

        private static IEnumerable<XElement> Placemarks(XDocument document)
        {
            return document.Descendants().Where(e => e.Name.LocalName == "Placemark");
        }

        private static string Child(XElement element, string name)
        {
            XElement child = element.Elements().FirstOrDefault(e => e.Name.LocalName == name);
            return child == null ? null : child.Value.Trim();
        }

        /// <summary>The ExtendedData values of a Placemark by (upper-case) name.</summary>
        private static Dictionary<string, string> Data(XElement placemark)
        {
            Dictionary<string, string> data = new Dictionary<string, string>();
            foreach (XElement item in placemark.Descendants().Where(e => e.Name.LocalName == "Data"))
            {
                string name = (string)item.Attribute("name");
                XElement value = item.Elements().FirstOrDefault(e => e.Name.LocalName == "value");
                if (name != null && value != null)
                    data[name.ToUpperInvariant()] = value.Value.Trim();
            }
            return data;
        }

        private static string Value(Dictionary<string, string> data, string name)
        {
            string value;
            return data.TryGetValue(name, out value) && value != String.Empty ? value : null;
        }

        private static double Number(Dictionary<string, string> data, string name)
        {
            string value = Value(data, name);
            return value == null ? 0 : NumberConverter.ConvertToDouble(value);
        }
    }
}
