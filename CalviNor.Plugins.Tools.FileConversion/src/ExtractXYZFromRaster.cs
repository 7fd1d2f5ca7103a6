/*
 * Registers a plug-in tool that passes a new raster extraction dialog to
 * GenericMapToolWindow.ShowToolWindow. It supplies the host's layer manager, map control, dock
 * panel and explorer window, and uses the same resource icon as the shapefile extractor.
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
    public class ExtractXYZFromRaster : BasePluginTool
    {
        public ExtractXYZFromRaster()
            : base(Resources.ExtractXYZFromRaster, "File Conversion", "File Conversion", 
            "Raster to XYZ", "Tool to create a XYZ Point file from a GDAL raster data set.")
        {

        }

        public override void InitializeTool(GenericMainForm mainWindow, object layerManager, object mapControl, object explorerWindow)
        {
            // Objects of the wrong type become null through as instead of throwing. mainWindow is
            // accessed directly, so a null value raises NullReferenceException before the window
            // is shown.
            GenericMapToolWindow.ShowToolWindow(new DlgExtractXYZFromRaster(), 
                layerManager as CalviNor.GIS.LayerManager.LayerManager, 
                mapControl as CalviNor.GIS.UI.MapControl, mainWindow.dockPanelMain, explorerWindow as IExplorerWindowAPI);          
        }

    }
}
