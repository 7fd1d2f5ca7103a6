/*
 * Base implementation of the host's plug-in tool contract. The constructor stores the display
 * metadata and normalises the icon. ToolActive and InitializeTool are virtual, so subclasses can
 * change whether the tool is available and what runs when it starts, while PluginLicenseKey is
 * fixed at 1.
 */
using System.Drawing;
using PT.FrameworkIntegration.UI.Forms;
using PT.FrameworkIntegration.UI.Interfaces;

namespace CalviNor.Plugins.Tools.OilMapping
{
    public class BasePluginTool : IPlugInTool
    {
        public BasePluginTool(Image icon, string groupName, string subgroupname, string name, string description)
        {
            if (icon != null)
            {
                // Any icon that is not exactly 32 by 32 is scaled into a new bitmap, so a 16x16 or
                // a 32x48 icon both end up 32x32; a null icon leaves CustomToolIcon null.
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

        public virtual bool ToolActive
        {
            get { return true; }
        }

        public bool ToolLicensed { get; set; }

        public virtual void InitializeTool(GenericMainForm mainWindow, object layerManager, object mapControl , object explorerWindow)
        {

        }

        public long PluginLicenseKey
        {
            get { return 1; }
        }
    }
}
