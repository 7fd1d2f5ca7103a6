/*
 * Shared base for the SWAN plug-in tools: a derived tool passes its icon, group, subgroup, name
 * and description to the constructor, which fixes them for the tool's lifetime, and overrides
 * InitializeTool to open its own window. ToolActive and InitializeTool are virtual, so these
 * defaults hold until a subclass replaces them.
 */
using System.Windows.Forms;
using DataManager = CalviNor.Studio;
using System.Drawing;
using PT.FrameworkIntegration.UI.Forms;
using CalviNor.GIS.LayerManager;
using CalviNor.GIS.UI;
using MOHID.Studio.UI.Tools;
using CalviNor.Studio.API;


namespace CalviNor.Plugins.Tools.SWAN
{
    public class BasePluginTool : PT.FrameworkIntegration.UI.Interfaces.IPlugInTool
    {
        #region Constructors

        public BasePluginTool(Image icon, string groupName, string subgroupname, string name, string description)
        {
            if (icon != null)
            {
                // Any icon not exactly 32 by 32 is rescaled into a new bitmap, so a 16 by 16 or a
                // 32 by 48 image both become 32 by 32; a null icon leaves CustomToolIcon null.
                if (icon.Size.Height != 32 || icon.Size.Width != 32)
                {
                    icon = new Bitmap(icon, new Size(32, 32));
                }
                CustomToolIcon = icon;
            }
            ToolGroupName = groupName;
            ToolName = name;
            ToolDescription = description;
            ToolSubGroupName = subgroupname;
        }

        #endregion Constructors

        #region Properties

        public Image CustomToolIcon { get; private set; }

        public string ToolGroupName { get; private set; }

        public string ToolSubGroupName { get; private set; }

        public string ToolName { get; private set; }

        public string ToolDescription { get; private set; }

        /// <summary>
        /// Reports true unless a subclass overrides it.
        /// </summary>
        public virtual bool ToolActive
        {
            get
            {
                return true;
            }
            
        }

        public bool ToolLicensed { get; set; }

        #endregion Properties

        #region Methods

        public virtual void InitializeTool(GenericMainForm mainWindow, object layerManager, object mapControl, object explorerWindow)
        {
        }

        #endregion Methods

        #region PlugInTool Members

        /// <summary>
        /// Always reports zero.
        /// </summary>
        public long PluginLicenseKey
        {
            get { return 0; }
        }
        #endregion
    }
}
