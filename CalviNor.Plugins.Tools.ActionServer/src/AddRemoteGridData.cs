/*
 * Three plugin tools are exported through MEF as IPlugInTool. Each passes a fixed icon and labels
 * to BasePluginTool, and when the host calls InitializeTool it shows its own modal dialog and
 * disposes it after it closes. Only the HDF grid tool uses the host arguments, handing the layer
 * manager and map control to its dialog. The time-series and demo-upload tools ignore them.
 */
using System.ComponentModel.Composition;
using CalviNor.GIS.LayerManager;
using PT.FrameworkIntegration.UI.Forms;
using PT.FrameworkIntegration.UI.Interfaces;
using CalviNor.Plugins.Tools.ActionServer.Properties;
using CalviNor.GIS.UI;

namespace CalviNor.Plugins.Tools.ActionServer
{

    [Export(typeof(IPlugInTool))]
    public class AddRemoteGridData : BasePluginTool
    {
        /// <summary>
        /// The string arguments map in order to group, subgroup, name and description, so "Action
        /// Server" becomes the subgroup and "Download HDF Polygon" becomes the tool name.
        /// </summary>
        public AddRemoteGridData() : base(Resources.RemoteGridData,
                                          "Not Used",
                                          "Action Server",
                                          "Download HDF Polygon",
                                          "Tool to import grid based HDF files from an Action Server.")
        { 
        }


        public override void InitializeTool(GenericMainForm mainWindow, object layerManager, object mapControl,
                                            object explorerWindow)
        {
            // The direct cast throws InvalidCastException if layerManager is not a LayerManager,
            // while the as cast passes null to the dialog when mapControl is not a MapControl.
            using (var dlg = new DlgAddRemoteGrid((LayerManager)layerManager,mapControl as MapControl))
            {
                dlg.ShowDialog();                
            }
        }
    }

    [Export(typeof(IPlugInTool))]
    public class AddRemoteTimeSeries : BasePluginTool
    {
        public AddRemoteTimeSeries() : base(Resources.RemoteSeries,
                                          "Not Used",
                                          "Action Server",
                                          "Download Time Series",
                                          "Tool to import time series files from an Action Server.")
        {
        }


        public override void InitializeTool(GenericMainForm mainWindow, object layerManager, object mapControl,
                                            object explorerWindow)
        {
            using (var dlg = new DlgAddRemoteTS())
            {
                dlg.ShowDialog();
            }
        }
    }

    [Export(typeof(IPlugInTool))]
    public class AddOnlinDemoFile : BasePluginTool
    {
        /// <summary>
        /// This tool shares the RemoteSeries icon with AddRemoteTimeSeries.
        /// </summary>
        public AddOnlinDemoFile() : base(Resources.RemoteSeries,
                                         "Not Used",
                                          "Action Server",
                                          "Upload Demo File",
                                          "Tool to upload a new online demo file.")
        {
        }


        public override void InitializeTool(GenericMainForm mainWindow, object layerManager, object mapControl,
                                            object explorerWindow)
        {
            using (var dlg = new DlgPublishOnlineDemo())
            {
                dlg.ShowDialog();
            }
        }
    }
}
