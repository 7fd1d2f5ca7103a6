/*
 * Registers a plug-in tool that passes a new point-shapefile extraction dialog to
 * GenericMapToolWindow.ShowToolWindow. It forwards the host's layer manager, map control, dock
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
    public class ExtractXYZFromPointShapeFile : BasePluginTool
    {
        public ExtractXYZFromPointShapeFile()
            : base(Resources.ExtractXYZFromRaster, "File Conversion", "File Conversion",
            "ESRI Shapefile to XYZ", "Tool to extract a XYZ Point file from an ESRI Point Shapefile.")
        {

        }

        public override void InitializeTool(GenericMainForm mainWindow, object layerManager, object mapControl, object explorerWindow)
        {
            // There is no using block here, so this method does not dispose the dialog. The as
            // casts turn objects of the wrong type into null, while mainWindow must be non-null
            // for its dock panel.
            GenericMapToolWindow.ShowToolWindow(new DlgExtractXYZFromPointShapeFile(), 
                layerManager as CalviNor.GIS.LayerManager.LayerManager,
                mapControl as CalviNor.GIS.UI.MapControl, mainWindow.dockPanelMain, explorerWindow as IExplorerWindowAPI);          
        }

    }
}
