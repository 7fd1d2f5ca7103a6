/*
 * Common base for plug-in tools exposed through IPlugInTool: the constructor stores the display
 * metadata and normalises the icon, and subclasses override InitializeTool to do their work.
 */
using PT.FrameworkIntegration.UI.Interfaces;
using PT.FrameworkIntegration.UI.Forms;
using System.Drawing;

namespace CalviNor.Plugins.Tools.ModelSimulation
{
    public class BasePluginTool : IPlugInTool
    {
        public BasePluginTool(Image icon, string groupName, string subgroupname, string name, string description)
        {
            // A null icon leaves CustomToolIcon null; any other icon not exactly 32x32, such as
            // 16x16 or 32x48, is scaled into a new 32x32 Bitmap.
            if (icon != null)
            {
                if (icon.Size.Height != 32 || icon.Size.Width != 32)
                    icon = new Bitmap(icon, new Size(32, 32));

                CustomToolIcon = icon;
            }

            ToolGroupName = groupName;
            ToolName = name;
            ToolDescription = description;
            ToolSubGroupName = subgroupname;
        }


        public Image CustomToolIcon { get; private set; }

        public string ToolGroupName { get; private set; }

        public string ToolSubGroupName { get; private set; }

        public string ToolName { get; private set; }

        public string ToolDescription { get; private set; }

        public long PluginLicenseKey { get { return 7L; } }

        public virtual bool ToolActive { get { return true; } }

        public bool ToolLicensed { get; set; }

        /// <summary>
        /// Does nothing here; derived tools override it.
        /// </summary>
        public virtual void InitializeTool(GenericMainForm mainWindow, object layerManager, object mapControl, object explorerWindow) { }
    }
}
