using System.Linq;
using CalviNor.LicenseManager;
using MOHID.Studio.UI.Configuration;
using PT.FrameworkIntegration.UI.Interfaces;

namespace MOHID.UI.Studio
{
    /// <summary>
    /// What the licence decides in the main window: which modules load and whether they are licensed
    /// (StudioPluginManager: a module's PluginLicenseKey is its plugin's PluginId), whether a tool's plugin
    /// is licensed, the licence dialog of the License item, the plugin settings, and the application menu.
    /// The plugin of every module and tool found is marked installed, so the plugin settings offer it.
    /// </summary>
    public partial class MainForm2
    {
        partial void FilterModule(IPlugInModule module, ref bool load, ref bool licensed)
        {
            var plugin = StudioPluginManager.Instance.GetStudioPlugins().FirstOrDefault(p => p.PluginId == module.PluginLicenseKey.ToString());
            if (plugin == null)
                return;
            plugin.InstalledPlugin = true;
            load = plugin.LoadPlugin;
            licensed = plugin.LicensedPlugin;
        }

        partial void ApplyToolLicence(IPlugInTool tool)
        {
            if (tool.PluginLicenseKey == 0)
                return;
            var plugin = StudioPluginManager.Instance.GetStudioPlugins().FirstOrDefault(p => p.PluginId == tool.PluginLicenseKey.ToString());
            if (plugin != null)
                plugin.InstalledPlugin = true;
            tool.ToolLicensed = plugin != null && plugin.LicensedPlugin;
        }

        partial void ShowLicenseDialog(ref bool shown)
        {
            using (var dialog = new CalviNor.LicenseManager.UI.Forms.DlgLicenseManagement())
            {
                dialog.ShowDialog(this);
            }
            shown = true;
        }

        partial void ShowPlugInSettings(ref bool shown)
        {
            using (var dialog = new DlgConfigureStudioPlugins())
            {
                dialog.ShowDialog(this);
            }
            shown = true;
        }

        partial void CreateApplicationMenu()
        {
            qRibbonApplicationButtonMain.ChildWindow = new QrmwMainMenuWindow();
        }
    }
}
