/*
 * Registers a plug-in tool that opens the same export dialog class modally, here with an XYZ file
 * as the source and an ESRI shapefile as the target. It also passes the layer manager and
 * ConfigurationBase.MyConvertedData.
 */
using CalviNor.Plugins.Tools.FileConversion.Properties;
using CalviNor.Utils;
using PT.FrameworkIntegration.UI.Forms;
using System.ComponentModel.Composition;

namespace CalviNor.Plugins.Tools.FileConversion
{
    [Export(typeof(PT.FrameworkIntegration.UI.Interfaces.IPlugInTool))]
    public class ConvertMOHIDtoShape_XYZTool : BasePluginTool
    {

        public ConvertMOHIDtoShape_XYZTool()
            : base(Resources.NamedGeometryExport, "File Conversion", "File Conversion", 
            "XYZ Points to ESRI Shapefile","Tool to export an MOHID XYZ Points file to an ESRI Shapefile.")
        {

        }

        public override void InitializeTool(GenericMainForm mainWindow, object layerManager, object mapControl, object explorerWindow)
        {
            // The dialog arguments differ from the grid-data exporters only in the source and
            // export type values. As there, a layerManager of the wrong type fails at the cast
            // with an exception.
            using (DlgExportDataKmlShp dlgExKs = new DlgExportDataKmlShp((CalviNor.GIS.LayerManager.LayerManager)layerManager, DlgExportDataKmlShp.ExportTypes.ShapeFile,
                DlgExportDataKmlShp.SourceTypes.XYZFile, ConfigurationBase.MyConvertedData))
            {
                dlgExKs.ShowDialog();
            }
        }

    }
}
