/*
 * Registers the tools of the MOHID Files group with the host. Each exported class below is found
 * through the Managed Extensibility Framework as an IPlugInTool and only passes constructor
 * arguments to BasePluginTool. The base class keeps a window type, a 32 by 32 icon and four
 * display strings. It opens a tool by creating that type and handing it to
 * GenericMapToolWindow.ShowToolWindow. Two point tools override that step to build their window
 * with a flag, and the constant spaced grid tool overrides ToolActive to depend on installed
 * models.
 */
using System;
using System.Linq;
using System.Drawing;
using ICSharpCode.TextEditor.Document;
using System.Windows.Forms;
using System.ComponentModel.Composition;

using ComponentFactory.Krypton.Toolkit;
using WeifenLuo.WinFormsUI.Docking;
using PT.FrameworkIntegration.UI.Forms;

using PT.FrameworkIntegration.UI.Interfaces;
using CalviNor.GIS.LayerManager;
using MOHID.Studio.UI.Properties.Tida;
using CalviNor.Studio.API;


namespace MOHID.Studio.UI.Tools
{
    /// <summary>
    /// Holds the metadata the host reads from an IPlugInTool and a default way to open the tool;
    /// subclasses only call the constructor and may override the virtual ToolActive or
    /// InitializeTool.
    /// </summary>
    public class BasePluginTool : IPlugInTool
    {
        /// <summary>
        /// Type instantiated on every call of the base InitializeTool, so each call produces a new
        /// window instance rather than reusing an earlier one.
        /// </summary>
        private System.Type _baseTool;

        private Image _customToolIcon;
        private string _toolgroupName;
        private string _toolsubGroupName;
        private string _toolname;
        private string _tooldescription;

        /// <summary>
        /// Parameters are stored as given except the icon; null strings stay null, and a null icon
        /// leaves CustomToolIcon null.
        /// </summary>
        public BasePluginTool(System.Type tool, Image icon, string groupName, string subGroupName, string name, string description) {
            _baseTool = tool;
            if (icon != null)
            {
                // Any icon that is not exactly 32 by 32 is scaled into a new bitmap of that size,
                // so a 16 by 16 resource is doubled and a 48 by 24 one is stretched unevenly to 32
                // by 32; a matching icon is kept as the same object.
                if (icon.Size.Height != 32 || icon.Size.Width != 32)
                {
                    icon = new System.Drawing.Bitmap(icon, new System.Drawing.Size(32, 32));
                }
                CustomToolIcon = icon;
            }

            ToolGroupName = groupName;
            ToolSubGroupName = subGroupName;
            ToolName = name;
            ToolDescription = description;
        }

        /// <summary>
        /// Setters are private, so these five values are fixed once the constructor returns.
        /// </summary>
        public Image CustomToolIcon
        {
            get { return _customToolIcon; }
            private set { _customToolIcon = value; }
        }
        public string ToolGroupName
        {
            get { return _toolgroupName; }
            private set { _toolgroupName = value; }
        }
        public string ToolSubGroupName
        {
            get { return _toolsubGroupName; }
            private set { _toolsubGroupName = value; }
        }
        public string ToolName
        {
            get { return _toolname; }
            private set { _toolname = value; }
        }
        public string ToolDescription
        {
            get { return _tooldescription; }
            private set { _tooldescription = value; }
        }

        /// <summary>
        /// Evaluated on every read rather than cached, so a subclass can make availability follow
        /// state that changes at run time, as ConstructConstantSpacedGridTool does.
        /// </summary>
        public virtual bool ToolActive
        {
            get
            {
                return true;
            }
        }
        
        /// <summary>
        /// Set by the host from the licence of the tool's plugin; these tools belong to none (key 0).
        /// </summary>
        public bool ToolLicensed { get; set; }

        public long PluginLicenseKey
        {
            get { return 0; }
        }

