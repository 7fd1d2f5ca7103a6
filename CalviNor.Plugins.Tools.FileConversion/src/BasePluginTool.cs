using System.ComponentModel.Composition;
using System.Drawing;
using CalviNor.GIS.LayerManager;
using PT.FrameworkIntegration.UI.Forms;
using PT.FrameworkIntegration.UI.Interfaces;

namespace CalviNor.Plugins.Tools.FileConversion
{
  /// <summary>
  /// Base implementation of a plug-in tool.
  /// </summary>
  public class BasePluginTool : IPlugInTool
  {
    /// <summary>
    /// Shared constructor for every exported tool. Each derived tool passes fixed literals: the
    /// same "File Conversion" text for both group and subgroup, then a display name and a
    /// description. Note that the parameter order is group, subgroup, name, description, while the
    /// assignments below are made in a different order.
    /// </summary>
    public BasePluginTool(Image icon, string groupName, string subgroupname, string name, string description)
    {
      // A null icon is accepted, and CustomToolIcon then keeps its default of null. Anything that
      // reads the icon must allow for that.
      if (icon != null)
      {
        // Any size other than exactly 32 by 32 is rescaled, so a 16 by 16 or 48 by 48 resource
        // comes out as 32 by 32. The Bitmap(Image, Size) constructor stretches to the target size
        // without keeping the aspect ratio, so a 64 by 32 image is squashed horizontally.
        if (icon.Size.Height != 32 || icon.Size.Width != 32)
        {
          // This builds a new bitmap from the resized copy. From here on the local variable refers
          // to that copy rather than the image that was passed in.
          icon = new Bitmap(icon, new Size(32, 32));
        }
        this.CustomToolIcon = icon;
      }
      this.ToolGroupName = groupName;
      this.ToolName = name;
      this.ToolDescription = description;
      this.ToolSubGroupName = subgroupname;
    }

    /// <summary>
    /// Gets the custom tool icon.
    /// </summary>
    /// <value>The custom tool icon.</value>
    public Image CustomToolIcon { get; private set; }

    /// <summary>
    /// Gets the grouping of the tool.
    /// </summary>
    /// <value>The grouping of the tool.</value>
    public string ToolGroupName { get; private set; }

    /// <summary>
    /// Gets the subgrouping of the tool.
    /// </summary>
    /// <value>The subgrouping of the tool.</value>
    public string ToolSubGroupName { get; private set; }

    /// <summary>
    /// Gets the name of the tool.
    /// </summary>
    /// <value>The name of the tool.</value>
    public string ToolName { get; private set; }

    /// <summary>
    /// Gets the description of the tool.
    /// </summary>
    /// <value>The description of the tool.</value>
    public string ToolDescription { get; private set; }

    /// <summary>
    /// Gets a value indicating whether [tool active].
    /// </summary>
    /// <value><c>true</c> if [tool active]; otherwise, <c>false</c>.</value>
    public virtual bool ToolActive => true;

    /// <summary>
    /// Gets or sets a value indicating whether this <see cref="BasePluginTool"/> is licensed.
    /// </summary>
    /// <value><c>true</c> if licensed; otherwise, <c>false</c>.</value>
    public bool ToolLicensed
    {
      // Unlike ToolActive, this has a public setter and starts out false. Nothing in this class
      // sets it.
      get;
      set;
    }

    /// <summary>
    /// Initializes the tool.
    /// </summary>
    /// <param name="mainWindow">The main window.</param>
    /// <param name="layerManager">The layer manager instance.</param>
    /// <param name="mapControl">The map control.</param>
    /// <param name="explorerWindow">The explorer window.</param>
    public virtual void InitializeTool(GenericMainForm mainWindow, object layerManager, object mapControl, object explorerWindow)
    {
    }

    /// <summary>
    /// This is not virtual and always returns 0, so no derived tool can supply a different key
    /// through this property.
    /// </summary>
    public long PluginLicenseKey
    {
      get { return 0; }
    }
  }

  #region Tools

#region Polygon HDF to KML

  /// <summary>
  /// Class ConvertMOHIDtoKMLPolygonTool
  /// </summary>
  [Export(typeof(IPlugInTool))]
  public class ConvertMOHIDtoKMLPolygonTool : BasePluginTool
  {
  /// <summary>
  /// Initializes a new instance of the <see cref="ConvertMOHIDtoKMLPolygonTool"/> class.
  /// </summary>
  public ConvertMOHIDtoKMLPolygonTool(): base(Properties.Resources.PolygonExport, "File Conversion", "File Conversion", "HDF Polygon to KML", "Tool to export a grid based HDF file to KML.")
  { }

