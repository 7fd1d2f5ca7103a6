/*
 * Registers a plug-in tool that hands a new HGT extraction dialog to
 * GenericMapToolWindow.ShowToolWindow. It supplies the host's layer manager, map control, dock
 * panel and explorer window.
 */
using CalviNor.Plugins.Tools.FileConversion.Properties;
using CalviNor.Studio.API;
using CalviNor.Utils;
using MOHID.Studio.UI.Tools;
using PT.FrameworkIntegration.UI.Forms;
using System.ComponentModel.Composition;

namespace CalviNor.Plugins.Tools.FileConversion
{
    [Export(typeof(PT.FrameworkIntegration.UI.Interfaces.IPlugInTool))]
    public class ExtractXYZFromHGT : BasePluginTool
    {
        public ExtractXYZFromHGT()
            : base(Resources.PointsFromHGT, "File Conversion", "Online Data", 
            "XYZ from HGT", "Tool to create a XYZ Point file from NASA's HGT data set.")
        {

        }

        public override void InitializeTool(GenericMainForm mainWindow, object layerManager, object mapControl, object explorerWindow)
        {
            // A mismatched layerManager, mapControl or explorerWindow becomes null through as
            // rather than raising an exception. A null mainWindow, however, throws on the
            // dockPanelMain access.
            GenericMapToolWindow.ShowToolWindow(new DlgExtractXYZFromHGT(),
                layerManager as CalviNor.GIS.LayerManager.LayerManager,
                mapControl as CalviNor.GIS.UI.MapControl, mainWindow.dockPanelMain, explorerWindow as IExplorerWindowAPI);
        }

    }
}
