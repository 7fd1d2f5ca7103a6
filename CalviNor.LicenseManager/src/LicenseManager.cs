namespace CalviNor.LicenseManager
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Threading.Tasks;
    using CalviNor.Server.RestAPIClient;
    using CalviNor.Utils;
    using Common.Logging;
    using PT.FrameworkIntegration.DAL;
    using CalviNor.Shared.Domain;
    using UsageReport = CalviNor.LicenseGenerator.Domain.UsageReport;


    /// <summary>
    /// Allows the user to check for vailidity of license
    /// </summary>
    public sealed class LicenseManager
    {
        #region Attributes
        // Express Version Custom Configs
        private const int MAX_NUMBER_OPEN_PROJECTS = 2;
        private const int MAX_NUMBER_OPEN_NESTED_DOMAINS = 1;
        private const int MAX_NUMBER_SIMULATIONS = 5;
        private const int MAX_NUMBER_MONITORING_STATIONS = 3;
        private const int MAX_NUMBER_LAYERS = 5;
        private const int MAX_NUMBER_GRAPHWINDOWS = 1;
        private const int MAX_NUMBER_GRID_POINTS = 10000;

        /// <summary>
        /// static variable for storing the singlevalue object unique instance
        /// </summary>
        private static LicenseManager _instance = null;
        /// <summary>
        /// Gets the current instance of LicenseManager
        /// </summary>
        public static LicenseManager Instance
        {
            get
            {
                // The first call builds the instance and every later call returns that same
                // object. There is no locking, so this relies on the first access happening from a
                // single thread.
                if (_instance == null)
                {
                    _instance = new LicenseManager();
                    return _instance;
                }
                else
                {
                    return _instance;
                }
            }
        }

        private static bool isLicensed = false;
        /// <summary>
        /// Gets if the actual license is valid for the version of the application
        /// </summary>
        public bool IsLicensed
        {
            get { return isLicensed; }
        }

        private static string licenseStatus;
        /// <summary>
        /// Gets the status of License: Evaluation or Registered
        /// </summary>
        public string LicenseStatus
        {
            get { return licenseStatus; }
        }

        private static bool isRegistered = false;
        /// <summary>
        /// Gets whether the license is registered
        /// </summary>
        public bool IsRegistered
        {
            get { return isRegistered; }
        }

        /// <summary>
        /// Gets whether the unlicensed limits apply
        /// </summary>
        public bool UsageIsRestricted
        {
            get { return !isLicensed; }
        }

        /// <summary>
        /// Gets/sets the complete path of the file that contains the license serial number
        /// </summary>
        private static string licenseFile;
        public static string LicenseFile
        {
            get { return licenseFile; }
            set { licenseFile = value; }
        }

        /// <summary>
        /// Gets the number of days until license key expiration
        /// </summary>
        public int DaysToExpiration
        {
            get
            {
                DateTime expires = LicenseHelper.GetExpirationDate(LicenseFile);
                TimeSpan timeToExpiration = expires - LastUsedDay;
                // Results below 0 days or above 36500 days (about a century) are reported as 0. If
                // LastUsedDay was never set it is DateTime.MinValue, so the span exceeds 36500 and
                // the result is 0.
                if (timeToExpiration.TotalDays < 0 || timeToExpiration.TotalDays > 36500)
                    return 0;
                else
                    return Convert.ToInt32(timeToExpiration.TotalDays);
            }
        }

        /// <summary>
        /// Gets the license type
        /// </summary>
        public LicenseHelper.LicenseTypes LicenseType
        {
            get { return LicenseHelper.GetLicenseType(LicenseFile); }
        }

        /// <summary>
        /// Gets the Serial Number from license file
        /// </summary>
        public string LicenseSerialNumber
        {
            get
            {
                try
                {
                    var objReader = File.OpenText(LicenseFile);
                    // Returns the whole file text as the serial, including any trailing newline.
                    // That text is sent unchanged in usage reports and version queries.
                    var serialNumber = objReader.ReadToEnd();
                    objReader.Close();

                    return serialNumber;
                }
                catch (Exception ex)
                {
                    var log = LogManager.GetLogger(typeof(LicenseManager));
                    log.Error("Error reading serial number from license file.", ex);

                    // A missing or unreadable file is logged and yields an empty serial rather
                    // than an exception, so callers still run when there is no licence.
                    return "";
                }
            }
        }
        /// <summary>
        /// Gets the default path of the license file of a product
        /// </summary>
        public static string GetDefaultLicenseFilePath(LicenseHelper.CalviNorProducts product)
        {
            return Path.Combine(ConfigurationBase.ApplicationConfigurationFolder, product + "License.dat");
        }

        /// <summary>
        /// Gets DateTime that contains the last used day
        /// </summary>
        private DateTime lastUsedDay;
        public DateTime LastUsedDay
        {
            get { return lastUsedDay; }
            set { lastUsedDay = value; }
        }
        #endregion
        #region Constructors
        private LicenseManager()
        {
            if (_instance != null)
            {
                throw new Exception("This is a Singleton, use GetInstance instead...");
            }

            _instance = this;
            // The licence is classified once, on first access to Instance, and stored in static
            // fields. Setting LicenseFile later does not change IsLicensed, IsRegistered or
            // LicenseStatus. LicenseType, DaysToExpiration and CanUseCustomLogo re-read the file
            // on every call.
            switch (LicenseHelper.GetLicenseType(LicenseFile))
            {
                case LicenseHelper.LicenseTypes.NoLicense:
                    isRegistered = false;
                    isLicensed = false;
                    licenseStatus = "No License";
                    break;
                case LicenseHelper.LicenseTypes.Express:
                    isRegistered = true;
                    isLicensed = true;
                    licenseStatus = "Express Version";
                    break;
                case LicenseHelper.LicenseTypes.Professional:
                    isRegistered = true;
                    isLicensed = true;
                    licenseStatus = "Professional Version";
                    break;
                case LicenseHelper.LicenseTypes.Enterprise:
                    isRegistered = true;
                    isLicensed = true;
                    licenseStatus = "Enterprise Version";
                    break;
                case LicenseHelper.LicenseTypes.Academic:
                    isRegistered = true;
                    isLicensed = true;
                    licenseStatus = "Academic Version";
                    break;
                case LicenseHelper.LicenseTypes.ProfessionalUnlimited:
                    isRegistered = true;
                    isLicensed = true;
                    licenseStatus = "Professional Version";
                    break;
                default:
                    isRegistered = false;
                    isLicensed = false;
                    licenseStatus = "No License";
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Checks if user has TORRENIA module installed and creates the license key associated. This is a hack of our old SetUp project. The Wix build structure is unable to handle this
        /// </summary>
        private static void CheckTORRENIASetupLicence()
        {
            string applicationRoot = Assembly.GetEntryAssembly().Location;
            string torreniaAssemblyFile = Path.Combine(Path.GetDirectoryName(applicationRoot), "HydraulicStructures.Domain.dll");
            // File.Exists returns false for a null or empty path, so an unset LicenseFile still
            // enters this branch. The path is then filled in below before writing. An existing
            // licence file is never overwritten.
            if (File.Exists(torreniaAssemblyFile) && !File.Exists(LicenseFile))
            {
                var lichInfo = LicenseHelper.CreateLicenceInformation();
                lichInfo.SoftwareVersion = ApplicationDetails.ProductVersionAux;
                lichInfo.LicenseType = LicenseHelper.LicenseTypes.Enterprise;
                string serialKey = LicenseHelper.GenerateSerialKey(lichInfo, LicenseHelper.PluginsFlags.TORRENIA_Module, LicenseHelper.ModelFlags.ALWAYS);

                // This must run after the existence check and before the write. When LicenseFile
                // is unset, this also changes the path the rest of the class reads from.
                if (string.IsNullOrEmpty(LicenseFile))
                    LicenseFile = Path.Combine(ConfigurationBase.ApplicationConfigurationFolder, "TORRENIA_License.dat");

                File.WriteAllText(LicenseFile, serialKey);
            }   
        }

        /// <summary>
        /// Function to get the maximum value according to the name
        /// </summary>
        /// <param name="str">the key to search on table</param>
        /// <returns>the associated value in table</returns>
        public string getMaxValue(string str)
        {
            // Keys are matched case-sensitively. Any unknown key, including null, returns "0"
            // instead of failing.
            switch (str)
            {
                case "projects":
                    return MAX_NUMBER_OPEN_PROJECTS.ToString();
                case "simulations":
                    return MAX_NUMBER_SIMULATIONS.ToString();
                case "stations":
                    return MAX_NUMBER_MONITORING_STATIONS.ToString();
                case "layers":
                    return MAX_NUMBER_LAYERS.ToString();
                case "graphs":
                    return MAX_NUMBER_GRAPHWINDOWS.ToString();
                case "nested":
                    return MAX_NUMBER_OPEN_NESTED_DOMAINS.ToString();
                default:
                    break;
            }
            return "0";
        }
        /// <summary>
        /// Checks if number of projects exceeds the license limits and return the error message on failure
        /// </summary>
        /// <param name="numberOfProjects"></param>
        /// <returns>Message Error or Empty String</returns>
        public string CheckNumberOfProjects(int numberOfProjects)
        {
            // Limits apply only while unlicensed; every licence type in the constructor switch,
            // Express included, sets isLicensed. The count is the number already open, so ">="
            // refuses the next one. Example: with 2 projects open, 2 >= 2 returns the message and
            // a third is refused, while 1 open returns an empty string.
            return (!isLicensed && numberOfProjects >= MAX_NUMBER_OPEN_PROJECTS) ? "Maximum Number of Domains is limited to: " + MAX_NUMBER_OPEN_PROJECTS.ToString() : string.Empty;
        }

        /// <summary>
        /// Checks if number of nested projects exceeds the license limits and return the error message on failure
        /// </summary>
        /// <param name="numberOfNestedProjects"></param>
        /// <returns>Message Error or Empty String</returns>
        public string CheckNumberOfNestedProjects(int numberOfNestedProjects)
        {
            return (!isLicensed && numberOfNestedProjects >= MAX_NUMBER_OPEN_NESTED_DOMAINS) ? "Maximum Number of Nested Domains is limited to: " + MAX_NUMBER_OPEN_NESTED_DOMAINS.ToString() : string.Empty;
        }

        /// <summary>
        /// Check if number of simulations exceeds the license limits and return the error message on failure
        /// </summary>
        /// <param name="numberOfSimulations"></param>
        /// <returns>Message Error or Empty String</returns>
        public string CheckNumberOfSimulations(int numberOfSimulations)
        {
            return (!isLicensed && numberOfSimulations >= MAX_NUMBER_SIMULATIONS) ? "Maximum Number of Simulations is limited to: " + MAX_NUMBER_SIMULATIONS.ToString() : string.Empty;
        }

        /// <summary>
        /// Check if number of Layers exceeds the license limits and return the error message on failure
        /// </summary>
        /// <param name="numberOfLayers"></param>
        /// <returns></returns>
        public string CheckNumberOfLayers(int numberOfLayers)
        {
            return (!isLicensed && numberOfLayers >= MAX_NUMBER_LAYERS) ? "Maximum Number of Layers is limited to: " + MAX_NUMBER_LAYERS.ToString() : string.Empty;
        }

        /// <summary>
        /// Checks if number of monitoring stations exceeds the license limits and return the error message on failure
        /// </summary>
        /// <param name="numberOfMonitoringStations">Number of monitoring stations</param>
        /// <returns>Message Error or Empty String</returns>
        public string CheckNumberOfMonitoringStations(int numberOfMonitoringStations)
        {
            return (!isLicensed && numberOfMonitoringStations >= MAX_NUMBER_MONITORING_STATIONS) ? "Maximum Number of Monitoring Stations is limited to: " + MAX_NUMBER_MONITORING_STATIONS.ToString() : string.Empty;
        }

        /// <summary>
        /// Checks if number of graph windows exceeds the license limits and return the error message on failure
        /// </summary>
        /// <param name="numberOfWindows">Number of windows</param>
        /// <returns>Message Error or Empty String</returns>
        public string CheckNumberOfGraphWindows(int numberOfWindows)
        {
            return (!isLicensed && numberOfWindows >= MAX_NUMBER_GRAPHWINDOWS) ? "Maximum Number of Graph Windows is limited to: " + MAX_NUMBER_GRAPHWINDOWS.ToString() : string.Empty;
        }

        /// <summary>
        /// Checks if number of grid points exceeds the license limits and return the error message on failure
        /// </summary>
        /// <param name="numberOfGridPoints">Number of grid points</param>
        /// <returns>Message Error or Empty String</returns>
        public string CheckNumberOfGridPoints(int numberOfGridPoints)
        {
            return (!isLicensed && numberOfGridPoints > MAX_NUMBER_GRID_POINTS) ? "Maximum Number of Grid Points is limited to: " + MAX_NUMBER_GRID_POINTS.ToString() : string.Empty;
        }

        /// <summary>
        /// Gets the list of the Models licensed by the license file
        /// </summary>
        /// <returns>A Collection of Licensed Models</returns>
        public IList<string> GetLicensedNumericalModels()
        {
            // Without a licence, this returns an empty list without reading the file.
            // IsNumericalModelLicensed is therefore always false when unlicensed.
            if (isLicensed)
            {
                return LicenseHelper.GetLicenseNumericalModels(LicenseFile);
            }
            else
            {
                return new List<string>();
            }
        }

        /// <summary>
        /// Gets the list of the Plugins licensed by the license file
        /// </summary>
        /// <returns>A Collection of Licensed Plugins</returns>
        public IList<string> GetLicensedPlugins()
        {
            // Same rule as for models: unlicensed always yields an empty list, so IsPluginLicensed
            // is false.
            if (isLicensed)
            {
                return LicenseHelper.GetLicensedPlugins(LicenseFile);
            }
            else
            {
                return new List<string>();
            }
        }

        /// <summary>
        /// Gets the names of the Plugins licensed by the license file
        /// </summary>
        /// <returns>A Collection of Licensed Plugin names</returns>
        public IList<string> GetLicensedPluginsNames()
        {
            IList<string> names = new List<string>();
            foreach (string pluginId in GetLicensedPlugins())
            {
                int key;
                names.Add(int.TryParse(pluginId, out key) && Enum.IsDefined(typeof(LicenseHelper.PluginsLicenseKeys), key) ? EnumHelper.GetEnumDescription((LicenseHelper.PluginsLicenseKeys)key) : pluginId);
            }
            return names;
        }

        /// <summary>
        /// Function to check if the numerical model is licensed
        /// </summary>
        /// <param name="numericalModelName">By Typing NumericalModel.TypeName you don't need to import Hidro2DClassLibrary</param>
        /// <returns></returns>
        public bool IsNumericalModelLicensed(string numericalModelName)
        {
            // The lookup is an exact, case-sensitive string match against the names stored in the
            // licence.
            return GetLicensedNumericalModels().Contains(numericalModelName);
        }

        /// <summary>
        /// Function to check if the plugin is licensed
        /// </summary>
        /// <param name="pluginName">Is Plugin.ModuleName</param>
        /// <returns>true if the plugin is licensed</returns>
        public bool IsPluginLicensed(string pluginName)
        {
            return GetLicensedPlugins().Contains(pluginName);
        }

        /// <summary>
        /// Report to Server
        /// </summary>
        /// <param name="optional"></param>
        public void ReportUsageStartup(string optional)
        {
            ReportUsage(UsageReport.ReportType.STARTUP, optional, 0);
        }


        /// <summary>
        /// Report to Server
        /// </summary>
        /// <param name="optional"></param>
        public void ReportUsageShutDown(string optional, long totalUsageTime)
        {
            ReportUsage(UsageReport.ReportType.SHUTDOWN, optional, totalUsageTime);
        }

        /// <summary>
        /// Report Usage (Initialization and Finalization)
        /// </summary>
        /// <param name="optional"></param>
        public void ReportUsage(UsageReport.ReportType type, string optional, long totalUsageTime)
        {
            IRestAPI restAPI;
            // The session is only needed to pick the server address. It is disposed before the
            // report is built and sent, so no database session stays open during the network call.
            using (var session = BDManagerBaseClass.Instance.NewISessionScope())
            {
                // try to get the server from db
                // The first stored ActionServer is used. With none stored, the report goes to the
                // REST API of appSetting DEFAULT_API_URL.
                ActionServer server = new DALBase<ActionServer>(session).GetAllQueryable().FirstOrDefault();
                if (server != null)
                {
                    restAPI = new RestAPI(server.RemoteHostURL);
                }
                else
                {
                    restAPI = new RestAPI();
                }
            }
            var rep = new UsageReport();
            rep.LicenseSerialNumber = LicenseSerialNumber;
            rep.Timestamp = DateTime.Now;
            rep.TotalUsageTime = totalUsageTime;
            rep.Type = type;
            rep.Optional = optional;
            rep.Application = LicenseStatus;
            // The reported version comes from the entry assembly, the same as GetActualVersion.
            System.Reflection.AssemblyName assemblyName = new System.Reflection.AssemblyName(Assembly.GetEntryAssembly().FullName);
            rep.ApplicationVersion = assemblyName.Version.ToString();
            // Names are joined with a trailing separator. Example: models A and B give "A;B;", and
            // no models give an empty string.
            rep.NumericalModelsList = "";
            foreach (string modelName in GetLicensedNumericalModels())
            {
                rep.NumericalModelsList += modelName + ";";
            }
            rep.PluginsList = "";
            foreach (string pluginName in GetLicensedPlugins())
            {
                rep.PluginsList += pluginName + ";";   
            }
            // The post runs on a background task that is not awaited, so this method returns
            // immediately. Failures inside the post are not seen here.
            Task.Factory.StartNew(() => restAPI.PostReportUsage(rep));
        }

        /// <summary>
        /// Returns the version of the application
        /// </summary>
        /// <returns></returns>
        public string GetActualVersion()
        {
            System.Reflection.AssemblyName assemblyName = new System.Reflection.AssemblyName(Assembly.GetEntryAssembly().FullName);
            return assemblyName.Version.ToString();
        }

        /// <summary>
        /// Gets the latest application version from the ActionServer service
        /// </summary>
        /// <returns></returns>
        public string GetLatestAvailableVersion()
        {
            RestAPI restAPI = new RestAPI("http://license-server.example/");
            try
            {
                // Any failure, including network errors, returns an empty string. Callers must
                // treat an empty string as "unknown".
                return restAPI.GetLatestApplicationVersion(LicenseSerialNumber);
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Verify if the license allows the user to load a custom logo for map context.
        /// </summary>
        /// <returns>false if the license is Express, otherwise true</returns>
        public bool CanUseCustomLogo()
        {
            // Only Express is refused. Every other type, including NoLicense, returns true.
            if (LicenseType == LicenseHelper.LicenseTypes.Express)
            {
                return false;
            }

            return true;
        }
    }
}