  /// <summary>
  /// Initializes the tool.
  /// </summary>
  /// <param name="mainWindow">The main window.</param>
  /// <param name="layerManager">The layer manager instance.</param>
  /// <param name="mapControl">The map control.</param>
  /// <param name="explorerWindow">The explorer window.</param>
  public override void InitializeTool(GenericMainForm mainWindow, object layerManager, object mapControl, object explorerWindow)
  {
    // The cast throws InvalidCastException if the host passes a layer manager of another type. A
    // null passes the cast unchanged and reaches the dialog. The polygon exports use
    // DlgExportHDFPolygonAnimation, which takes no source type, unlike the other KML and shapefile
    // tools.
    using (var dlg = new DlgExportHDFPolygonAnimation((LayerManager)layerManager, DlgExportHDFPolygonAnimation.ExportTypes.KML, CalviNor.Utils.ConfigurationBase.MyConvertedData))
      {
        // ShowDialog blocks until the user closes the dialog, and its result is ignored.
        // InitializeTool therefore returns the same way whether the export ran or was cancelled.
        // The using block is needed because a form shown modally is not disposed when it closes.
        dlg.ShowDialog();
      }
  }
  }
  #endregion

#region Grid HDF to KML

  /// <summary>
  /// Class ConvertMOHIDtoKMLGridDataTool
  /// </summary>
  [Export(typeof(IPlugInTool))]
  public class ConvertMOHIDtoKMLGridDataTool : BasePluginTool
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="ConvertMOHIDtoKMLGridDataTool"/> class.
    /// </summary>
    public ConvertMOHIDtoKMLGridDataTool() : base(Properties.Resources.GridDataExport, "File Conversion", "File Conversion", "Grid Data to KML", "Tool to export a grid data file to KML.")
    { }

    /// <summary>
    /// Initializes the tool.
    /// </summary>
    /// <param name="mainWindow">The main window.</param>
    /// <param name="layerManager">The layer manager instance.</param>
    /// <param name="mapControl">The map control.</param>
    /// <param name="explorerWindow">The explorer window.</param>
    public override void InitializeTool(GenericMainForm mainWindow, object layerManager, object mapControl, object explorerWindow)
    {
      // The grid, drainage-network and XML-geometry exports all share DlgExportDataKmlShp. The
      // export type picks KML or shapefile output, and the source type picks the kind of input, so
      // adding a source kind only changes this argument.
      using (var dlg = new DlgExportDataKmlShp((LayerManager) layerManager, DlgExportDataKmlShp.ExportTypes.KML, DlgExportDataKmlShp.SourceTypes.GridData, CalviNor.Utils.ConfigurationBase.MyConvertedData))
      {
        dlg.ShowDialog();
      }
    }
  }
  #endregion

#region Drainage Network to KML

  /// <summary>
  /// Class ConvertMOHIDtoKMLDrainageNetworkTool
  /// </summary>
  [Export(typeof(IPlugInTool))]
  public class ConvertMOHIDtoKMLDrainageNetworkTool : BasePluginTool
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="ConvertMOHIDtoKMLDrainageNetworkTool"/> class.
    /// </summary>
    public ConvertMOHIDtoKMLDrainageNetworkTool() : base(Properties.Resources.DrainageNetworksExport, "File Conversion", "File Conversion", "Drainage Network to KML", "Tool to export a drainage network file to KML.")
    { }

    /// <summary>
    /// Initializes the tool.
    /// </summary>
    /// <param name="mainWindow">The main window.</param>
    /// <param name="layerManager">The layer manager instance.</param>
    /// <param name="mapControl">The map control.</param>
    /// <param name="explorerWindow">The explorer window.</param>
    public override void InitializeTool(GenericMainForm mainWindow, object layerManager, object mapControl, object explorerWindow)
    {
      using (var dlg = new DlgExportDataKmlShp((LayerManager)layerManager, DlgExportDataKmlShp.ExportTypes.KML, DlgExportDataKmlShp.SourceTypes.DrainageNetwork, CalviNor.Utils.ConfigurationBase.MyConvertedData))
      {
        dlg.ShowDialog();
      }
    }
  }
  #endregion