        /// <summary>
        /// The three object parameters are cast to their concrete GIS and explorer types, so an
        /// instance of another type throws InvalidCastException, while null passes through the cast
        /// as null; mainWindow must not be null because its dockPanelMain is read.
        /// </summary>
        public virtual void InitializeTool(GenericMainForm mainWindow, object layerManager, object mapControl, object explorerWindow) {
            // Activator.CreateInstance needs a public parameterless constructor on the stored
            // type, and the as cast yields null when that type does not derive from
            // GenericMapToolWindow.
            GenericMapToolWindow newTool = Activator.CreateInstance(_baseTool) as GenericMapToolWindow;
            // The layer manager, map control, main form dock panel and explorer window are passed
            // in this order, which is the same call the two point tools make in their overrides.
            GenericMapToolWindow.ShowToolWindow(newTool, (CalviNor.GIS.LayerManager.LayerManager)layerManager, (CalviNor.GIS.UI.MapControl)mapControl, mainWindow.dockPanelMain, (IExplorerWindowAPI)explorerWindow);
        }
    }

    #region MOHID Files
    
    #region MOHID Water

    #region Tild

    /// <summary>
    /// Export registers the class under the IPlugInTool contract so a composition container can
    /// discover it and create it through its parameterless constructor; every tool class below
    /// carries the same attribute.
    /// </summary>
    [Export(typeof(IPlugInTool))]
    public class TidalTool : BasePluginTool
    {
        /// <summary>
        /// The last four arguments are group, subgroup, name and description, in the order the base
        /// constructor assigns them; every tool in this file uses the group "MOHID Files".
        /// </summary>
        public TidalTool() : base(typeof(CalviNor.Plugins.Modules.TidalTool.DlgTidalTool), MOHID.Studio.UI.Properties.Tida.Properties.Resources.TidalTool, "MOHID Files", "MOHID Water", "Generate Tidal File", "Generate a tide input file from FES global data set.")
        {
        }
    }

    #endregion

    #endregion

    #region Grid Data

    [Export(typeof(IPlugInTool))]
    public class ConstructGridDataFromGridTool : BasePluginTool
    {
        public ConstructGridDataFromGridTool() : base(typeof(DlgConstructGridDataFromGridAndXYZ), MOHID.Studio.UI.Properties.Resources.CreateGridDataFromPoints, "MOHID Files", "Grid Data", "Construct from Points", "Tool to create a grid data from a set of XYZ points.")
        {
        }
    }

    [Export(typeof(IPlugInTool))]
    public class ConstructGridDataFromShapeTool : BasePluginTool
    {
        public ConstructGridDataFromShapeTool() : base(typeof(DlgShapeToGridData), MOHID.Studio.UI.Properties.Resources.GridData, "MOHID Files", "Grid Data", "Construct from Shape", "Tool to create a grid data from a shapefile.")
        {
        }
    }

    [Export(typeof(IPlugInTool))]
    public class EditGridDataTool : BasePluginTool
    {
        public EditGridDataTool() : base(typeof(DlgEditGridData), MOHID.Studio.UI.Properties.Resources.EditGridData, "MOHID Files", "Grid Data", "Edit Grid Data", "Tool to manipulate grid data files (individual cells).")
        {
        }
    }

    [Export(typeof(IPlugInTool))]
    public class OperatorGridDataTool : BasePluginTool
    {
        public OperatorGridDataTool() : base(typeof(DlgGridDataOperator), MOHID.Studio.UI.Properties.Resources.GridDataOperator32, "MOHID Files", "Grid Data", "Operator", "Tool to manipulate grid data files (entire grid).")
        {
        }
    }

    [Export(typeof(IPlugInTool))]
    public class GridDataCreateBoxesTool : BasePluginTool
    {
        public GridDataCreateBoxesTool() : base(typeof(DlgConstructBoxes), MOHID.Studio.UI.Properties.Resources.CreateBoxes, "MOHID Files", "Grid Data", "Create Boxes", "Tool to create MOHID boxes files.")
        {
        }
    }

    #endregion

    #region Grid

    [Export(typeof(IPlugInTool))]
    public class ConstructConstantSpacedGridTool : BasePluginTool
    {
        public ConstructConstantSpacedGridTool() : base(typeof(DlgConstructConstantSpacedGrid), MOHID.Studio.UI.Properties.Resources.CreateGrid, "MOHID Files", "Grid", "Constant Spaced Grid", "Tool to create construct constant spaced grids.")
        {
        }

