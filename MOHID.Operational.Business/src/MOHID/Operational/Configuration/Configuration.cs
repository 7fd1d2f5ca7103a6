using CalviNor.Utils;
using System;
using System.IO;
using System.Xml.Serialization;

namespace MOHID.Operational.Configuration
{
    /// <summary>
    /// The settings of the operational models (folders, schedules, external programs), saved and loaded with
    /// XmlSerializer in the application configuration folder, as MOHID.Studio.Configuration does. Program paths
    /// default to the MohidExe folder beside the running program.
    /// </summary>
    [System.Serializable()]
    public class Configuration
    {
        #region properties

        /// <summary>
        /// Save writes to this file and CurrentConfiguration reads from it. Being static, it is not written into the file.
        /// </summary>
        public static string DefaultConfigFile
        {
            get { return Path.Combine(ConfigurationBase.ApplicationConfigurationFolder, "MOHID.Operational.config"); }
        }

        /// <summary>
        /// Root of the operational working and storage folders; the dialogs start browsing here.
        /// </summary>
        public string OperationalRootFolder
        {
            get { return operationalRootFolder; }
            set { operationalRootFolder = value; }
        }

        /// <summary>
        /// Quartz cron expression (with seconds) of the folder watcher job.
        /// </summary>
        public string CheckAndImportFilesCronExpression
        {
            get { return checkAndImportFilesCronExpression; }
            set { checkAndImportFilesCronExpression = value; }
        }

        public string MohidWater
        {
            get { return mohidWater; }
            set { mohidWater = value; }
        }

        public string MohidLand
        {
            get { return mohidLand; }
            set { mohidLand = value; }
        }

        public string ConvertToHDF5
        {
            get { return convertToHDF5; }
            set { convertToHDF5 = value; }
        }

        /// <summary>
        /// The wgrib2 program that decodes GFS GRIB2 files.
        /// </summary>
        public string WGIRB2
        {
            get { return wGIRB2; }
            set { wGIRB2 = value; }
        }

        #endregion

        #region fields

        private string operationalRootFolder;

        private string checkAndImportFilesCronExpression;

        private string mohidWater;

        private string mohidLand;

        private string convertToHDF5;

        private string wGIRB2;

        #endregion

        /// <summary>
        /// A loaded file replaces these values.
        /// </summary>
        public Configuration()
        {
            string exeFolder = Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MohidExe"), "x86");
            MohidWater = Path.Combine(exeFolder, "MOHIDWater_release_single.exe");
            MohidLand = Path.Combine(exeFolder, "MOHIDLand_release_double.exe");
            ConvertToHDF5 = Path.Combine(exeFolder, "ConvertToHdf5_release_double_x86.exe");
            WGIRB2 = Path.Combine(exeFolder, "wgrib2.exe");

            // Every minute.
            CheckAndImportFilesCronExpression = "0 0/1 * * * ?";

            OperationalRootFolder = Path.Combine(ConfigurationBase.MyDocumentsFolder, "Operational");
            if (!Directory.Exists(OperationalRootFolder)) Directory.CreateDirectory(OperationalRootFolder);
        }

        private static void Serialize(string file, Configuration configuration)
        {
            XmlSerializer x = new XmlSerializer(configuration.GetType());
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
                // The constructor runs first, so elements missing from the file keep its defaults.
                Configuration config = (Configuration)x.Deserialize(stream);
                stream.Close();
                return config;
            }
        }

        public void Save()
        {
            Serialize(DefaultConfigFile, this);
        }

        private static Configuration config = null;
        /// <summary>
        /// Loads the file once and caches the result. If reading fails (no file yet, invalid XML), a default instance
        /// is returned, and written only when no file exists; the next access reads the file again.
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
    }
}
