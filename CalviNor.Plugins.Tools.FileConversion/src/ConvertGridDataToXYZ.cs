/*
 * Registers a plug-in tool through MEF. When started, it opens the shared export dialog as a modal
 * window, with grid data as the source and an XYZ file as the target. The dialog also receives the
 * host's layer manager and ConfigurationBase.MyConvertedData.
 */
using CalviNor.Plugins.Tools.FileConversion.Properties;
using CalviNor.Utils;
using PT.FrameworkIntegration.UI.Forms;
using System.ComponentModel.Composition;

namespace CalviNor.Plugins.Tools.FileConversion
{
    [Export(typeof(PT.FrameworkIntegration.UI.Interfaces.IPlugInTool))]
    public class ConvertGridDataToXYZ : BasePluginTool
    {

        public ConvertGridDataToXYZ()
            : base(Resources.GridDataExport,
            "File Conversion", "File Conversion",
            "Grid Data to XYZ", "Tool to export open points of a grid data file to XYZ.")
        {

        }

        public override void InitializeTool(GenericMainForm mainWindow, object layerManager, object mapControl, object explorerWindow)
        {
            // The explicit cast throws InvalidCastException if the host passes a non-null object
            // of another type. The using block disposes the dialog once the modal ShowDialog call
            // returns.
            using (DlgExportDataKmlShp dlgExKs = new DlgExportDataKmlShp((CalviNor.GIS.LayerManager.LayerManager)layerManager, 
                DlgExportDataKmlShp.ExportTypes.XYZFile, 
                DlgExportDataKmlShp.SourceTypes.GridData, ConfigurationBase.MyConvertedData))
            {
                dlgExKs.ShowDialog();
            }
        }

    }
}