        /// <summary>
        /// Returns false while SolutionHandler reports no installed MOHID models and true once the
        /// count is above zero, so a count of 0 gives false and a count of 1 gives true; no other
        /// tool here overrides this property.
        /// </summary>
        public override bool ToolActive
        {
            get
            {
                return MOHID.Studio.Business.SolutionHandler.InstalledMohidModelsCount > 0;
            }
        }
    }

    [Export(typeof(IPlugInTool))]
    public class ConstructVariableSpacedGridTool : BasePluginTool
    {
        public ConstructVariableSpacedGridTool() : base(typeof(DlgConstructVariableSpacedGrid), MOHID.Studio.UI.Properties.Resources.CreateGridVariable, "MOHID Files", "Grid", "Variable Spaced Grid", "Tool to create construct variable spaced grids.")
        {
        }
    }

    [Export(typeof(IPlugInTool))]
    public class ConstructNestedGridTool : BasePluginTool
    {
        public ConstructNestedGridTool() : base(typeof(DlgConstructNestedGrid), MOHID.Studio.UI.Properties.Resources.NestedGrid, "MOHID Files", "Grid", "Nested Grid", "Tool to create a nested grid inside an existing grid.")
        {
        }
    }

    #endregion

    #region Time Series

    [Export(typeof(IPlugInTool))]
    public class ConstructGridDataTimeSeriesLocation : BasePluginTool
    {
        public ConstructGridDataTimeSeriesLocation() : base(typeof(DlgConstructGridDataTimeSeriesLocation), MOHID.Studio.UI.Properties.Resources.GridDataTimeSeries, "MOHID Files", "Time Series", "Grid Location", "Tool to create a grid time series location file.")
        {
        }
    }

    [Export(typeof(IPlugInTool))]
    public class ConstructTimeSeriesFromDbTool : BasePluginTool
    {
        public ConstructTimeSeriesFromDbTool() : base(typeof(DlgCreateTimeSeriesFromDB), MOHID.Studio.UI.Properties.Resources.TimeSeriesFromDB, "MOHID Files", "Time Series", "TimeSeries from DB", "Tool to create a time series file from the data base.")
        {
        }
    }

    [Export(typeof(IPlugInTool))]
    public class NetworkLocationTimeseriesTool : BasePluginTool
    {
        public NetworkLocationTimeseriesTool() : base(typeof(DlgConstructNodeTimeSeriesLocation), MOHID.Studio.UI.Properties.Resources.NodeTimeSeries, "MOHID Files", "Time Series", "Network Location", "Tool to create a network time series location file.")
        {
        }
    }

    #endregion

    #region Geometry Layers

    [Export(typeof(IPlugInTool))]
    public class ConstructNamedLinesTool : BasePluginTool
    {
        public ConstructNamedLinesTool() : base(typeof(DlgConstructNamedLines), MOHID.Studio.UI.Properties.Resources.LinesCreateNew, "MOHID Files", "Geometry Layers", "Construct Named Lines", "Tool to create a new geometry file (Lines).")
        {
        }
    }

    [Export(typeof(IPlugInTool))]
    public class ConstructNamedPoligonsTool : BasePluginTool
    {
        public ConstructNamedPoligonsTool() : base(typeof(DlgConstructNamedPolygons), MOHID.Studio.UI.Properties.Resources.PoligonsCreateNew, "MOHID Files", "Geometry Layers", "Construct Named Polygons", "Tool to create a new geometry file (Polygons).")
        {
        }
    }

    [Export(typeof(IPlugInTool))]
    public class ConstructNamedPointsTool : BasePluginTool
    {
        public ConstructNamedPointsTool() : base(typeof(DlgConstructNamedPoints), MOHID.Studio.UI.Properties.Resources.PointsCreateNew, "MOHID Files", "Geometry Layers", "Construct Named Points", "Tool to create a new geometry file (Named Points).")
        {
        }

