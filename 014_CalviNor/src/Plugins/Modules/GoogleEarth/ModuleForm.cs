using System.IO;
using CalviNor.Utils;

namespace CalviNor.Plugins.Modules.GoogleEarth
{
    /// <summary>
    /// The Google Earth module (missing from the first commit): only the member its windows call is
    /// written. ServerRootFolder is the folder of KML files the plugin fetched from the module's local
    /// web server (http://localhost:8080/); the camera tours are saved there too (MyDocuments/webroot).
    /// </summary>
    public class ModuleForm
    {
        public static string ServerRootFolder
        {
            get
            {
                string path = Path.Combine(ConfigurationBase.MyDocumentsFolder, "webroot");
                if (!Directory.Exists(path))
                    Directory.CreateDirectory(path);
                return path;
            }
        }
    }
}
