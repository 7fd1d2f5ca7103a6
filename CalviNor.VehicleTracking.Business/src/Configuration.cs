/*
 * Holds the vessel tracking settings and stores them as XML in VesselTracking.config under the
 * application configuration folder. CurrentConfiguration is the entry point: on first use it
 * deserializes that file and caches the result in a static field for the rest of the process. If
 * reading fails, it returns a fresh object filled by setDefaultValues. Only when the file does not
 * exist does it also save those defaults, so a later access can load and cache them. Save writes
 * an instance back to the same path with XmlSerializer.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using CalviNor.Utils;
using PT.FrameworkIntegration.Utils;

namespace CalviNor.VehicleTracking.Business
{
    [Serializable]
    public class Configuration
    {
        /// <summary>
        /// Each field backs a public read/write property; XmlSerializer reads and writes the
        /// properties, not the fields, and needs both accessors to round-trip a value.
        /// </summary>
        private string vesselDownloadCronExpression;
        private int vesselPositionUpdateInterval;
        private int threadSleepTimeAfterDownloadRequest;
        private int vesselPropertiesUpdateInterval;
        private string linkToDownloadKmzFileFromWeb;
        private bool copyErrorFilesToTempDirectory;
        private bool saveCopyOfDownloadedKmzFile;
        private string storageDirectory;
        private double downloadRegionLongitudeWest;
        private double downloadRegionLongitudeEast;
        private double downloadRegionLatitudeNorth;
        private double downloadRegionLatitudeSouth;
        private bool filterVesselTypebyCargoFishingTanker;
        private string shallowWaterLayerFilename;
        private string marineTrafficKey;

        /// <summary>
        /// XmlSerializer handles only public instance members, so this static path is never written
        /// to or read from the XML file itself.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public static string DefaultConfigFile
        {
            get
            {
                return Path.Combine(ConfigurationBase.ApplicationConfigurationFolder,
                                    "VesselTracking.config");
            }
        }

        public string VesselDownloadCronExpression
        {
            get { return vesselDownloadCronExpression; }
            set { vesselDownloadCronExpression = value; }
        }

        public int VesselPositionUpdateInterval
        {
            get { return vesselPositionUpdateInterval; }
            set { vesselPositionUpdateInterval = value; }
        }

        public int ThreadSleepTimeAfterDownloadRequest
        {
            get { return threadSleepTimeAfterDownloadRequest; }
            set { threadSleepTimeAfterDownloadRequest = value; }
        }

        public int VesselPropertiesUpdateInterval
        {
            get { return vesselPropertiesUpdateInterval; }
            set { vesselPropertiesUpdateInterval = value; }
        }

        public string LinkToDownloadKmzFileFromWeb
        {
            get { return linkToDownloadKmzFileFromWeb; }
            set { linkToDownloadKmzFileFromWeb = value; }
        }

        public bool CopyErrorFilesToTempDirectory
        {
            get { return copyErrorFilesToTempDirectory; }
            set { copyErrorFilesToTempDirectory = value; }
        }

        public bool SaveCopyOfDownloadedKmzFile
        {
            get { return saveCopyOfDownloadedKmzFile; }
            set { saveCopyOfDownloadedKmzFile = value; }
        }

        public string StorageDirectory
        {
            get { return storageDirectory; }
            set { storageDirectory = value; }
        }

        public double DownloadRegionLongitudeWest
        {
            get { return downloadRegionLongitudeWest; }
            set { downloadRegionLongitudeWest = value; }
        }

        public double DownloadRegionLongitudeEast
        {
            get { return downloadRegionLongitudeEast; }
            set { downloadRegionLongitudeEast = value; }
        }

        public double DownloadRegionLatitudeNorth
        {
            get { return downloadRegionLatitudeNorth; }
            set { downloadRegionLatitudeNorth = value; }
        }

        public double DownloadRegionLatitudeSouth
        {
            get { return downloadRegionLatitudeSouth; }
            set { downloadRegionLatitudeSouth = value; }
        }

        public bool FilterVesselTypebyCargoFishingTanker
        {
            get { return filterVesselTypebyCargoFishingTanker; }
            set { filterVesselTypebyCargoFishingTanker = value; }
        }

        /// <summary>
        /// The shapefile of the three-mile coastal zone (shallow waters), a file name in the shapes
        /// folder (Garsaza's ShapesDirectory, this StorageDirectory) or a full path.
        /// </summary>
        public string ShallowWaterLayerFilename
        {
            get { return shallowWaterLayerFilename; }
            set { shallowWaterLayerFilename = value; }
        }

        /// <summary>
        /// The key of the vessel-export service (MarineTrafficDownloader); none by default.
        /// </summary>
        public string MarineTrafficKey
        {
            get { return marineTrafficKey; }
            set { marineTrafficKey = value; }
        }

        /// <summary>
        /// XmlSerializer requires this parameterless constructor. It leaves every field at its type
        /// default (null, 0, false), so an element missing from the file keeps that default rather
        /// than the value setDefaultValues would give.
        /// </summary>
        public Configuration()
        {
			
        }

        /// <summary>
        /// Called only by the fallback in CurrentConfiguration; a loaded file is never merged with
        /// these values.
        /// </summary>
        private void setDefaultValues()
        {
            // Quartz cron with a leading seconds field: fires at second 24 of every third minute
            // (0, 3, 6, ...) of every hour.
            VesselDownloadCronExpression = "24 0/3 * * * ?";
            VesselPositionUpdateInterval = 15;
            ThreadSleepTimeAfterDownloadRequest = 498;
            VesselPropertiesUpdateInterval = 60000;
            LinkToDownloadKmzFileFromWeb = "http://127.0.0.1:8090/ais/getkml.aspx?minlat=34.0&maxlat=45.0&minlon=-13.0&maxlon=-5.5";
            CopyErrorFilesToTempDirectory = true;
            SaveCopyOfDownloadedKmzFile = false;
            // Built at call time from the application data folder, so this default depends on the
            // machine it runs on.
            StorageDirectory = Path.Combine(ApplicationFolders.ApplicationDataFolder, "Storage");
            DownloadRegionLongitudeWest = -12.6;
            DownloadRegionLongitudeEast = -5.1;
            DownloadRegionLatitudeNorth = 45;
            DownloadRegionLatitudeSouth = 34.38;
            FilterVesselTypebyCargoFishingTanker = true;
            ShallowWaterLayerFilename = "Portugal3MilesZone.shp";
            MarineTrafficKey = string.Empty;
        }

        private static void Serialize(string file, Configuration configuration)
        {
            XmlSerializer serializer = new XmlSerializer(configuration.GetType());
            // File.CreateText truncates an existing file or creates a new one, and throws if the
            // containing folder does not exist.
            using (StreamWriter streamWriter = File.CreateText(file))
            {
                serializer.Serialize(streamWriter, configuration);
                streamWriter.Flush();
                streamWriter.Close();
            }
        }

        /// <summary>
        /// Any failure here, such as a missing file or XML that does not match this type,
        /// propagates as an exception; CurrentConfiguration catches it and falls back to defaults.
        /// </summary>
        private static Configuration Deserialize(string file)
        {
            XmlSerializer serializer = new XmlSerializer(typeof (Configuration));
            Configuration configuration;
            using (StreamReader streamReader = File.OpenText(file))
            {
                configuration = (Configuration) serializer.Deserialize(streamReader);
                streamReader.Close();
            }
            return configuration;
        }

        /// <summary>
        /// Overwrites the default file with this instance. The object cached in config is not
        /// replaced, so saving a different object does not change what CurrentConfiguration returns
        /// once it has loaded.
        /// </summary>
        public void Save()
        {
            Serialize(DefaultConfigFile, this);
        }

        /// <summary>
        /// Process-wide cache, null until the first successful load; a failed load leaves it null,
        /// so the next access tries the file again.
        /// </summary>
        private static Configuration config = null;

        public static Configuration CurrentConfiguration
        {
            get
            {
                try
                {
                    if (config == null)
                        config = Deserialize(DefaultConfigFile);
                    return config;
                }
                catch (Exception)
                {
                    // The fallback object is not stored in the cache, so every call that lands
                    // here builds defaults and, when no file exists yet, writes it.
                    Configuration defaultConfig = new Configuration();
                    defaultConfig.setDefaultValues();
                    // A file that exists but cannot be read is left untouched, so each access
                    // keeps failing and returning fresh defaults. When no file exists, the
                    // defaults are written once, and the next access then loads that file and
                    // caches it.
                    if (!File.Exists(DefaultConfigFile))
                        defaultConfig.Save();
                    return defaultConfig;
                }
            }
        }
    }
}
