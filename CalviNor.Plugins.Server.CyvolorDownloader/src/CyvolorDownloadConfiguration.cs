/*
 * Holds the download schedule as a Quartz cron expression and keeps it as XML in a file under the
 * application configuration folder. CurrentConfiguration loads the settings once into a static
 * cache: it reads the file if one exists, and otherwise builds the defaults and writes them out.
 * Save writes the instance back to the same path. Later reads return the cached object, so edits
 * made to the file after the first load are not seen.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using CalviNor.Utils;

namespace CalviNor.Plugins.Server.CyvolorDownloader
{
    [Serializable]
    public class CyvolorDownloadConfiguration
    {
        #region Public Properties

        [XmlElement(IsNullable = true)]
        public static string DefaultConfigFile
        {
            // The path is rebuilt from the configuration folder on each access; Serialize,
            // Deserialize and the existence checks all use it.
            get { return Path.Combine(ConfigurationBase.ApplicationConfigurationFolder, "CyvolorDownload.config"); }
        }
        private string _cronExpression;

        public string CronExpression
        {
            get => _cronExpression;
            set => _cronExpression = value;
        }


        #endregion //Public Properties

        #region Constructor

        public CyvolorDownloadConfiguration()
        {
            // This default fires at second 0, minute 5 of every hour, so 00:05, 01:05 and so on.
            // XmlSerializer runs this constructor before it sets the properties found in the file,
            // so a file that has no CronExpression element keeps this value.
            CronExpression = "0 5 0/1 * * ?";
        }

        #endregion //Constructor

        #region Private Methods

        private static void Serialize(string file, CyvolorDownloadConfiguration configuration)
        {
            XmlSerializer xs = new XmlSerializer(configuration.GetType());
            // File.CreateText replaces any existing file, so a save always writes the whole
            // configuration again.
            using (StreamWriter writer = File.CreateText(file))
            {
                xs.Serialize(writer, configuration);
                writer.Flush();
                writer.Close();
            }
        }

        private static CyvolorDownloadConfiguration Deserialize(string file)
        {
            // This throws if the file is missing or is not valid XML for this type;
            // CurrentConfiguration catches both cases.
            XmlSerializer xs = new XmlSerializer(typeof(CyvolorDownloadConfiguration));
            CyvolorDownloadConfiguration configuration;
            using (StreamReader reader = File.OpenText(file))
            {
                configuration = ((CyvolorDownloadConfiguration)xs.Deserialize(reader));
                reader.Close();
            }

            return configuration;
        }

        #endregion //Private Methods

        #region Public Methods

        public void Save()
        {
            Serialize(DefaultConfigFile, this);
        }

        #endregion //Public Methods

        #region Public Static Properties

        /// <summary>
        /// This is the shared cache behind CurrentConfiguration; it stays null until the first
        /// access.
        /// </summary>
        private static CyvolorDownloadConfiguration config = null;

        #endregion //Public Static Properties

        #region Public Static Methods

        public static CyvolorDownloadConfiguration CurrentConfiguration
        {
            get
            {
                try
                {
                    // Only the first access reads or writes the file; every later call returns the
                    // same instance.
                    if (config == null)
                    {
                        if (File.Exists(DefaultConfigFile)) config = Deserialize(DefaultConfigFile);
                        else
                        {
                            config = new CyvolorDownloadConfiguration();
                            config.Save();
                        }
                    }
                }
                catch (Exception)
                {
                    // Any read failure, such as malformed XML, falls back to defaults; the file
                    // is written only when none exists, so an unreadable one is kept.
                    config = new CyvolorDownloadConfiguration();
                    if (!File.Exists(DefaultConfigFile))
                        config.Save();
                }

                return config;
            }
        }

        #endregion //Public Static Methods
    }
}
