using CalviNor.Studio.API;
using MOHID.Studio.UI.Tools;
using System;
using System.Drawing;
using PT.FrameworkIntegration.UI.Interfaces;
using PT.FrameworkIntegration.UI.Forms;
using CalviNor.GIS.LayerManager;
using CalviNor.GIS.UI;


namespace CalviNor.Plugins.Tools.Visualization
{
    /// <summary>
    /// Shared plug-in descriptor: each exported subclass only names the dialog type and its labels,
    /// and this class opens that dialog when the tool is started.
    /// </summary>
    public class BasePluginTool : IPlugInTool
    {
        // Class Atributes
        private Type _baseTool = null;

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="tool">Class that will be instantiated</param>
        /// <param name="icon">Icon to be used in the tool</param>
        /// <param name="groupName">Tool Group Name</param>
        /// <param name="subGroupName">Tool Sub Group Name</param>
        /// <param name="name">Tool Name</param>
        /// <param name="description">Description of how to use the tool</param>
        public BasePluginTool(Type tool, Image icon, string groupName,
            string subGroupName, string name, string description)
        {
            //Save class
            _baseTool = tool;

            //Save Settings
            if(icon != null)
            { 
                // Any icon not exactly 32 by 32 is rescaled into a new bitmap, so every tool icon
                // ends up 32 by 32; a null icon leaves CustomToolIcon null.
                if(icon.Size.Height != 32 || icon.Size.Width != 32)
                    icon = new Bitmap(icon, new Size(32, 32));

                CustomToolIcon = icon;
            }
            
            ToolGroupName = groupName;
            ToolSubGroupName = subGroupName;
            ToolName = name;
            ToolDescription = description;
        }
        #endregion Constructors

        #region IPlugInTool Members

        public Image CustomToolIcon { get; private set; }
        public string ToolGroupName { get; private set; }
        public string ToolSubGroupName { get; private set; }
        public string ToolName { get; private set; }
        public string ToolDescription { get; private set; }
        /// <summary>
        /// Always true here; subclasses can override it to disable the tool.
        /// </summary>
        public virtual bool ToolActive { get { return true; } }
        public bool ToolLicensed { get; set; }

        /// <summary>
        /// Initializes the Tool
        /// </summary>
        /// <param name="mainWindow">Main window that hosts the tool window</param>
        /// <param name="layerManager">Gis Layer information</param>
        public virtual void InitializeTool(GenericMainForm mainWindow, object layerManager, object mapControl, object explorerWindow)
        {
            // The dialog type must have a public parameterless constructor and derive from
            // GenericMapToolWindow, otherwise the cast yields null; the three object arguments
            // must really be a LayerManager, MapControl and IExplorerWindowAPI or the casts throw.
            GenericMapToolWindow.ShowToolWindow(Activator.CreateInstance(_baseTool) as GenericMapToolWindow, (LayerManager)layerManager, (MapControl)mapControl, mainWindow.dockPanelMain, (IExplorerWindowAPI)explorerWindow);
        }

        /// <summary>
        /// Every tool built on this class reports the same key of zero.
        /// </summary>
        public long PluginLicenseKey => 0;
        #endregion IPlugInTool Members
    }
}
