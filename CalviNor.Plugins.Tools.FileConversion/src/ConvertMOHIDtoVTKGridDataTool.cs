/*
 * Registers a plug-in tool that opens the export dialog modally, with grid data as the source and
 * VTK as the output. Like the other exporters in this group, it shares
 * ConfigurationBase.MyConvertedData.
 */
using CalviNor.Plugins.Tools.FileConversion.Properties;
using CalviNor.Utils;
using PT.FrameworkIntegration.UI.Forms;
using System.ComponentModel.Composition;

namespace CalviNor.Plugins.Tools.FileConversion
{
    [Export(typeof(PT.FrameworkIntegration.UI.Interfaces.IPlugInTool))]
    public class ConvertMOHIDtoVTKGridDataTool : BasePluginTool
    {

        public ConvertMOHIDtoVTKGridDataTool()
            : base(Resources.GridDataExport,
            "File Conversion", "File Conversion",
            "Grid Data to VTK", "Tool to export a grid data file to VTK.")
        {

        }

        public override void InitializeTool(GenericMainForm mainWindow, object layerManager, object mapControl, object explorerWindow)
        {
            // ShowDialog blocks until the user closes the dialog, after which the using block
            // disposes it. A non-null layerManager of another type throws at the cast.
            using (DlgExportDataKmlShp dlgExKs = new DlgExportDataKmlShp((CalviNor.GIS.LayerManager.LayerManager)layerManager, DlgExportDataKmlShp.ExportTypes.VTK, DlgExportDataKmlShp.SourceTypes.GridData, ConfigurationBase.MyConvertedData))
            {
                dlgExKs.ShowDialog();
            }
        }

    }
}
