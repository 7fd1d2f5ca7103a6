/*
 * Registers a plug-in tool that creates an ETOPO extraction dialog and passes it to
 * GenericMapToolWindow.ShowToolWindow instead of calling ShowDialog. Along with it go the layer
 * manager, map control, main window dock panel and explorer window.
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
    public class ExtractXYZFromETOPO : BasePluginTool
    {
        public ExtractXYZFromETOPO()
            : base(Resources.PointsFromETP, 
            "File Conversion", "Online Data", 
            "XYZ from ETOPO", "Tool to create a XYZ Point file from the global ETOPO data set.")
        {

        }

        public override void InitializeTool(GenericMainForm mainWindow, object layerManager, object mapControl, object explorerWindow)
        {
            // The as casts yield null instead of throwing when the host passes another type.
            // mainWindow is dereferenced directly for dockPanelMain, so it must not be null.
            GenericMapToolWindow.ShowToolWindow(new DlgExtractXYZFromETOPO(),
                layerManager as CalviNor.GIS.LayerManager.LayerManager, 
                mapControl as CalviNor.GIS.UI.MapControl, mainWindow.dockPanelMain, explorerWindow as IExplorerWindowAPI);          
        }

    }
}
