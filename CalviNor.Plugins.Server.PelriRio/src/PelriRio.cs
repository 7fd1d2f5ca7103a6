/*
 * Holds the settings for downloading model results over FTP and keeps them in an XML file under
 * the application configuration folder. PelriRio is a plain settings bag for one model domain, and
 * PelriRioConfiguration is the serialized root holding a schedule string and the list of those
 * entries. CurrentConfiguration loads the file once through Deserialize and caches the result in a
 * static field. On any load failure it builds seven default entries with
 * PelriRioConfigurationInitializer. Only when no file exists does it write them with Save, which
 * also creates each entry's storage folder.
 */
using CalviNor.Utils;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml;
using System.IO;

namespace CalviNor.Plugins.Server.PelriRio {
    /// <summary>
    /// Settings for one model domain. XmlSerializer writes each public property as a child element
    /// named after it, so renaming a property stops older files from filling it.
    /// </summary>
    public class PelriRio {
        private string modelDomainName;

        private bool downloadResults;

        private bool _insertIntoDatabase;

        private bool _extractTimeSeries;

        private string storageDirectory;


        private string ftpHost;

        private string ftpUsername;

        private string ftpPassword;

        private bool ftpUsePassiveMode;

        private bool ftpEnableSsl;

        private int ftpTimeOut;

        private bool ftpEnableProxy;

        private string ftpProxyHost;

        private string ftpProxyLogin;

        private string ftpProxyPassword;

        private bool ftpGetTheMostRecentFile;

        private int ftpMinimumDownloadFileSizeWithoutError;

        /// <summary>
        /// Must equal one of the case labels in PelriRioDownloadJob.Execute, including case, or
        /// this entry is never downloaded.
        /// </summary>
        public string ModelDomainName {
            get {
                return modelDomainName;
            }
            set {
                modelDomainName = value;
            }
        }

        /// <summary>
        /// The job's query keeps only entries with this set to true, so a false entry is never
        /// handed to any download method.
        /// </summary>
        public bool DownloadResults {
            get {
                return downloadResults;
            }
            set {
                downloadResults = value;
            }
        }

        public bool InsertIntoDatabase {
            get {
                return _insertIntoDatabase;
            }
            set {
                _insertIntoDatabase = value;
            }
        }

        public bool ExtractTimeSeries {
            get {
                return _extractTimeSeries;
            }
            set {
                _extractTimeSeries = value;
            }
        }

        /// <summary>
        /// Save calls Directory.CreateDirectory on this path for every entry, so it must be a valid
        /// path; an existing folder is left as it is.
        /// </summary>
        public string StorageDirectory {
            get {
                return storageDirectory;
            }
            set {
                storageDirectory = value;
            }
        }

        public string FTPHost {
            get {
                return ftpHost;
            }
            set {
                ftpHost = value;
            }
        }
        public string FTPUsername {
            get {
                return ftpUsername;
            }
            set {
                ftpUsername = value;
            }

        }
        public string FTPPassword {
            get {
                return ftpPassword;
            }
            set {
                ftpPassword = value;
            }
        }

        public bool FTPUsePassiveMode {
            get {
                return ftpUsePassiveMode;
            }
            set {
                ftpUsePassiveMode = value;
            }
        }

        public bool FTPEnableSsl {
            get {
                return ftpEnableSsl;
            }
            set {
                ftpEnableSsl = value;
            }
        }

        public int FTPTimeOut {
            get {
                return ftpTimeOut;
            }
            set {
                ftpTimeOut = value;
            }
        }

        public bool FTPEnableProxy {
            get {
                return ftpEnableProxy;
            }
            set {
                ftpEnableProxy = value;
            }
        }

        public string FTPProxyHost {
            get {
                return ftpProxyHost;
            }
            set {
                ftpProxyHost = value;
            }
        }

        public string FTPProxyLogin {
            get {
                return ftpProxyLogin;
            }
            set {
                ftpProxyLogin = value;
            }
        }

        public string FTPProxyPassword {
            get {
                return ftpProxyPassword;
            }
            set {
                ftpProxyPassword = value;
            }
        }

