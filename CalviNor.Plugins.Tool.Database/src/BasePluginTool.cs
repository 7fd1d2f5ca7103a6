using System;
using System.Drawing;
using PT.FrameworkIntegration.UI.Forms;
using PT.FrameworkIntegration.UI.Interfaces;

namespace CalviNor.Plugins.Tool.Database
{
    /// <summary>
    /// Base of the database tools (the shape of the Visualization tools' base): each tool passes the
    /// type of the window it opens, its icon, group, subgroup, name and description, and overrides
    /// InitializeTool to open that window.
    /// </summary>
    public class BasePluginTool : IPlugInTool
    {
        public BasePluginTool(Type tool, Image icon, string groupName, string subGroupName, string name, string description)
        {
            ToolType = tool;

            // Any icon that is not exactly 32x32 is rescaled to 32x32; a null icon leaves
            // CustomToolIcon null.
            if (icon != null)
            {
                if (icon.Size.Height != 32 || icon.Size.Width != 32)
                    icon = new Bitmap(icon, new Size(32, 32));

                CustomToolIcon = icon;
            }

            ToolGroupName = groupName;
            ToolSubGroupName = subGroupName;
            ToolName = name;
            ToolDescription = description;
        }

        /// <summary>The window the tool opens.</summary>
        public Type ToolType { get; private set; }

        public Image CustomToolIcon { get; private set; }
        public string ToolGroupName { get; private set; }
        public string ToolSubGroupName { get; private set; }
        public string ToolName { get; private set; }
        public string ToolDescription { get; private set; }
        public virtual bool ToolActive { get { return true; } }
        public bool ToolLicensed { get; set; }

        public virtual void InitializeTool(GenericMainForm mainWindow, object layerManager, object mapControl, object explorerWindow)
        {
        }

        /// <summary>Always 0: the database tools need no plugin licence of their own.</summary>
        public long PluginLicenseKey
        {
            get { return 0; }
        }
    }
}
