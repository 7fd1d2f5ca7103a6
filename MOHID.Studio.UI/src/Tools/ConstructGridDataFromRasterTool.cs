/*
 * Declares plugin tools that MEF exports as IPlugInTool, so a host composing that contract finds
 * each one. Each tool passes BasePluginTool its dialog type, the shared Toolbox16 icon, two
 * grouping strings, a display name and a description, and all behaviour beyond that comes from the
 * base class. The two cross-section tools also override InitializeTool. They build
 * DlgDefaultCrossSections themselves with a boolean argument and show it as a docked map tool
 * window, casting the untyped layer manager, map control and explorer arguments to concrete types.
 */
#region Using directives

using CalviNor.GIS.UI;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using CalviNor.Studio.API;
using PT.FrameworkIntegration.UI.Forms;
using PT.FrameworkIntegration.UI.Interfaces;
using CalviNor.GIS.LayerManager;

#endregion Using directives

namespace MOHID.Studio.UI.Tools
{
    #region ConstructGridDataFromRaster

    /// <summary>
    /// The Export attribute is what makes this tool discoverable, and removing it hides the tool
    /// from any MEF import of IPlugInTool.
    /// </summary>
    [Export(typeof(IPlugInTool))]
    public class ConstructGridDataFromRasterTool : BasePluginTool
    {
        #region ctor

        /// <summary>
        /// The dialog type is handed to the base class to use, and the tool does not create the
        /// dialog itself.
        /// </summary>
        public ConstructGridDataFromRasterTool()
            : base(typeof(DlgConstructGridDataFromGridAndRaster), Properties.Resources.Toolbox16, "MOHID Files", "Grid Data", "Construct from Raster", "Tool to create a grid data from a GDAL raster layer.")
        {
        }

        #endregion ctor
    }

    #endregion ConstructGridDataFromRaster

    #region ProcessFloodRisk

    /// <summary>
    /// Uses the same two grouping strings as the raster tool, so both tools share that group.
    /// </summary>
    [Export(typeof(IPlugInTool))]
    public class ProcessFloodRisk : BasePluginTool
    {
        #region ctor

        public ProcessFloodRisk()
            : base(typeof(DlgProcessFloodRisk), Properties.Resources.Toolbox16, "MOHID Files", "Grid Data", "Process Flood Risk", "Tool to process Flood Risk.")
        {
        }

        #endregion ctor
    }

    #endregion ProcessFloodRisk

    #region BurnInRiver

    /// <summary>
    /// Grouped under the same strings as the other grid data tools, and only the dialog type and
    /// texts differ.
    /// </summary>
    [Export(typeof(IPlugInTool))]
    public class BurnInRiver : BasePluginTool
    {
        #region ctor

        public BurnInRiver()
            : base(typeof(DlgBurnInRiver), Properties.Resources.Toolbox16, "MOHID Files", "Grid Data", "River Burn In", "Tool to burn-in river in grid data file.")
        {
        }

        #endregion ctor
    }

    #endregion BurnInRiver

    #region SmoothGridData

    /// <summary>
    /// Follows the same pattern as the other grid data tools, with its own dialog type.
    /// </summary>
    [Export(typeof(IPlugInTool))]
    public class SmoothGridData : BasePluginTool
    {
        #region ctor

        public SmoothGridData()
            : base(typeof(DlgSmoothGridData), Properties.Resources.Toolbox16, "MOHID Files", "Grid Data", "Smooth", "Tool to smooth a grid data.")
        {
        }

        #endregion ctor
    }

    #endregion SmoothGridData

    #region ConstructCurvilinearGridTool

    /// <summary>
    /// Uses "Grid" rather than "Grid Data" as its second grouping string, so it is grouped apart
    /// from the four tools above.
    /// </summary>
    [Export(typeof(IPlugInTool))]
    public class ConstructCurvilinearGridTool : BasePluginTool
    {
        #region ctor

        public ConstructCurvilinearGridTool()
            : base(typeof(DlgConstructCurvilinearGrid), Properties.Resources.Toolbox16, "MOHID Files", "Grid", "Curvilinear Grid", "Tool to create curvilinear grids.")
        {
        }
        #endregion ctor
    }

    #endregion ConstructCurvilinearGridTool

    #region MOHIDLandWatershedCrossSectionsTool

    [Export(typeof(IPlugInTool))]
    public class WatershedDefaultCrossSectionTool : BasePluginTool
    {
        #region ctor

        /// <summary>
        /// Passes the same dialog type as the edit tool, and the two differ only in their texts and
        /// InitializeTool.
        /// </summary>
        public WatershedDefaultCrossSectionTool() : base(typeof(DlgDefaultCrossSections), Properties.Resources.Toolbox16, "MOHID Files", "MOHID Land", "Default Cross Sections", "Tool to assign cross section to a drainage network file.")
        {
        }

        /// <summary>
        /// Replaces the base initialization so the dialog can be built with a constructor argument.
        /// Each cast throws InvalidCastException if the host passes an object of another type.
        /// </summary>
        public override void InitializeTool(GenericMainForm mainWindow, object layerManager, object mapControl, object explorerWindow)
        {
            GenericMapToolWindow.ShowToolWindow(new DlgDefaultCrossSections(false),
                                                          (LayerManager)layerManager, (MapControl)mapControl,
                                                          mainWindow.dockPanelMain, (IExplorerWindowAPI)explorerWindow);
        }
        #endregion ctor
    }

    #endregion MOHIDLandWatershedCrossSectionsTool

    #region MOHIDLandWatershedCrossSectionsTool

    [Export(typeof(IPlugInTool))]
    public class WatershedEditCrossSectionTool : BasePluginTool
    {
        #region ctor

        /// <summary>
        /// Shares the dialog type with WatershedDefaultCrossSectionTool and is a separate export
        /// with its own texts.
        /// </summary>
        public WatershedEditCrossSectionTool() : base(typeof(DlgDefaultCrossSections), Properties.Resources.Toolbox16, "MOHID Files", "MOHID Land", "Edit Cross Section", "Tool to Edit cross section of specific nodes in drainage network file.")
        {
        }

        public override void InitializeTool(GenericMainForm mainWindow, object layerManager, object mapControl, object explorerWindow)
        {
            // This is the only difference from the default tool: the dialog is built with true
            // instead of false.
            GenericMapToolWindow.ShowToolWindow(new DlgDefaultCrossSections(true),
                                                          (LayerManager)layerManager, (MapControl)mapControl,
                                                          mainWindow.dockPanelMain, (IExplorerWindowAPI)explorerWindow);
        }
        #endregion ctor
    }

    #endregion MOHIDLandWatershedCrossSectionsTool
}