        public bool GetTheMostRecentFileFromFTP {
            get {
                return ftpGetTheMostRecentFile;
            }
            set {
                ftpGetTheMostRecentFile = value;
            }
        }

        /// <summary>
        /// Passed to the handler with the rest of the entry. The defaults range from 9000000 for
        /// MOHID_Portugal to 130000000 for MOHID_Tagus.
        /// </summary>
        public int FtpMinimumDownloadFileSizeWithoutError {
            get {
                return ftpMinimumDownloadFileSizeWithoutError;
            }
            set {
                ftpMinimumDownloadFileSizeWithoutError = value;
            }
        }
    }

    /// <summary>
    /// Root object of PelriRio.config: the schedule plus the list of domains.
    /// </summary>
    [Serializable]
    public class PelriRioConfiguration {
        /// <summary>
        /// Cache behind CurrentConfiguration. Once set, it is returned on every later access, so
        /// edits to the file are not reread while the process runs.
        /// </summary>
        private static PelriRioConfiguration config = null;

        private string cronExpression;

        [XmlElement(IsNullable = true)]
        public static string DefaultConfigFile {
            get {
                // Computed on each access from ConfigurationBase. Save and CurrentConfiguration
                // both pass this same path to Serialize and Deserialize.
                return Path.Combine(ConfigurationBase.ApplicationConfigurationFolder, "PelriRio.config");
            }
        }

        public string CronExpression {
            get {
                return cronExpression;
            }
            set {
                cronExpression = value;
            }
        }

        /// <summary>
        /// Stays null if the file has no PelriRios element. The job's query over it then throws,
        /// and that run ends in its catch.
        /// </summary>
        public List<PelriRio> PelriRios {
            get;
            set;
        }

        /// <summary>
        /// XmlSerializer needs this parameterless constructor. It sets no defaults; those come only
        /// from PelriRioConfigurationInitializer.
        /// </summary>
        public PelriRioConfiguration() { }

