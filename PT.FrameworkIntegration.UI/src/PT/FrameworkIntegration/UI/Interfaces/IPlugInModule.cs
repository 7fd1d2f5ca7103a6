using System;
using System.Drawing;
using PT.FrameworkIntegration.UI.Forms;

namespace PT.FrameworkIntegration.UI.Interfaces
{
    /// <summary>
    /// A module the main window finds through MEF ([Export(typeof(IPlugInModule))]). InitializeModule
    /// moves the module's ribbon page into the main window's ribbon (at the given index).
    /// </summary>
    public interface IPlugInModule
    {
        string Name { get; set; }

        GenericMainForm MainWindow { get; set; }

        string ApplicationName { get; set; }

        /// <summary>Without a licence the module shows its page with its panels disabled.</summary>
        void InitializeModule(GenericMainForm mainWindow, int index, string applicationName, object layerManager, object mapControl, object explorerWindow, bool isLicensed);

        void SaveModuleState();

        void LoadModuleState();

        /// <summary>Shown on the splash screen while the module loads.</summary>
        Image PluginLogoImage { get; }

        string PluginDescription { get; }

        string PluginName { get; }

        Version PluginVersion { get; }

        /// <summary>The licence key of the plugin (matches StudioPlugin.PluginId).</summary>
        long PluginLicenseKey { get; }
    }
}