#region XML Geometry to KML

  /// <summary>
  /// Class ConvertMOHIDtoKML_XMLGeometryTool
  /// </summary>
  [Export(typeof(IPlugInTool))]
  public class ConvertMOHIDtoKML_XMLGeometryTool : BasePluginTool
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="ConvertMOHIDtoKML_XMLGeometryTool"/> class.
    /// </summary>
    public ConvertMOHIDtoKML_XMLGeometryTool() : base(Properties.Resources.NamedGeometryExport, "File Conversion", "File Conversion", "XML Geometry to KML", "Tool to export a MOHID XML Geometry file to KML.")
    { }

    /// <summary>
    /// Initializes the tool.
    /// </summary>
    /// <param name="mainWindow">The main window.</param>
    /// <param name="layerManager">The layer manager instance.</param>
    /// <param name="mapControl">The map control.</param>
    /// <param name="explorerWindow">The explorer window.</param>
    public override void InitializeTool(GenericMainForm mainWindow, object layerManager, object mapControl, object explorerWindow)
    {
      using (var dlg = new DlgExportDataKmlShp((LayerManager)layerManager, DlgExportDataKmlShp.ExportTypes.KML, DlgExportDataKmlShp.SourceTypes.NamedGeometryCollection, CalviNor.Utils.ConfigurationBase.MyConvertedData))
      {
        dlg.ShowDialog();
      }
    }
  }
  #endregion

#region Polygon HDF to Shapefile

  /// <summary>
  /// Class ConvertMOHIDtoShapePolygonTool
  /// </summary>
  [Export(typeof(IPlugInTool))]
  public class ConvertMOHIDtoShapePolygonTool : BasePluginTool
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="ConvertMOHIDtoShapePolygonTool"/> class.
    /// </summary>
    public ConvertMOHIDtoShapePolygonTool() : base(Properties.Resources.PolygonExport, "File Conversion", "File Conversion", "HDF Polygon to ESRI Shapefile", "Tool to export a grid based HDF file to ESRI Shapefiles.")
    { }

    /// <summary>
    /// Initializes the tool.
    /// </summary>
    /// <param name="mainWindow">The main window.</param>
    /// <param name="layerManager">The layer manager instance.</param>
    /// <param name="mapControl">The map control.</param>
    /// <param name="explorerWindow">The explorer window.</param>
    public override void InitializeTool(GenericMainForm mainWindow, object layerManager, object mapControl, object explorerWindow)
    {
      // This is the same dialog as the KML polygon tool, differing only in the ShapeFile export
      // type. Both tools also share the PolygonExport icon resource.
      using (var dlg = new DlgExportHDFPolygonAnimation((LayerManager)layerManager, DlgExportHDFPolygonAnimation.ExportTypes.ShapeFile, CalviNor.Utils.ConfigurationBase.MyConvertedData))
      {
        dlg.ShowDialog();
      }
    }
  }
  #endregion



#region Grid HDF to Shapefile

  /// <summary>
  /// Class ConvertMOHIDtoShapeGridDataTool
  /// </summary>
  [Export(typeof(IPlugInTool))]
  public class ConvertMOHIDtoShapeGridDataTool : BasePluginTool
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="ConvertMOHIDtoShapeGridDataTool"/> class.
    /// </summary>
    public ConvertMOHIDtoShapeGridDataTool() : base(Properties.Resources.GridDataExport, "File Conversion", "File Conversion", "Grid Data to ESRI Shapefile", "Tool to export a grid data file to an ESRI Shapefile.")
    { }

    /// <summary>
    /// Initializes the tool.
    /// </summary>
    /// <param name="mainWindow">The main window.</param>
    /// <param name="layerManager">The layer manager instance.</param>
    /// <param name="mapControl">The map control.</param>
    /// <param name="explorerWindow">The explorer window.</param>
    public override void InitializeTool(GenericMainForm mainWindow, object layerManager, object mapControl, object explorerWindow)
    {
      using (var dlg = new DlgExportDataKmlShp((LayerManager)layerManager, DlgExportDataKmlShp.ExportTypes.ShapeFile, DlgExportDataKmlShp.SourceTypes.GridData, CalviNor.Utils.ConfigurationBase.MyConvertedData))
      {
        dlg.ShowDialog();
      }
    }
  }
  #endregion

