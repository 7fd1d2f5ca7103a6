/*
 * Registers a plugin tool that, when started, opens a modal wizard which builds a polygon-type
 * vector layer from indexed HDF data through the host's layer manager.
 */
using System.Windows.Forms;
using PT.FrameworkIntegration.UI;
using CalviNor.Plugins.Tool.Database.Properties;
using CalviNor.GIS.LayerManager;
using static CalviNor.GIS.UI.DlgAddHDFPolygonLayer;
using System.ComponentModel.Composition;
using PT.FrameworkIntegration.UI.Interfaces;
using PT.FrameworkIntegration.UI.Forms;

namespace CalviNor.Plugins.Tool.Database
{
    /// <summary>
    /// MEF exports this class under the IPlugInTool contract, so a host importing that contract
    /// picks it up.
    /// </summary>
    [Export(typeof(IPlugInTool))]
    public class HDFVectorFromDataBaseLayer : BasePluginTool
    {
        #region Constructor

        public HDFVectorFromDataBaseLayer()
            : base(
                typeof(DlgLayerFromDataBase),
                Resources.IndexHDFInDB,
                "Not Used",
                "HDF Files", 
                "Database HDF Vector Layer", "Tool to create a HDF vector layer from indexed data sets.")
        {     
        }

        #endregion

        #region METHODS

        public override void InitializeTool(GenericMainForm mainWindow, object layerManager, object mapControl, object explorerWindow)
        {                      
            // The wizard is shown modally and disposed on close; the "as" cast passes null when
            // layerManager is not a LayerManager.
            using (var wizard = new DlgLayerFromDataBase(layerManager as LayerManager, LayerTypes.POLYGON))
                wizard.ShowDialog();
        }

        #endregion
    }
}