        /// <summary>
        /// Overrides the base creation because this window needs constructor arguments. This tool
        /// passes false and null, while ConstructNamedXYZPointsTool passes true and null to the
        /// same dialog type, so the two entries differ only in that first argument.
        /// </summary>
        public override void InitializeTool(GenericMainForm mainWindow, object layerManager, object mapControl, object explorerWindow)
        {
            DlgConstructNamedPoints tool = new DlgConstructNamedPoints(false, null);
            GenericMapToolWindow.ShowToolWindow(tool, (CalviNor.GIS.LayerManager.LayerManager)layerManager, (CalviNor.GIS.UI.MapControl)mapControl, mainWindow.dockPanelMain, (IExplorerWindowAPI)explorerWindow);
        }

    }

    [Export(typeof(IPlugInTool))]
    public class ConstructNamedXYZPointsTool : BasePluginTool
    {
        public ConstructNamedXYZPointsTool() : base(typeof(DlgConstructNamedPoints), MOHID.Studio.UI.Properties.Resources.CreateXYZPoints, "MOHID Files", "Geometry Layers", "Construct XYZ Points", "Tool to create a new geometry file (Points).")
        {
        }

        /// <summary>
        /// Same as the named points override except that the first argument is true here; any
        /// change to the ShowToolWindow call has to be made in both overrides and in the base
        /// method.
        /// </summary>
        public override void InitializeTool(GenericMainForm mainWindow, object layerManager, object mapControl, object explorerWindow)
        {
            DlgConstructNamedPoints tool = new DlgConstructNamedPoints(true, null);
            GenericMapToolWindow.ShowToolWindow(tool, (CalviNor.GIS.LayerManager.LayerManager)layerManager, (CalviNor.GIS.UI.MapControl)mapControl, mainWindow.dockPanelMain, (IExplorerWindowAPI)explorerWindow);
        }

    }

    #endregion

    #region MOHID Land

    [Export(typeof(IPlugInTool))]
    public class WaterShedRemoveDepressionsTool : BasePluginTool
    {
        public WaterShedRemoveDepressionsTool() : base(typeof(DlgRemoveDepressions), MOHID.Studio.UI.Properties.Resources.RemoveDepressions, "MOHID Files", "MOHID Land", "Remove Depressions", "Tool to remove depressions from a grid data (dtm) file.")
        {
        }
    }

    [Export(typeof(IPlugInTool))]
    public class DelineateWatershedTool : BasePluginTool
    {
        public DelineateWatershedTool() : base(typeof(DlgDelineateBasin), MOHID.Studio.UI.Properties.Resources.DelineateBasin, "MOHID Files", "MOHID Land", "Delineate Watershed", "Tool to delinate a watershed.")
        {
        }
    }

    [Export(typeof(IPlugInTool))]
    public class WatershedPorousMediaTool : BasePluginTool
    {
        public WatershedPorousMediaTool() : base(typeof(DlgConstructSoilData), MOHID.Studio.UI.Properties.Resources.SoilDepth, "MOHID Files", "MOHID Land", "Porous Media", "Tool to create porous media specific input files.")
        {
        }
    }

    [Export(typeof(IPlugInTool))]
    public class WatershedCrossSectionTool : BasePluginTool
    {
        public WatershedCrossSectionTool() : base(typeof(DlgDefaultCrossSections), MOHID.Studio.UI.Properties.Resources.CreateCrossSections, "MOHID Files", "MOHID Land", "Cross Sections", "Tool to assign cross section to a drainage network file.")
        {
        }
    }

    #endregion

    #region HDF Files

    /// <summary>
    /// Both HDF tools keep the base behaviour: a new dialog instance on each activation and
    /// ToolActive always true.
    /// </summary>
    [Export(typeof(IPlugInTool))]
    public class InterpolateHDFFilesTool : BasePluginTool
    {
        public InterpolateHDFFilesTool() : base(typeof(DlgInterpolateHDF), MOHID.Studio.UI.Properties.Resources.Interpolate, "MOHID Files", "HDF Files", "Interpolate", "Tool to interpolate a 2D HDF file to a new grid.")
        {
        }
    }

    [Export(typeof(IPlugInTool))]
    public class HDFFilesVerticalCutTool : BasePluginTool
    {
        public HDFFilesVerticalCutTool() : base(typeof(DlgVerticalCut), MOHID.Studio.UI.Properties.Resources.VerticalCut, "MOHID Files", "HDF Files", "Vertical Cut", "Tool to create a vertical cut.")
        {
        }
    }

    #endregion

    #endregion

}
