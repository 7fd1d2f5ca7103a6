/*
 * Holds the application's user settings as an XML-serializable object stored in MOHID.config under
 * the shared application configuration folder. The constructor fills defaults and creates the
 * document and project folders. XmlSerializer runs that constructor before it applies stored
 * elements, so any element missing from the file keeps its default. Several folder properties are
 * not stored: each is computed from a base folder and creates its directory when read.
 * CurrentConfiguration loads and caches one shared instance, and Save writes an instance back over
 * the same file.
 */
using CalviNor.Utils;
using System;
using System.IO;
using System.Xml.Serialization;

namespace MOHID.Studio.Configuration
{
    [System.Serializable()]
    public class Configuration
    {
        #region properties

        /// <summary>
        /// Static and get-only, so XmlSerializer neither writes nor reads it. The file name is
        /// fixed and only the folder comes from ConfigurationBase.
        /// </summary>
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public static string DefaultConfigFile
        {
            get { return Path.Combine(ConfigurationBase.ApplicationConfigurationFolder, "MOHID.config"); }
        }

        public string MohidRootFolder
        {
            get { return mohidRootFolder; }
            set { mohidRootFolder = value; }
        }
        
        public string LogFilePath
        {
            get { return logFilePath; }
            set { logFilePath = value; }
        }

        /// <summary>
        /// Derived from MohidRootFolder rather than stored: each read creates the SolutionExchange
        /// subfolder if it is missing, then returns its path. A null root makes Path.Combine throw.
        /// The Images, ConvertedData and Reports getters below work the same way, and as get-only
        /// properties none of them is serialized.
        /// </summary>
        public string MohidSolutionsImportExportFolder
        {
            get
            {
                if (!Directory.Exists(Path.Combine(this.MohidRootFolder, "SolutionExchange"))) Directory.CreateDirectory(Path.Combine(this.MohidRootFolder, "SolutionExchange"));
                return Path.Combine(this.MohidRootFolder, "SolutionExchange");
            }
        }

        public string MohidImageFolders
        {
            get
            {
                if (!Directory.Exists(Path.Combine(this.MohidRootFolder, "Images"))) Directory.CreateDirectory(Path.Combine(this.MohidRootFolder, "Images"));
                return Path.Combine(this.MohidRootFolder, "Images");
            }
        }

        public DateTime? LastUsageDate
        {
            get { return lastUsageDate; }
            set { lastUsageDate = value; }
        }

        public string ConvertedData
        {
            get
            {
                if (!Directory.Exists(Path.Combine(this.MohidRootFolder, "ConvertedData")))
                    Directory.CreateDirectory(Path.Combine(this.MohidRootFolder, "ConvertedData"));
                return Path.Combine(this.MohidRootFolder, "ConvertedData");
            }
        }

        public string MohidReportsFolders
        {
            get
            {
                if (!Directory.Exists(Path.Combine(this.MohidRootFolder, "Reports")))
                    Directory.CreateDirectory(Path.Combine(this.MohidRootFolder, "Reports"));
                return Path.Combine(this.MohidRootFolder, "Reports");
            }
        }

        public string StudioProjectsFolder
        {
            get { return studioProjectsFolder; }
            set { studioProjectsFolder = value; }
        }

        /// <summary>
        /// Unlike the other folder getters, this one sits under the application configuration
        /// folder, not MohidRootFolder, so changing the root folder does not move it.
        /// </summary>
        public string LayerManagerFolder
        {
            get
            {
                if (!Directory.Exists(Path.Combine(CalviNor.Utils.ConfigurationBase.ApplicationConfigurationFolder, "LayerManager"))) Directory.CreateDirectory(Path.Combine(CalviNor.Utils.ConfigurationBase.ApplicationConfigurationFolder, "LayerManager"));
                return Path.Combine(CalviNor.Utils.ConfigurationBase.ApplicationConfigurationFolder, "LayerManager");
            }
        }

        public int AutoSaveInterval
        {
            get { return autoSaveInterval; }
            set { autoSaveInterval = value; }
        }

        /// <summary>
        /// Stores nothing itself and maps onto AutoSaveInterval. Setting true keeps a positive
        /// interval (10 stays 10) or turns 0 into 5. Setting false writes 0. Reading returns true
        /// only for an interval above 0.
        /// </summary>
        [XmlIgnore]
        public bool AutoSaveEnable { get { return AutoSaveInterval > 0; } set { AutoSaveInterval = value ? (AutoSaveInterval > 0 ? AutoSaveInterval : 5) : 0; } }
        public string MohidLand
        {
            get { return mohidLand; }
            set { mohidLand = value; }
        }

        public string BasinDelineator
        {
            get { return basinDelineator; }
            set { basinDelineator = value; }
        }

        public string MohidWater
        {
            get { return mohidWater; }
            set { mohidWater = value; }
        }

        public string MohidRiver
        {
            get { return mohidRiver; }
            set { mohidRiver = value; }
        }

        /// <summary>
        /// The two engine paths, SwmmEngine and OpenMIRunner get no default in the constructor, so
        /// they stay null until they are set or loaded from the file.
        /// </summary>
        public string MohidLandEngine
        {
            get { return mohidLandEngine; }
            set { mohidLandEngine = value; }
        }

