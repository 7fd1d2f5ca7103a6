using System.Drawing;
using PT.FrameworkIntegration.UI.Forms;

namespace PT.FrameworkIntegration.UI.Interfaces
{
    /// <summary>
    /// A tool the main window finds through MEF ([Export(typeof(IPlugInTool))]) and shows in its ribbon
    /// under ToolGroupName, ToolSubGroupName and ToolName; activating the item calls InitializeTool.
    /// </summary>
    public interface IPlugInTool
    {
        /// <summary>The 32x32 image of the ribbon item (may be null).</summary>
        Image CustomToolIcon { get; }

        string ToolGroupName { get; }

        string ToolSubGroupName { get; }

        string ToolName { get; }

        string ToolDescription { get; }

        /// <summary>False hides the tool (its prerequisites are missing).</summary>
        bool ToolActive { get; }

        /// <summary>Set by the host from the licence state of the plugin the tool belongs to.</summary>
        bool ToolLicensed { get; set; }

        /// <summary>The licence key of the plugin the tool belongs to; 0 for tools that need none.</summary>
        long PluginLicenseKey { get; }

        /// <summary>Opens the tool; the host hands over its map layer manager, map control and explorer (each may be null).</summary>
        void InitializeTool(GenericMainForm mainWindow, object layerManager, object mapControl, object explorerWindow);
    }
}
