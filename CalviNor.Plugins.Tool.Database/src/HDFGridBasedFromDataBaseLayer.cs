/*
 * Registers, through MEF export, a plug-in tool that opens a modal dialog for building a
 * regular-grid HDF data layer from data sets indexed in the database. The base constructor
 * receives the dialog type, icon, the "HDF Files" menu path, the tooltip and the description.
 */
using System.ComponentModel.Composition;
using System.Linq;
using PT.FrameworkIntegration.UI.Interfaces;

namespace CalviNor.Plugins.Tool.Database
{
    [Export(typeof(IPlugInTool))]
    public class HDFGridBasedFromDataBaseLayer : BasePluginTool
    {
        public HDFGridBasedFromDataBaseLayer()
            : base(typeof(DlgLayerFromDataBase),
                //image in resource dll
                Properties.Resources.IndexHDFInDB,
                //root of path
                "Not Used",
                //path
                "HDF Files",
                //tooltip text
                "Database HDF Grid Data Layer",
                //description
                "Tool to create a HDF grid data layer from indexed data sets.")
        {

        }

        public override void InitializeTool(PT.FrameworkIntegration.UI.Forms.GenericMainForm mainWindow, object layerManager, object mapControl, object explorerWindow)
        {
                // The layer manager is cast with as, so a host object of another type reaches the
                // dialog as null. The using block disposes the dialog once ShowDialog returns.
                using (DlgLayerFromDataBase dlg = new DlgLayerFromDataBase(layerManager as CalviNor.GIS.LayerManager.LayerManager,  CalviNor.GIS.UI.DlgAddHDFPolygonLayer.LayerTypes.RegularGrid)) dlg.ShowDialog();
        }
    }
}