#region Drainage Network to Shapefile

  /// <summary>
  /// Class ConvertMOHIDtoShapeDrainageNetworkTool
  /// </summary>
  [Export(typeof(IPlugInTool))]
  public class ConvertMOHIDtoShapeDrainageNetworkTool : BasePluginTool
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="ConvertMOHIDtoShapeDrainageNetworkTool"/> class.
    /// </summary>
    public ConvertMOHIDtoShapeDrainageNetworkTool() : base(Properties.Resources.DrainageNetworksExport, "File Conversion", "File Conversion", "Drainage Network to ESRI Shapefile", "Tool to export a drainage network file to an ESRI Shapefile.")
    { }

    /// <summary>
    /// Initializes the tool.
    /// </summary>
    /// <param name="mainWindow">The main window.</param>
    /// <param name="layerManager">The layer manager instance.</param>
    /// <param name="mapControl">The map control.</param>
    /// <param name="explorerWindow">The explorer window.</param>
    public override void InitializeTool(GenericMainForm mainWindow, object layerManager, object mapControl, object explorerWindow)
    {
      using (var dlg = new DlgExportDataKmlShp((LayerManager)layerManager, DlgExportDataKmlShp.ExportTypes.ShapeFile, DlgExportDataKmlShp.SourceTypes.DrainageNetwork,CalviNor.Utils.ConfigurationBase.MyConvertedData))
      {
        dlg.ShowDialog();
      }
    }
  }
  #endregion

#region XML Geometry to Shapefile

  /// <summary>
  /// Class ConvertMOHIDtoShape_XMLGeometryTool
  /// </summary>
  [Export(typeof(IPlugInTool))]
  public class ConvertMOHIDtoShape_XMLGeometryTool : BasePluginTool
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="ConvertMOHIDtoShape_XMLGeometryTool"/> class.
    /// </summary>
    public ConvertMOHIDtoShape_XMLGeometryTool() : base(Properties.Resources.NamedGeometryExport, "File Conversion", "File Conversion", "XML Geometry to ESRI Shapefile", "Tool to export an MOHID XML Geometry file to an ESRI Shapefile.")
    { }

    /// <summary>
    /// Initializes the tool.
    /// </summary>
    /// <param name="mainWindow">The main window.</param>
    /// <param name="layerManager">The layer manager instance.</param>
    /// <param name="mapControl">The map control.</param>
    /// <param name="explorerWindow">The explorer window.</param>
    public override void InitializeTool(GenericMainForm mainWindow, object layerManager, object mapControl, object explorerWindow)
    {
      using (var dlg = new DlgExportDataKmlShp((LayerManager)layerManager, DlgExportDataKmlShp.ExportTypes.ShapeFile, DlgExportDataKmlShp.SourceTypes.NamedGeometryCollection, CalviNor.Utils.ConfigurationBase.MyConvertedData))
      {
        dlg.ShowDialog();
      }
    }
  }
  #endregion

#region ASCII Geometry to XML

#region ASCII Points to XML

  /// <summary>
  /// Class ConvertASCIItoXMLPointsTool
  /// </summary>
  [Export(typeof(IPlugInTool))]
  public class ConvertASCIItoXMLPointsTool : BasePluginTool
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="ConvertASCIItoXMLPointsTool"/> class.
    /// </summary>
    public ConvertASCIItoXMLPointsTool() : base(Properties.Resources.PointsToXML, "File Conversion", "File Conversion", "MOHID Points to XML", "Tool to convert a MOHID XYZ (*.xyz) file to a XML Geometry file.")
    { }

    /// <summary>
    /// Initializes the tool.
    /// </summary>
    /// <param name="mainWindow">The main window.</param>
    /// <param name="layerManager">The layer manager instance.</param>
    /// <param name="mapControl">The map control.</param>
    /// <param name="explorerWindow">The explorer window.</param>
    public override void InitializeTool(GenericMainForm mainWindow, object layerManager, object mapControl, object explorerWindow)
    {
      // The ASCII and XML conversion dialogs take no layer manager, so these tools ignore the
      // layerManager argument and do not depend on the cast used by the export tools. The import
      // type chooses points, lines or polygons, and the direction chooses which way the file is
      // converted.
      using (var dlg = new DlgImportMohidAsciiToNamedGeometry(DlgImportMohidAsciiToNamedGeometry.ImportTypes.NamedPoints, DlgImportMohidAsciiToNamedGeometry.ConvertDirections.ASIIToXML, CalviNor.Utils.ConfigurationBase.MyConvertedData))
      {
        dlg.ShowDialog();
      }
    }
  }
  #endregion

