using System.ComponentModel.Composition;
using PT.FrameworkIntegration.UI.Interfaces;

namespace CalviNor.Plugins.Tool.Database
{
    /// <summary>
    /// The "Export from data base" tool the Oil Mapping and Operational modules ask the main window for
    /// (group "Not Used", path "HDF Files"): it opens DlgExtractHDFFromIndexedHDF, which writes the indexed
    /// data sets of a model domain and period into one HDF file.
    /// </summary>
    [Export(typeof(IPlugInTool))]
    public class ExportHDFFileTool : BasePluginTool
    {
        public ExportHDFFileTool()
            : base(typeof(DlgExtractHDFFromIndexedHDF),
                Properties.Resources.IndexHDFInDB,
                "Not Used",
                "HDF Files",
                "Export from data base",
                "Tool to export indexed data sets from the database to an HDF file.")
        {
        }

        public override void InitializeTool(PT.FrameworkIntegration.UI.Forms.GenericMainForm mainWindow, object layerManager, object mapControl, object explorerWindow)
        {
            using (DlgExtractHDFFromIndexedHDF dlg = new DlgExtractHDFFromIndexedHDF(layerManager as CalviNor.GIS.LayerManager.LayerManager)) dlg.ShowDialog();
        }
    }
}