        /// <summary>
        /// Fills this instance with the built-in defaults. It overwrites CronExpression and
        /// replaces PelriRios with a new list of seven entries, dropping any list already present.
        /// CurrentConfiguration calls it on a fresh instance after a failed load.
        /// </summary>
        public void PelriRioConfigurationInitializer() {
            // Read as a Quartz cron expression, whose first field is seconds, this fires at second
            // 7 of minute 0 in every hour, starting from hour 0.
            this.CronExpression = "7 0 0/1 * * ?";

            //MM5_Portugal
            PelriRio pelriRio_mm5 = new PelriRio();
            // Each of the seven names set below matches one case label in
            // PelriRioDownloadJob.Execute exactly. A changed spelling or case here makes the job
            // skip that entry.
            pelriRio_mm5.ModelDomainName = "MM5_Portugal";
            pelriRio_mm5.DownloadResults = true;
            pelriRio_mm5.InsertIntoDatabase = true;
            pelriRio_mm5.ExtractTimeSeries = false;
            // Resolves to a Storage/MM5 folder under ConfigurationBase.ApplicationDataFolder. The
            // other entries follow the same pattern with their own last segment.
            pelriRio_mm5.StorageDirectory = Path.Combine(ConfigurationBase.ApplicationDataFolder, "Storage", "MM5");
            pelriRio_mm5.FTPHost = "ftp.models.example";
            pelriRio_mm5.FTPUsername = "ftp_user_a";
            pelriRio_mm5.FTPPassword = "<FTP_PASSWORD_A>";
            pelriRio_mm5.FTPUsePassiveMode = true;
            pelriRio_mm5.FTPEnableSsl = false;
            pelriRio_mm5.FTPTimeOut = 100000;
            pelriRio_mm5.FTPEnableProxy = false;
            // XmlSerializer writes empty strings as empty elements, whereas it leaves nulls out.
            // So the three proxy settings appear in the saved file even with the proxy turned off.
            pelriRio_mm5.FTPProxyHost = "";
            pelriRio_mm5.FTPProxyLogin = "";
            pelriRio_mm5.FTPProxyPassword = "";
            pelriRio_mm5.GetTheMostRecentFileFromFTP = true;
            pelriRio_mm5.FtpMinimumDownloadFileSizeWithoutError = 13000000;

            //MOHID_Portugal
            PelriRio pelriRio_mohid = new PelriRio();
            pelriRio_mohid.ModelDomainName = "MOHID_Portugal";
            pelriRio_mohid.DownloadResults = true;
            pelriRio_mohid.InsertIntoDatabase = true;
            pelriRio_mohid.ExtractTimeSeries = false;
            pelriRio_mohid.StorageDirectory = Path.Combine(ConfigurationBase.ApplicationDataFolder, "Storage", "MOHID");
            pelriRio_mohid.FTPHost = "ftp.models.example";
            pelriRio_mohid.FTPUsername = "ftp_user_a";
            pelriRio_mohid.FTPPassword = "<FTP_PASSWORD_A>";
            pelriRio_mohid.FTPUsePassiveMode = true;
            pelriRio_mohid.FTPEnableSsl = false;
            pelriRio_mohid.FTPTimeOut = 100000;
            pelriRio_mohid.FTPEnableProxy = false;
            pelriRio_mohid.FTPProxyHost = "";
            pelriRio_mohid.FTPProxyLogin = "";
            pelriRio_mohid.FTPProxyPassword = "";
            pelriRio_mohid.GetTheMostRecentFileFromFTP = true;
            pelriRio_mohid.FtpMinimumDownloadFileSizeWithoutError = 9000000;

            //WRF_Tejo 3Km
            PelriRio pelriRio_wrf = new PelriRio();
            pelriRio_wrf.ModelDomainName = "WRF_Tejo_3Km";
            pelriRio_wrf.DownloadResults = true;
            pelriRio_wrf.InsertIntoDatabase = true;
            pelriRio_wrf.ExtractTimeSeries = false;
            pelriRio_wrf.StorageDirectory = Path.Combine(ConfigurationBase.ApplicationDataFolder, "Storage", "WRF");
            pelriRio_wrf.FTPHost = "ftp.models.example";
            pelriRio_wrf.FTPUsername = "ftp_user_b";
            pelriRio_wrf.FTPPassword = "<FTP_PASSWORD_B>";
            pelriRio_wrf.FTPUsePassiveMode = true;
            pelriRio_wrf.FTPEnableSsl = false;
            pelriRio_wrf.FTPTimeOut = 100000;
            pelriRio_wrf.FTPEnableProxy = false;
            pelriRio_wrf.FTPProxyHost = "";
            pelriRio_wrf.FTPProxyLogin = "";
            pelriRio_wrf.FTPProxyPassword = "";
            // WRF_Tejo_3Km and Calmet_QuintaDoConde are the two entries with this set to false;
            // the other five set it to true.
            pelriRio_wrf.GetTheMostRecentFileFromFTP = false;
            pelriRio_wrf.FtpMinimumDownloadFileSizeWithoutError = 100000000;

            //Calmet Quinta do Conde
            PelriRio pelriRio_calmet = new PelriRio();
            pelriRio_calmet.ModelDomainName = "Calmet_QuintaDoConde";
            pelriRio_calmet.DownloadResults = true;
            pelriRio_calmet.InsertIntoDatabase = true;
            pelriRio_calmet.ExtractTimeSeries = false;
            // Uses the same Storage/WRF folder as the WRF_Tejo_3Km entry, so both domains share
            // one directory. Save creates it on the first call, and the second call does nothing.
            pelriRio_calmet.StorageDirectory = Path.Combine(ConfigurationBase.ApplicationDataFolder, "Storage", "WRF");
            pelriRio_calmet.FTPHost = "ftp.models.example";
            pelriRio_calmet.FTPUsername = "ftp_user_b";
            pelriRio_calmet.FTPPassword = "<FTP_PASSWORD_B>";
            pelriRio_calmet.FTPUsePassiveMode = true;
            pelriRio_calmet.FTPEnableSsl = false;
            pelriRio_calmet.FTPTimeOut = 100000;
            pelriRio_calmet.FTPEnableProxy = false;
            pelriRio_calmet.FTPProxyHost = "";
            pelriRio_calmet.FTPProxyLogin = "";
            pelriRio_calmet.FTPProxyPassword = "";
            pelriRio_calmet.GetTheMostRecentFileFromFTP = false;
            pelriRio_calmet.FtpMinimumDownloadFileSizeWithoutError = 80000000;

            //WW3_Portugal
            PelriRio pelriRio_ww3 = new PelriRio();
            pelriRio_ww3.ModelDomainName = "WW3_Portugal";
            pelriRio_ww3.DownloadResults = true;
            pelriRio_ww3.InsertIntoDatabase = true;
            pelriRio_ww3.ExtractTimeSeries = false;
            pelriRio_ww3.StorageDirectory = Path.Combine(ConfigurationBase.ApplicationDataFolder, "Storage", "WW3");
            pelriRio_ww3.FTPHost = "ftp.models.example";
            pelriRio_ww3.FTPUsername = "ftp_user_a";
            pelriRio_ww3.FTPPassword = "<FTP_PASSWORD_A>";
            pelriRio_ww3.FTPUsePassiveMode = true;
            pelriRio_ww3.FTPEnableSsl = false;
            pelriRio_ww3.FTPTimeOut = 100000;
            pelriRio_ww3.FTPEnableProxy = false;
            pelriRio_ww3.FTPProxyHost = "";
            pelriRio_ww3.FTPProxyLogin = "";
            pelriRio_ww3.FTPProxyPassword = "";
            pelriRio_ww3.GetTheMostRecentFileFromFTP = true;
            pelriRio_ww3.FtpMinimumDownloadFileSizeWithoutError = 40000000;

            //MOHID_Tagus
            PelriRio pelriRio_mohid_tejo = new PelriRio();
            pelriRio_mohid_tejo.ModelDomainName = "MOHID_Tagus";
            pelriRio_mohid_tejo.DownloadResults = true;
            pelriRio_mohid_tejo.InsertIntoDatabase = true;
            pelriRio_mohid_tejo.ExtractTimeSeries = false;
            pelriRio_mohid_tejo.StorageDirectory = Path.Combine(ConfigurationBase.ApplicationDataFolder, "Storage", "MOHID_Tagus");
            pelriRio_mohid_tejo.FTPHost = "ftp.models.example";
            pelriRio_mohid_tejo.FTPUsername = "ftp_user_a";
            pelriRio_mohid_tejo.FTPPassword = "<FTP_PASSWORD_A>";
            pelriRio_mohid_tejo.FTPUsePassiveMode = true;
            pelriRio_mohid_tejo.FTPEnableSsl = false;
            // MOHID_Tagus and MOHID_LaRochelle set 10 here, where the other five entries set
            // 100000.
            pelriRio_mohid_tejo.FTPTimeOut = 10;
            pelriRio_mohid_tejo.FTPEnableProxy = false;
            pelriRio_mohid_tejo.FTPProxyHost = "";
            pelriRio_mohid_tejo.FTPProxyLogin = "";
            pelriRio_mohid_tejo.FTPProxyPassword = "";
            pelriRio_mohid_tejo.GetTheMostRecentFileFromFTP = true;
            pelriRio_mohid_tejo.FtpMinimumDownloadFileSizeWithoutError = 130000000;

            //MOHID_LaRochelle
            PelriRio pelriRio_mohid_larochelle = new PelriRio();
            pelriRio_mohid_larochelle.ModelDomainName = "MOHID_LaRochelle";
            pelriRio_mohid_larochelle.DownloadResults = true;
            pelriRio_mohid_larochelle.InsertIntoDatabase = true;
            pelriRio_mohid_larochelle.ExtractTimeSeries = false;
            pelriRio_mohid_larochelle.StorageDirectory = Path.Combine(ConfigurationBase.ApplicationDataFolder, "Storage", "MOHID_LaRochelle");
            pelriRio_mohid_larochelle.FTPHost = "ftp.models.example";
            pelriRio_mohid_larochelle.FTPUsername = "ftp_user_a";
            pelriRio_mohid_larochelle.FTPPassword = "<FTP_PASSWORD_A>";
            pelriRio_mohid_larochelle.FTPUsePassiveMode = true;
            pelriRio_mohid_larochelle.FTPEnableSsl = false;
            pelriRio_mohid_larochelle.FTPTimeOut = 10;
            pelriRio_mohid_larochelle.FTPEnableProxy = false;
            pelriRio_mohid_larochelle.FTPProxyHost = "";
            pelriRio_mohid_larochelle.FTPProxyLogin = "";
            pelriRio_mohid_larochelle.FTPProxyPassword = "";
            pelriRio_mohid_larochelle.GetTheMostRecentFileFromFTP = true;
            pelriRio_mohid_larochelle.FtpMinimumDownloadFileSizeWithoutError = 40000000;

            // The job iterates this list in order, so it fixes the sequence of downloads in each
            // run. A handler that throws stops every entry after it.
            this.PelriRios = new List<PelriRio>();
            this.PelriRios.Add(pelriRio_mm5);
            this.PelriRios.Add(pelriRio_mohid);
            // Added ahead of the WRF entry although it is built after it, so Calmet_QuintaDoConde
            // downloads before WRF_Tejo_3Km.
            this.PelriRios.Add(pelriRio_calmet);
            this.PelriRios.Add(pelriRio_wrf);
            this.PelriRios.Add(pelriRio_ww3);
            this.PelriRios.Add(pelriRio_mohid_tejo);
            this.PelriRios.Add(pelriRio_mohid_larochelle);
        }

