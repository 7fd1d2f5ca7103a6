/*
 * Shared base for the Action Server tools: the constructor stores the icon and the group,
 * subgroup, name and description labels in privately set properties, which subclasses fill through
 * their base calls. ToolActive reports true and InitializeTool does nothing unless a subclass
 * overrides them. PluginLicenseKey is fixed at zero.
 */
using System.Drawing;
using PT.FrameworkIntegration.UI.Forms;
using PT.FrameworkIntegration.UI.Interfaces;

namespace CalviNor.Plugins.Tools.ActionServer
{  
    /// <summary>
    /// Base plugin tool implementation
    /// </summary>
    public class BasePluginTool : IPlugInTool
    {
        public BasePluginTool(Image icon, string groupName, string subgroupname, string name, string description)
        {
            if (icon != null)
            {
                // Any icon that is not exactly 32 by 32 is replaced by a scaled 32x32 Bitmap copy,
                // so a 16x16 image and a 32x48 image both come out 32x32. A null icon leaves
                // CustomToolIcon null.
                if (icon.Size.Height != 32 || icon.Size.Width != 32)
                {
                    icon = new Bitmap(icon, new Size(32, 32));
                }
                CustomToolIcon = icon;
            }

            ToolGroupName       = groupName;
            ToolName            = name;
            ToolDescription     = description;
            ToolSubGroupName    = subgroupname;
        }

        public Image CustomToolIcon { get; private set; }

        public string ToolGroupName { get; private set; }

        public string ToolSubGroupName { get; private set; }
               
        /// <summary>
        /// <see cref="IPlugInTool.ToolName"/>
        /// </summary>
        public string ToolName { get; private set; }

        /// <summary>
        /// <see cref="IPlugInTool.ToolDescription"/>
        /// </summary>
        public string ToolDescription { get; private set; }

        /// <summary>
        /// <see cref="IPlugInTool.ToolActive"/>
        /// </summary>
        public virtual bool ToolActive
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// This is the only property with a public setter, and nothing in this class reads it.
        /// </summary>
        public bool ToolLicensed { get; set; }

        /// <summary>
        /// <see cref="IPlugInTool.InitializeTool"/>
        /// </summary>
        public virtual void InitializeTool(GenericMainForm mainWindow, object layerManager, object mapControl,
                                           object explorerWindow)
        {

        }

        public long PluginLicenseKey
        {
            get
            {
                return 0;
            }
        }
    }
}
