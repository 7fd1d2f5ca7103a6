// Stand-in for Common.Logging.Log4Net (not served): the Common.Logging adapter that hands every log
// call to log4net. A program's app.config names it in <common><logging><factoryAdapter type=
// "Common.Logging.Log4Net.Log4NetLoggerFactoryAdapter, Common.Logging.Log4Net"> with arg configType:
// INLINE (the <log4net> section of app.config), FILE or FILE-WATCH (the log4net XML file given by arg
// configFile, relative to the program's folder; "~/" means that folder), or EXTERNAL (log4net is
// configured by the program itself).
using System;
using System.IO;
using Common.Logging.Configuration;
using Common.Logging.Factory;
using log4net.Config;

namespace Common.Logging.Log4Net
{
    public class Log4NetLoggerFactoryAdapter : AbstractCachingLoggerFactoryAdapter
    {
        public Log4NetLoggerFactoryAdapter(NameValueCollection properties)
            : base(true)
        {
            string configType = (ArgUtils.GetValue(properties, "configType", string.Empty) ?? string.Empty).Trim().ToUpperInvariant();
            string configFile = ArgUtils.GetValue(properties, "configFile", string.Empty) ?? string.Empty;

            if (configFile.StartsWith("~/", StringComparison.Ordinal) || configFile.StartsWith("~\\", StringComparison.Ordinal))
                configFile = configFile.Substring(2);
            if (configFile.Length > 0 && !Path.IsPathRooted(configFile))
                configFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, configFile);

            switch (configType)
            {
                case "INLINE":
                    XmlConfigurator.Configure();
                    break;
                case "FILE":
                case "FILE-WATCH":
                    if (configFile.Length == 0)
                        throw new ConfigurationException("configFile is required when configType is " + configType + ".");
                    if (!File.Exists(configFile))
                        throw new ConfigurationException("log4net configuration file '" + configFile + "' does not exist.");
                    if (configType == "FILE")
                        XmlConfigurator.Configure(new FileInfo(configFile));
                    else
                        XmlConfigurator.ConfigureAndWatch(new FileInfo(configFile));
                    break;
                case "EXTERNAL":
                    break;
                default:
                    // No configType: log4net is configured with its defaults (a console appender).
                    BasicConfigurator.Configure();
                    break;
            }
        }

        protected override ILog CreateLogger(string name)
        {
            return new Log4NetLogger(log4net.LogManager.GetLogger(typeof(Log4NetLoggerFactoryAdapter).Assembly, name));
        }
    }
}