        /// <summary>
        /// Writes the whole configuration as XML, using the runtime type of the instance for the
        /// serializer.
        /// </summary>
        private static void Serialize(string file, PelriRioConfiguration configuration) {
            var serializer = new XmlSerializer(configuration.GetType());
            // CreateText creates the file or truncates an existing one. It throws if the
            // configuration folder does not exist.
            using (var outFile = File.CreateText(file)) {
                serializer.Serialize(outFile, configuration);
                outFile.Flush();
                outFile.Close();
            }
        }

        /// <summary>
        /// Throws FileNotFoundException for a missing file and InvalidOperationException when
        /// XmlSerializer cannot read the content. Its only caller catches every exception type
        /// alike.
        /// </summary>
        private static PelriRioConfiguration Deserialize(string file) {
            var serializer = new XmlSerializer(typeof(PelriRioConfiguration));
            using (var inFile = File.OpenText(file))
            using (var reader = XmlReader.Create(inFile, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null })) {
                // The cast succeeds whenever Deserialize returns, because the serializer was built
                // for this type.
                var result = (PelriRioConfiguration)serializer.Deserialize(reader);
                return result;
            }
        }

        /// <summary>
        /// Writes the file first and creates the storage folders afterwards. So if PelriRios is
        /// null, the XML is already on disk before the loop throws.
        /// </summary>
        public void Save() {
            Serialize(DefaultConfigFile, this);
            // The storage folders its domains name are made with the configuration.
            foreach (PelriRio pelriRio in PelriRios)
                Directory.CreateDirectory(pelriRio.StorageDirectory);
        }

        /// <summary>
        /// Any load failure rebuilds the defaults, whether the file is missing, the XML is bad or
        /// the root element is wrong; they are written only when no file exists, so a hand-edited
        /// file with one error is kept.
        /// </summary>
        public static PelriRioConfiguration CurrentConfiguration {
            get {
                try {
                    if (config == null) {
                        config = Deserialize(DefaultConfigFile);
                    }
                    return config;
                }
                catch (Exception) {
                    // The defaults are stored in the static cache, so later accesses return them
                    // without trying to read the file again, even if a valid file appears later.
                    config = new PelriRioConfiguration();
                    config.PelriRioConfigurationInitializer();
                    // When Save throws, the exception leaves the getter. But config is already
                    // set, so the next access returns the cached defaults without saving again.
                    if (!File.Exists(DefaultConfigFile))
                        config.Save();

                    return config;
                }
            }
        }

    }
}