        public string MohidWaterEngine
        {
            get { return mohidWaterEngine; }
            set { mohidWaterEngine = value; }
        }

        public string SwmmEngine
        {
            get { return swmmEngine; }
            set { swmmEngine = value; }
        }

        public string OpenMIRunner
        {
            get { return openMIRunner; }
            set { openMIRunner = value; }
        }

        public bool AskForSaveAllOpenFiles
        {
            get { return askForSaveAllOpenFiles; }
            set { askForSaveAllOpenFiles = value; }
        }

        public bool SendBugReportAfterCrash
        {
            get { return sendBugReportAfterCrash; }
            set { sendBugReportAfterCrash = value; }
        }

        /// <summary>Whether the map draws its fast layers through OpenGL (off by default).</summary>
        public bool UseOpenGL { get; set; }

        #endregion

        #region fields

        private string mohidRootFolder;

        private string logFilePath;

        private DateTime? lastUsageDate = null;

        private string studioProjectsFolder;

        /// <summary>
        /// Zero or less means auto-save is off; AutoSaveEnable reads and writes it.
        /// </summary>
        private int autoSaveInterval;

        private string mohidLand;

        private string basinDelineator;

        private string mohidWater;

        private string mohidRiver;

        private string mohidLandEngine;

        private string mohidWaterEngine;

        private string swmmEngine;

        private string openMIRunner;

        private bool askForSaveAllOpenFiles;

        private bool sendBugReportAfterCrash;

        #endregion

        public Configuration()
        {
            
            // Default paths: the log file goes under the common application data folder. The four
            // executables are expected in MohidExe\x86 below the running application's base
            // directory.
            LogFilePath = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Action Telnovio"), @"MOHID Studio\log4netMohidStudio.txt");
            MohidLand = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"MohidExe\x86\MOHIDLand_release_double.exe");
            MohidWater = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"MohidExe\x86\MOHIDWater_release_single.exe");
            MohidRiver = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"MohidExe\x86\MOHIDRiver_release_double.exe");
            BasinDelineator = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"MohidExe\x86\BasinDelineator_release_double.exe");

            //Create MOHID default folder
            MohidRootFolder = ConfigurationBase.MyDocumentsFolder;
            // Because folders are created here, every construction touches the disk, including the
            // one XmlSerializer performs while loading. CreateDirectory also creates any missing
            // parent folders.
            bool flag = Directory.Exists(MohidRootFolder);
            if (!flag) Directory.CreateDirectory(MohidRootFolder);

            // Built from MyDocumentsFolder directly, so it matches a Projects folder under
            // MohidRootFolder only while the root keeps its default value.
            StudioProjectsFolder = Path.Combine(ConfigurationBase.MyDocumentsFolder, @"Projects");
            flag = Directory.Exists(StudioProjectsFolder);
            if (!flag) Directory.CreateDirectory(StudioProjectsFolder);

            AskForSaveAllOpenFiles = true;
            SendBugReportAfterCrash = true;
            // AutoSaveInterval is still 0 at this point, so this sets it to 5. An interval stored
            // in the file replaces it on load.
            AutoSaveEnable = true;

            ShowStartupOnStart = true;
            CloseStartupAfterWorkSpaceLoad = true;
        }
        
        private static void Serialize(string file, Configuration configuration)
        {
            // Serializes using the instance's runtime type rather than typeof(Configuration).
            XmlSerializer x = new XmlSerializer(configuration.GetType());
            // File.CreateText truncates an existing file, so every save rewrites the whole
            // settings file.
            using (StreamWriter stream = File.CreateText(file))
            {
                x.Serialize(stream, configuration);
                stream.Flush();
                stream.Close();
            }
        }

        private static Configuration Deserialize(string file)
        {
            XmlSerializer x = new XmlSerializer(typeof(Configuration));
            using (StreamReader stream = File.OpenText(file))
            {
                // Any IO or XML error propagates out of here. CurrentConfiguration catches it and
                // falls back to a default instance.
                Configuration config = (Configuration)x.Deserialize(stream);
                stream.Close();
                return config;
            }
        }

        public void Save()
        {
            // Writes this instance but leaves the static cache untouched. If this is not the
            // cached instance, CurrentConfiguration keeps returning the one it already holds.
            Serialize(DefaultConfigFile, this);
        }

        /// <summary>
        /// Null until the first successful load and never reset in this class. Once it is set,
        /// later changes to the file on disk are not reread.
        /// </summary>
        private static Configuration config = null;
        /// <summary>
        /// Loads the file once and caches the result. If reading fails, for example because the
        /// file is missing or the XML is invalid, a default instance is returned, and written only
        /// when no file exists. That instance is not cached, so the next access reads the file again.
        /// If that save throws, the exception leaves this getter.
        /// </summary>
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
                catch (System.Exception)
                {
                    Configuration c = new Configuration();
                    if (!File.Exists(DefaultConfigFile))
                        c.Save();
                    return c;
                }
            }
        }

        #region startup
        /// <summary>
        /// The constructor sets both startup flags to true, so a file that lacks them loads them as
        /// true.
        /// </summary>
        public bool ShowStartupOnStart { get; set; }

        public bool CloseStartupAfterWorkSpaceLoad { get; set; }
        #endregion
    }
}
