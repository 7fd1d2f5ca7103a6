/*
 * Registers two MEF-exported plug-in tools on the same base class. One opens a modal dialog that
 * indexes HDF file meta information into the database and uses none of the host objects. The other
 * shows a dialog for extracting a time series from the indexed files as a tool window in the main
 * form's dock panel. That dialog is given the layer manager, map control and explorer window.
 */
using System.ComponentModel.Composition;
using System.Linq;

using MOHID.Operational.UI;
using PT.FrameworkIntegration.UI.Interfaces;

namespace CalviNor.Plugins.Tool.Database
{
    [Export(typeof(IPlugInTool))]
    public class ImportHDFFileTool : BasePluginTool
    {
        public ImportHDFFileTool()
            : base(typeof(DlgImportHDFFile),
                //image in resource dll
                Properties.Resources.IndexHDFInDB,
                //root of path
                "Not Used",
                //path
                "HDF Files",
                //tooltip text
                "Import into data base",
                //description
                "Tool to index meta information from HDF files in the database.")
        {

        }

        public override void InitializeTool(PT.FrameworkIntegration.UI.Forms.GenericMainForm mainWindow, object layerManager, object mapControl, object explorerWindow)
        {
                // The layer manager, map control and explorer window are ignored here. The dialog
                // is disposed after its modal loop ends.
                using (DlgImportHDFFile dlg = new DlgImportHDFFile()) dlg.ShowDialog();
        }
    }

    [Export(typeof(IPlugInTool))]
    public class ExtractTimeSeriesFromIndexedHDFFiles : BasePluginTool
    {
        public ExtractTimeSeriesFromIndexedHDFFiles()
            : base(typeof(DlgExtractTimeSeriesFromIndexedHDF),
                //image in resource dll
                Properties.Resources.ExportIndexedTimeSeriesHDFFromDB,
                //root of path
                "Not Used",
                //path
                "Time Series",
                //tooltip text
                "Extract from indexed HDF",
                //description
                "Tool to extract a time series from indexed HDF files.")
        {

        }

        public override void InitializeTool(PT.FrameworkIntegration.UI.Forms.GenericMainForm mainWindow, object layerManager, object mapControl, object explorerWindow)
        {
                // The dialog is not wrapped in using but handed to ShowToolWindow. The host
                // objects are cast with as, so any of the wrong type arrive as null. mainWindow is
                // dereferenced directly for its dock panel and must not be null.
                MOHID.Studio.UI.Tools.GenericMapToolWindow.ShowToolWindow(new DlgExtractTimeSeriesFromIndexedHDF(), layerManager as CalviNor.GIS.LayerManager.LayerManager, mapControl as  CalviNor.GIS.UI.MapControl, mainWindow.dockPanelMain, explorerWindow as CalviNor.Studio.API.IExplorerWindowAPI);
        }
    }


}
