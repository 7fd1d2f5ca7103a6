using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;



namespace CalviNor.Utils
{
    //////////////////////////////////////////////////////////
    #region ConfigurationBase
    /// <summary>
    /// Class that has path to the shared configuration
    /// also has directories to application configuration path
    /// path to the sample and templates folder
    /// and also has the user path to the configuration samples and templates directory
    /// </summary>
    public static class ConfigurationBase
    {

        /// <summary>
        /// returns the path for the current application, inside documents and settings\all users\aplication data
        /// </summary>
        public static string ApplicationDataFolder
        {
            // Every folder getter below builds on this one. Each access recomputes the name and
            // creates any missing folder; nothing is cached.
            get
            {
                string appName;
                // GetEntryAssembly is null when managed code is started from an unmanaged host.
                // The fixed name then keeps such runs in their own folder.
                if (Assembly.GetEntryAssembly() != null)
                {
                    // The CustomApplicationName app setting overrides the name in both branches,
                    // so several executables can share one folder. Without it, the simple assembly
                    // name is the text before the first comma of FullName: "Studio, Version=...,
                    // Culture=neutral" gives "Studio".
                    if (ConfigurationManager.AppSettings.AllKeys.Contains("CustomApplicationName"))
                        appName = ConfigurationManager.AppSettings["CustomApplicationName"];
                    else
                        appName = Assembly.GetEntryAssembly().FullName.Substring(0, Assembly.GetEntryAssembly().FullName.IndexOf(","));
                }
                else
                {
                    if (ConfigurationManager.AppSettings.AllKeys.Contains("CustomApplicationName"))
                        appName = ConfigurationManager.AppSettings["CustomApplicationName"];
                    else
                        appName = "Northwind Unit Tests v2";
                }


                // CommonApplicationData is shared by all users of the machine, so every account
                // sees these files. Both levels are created on demand.
                string baseFolderPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Northwind Modelling");
                if (!Directory.Exists(baseFolderPath))
                    Directory.CreateDirectory(baseFolderPath);
                string pth = Path.Combine(baseFolderPath, appName);
                if (!Directory.Exists(pth))
                    Directory.CreateDirectory(pth);
                return pth;
            }
        }


        /// <summary>
        /// returns the path for the temporary files, inside ApplicationDataFolder/Temp
        /// </summary>
        public static string ApplicationTempFolder
        {
            get
            {
                // Each subfolder getter creates its own folder, along with the parent chain
                // through ApplicationDataFolder, on first use.
                string pth = Path.Combine(ApplicationDataFolder, "Temp");
                if (!Directory.Exists(pth))
                    Directory.CreateDirectory(pth);
                return pth;
            }
        }



        /// <summary>
        /// Gets the configuration folder of the application.
        /// </summary>
        public static string ApplicationConfigurationFolder
        {
            get
            {
                string pth = Path.Combine(ApplicationDataFolder, "Configurations");
                if (!Directory.Exists(pth))
                    Directory.CreateDirectory(pth);
                return pth;
            }
        }

        /// <summary>
        /// Gets the database connections folder of the application.
        /// </summary>
        public static string ApplicationDatabaseConnectionFolder
        {
            get
            {
                string pth = Path.Combine(ApplicationDataFolder, "DatabaseConnections");
                if (!Directory.Exists(pth))
                    Directory.CreateDirectory(pth);
                return pth;
            }
        }

        /// <summary>
        /// Gets the templates folder of the application
        /// </summary>
        public static string ApplicationTemplatesFolder
        {
            get
            {
                string pth = Path.Combine(ApplicationDataFolder, "Templates");
                if (!Directory.Exists(pth))
                    Directory.CreateDirectory(pth);
                return pth;
            }
        }
        /// <summary>
        /// Gets the samples folder of the application
        /// </summary>
        public static string ApplicationSamplesFolder
        {
            get
            {
                string pth = Path.Combine(ApplicationDataFolder, "Samples");
                if (!Directory.Exists(pth))
                    Directory.CreateDirectory(pth);
                return pth;
            }
        }

        /// <summary>
        /// gets the user path to mydocuments and settings
        /// </summary>
        public static string MyDocumentsFolder
        {
            // Per-user counterpart under the Personal (Documents) folder. Unlike
            // ApplicationDataFolder it does not consult CustomApplicationName, so the shared and
            // per-user trees can carry different names.
            get
            {
                string appName;
                if (Assembly.GetEntryAssembly() != null)
                {
                    appName = Assembly.GetEntryAssembly().FullName.Substring(0, Assembly.GetEntryAssembly().FullName.IndexOf(","));
                }
                else
                {
                    appName = "Northwind Unit Tests v2";
                }

                string baseFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                if (!Directory.Exists(baseFolderPath))
                    Directory.CreateDirectory(baseFolderPath);
                string pth = Path.Combine(baseFolderPath, appName);
                if (!Directory.Exists(pth))
                    Directory.CreateDirectory(pth);
                return pth;
            }
        }

        /// <summary>
        /// Gets the user templates folder
        /// </summary>
        public static string MyDocumentsTemplates
        {
            get
            {
                // Like the shared folders, the user subfolders are created on every access if
                // absent.
                string pth = Path.Combine(MyDocumentsFolder, "Templates");
                if (!Directory.Exists(pth))
                    Directory.CreateDirectory(pth);
                return pth;
            }
        }

        /// <summary>
        /// Gets the user samples folder
        /// </summary>
        public static string MyDocumentsSamples
        {
            get
            {
                string pth = Path.Combine(MyDocumentsFolder, "Samples");
                if (!Directory.Exists(pth))
                    Directory.CreateDirectory(pth);
                return pth;
            }
        }

        /// <summary>
        /// Gets the user converted data folder
        /// </summary>
        public static string MyConvertedData
        {
            get
            {
                string pth = Path.Combine(MyDocumentsFolder, "ConvertedData");
                if (!Directory.Exists(pth))
                    Directory.CreateDirectory(pth);
                return pth;
            }
        }

    }
    #endregion
}
