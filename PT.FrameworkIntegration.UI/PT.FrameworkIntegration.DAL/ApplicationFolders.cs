using System;
using System.IO;

namespace PT.FrameworkIntegration.Utils
{
    /// <summary>
    /// The folders of the running program (used by the Garsaza and
    /// vehicle-tracking configurations): its data folder is the program's own folder, which holds
    /// the data shipped with it; configurations, temporary files and stored data (shapes, KML) lie
    /// in its subfolders, each created on first use.
    /// </summary>
    public static class ApplicationFolders
    {
        public static string ApplicationDataFolder
        {
            get { return AppDomain.CurrentDomain.BaseDirectory; }
        }

        public static string ApplicationConfigurationFolder
        {
            get { return SubFolder("Configurations"); }
        }

        public static string ApplicationTempFolder
        {
            get { return SubFolder("Temp"); }
        }

        public static string ApplicationStorageFolder
        {
            get { return SubFolder("Storage"); }
        }

        private static string SubFolder(string name)
        {
            string path = Path.Combine(ApplicationDataFolder, name);
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);
            return path;
        }
    }
}
