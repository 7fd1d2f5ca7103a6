/*
 * Keeps the report sender's schedule as a cron expression and stores it as XML in
 * "ReportSender.config" under the application configuration folder. The first read of
 * CurrentConfiguration loads the file into a static cache, or creates defaults and writes them out
 * when no file exists. Later reads return the cached instance. Save writes that instance back
 * through the same XmlSerializer format that Deserialize reads.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using CalviNor.Utils;

namespace CalviNor.Plugins.Server.ReportSender
{
    [Serializable]
    public class ReportSenderConfiguration
    {
        /// <summary>
        /// Shared cache, null until the first read of CurrentConfiguration. Only that getter
        /// assigns it, so edits to the file after the first read are not picked up.
        /// </summary>
        private static ReportSenderConfiguration config = null;
        private string _CronExpression;

        public ReportSenderConfiguration()
        {
            // Quartz cron fields are seconds, minutes, hours, day-of-month, month and day-of-week.
            // This fires at second 0 and minute 5 of every hour from hour 0, for example 00:05 and
            // 01:05, and '?' leaves day-of-week unset.
            CronExpression = "0 5 0/1 * * ?";
        }

        [XmlElement(IsNullable = true)]
        public static string DefaultConfigFile
        {
            get { return Path.Combine(ConfigurationBase.ApplicationConfigurationFolder, "ReportSender.config"); }
        }

        public string CronExpression
        {
            get { return _CronExpression; }
            set { _CronExpression = value; }
        }

        private static void Serialize(String file, ReportSenderConfiguration configuration)
        {
            var serializer = new XmlSerializer(configuration.GetType());

            // File.CreateText replaces any existing file. It throws if the configuration folder
            // does not exist.
            using (var writer = File.CreateText(file))
            {
                serializer.Serialize(writer, configuration);
                writer.Flush();
                writer.Close();
            }
        }

        private static ReportSenderConfiguration Deserialize(String file)
        {
            var serializer = new XmlSerializer(typeof(ReportSenderConfiguration));
            ReportSenderConfiguration configuration;

            using (var reader = File.OpenText(file))
            {
                // Malformed XML makes Deserialize throw, and CurrentConfiguration catches it and
                // falls back to defaults.
                configuration = (ReportSenderConfiguration)serializer.Deserialize(reader);
                reader.Close();
            }
            return configuration;
        }

        public void Save()
        {
            Serialize(DefaultConfigFile, this);
        }

        public static ReportSenderConfiguration CurrentConfiguration
        {
            get
            {
                try
                {
                    if (config == null)
                    {
                        // On first run, the defaults are written to disk so the file exists to be
                        // edited.
                        if (File.Exists(DefaultConfigFile))
                            config = Deserialize(DefaultConfigFile);
                        else
                        {
                            config = new ReportSenderConfiguration();
                            config.Save();
                        }
                    }
                    return config;
                }
                catch (Exception)
                {
                    // Any failure while loading or saving, such as a malformed file, falls back to
                    // defaults; the file is written only when none exists, so an unreadable one is kept.
                    config = new ReportSenderConfiguration();
                    if (!File.Exists(DefaultConfigFile))
                        config.Save();
                    return config;
                }
            }
        }
    }
}