#region ASCII Lines to XML

  /// <summary>
  /// Class ConvertASCIItoXMLLinesTool
  /// </summary>
  [Export(typeof(IPlugInTool))]
  public class ConvertASCIItoXMLLinesTool : BasePluginTool
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="ConvertASCIItoXMLLinesTool"/> class.
    /// </summary>
    public ConvertASCIItoXMLLinesTool() : base(Properties.Resources.LinesToXML, "File Conversion", "File Conversion", "MOHID Lines to XML", "Tool to convert a  MOHID Line (*.lin) file to XML Geometry file.")
    { }

    /// <summary>
    /// Initializes the tool.
    /// </summary>
    /// <param name="mainWindow">The main window.</param>
    /// <param name="layerManager">The layer manager instance.</param>
    /// <param name="mapControl">The map control.</param>
    /// <param name="explorerWindow">The explorer window.</param>
    public override void InitializeTool(GenericMainForm mainWindow, object layerManager, object mapControl, object explorerWindow)
    {
      using (var dlg = new DlgImportMohidAsciiToNamedGeometry(DlgImportMohidAsciiToNamedGeometry.ImportTypes.Lines, DlgImportMohidAsciiToNamedGeometry.ConvertDirections.ASIIToXML, CalviNor.Utils.ConfigurationBase.MyConvertedData))
      {
        dlg.ShowDialog();
      }
    }
  }
  #endregion

#region ASCII Polygons to XML

  /// <summary>
  /// Class ConvertASCIItoXMLPolygonsTool
  /// </summary>
  [Export(typeof(IPlugInTool))]
  public class ConvertASCIItoXMLPolygonsTool : BasePluginTool
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="ConvertASCIItoXMLPolygonsTool"/> class.
    /// </summary>
    public ConvertASCIItoXMLPolygonsTool() : base(Properties.Resources.PoligonToXML, "File Conversion", "File Conversion", "MOHID Polygons to XML", "Tool to convert a MOHID Polygon (*.xy) file to a XML Geometry file.")
    { }

    /// <summary>
    /// Initializes the tool.
    /// </summary>
    /// <param name="mainWindow">The main window.</param>
    /// <param name="layerManager">The layer manager instance.</param>
    /// <param name="mapControl">The map control.</param>
    /// <param name="explorerWindow">The explorer window.</param>
    public override void InitializeTool(GenericMainForm mainWindow, object layerManager, object mapControl, object explorerWindow)
    {
      // The polygon conversion shares its dialog with the points and lines tools. Only the import
      // type differs, and the direction stays ASIIToXML, spelled as the enum defines it.
      using (var dlg = new DlgImportMohidAsciiToNamedGeometry(DlgImportMohidAsciiToNamedGeometry.ImportTypes.Polygons, DlgImportMohidAsciiToNamedGeometry.ConvertDirections.ASIIToXML, CalviNor.Utils.ConfigurationBase.MyConvertedData))
      {
        dlg.ShowDialog();
      }
    }
  }
  #endregion
  
  #endregion

#region XML Geometry to ASCII

#region XML Points to ASCII

  /// <summary>
  /// Class ConvertXMLtoASCIIPointsTool
  /// </summary>
  [Export(typeof(IPlugInTool))]
  public class ConvertXMLtoASCIIPointsTool : BasePluginTool
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="ConvertXMLtoASCIIPointsTool"/> class.
    /// </summary>
    public ConvertXMLtoASCIIPointsTool() : base(Properties.Resources.PointsToASCII, "File Conversion", "File Conversion", "XML Points to MOHID", "Tool to convert a XML Geometry file to a MOHID Point (*.xyz) file.")
    { }

    /// <summary>
    /// Initializes the tool.
    /// </summary>
    /// <param name="mainWindow">The main window.</param>
    /// <param name="layerManager">The layer manager instance.</param>
    /// <param name="mapControl">The map control.</param>
    /// <param name="explorerWindow">The explorer window.</param>
    public override void InitializeTool(GenericMainForm mainWindow, object layerManager, object mapControl, object explorerWindow)
    {
      // This uses the same dialog and import type as the points-to-XML tool, with only the
      // direction reversed. A change to the NamedPoints handling in that dialog therefore affects
      // both tools.
      using (var dlg = new DlgImportMohidAsciiToNamedGeometry(DlgImportMohidAsciiToNamedGeometry.ImportTypes.NamedPoints, DlgImportMohidAsciiToNamedGeometry.ConvertDirections.XMLToASCII, CalviNor.Utils.ConfigurationBase.MyConvertedData))
      {
        dlg.ShowDialog();
      }
    }
  }
  #endregion


#endregion


  #endregion
}
