/*
 * Lets the user pick an HDF5 file, a root group, a parameter and a style, builds one map layer
 * from them and inserts it at the top of the LayerManager. On Load the dialog asks for a file if
 * FileName is null, lists the root groups, and loads the HDFFile through the root-group handler.
 * That HDFFile is the shared state the parameter list, mapping list, date limits, grid limits and
 * memory estimate all read from. For grid and vector layers, optional time and grid filters narrow
 * the data, and each change updates a memory estimate kept in the numberOfInstants and
 * numberOfCells fields. btnOK_Click passes the chosen values to a LayerFactory method that depends
 * on LayerType and keeps the dialog open on any validation or load failure.
 */
namespace CalviNor.GIS.UI
{
#region Using directives

using CalviNor.GIS.LayerManager;
using CalviNor.GIS.LayerManager.Style;
using CalviNor.LicenseManager;
using CalviNor.Shared.Business;
using CalviNor.Shared.Domain;
using CalviNor.GIS.UI.Properties;
using SharpMap.Layers;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DotSpatial.Projections;
using CalviNor.Generic.UI.Controls;
using System.Runtime;
using System.Diagnostics;

#endregion

  public partial class DlgAddHDFPolygonLayer : CalviNor.Generic.UI.Controls.GenericForm
  {
    #region Public Enums

    /// <summary>
    /// Selects the HDF loader, the default style, the LayerFactory method and which controls are
    /// enabled. The filters and memory estimate work only for GridBased and Vectors, which are the
    /// values tested in Load, btnOK_Click and GenericForm_FormClosing.
    /// </summary>
    public enum LayerTypes
    {
      GridBased,
      Vectors,
      Particles,
      DrainageNetwork,
      DrainageNetworkVectores,
      /// <summary>
      /// Polygons loads through LoadPolygonBasedHDFFile and builds through HDFPolygonCollection,
      /// with the mapping combo cleared and disabled.
      /// </summary>
      Polygons,
      // Names the tools of other versions pass: each is the type the dialog loads for it.
      Grid = GridBased,
      RegularGrid = GridBased,
      ScalarLayer = GridBased,
      VectorLayer = Vectors,
      POLYGON = Vectors
    }

    #endregion

    #region Public Attributes

    /// <summary>
    /// Gets or sets the name of the file.
    /// </summary>
    /// <value>
    /// The name of the file.
    /// </value>
    public string FileName { get; set; }

    /// <summary>
    /// Gets or sets the type of the layer.
    /// </summary>
    /// <value>
    /// The type of the layer.
    /// </value>
    public LayerTypes LayerType { get; set; }

    /// <summary>
    /// Gets the layer manager.
    /// </summary>
    /// <value>
    /// The layer manager.
    /// </value>
    public CalviNor.GIS.LayerManager.LayerManager LayerManager { get; set; }

    /// <summary>
    /// Gets the style manager.
    /// </summary>
    /// <value>
    /// The style manager.
    /// </value>
    public CalviNor.GIS.LayerManager.StyleManager StyleManager { get; set; }

    #endregion

    #region Private Attributes

    /// <summary>
    /// The HDF File
    /// </summary>
    private HDFFile HDFFile;

    /// <summary>
    /// Group named after the file and the current parameter. It is created in Load's LayerType
    /// switch and renamed by parameterBindingSource_CurrentChanged.
    /// </summary>
    private LayerGroup layerGroup;

    /// <summary>
    /// Starts as a placeholder bound to mOHIDLayerBindingSource so the name and visibility text
    /// boxes have a target. btnOK_Click replaces it with the layer the factory returns.
    /// </summary>
    private CalviNor.GIS.LayerManager.PresistableLayer layer;

    /// <summary>
    /// HDF path of the chosen root group. For example, selecting "Results" gives "/Results", which
    /// is the value the mapping filter tests.
    /// </summary>
    private string rootGroup
    {
      get
      {
        return @"/" + kryptonComboBox2.SelectedItem;
      }
    }

    /// <summary>
    /// Set only for GridBased and Vectors, from the license grid-point check. A non-empty value
    /// makes btnOK_Click show it and return.
    /// </summary>
    private string licenseError;

    /// <summary>
    /// Instants counted for the memory estimate. It is reset to the file's full count and, when the
    /// time filter is used, replaced by the filtered count divided by the skip step.
    /// </summary>
    private long numberOfInstants;
    private long numberOfCells;
    /// <summary>
    /// Working set plus estimated layer size, in MB. btnOK_Click compares it with 1200 in 32-bit
    /// processes.
    /// </summary>
    private long estimatedMemoryUsage;
    /// <summary>
    /// Estimated size of the layer alone, in MB, shown in kryptonLabelMemoryUse.
    /// </summary>
    private long estimatedLayerMemoryUsage;
    /// <summary>
    /// Refreshed before each estimate so WorkingSet64 is current rather than the value cached when
    /// the Process object last read it.
    /// </summary>
    private Process currentProcess = Process.GetCurrentProcess();

    #endregion

    #region Constructors

    public DlgAddHDFPolygonLayer()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Sets the values Load depends on. LayerManager and StyleManager are used without null checks,
    /// and LayerType decides every branch.
    /// </summary>
    public DlgAddHDFPolygonLayer(CalviNor.GIS.LayerManager.LayerManager layerManager,
      StyleManager styleManager, LayerTypes layerType)
      : this()
    {
      LayerManager = layerManager;
      this.StyleManager = styleManager;
      LayerType = layerType;
    }

    #endregion

    #region Methods
    #region GUI Events

    /// <summary>
    /// Handles the Load event of the DlgAddHDFPolygonLayer control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void DlgAddHDFPolygonLayer_Load(object sender, EventArgs e)
    {
      // Both filters start off with their inputs disabled. The checkbox handlers below enable the
      // inputs when a box is checked.
      this.kryptonCheckBoxTimeFilter.Checked = false;
      this.kryptonStartDate.Enabled = false;
      this.kryptonEndDate.Enabled = false;
      this.kryptonNumericUpDownSkipStep.Enabled = false;
      this.kryptonCheckBoxGridFilter.Checked = false;
      this.kryptonNumericUpDownJMin.Enabled = false;
      this.kryptonNumericUpDownJMax.Enabled = false;
      this.kryptonNumericUpDownIMin.Enabled = false;
      this.kryptonNumericUpDownIMax.Enabled = false;

      // Types other than GridBased and Vectors have no filters and no memory estimate, so those
      // controls are disabled or hidden.
      if (this.LayerType != LayerTypes.GridBased && this.LayerType != LayerTypes.Vectors)
      {
        this.kryptonCheckBoxTimeFilter.Enabled = false;
        this.kryptonCheckBoxGridFilter.Enabled = false;
        this.kryptonLabelMemoryUse.Visible = false;
      }

      //Select file
      if (this.FileName == null)
      {
        // With no FileName preset, the user must pick one. Cancelling closes the dialog before
        // anything is loaded.
        this.openFileDialog1.Title = "Select HDF File";
        this.openFileDialog1.Filter = "HDF Files|*.hdf5|All Files|*.*";
        if (openFileDialog1.ShowDialog() == DialogResult.OK)
        {
          this.FileName = openFileDialog1.FileName;
        }
        else { this.Close(); return; }
      }


      // A geographic map, an empty map, or a Web Mercator map gets index 0 (read in btnOK_Click as
      // adaptive resolution on) and WGS 1984. Any other projected map gets index 1 and no
      // coordinate system. For grid and vector files without valid lat/lon, index 1 is forced
      // again further down.
      if (this.LayerManager.IsGeographic || this.LayerManager.Layers.Count == 0 ||
        CalviNor.GIS.LayerManager.LayerManager.CoordinateSystemsAreEqual(this.LayerManager.ProjectionInfo,
        KnownCoordinateSystems.Projected.World.WebMercator))
      {
        kryptonComboBoxGeoDataSet.SelectedIndex = 0;
        ucProjection1.SelectedCoordinateSystem = KnownCoordinateSystems.Geographic.World.WGS1984;

      }
      else
      {
        kryptonComboBoxGeoDataSet.SelectedIndex = 1;
        ucProjection1.SelectedCoordinateSystem = null;
      }

      IList<string> groups;
      try
      {
        // Any exception while reading the root groups is shown to the user and closes the dialog.
        // An empty list closes it with a warning. When a "Results" group exists it is the default,
        // otherwise the first group is.
        groups = HDFFileHandler.GetRootGroups(FileName);
        kryptonComboBox2.DataSource = groups;
        if (groups.Contains("Results"))
          kryptonComboBox2.SelectedIndex = groups.IndexOf("Results"); //Set Default group
        else
        {
          if (groups.Count > 0)
            kryptonComboBox2.SelectedIndex = 0;
          else
          {
            MessageBox.Show(Resources.DlgAddHDFPolygonLayer_DlgAddHDFPolygonLayer_Load_Invalid_or_empty_HDF_File,
              Resources.DlgAddHDFPolygonLayer_DlgAddHDFPolygonLayer_Load_Error, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            this.Close();
            return;
          }
        }
      }
      catch (Exception ex)
      {
        MessageBox.Show("Unable to open file.\n" + ex.Message, "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
        this.Close();
        return;
      }

      // The handler is attached only after the groups are bound, then called once by hand. That
      // call loads HDFFile and fills the parameter list, and everything below relies on HDFFile
      // being set.
      kryptonComboBox2.SelectedIndexChanged += new EventHandler(kryptonComboBox2_SelectedIndexChanged);
      kryptonComboBox2_SelectedIndexChanged(null, null);


      //Fetch some initial attributes
      if (this.LayerType == LayerTypes.GridBased || this.LayerType == LayerTypes.Vectors)
      {
        // The handlers are attached before being called by hand. Each call sets the spinner and
        // date ranges from HDFFile and, with the boxes unchecked, resets the memory estimate.
        kryptonCheckBoxGridFilter.CheckedChanged += new EventHandler(kryptonCheckBoxGridFilter_CheckedChanged);
        kryptonCheckBoxTimeFilter.CheckedChanged += new EventHandler(kryptonCheckBoxTimeFilter_CheckedChanged);
        AddGridUpdateEvents();
        AddDateUpdateEvents();

        kryptonCheckBoxTimeFilter_CheckedChanged(null, null);
        kryptonCheckBoxGridFilter_CheckedChanged(null, null);

        // For these two types the root-group handler loaded HDFFile with LoadGridBasedHDFFile, so
        // this cast yields the grid file. For example, IUB = 100 and JUB = 200 gives 20000 cells.
        var f = HDFFile as GridBasedHDFFile;
        numberOfInstants = HDFFile.Instants.Count;
        numberOfCells = f.Grid.IUB * f.Grid.JUB;

        UpdateMemoryUse();
      }



      // Each branch creates the layer group, fills the style list from StyleManager for the
      // matching style type, then inserts a fresh default style at index 0 and selects it.
      // parameterBindingSource_CurrentChanged later renames index 0 to the layer name.
      switch (this.LayerType)
      {
        case LayerTypes.GridBased:
          this.layerGroup = new LayerGroup("HDF Grid Based Layer");
          layerStyleBindingSource.DataSource = StyleManager.GetByStyleType(StyleManager.LayerStyleTypes.Mesh);
          layerStyleBindingSource.Insert(0, new GradientLayerStyle(this.layerGroup.LayerName, 0, 1));
          layerStyleBindingSource.Position = 0;
          break;
        case LayerTypes.Vectors:
          this.layerGroup = new LayerGroup("HDF Vector Based Layer");
          layerStyleBindingSource.DataSource = StyleManager.GetByStyleType(StyleManager.LayerStyleTypes.Lines);
          layerStyleBindingSource.Insert(0, new ArrowLayerStyle(0, 1));
          layerStyleBindingSource.Position = 0;
          break;
        case LayerTypes.Particles:
          this.layerGroup = new LayerGroup("HDF Particle Based Layer");
          layerStyleBindingSource.DataSource = StyleManager.GetByStyleType(StyleManager.LayerStyleTypes.Mesh);
          layerStyleBindingSource.Insert(0, new GradientLayerStyle(this.layerGroup.LayerName, 0, 1));
          layerStyleBindingSource.Position = 0;
          this.kryptonComboBoxMapping.Text = "";
          this.kryptonComboBoxMapping.Enabled = false;
          break;
        // The network default style has a base line width of 10 and sets WidthRenderOption to
        // Value.
        case LayerTypes.DrainageNetwork:
        {
          this.layerGroup = new LayerGroup("HDF Network Based Layer");
          this.kryptonComboBoxGeoDataSet.Enabled = false;
          this.kryptonComboBoxMapping.Enabled = false;
          layerStyleBindingSource.DataSource = StyleManager.GetByStyleType(StyleManager.LayerStyleTypes.Mesh);
          var a = new GradientLayerStyle(this.layerGroup.LayerName, 0, 1);
          a.BaseLineWidth = 10;
          a.WidthRenderOption = LayerStyle.WidthRenderOptions.Value;
          layerStyleBindingSource.Insert(0, a);
          layerStyleBindingSource.Position = 0;
        }
          break;
        case LayerTypes.DrainageNetworkVectores:
          this.layerGroup = new LayerGroup("HDF Network Vector Based Layer");
          this.kryptonComboBoxGeoDataSet.Enabled = false;
          this.kryptonComboBoxMapping.Enabled = false;
          layerStyleBindingSource.DataSource = StyleManager.GetByStyleType(StyleManager.LayerStyleTypes.Lines);
          layerStyleBindingSource.Insert(0, new ArrowLayerStyle(0, 1));
          layerStyleBindingSource.Position = 0;
          break;
        case LayerTypes.Polygons:
          this.layerGroup = new LayerGroup("HDF Polygon Based Layer");
          layerStyleBindingSource.DataSource = StyleManager.GetByStyleType(StyleManager.LayerStyleTypes.Mesh);
          layerStyleBindingSource.Insert(0, new GradientLayerStyle(this.layerGroup.LayerName, 0, 1));
          layerStyleBindingSource.Position = 0;
          this.kryptonComboBoxMapping.Text = "";
          this.kryptonComboBoxMapping.Enabled = false;
          break;
        default:
          break;
      }

      // Replaces the mapping list the root-group handler set with the file's full list. For 3D
      // grids it is replaced again below with MappingElements3D.
      kryptonComboBoxMapping.DataSource = HDFFile.MappingElements;


      // Placeholder layer for the data bindings. Its FileName is the chosen path.
      this.layer = new CalviNor.GIS.LayerManager.PresistableLayer(PresistableLayer.LayerTypes.MohidFile, this.layerGroup);
      this.layer.FileName = this.FileName;
      this.mOHIDLayerBindingSource.DataSource = this.layer;

      if (this.LayerType == LayerTypes.GridBased || this.LayerType == LayerTypes.Vectors)
      {
        var f = HDFFile as GridBasedHDFFile;
        // Without valid lat/lon the second data-set option is forced and locked, and no coordinate
        // system is set.
        if (!f.LatLonValid)
        {
          this.kryptonComboBoxGeoDataSet.SelectedIndex = 1;
          this.kryptonComboBoxGeoDataSet.Enabled = false;
          ucProjection1.SelectedCoordinateSystem = null;
        }
        if (f.Is3D)
        {
          // The layer spinner covers 1 to NumberOfLayers and starts at NumberOfLayers. 2D files
          // disable it.
          kryptonNumericUpDown1.Minimum = 1;
          kryptonNumericUpDown1.Maximum = f.NumberOfLayers;
          kryptonNumericUpDown1.Value = f.NumberOfLayers;
          this.kryptonComboBoxMapping.DataSource = HDFFile.MappingElements3D;
        }
        else
          kryptonNumericUpDown1.Enabled = false;

        // Checks the full grid size (IUB * JUB) against the license, whatever grid filter is
        // chosen later.
        licenseError = CalviNor.LicenseManager.LicenseManager.Instance.CheckNumberOfGridPoints(f.Grid.IUB * f.Grid.JUB);
      }
      else
      {
        kryptonNumericUpDown1.Enabled = false;
      }

      // Attached last, because the handler writes to layerGroup and to style index 0, which exist
      // only after the LayerType switch. The manual call names the layer after the parameter
      // selected now.
      this.parameterBindingSource.CurrentChanged += new EventHandler(parameterBindingSource_CurrentChanged);
      parameterBindingSource_CurrentChanged(null, null);
    }

    /// <summary>
    /// Runs on every root-group change and reloads HDFFile from that group, so the parameter,
    /// mapping, date and grid values all follow the latest selection. The limits already set on the
    /// date and grid controls are not reset here.
    /// </summary>
    void kryptonComboBox2_SelectedIndexChanged(object sender, EventArgs e)
    {

      Parameter param;
      Parameter param2;
      Parameter param3;
      switch (this.LayerType)
      {
        case LayerTypes.GridBased:
          // If the first parameter's name equals that resource text, selection moves to the
          // parameter ParameterManager returns for "velocity modulus".
          HDFFile = HDFFileHandler.LoadGridBasedHDFFile(FileName, rootGroup, true);
          this.parameterBindingSource.DataSource = this.HDFFile.ParameterInFile;
          if (this.parameterBindingSource.Current != null)
          {
            if (((Parameter) this.parameterBindingSource.Current).Name == Resources.DlgAddHDFPolygonLayer_DlgAddHDFPolygonLayer_Load_Error)
            {
              param = ParameterManager.Instance.GetByName("velocity modulus");
              this.parameterBindingSource.Position = this.parameterBindingSource.IndexOf(param);
            }
          }
          break;
        case LayerTypes.Vectors:
          // Vector layers list VectorParameterInFile. A first entry matching the baroclinic-force
          // resource text moves the selection to "velocity".
          HDFFile = HDFFileHandler.LoadGridBasedHDFFile(FileName, rootGroup, true);
          this.parameterBindingSource.DataSource = this.HDFFile.VectorParameterInFile;
          if (this.parameterBindingSource.Current != null)
          {
            if (((Parameter) this.parameterBindingSource.Current).Name == Resources.DlgAddHDFPolygonLayer_DlgAddHDFPolygonLayer_Load_BaroclinicForce)
            {
              param2 = ParameterManager.Instance.GetByName("velocity");
              this.parameterBindingSource.Position = this.parameterBindingSource.IndexOf(param2);
            }
          }
          break;
        case LayerTypes.Particles:
          HDFFile = HDFFileHandler.LoadParticleBasedHDFFile(FileName, rootGroup, true, true);
          this.parameterBindingSource.DataSource = this.HDFFile.ParameterInFile;
          break;
        case LayerTypes.DrainageNetwork:
          HDFFile = HDFFileHandler.LoadNetworkBasedHDFFile(FileName, rootGroup, true);
          this.parameterBindingSource.DataSource = this.HDFFile.ParameterInFile;
          // "channel flow" is selected only when the file contains it, otherwise the first
          // parameter stays selected.
          param3 = ParameterManager.Instance.GetByName("channel flow");
          if (this.parameterBindingSource.List.Contains(param3))
            this.parameterBindingSource.Position = this.parameterBindingSource.IndexOf(param3);
          break;
        case LayerTypes.DrainageNetworkVectores:
          HDFFile = HDFFileHandler.LoadNetworkBasedHDFFile(FileName, rootGroup, true);
          this.parameterBindingSource.DataSource = this.HDFFile.VectorParameterInFile;
          break;
        case LayerTypes.Polygons:
          HDFFile = HDFFileHandler.LoadPolygonBasedHDFFile(FileName, rootGroup, true);
          this.parameterBindingSource.DataSource = this.HDFFile.ParameterInFile;
          break;
        default:
          break;
      }

      // An empty list only warns. btnOK_Click then refuses to continue because Current is null.
      if (this.parameterBindingSource.Count == 0)
      {
        MessageBox.Show(Resources.DlgAddHDFPolygonLayer_kryptonComboBox2_SelectedIndexChanged_No_data_of_the_requested_kind_found, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }

      // The old mapping index is saved first, because assigning a new DataSource resets the
      // selection.
      var oldIndex = kryptonComboBoxMapping.SelectedIndex;
      if (rootGroup != "/Results")
      {
        //Mapping criteria can only exist if the selected group is "Results". Other group's names starts with "Water".
        kryptonComboBoxMapping.DataSource =
          HDFFile.MappingElements.Where(s => s.Contains("Water")).ToList();
      }
      else {
        kryptonComboBoxMapping.DataSource = HDFFile.MappingElements;
      }

      // The saved index is restored only if it still falls inside the new list. For example, index
      // 3 is kept only when at least 4 items remain.
      if (oldIndex >= 0 && oldIndex < kryptonComboBoxMapping.Items.Count)
        kryptonComboBoxMapping.SelectedIndex = oldIndex;
    }

    private void parameterBindingSource_CurrentChanged(object sender, EventArgs e)
    {
      if (this.parameterBindingSource.Current != null)
      {
        this.layerGroup.LayerName = System.IO.Path.GetFileNameWithoutExtension(HDFFile.Path) + " [" +
          ((Parameter) this.parameterBindingSource.Current).Name + "]";
        this.mOHIDLayerBindingSource.ResetBindings(false);
        var a = this.layerStyleBindingSource[0] as LayerStyle;
        a.Name = this.layerGroup.LayerName;
        this.layerStyleBindingSource.ResetBindings(false);
      }
    }
    #endregion

    protected override void btnOK_Click(object sender, EventArgs e)
    {
      // Setting DialogResult to None on each failure keeps the dialog open so the user can correct
      // the input.
      if (!string.IsNullOrEmpty(licenseError))
      {
        MessageBox.Show(licenseError, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return;
      }

      // Index 0 of the data-set combo means adaptive resolution. The mapping is null when nothing
      // is selected.
      string mapping = kryptonComboBoxMapping.SelectedItem as string;
      var useAdaptativeResolution = kryptonComboBoxGeoDataSet.SelectedIndex == 0 ? true : false;
      Parameter parameter = (Parameter)this.parameterBindingSource.Current;

      if (parameter == null)
      {
        MessageBox.Show(Resources.DlgAddHDFPolygonLayer_btnOK_Click_Invalid_Feature_,
          Resources.DlgAddHDFPolygonLayer_btnOK_Click_Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        DialogResult = System.Windows.Forms.DialogResult.None;
        return;
      }

      int? iMin = null, iMax = null, jMin = null, jMax = null;
      Grid clipGrid = null;
      DateTime? start = null, end = null;

      if (LayerType == LayerTypes.GridBased || LayerType == LayerTypes.Vectors)
      {
        // A checked time filter whose range holds no instants (after the skip step) stops here.
        // verifyTimeInstants has already shown the message.
        if (kryptonCheckBoxTimeFilter.Checked && !verifyTimeInstants())
        {
          this.DialogResult = DialogResult.None;
          return;
        }
        // Unchecked filters pass null for dates and grid bounds, so the factory receives no time
        // or grid limits.
        start = (kryptonCheckBoxTimeFilter.Checked) ? (DateTime?)kryptonStartDate.Value : null;
        end = (kryptonCheckBoxTimeFilter.Checked) ? (DateTime?)kryptonEndDate.Value : null;
        iMin = (kryptonCheckBoxGridFilter.Checked) ? Convert.ToInt32(kryptonNumericUpDownIMin.Value) : (int?)null;
        iMax = (kryptonCheckBoxGridFilter.Checked) ? Convert.ToInt32(kryptonNumericUpDownIMax.Value) : (int?)null;
        jMin = (kryptonCheckBoxGridFilter.Checked) ? Convert.ToInt32(kryptonNumericUpDownJMin.Value) : (int?)null;
        jMax = (kryptonCheckBoxGridFilter.Checked) ? Convert.ToInt32(kryptonNumericUpDownJMax.Value) : (int?)null;

        if (iMin.HasValue && iMax.HasValue && jMin.HasValue && jMax.HasValue)
        {
          var f = HDFFile as GridBasedHDFFile;
          clipGrid = (kryptonCheckBoxGridFilter.Checked) ? f.Grid.ClipGrid(iMin.Value - 1, iMax.Value - 1, jMin.Value - 1, jMax.Value - 1): null;
        }

        // The 1200 MB limit applies only to 32-bit processes and uses estimatedMemoryUsage, which
        // includes the current working set.
        if (!Environment.Is64BitProcess && estimatedMemoryUsage > 1200)
        {
          MessageBox.Show("Running a 32bit version of MOHID Studio.\nThere is not enough memory to load this layer.\nPlease filter by time and/or by grid to reduce memory usage.\nYou can also close this dialog and remove other layers first.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
          DialogResult = System.Windows.Forms.DialogResult.None;
          return;
        }
      }

      try
      {
        // Each branch builds the layer with the factory for its type and records the file under
        // the matching recent-file subtype. Any exception from the factory is shown to the user
        // and keeps the dialog open.
        switch (this.LayerType)
        {
          case LayerTypes.GridBased:
            layer = LayerFactory.HDFCollection(HDFFile.Path, parameter.Name,
                      mapping, (int)kryptonNumericUpDown1.Value, useAdaptativeResolution,
                      layerStyleBindingSource.Current as LayerStyle, rootGroup, start, end, Convert.ToInt32(kryptonNumericUpDownSkipStep.Value), clipGrid);
            RecentFileManager.Instance.AddFile(HDFFile.Path, FileTypes.HDF, FileSubTypes.HDFPropertyLayer);
            break;
          case LayerTypes.Vectors:
            layer = LayerFactory.HDFVectorCollection(HDFFile.Path, parameter.Name,
                      mapping, (int)kryptonNumericUpDown1.Value, useAdaptativeResolution,
                      layerStyleBindingSource.Current as LayerStyle, rootGroup, start, end, Convert.ToInt32(kryptonNumericUpDownSkipStep.Value), clipGrid);
            RecentFileManager.Instance.AddFile(HDFFile.Path, FileTypes.HDF, FileSubTypes.HDFVectorLayer);
            break;
          case LayerTypes.Particles:
            // The particle factory gets the chosen coordinate system as a Proj4 string, or an
            // empty string when none is chosen.
            layer = LayerFactory.HDFParticleCollection(HDFFile.Path, parameter.Name,
                      useAdaptativeResolution,
                      layerStyleBindingSource.Current as LayerStyle, rootGroup, this.ucProjection1.SelectedCoordinateSystem == null ? string.Empty : this.ucProjection1.SelectedCoordinateSystem.ToProj4String());
            RecentFileManager.Instance.AddFile(HDFFile.Path, FileTypes.HDF, FileSubTypes.HDFParticles);
            break;
          case LayerTypes.DrainageNetwork:
            // The network factory is passed true where other factories take
            // useAdaptativeResolution.
            layer = LayerFactory.HDFNetworkCollection(HDFFile.Path, parameter.Name, mapping, 
              true, layerStyleBindingSource.Current as LayerStyle, rootGroup);
            RecentFileManager.Instance.AddFile(HDFFile.Path, FileTypes.HDF, FileSubTypes.HDFNetwork);
            break;
          case LayerTypes.DrainageNetworkVectores:
            layer = LayerFactory.HDFNetworkVectorCollection(HDFFile.Path, parameter.Name,
                      useAdaptativeResolution,
                      layerStyleBindingSource.Current as LayerStyle, rootGroup);
            RecentFileManager.Instance.AddFile(HDFFile.Path, FileTypes.HDF, FileSubTypes.HDFNetworkVectors);
            break;
          case LayerTypes.Polygons:
            layer = LayerFactory.HDFPolygonCollection(HDFFile.Path, parameter.Name,
                      layerStyleBindingSource.Current as LayerStyle, rootGroup);
            RecentFileManager.Instance.AddFile(HDFFile.Path, FileTypes.HDF, FileSubTypes.HDFPolygons);
            break;
          default:
            break;
        }
      }
      catch (Exception ex)
      {
        MessageBox.Show("Unable to load file\n" + ex.Message, "Error",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
        DialogResult = System.Windows.Forms.DialogResult.None;
        return;
      }

      // The projection is stored on the persistable layer as Proj4 text. An empty string means no
      // coordinate system was chosen.
      if (ucProjection1.SelectedCoordinateSystem != null)
        layer.ProjectionInfoString = ucProjection1.SelectedCoordinateSystem.ToProj4String();
      else
        layer.ProjectionInfoString = string.Empty;

      // The user's text box entry overrides the name the factory gave, on both the wrapper and the
      // inner layer. The duplicate check below uses that same text.
      layer.LayerName = kryptonTextBoxLayerName.Text;
      layer.Layer.LayerName = kryptonTextBoxLayerName.Text;

      if (kryptonCheckBoxTimeFilter.Checked || kryptonCheckBoxGridFilter.Checked)
      {
        // Any time or grid filter marks the layer as temporary.
        layer.TemporaryLayer = true;
      }
      // On a duplicate name the layer is not inserted, a warning is shown, and the dialog stays
      // open.
      if (this.LayerManager.GetLayerByName(layer.Layer.LayerName) == null)
      {
        layer.FileName = HDFFile.Path;
        this.LayerManager.InsertTopLayer(layer);
      }
      else
      {
        MessageBox.Show(Resources.DlgAddHDFPolygonLayer_btnOK_Click_A_layer_with_the_same_name_does_already_exists, Resources.DlgAddHDFPolygonLayer_btnOK_Click_Add_Layer, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        DialogResult = System.Windows.Forms.DialogResult.None;
        return;
      }

      // The base handler runs only after the layer has been inserted.
      base.btnOK_Click(sender, e);
    }

    /// <summary>
    /// Detaches every handler the dialog attached and disposes HDFFile if it implements
    /// IDisposable. Removing a handler that was never attached does nothing, so this also runs
    /// safely after an early close in Load.
    /// </summary>
    protected override void GenericForm_FormClosing(object sender, FormClosingEventArgs e)
    {
      if (this.LayerType == LayerTypes.GridBased || this.LayerType == LayerTypes.Vectors)
      {
        RemoveGridUpdateEvents();
        RemoveDateUpdateEvents();
        kryptonCheckBoxGridFilter.CheckedChanged -= new EventHandler(kryptonCheckBoxGridFilter_CheckedChanged);
        kryptonCheckBoxTimeFilter.CheckedChanged -= new EventHandler(kryptonCheckBoxTimeFilter_CheckedChanged);
      }


      if (HDFFile != null && HDFFile is System.IDisposable)
      {
        ((System.IDisposable)HDFFile).Dispose();
      }

      kryptonComboBox2.SelectedIndexChanged -= new EventHandler(kryptonComboBox2_SelectedIndexChanged);
      parameterBindingSource.CurrentChanged -= new EventHandler(parameterBindingSource_CurrentChanged);
      base.GenericForm_FormClosing(sender, e);
    }

    #region Time Filter functionality

    /// <summary>
    /// Each toggle first resets both pickers to the file's full instant range. Unchecking also
    /// returns the memory estimate to the unfiltered file.
    /// </summary>
    void kryptonCheckBoxTimeFilter_CheckedChanged(object sender, EventArgs e)
    {
      ResetDateCounter();
      if (kryptonCheckBoxTimeFilter.Checked)
      {
        kryptonStartDate.Enabled = true;
        kryptonEndDate.Enabled = true;
        kryptonNumericUpDownSkipStep.Enabled = true;
      }
      else
      {
        kryptonStartDate.Enabled = false;
        kryptonEndDate.Enabled = false;
        kryptonNumericUpDownSkipStep.Enabled = false;
        ResetMemoryEstimate();
      }
    }

    /// <summary>
    /// Bounds are set before values so the values fall inside them. The date handlers are detached
    /// meanwhile so the reset does not trigger a recount and a possible "no results" message.
    /// </summary>
    private void ResetDateCounter()
    {
      kryptonStartDate.MinDate = HDFFile.StartInstant;
      kryptonStartDate.MaxDate = HDFFile.FinalInstant;
      kryptonEndDate.MinDate = HDFFile.StartInstant;
      kryptonEndDate.MaxDate = HDFFile.FinalInstant;
      RemoveDateUpdateEvents();
      kryptonStartDate.Value = HDFFile.StartInstant;
      kryptonEndDate.Value = HDFFile.FinalInstant;
      AddDateUpdateEvents();
    }

    private void AddDateUpdateEvents()
    {
      kryptonStartDate.ValueChanged += new EventHandler(kryptonDate_ValueChanged);
      kryptonEndDate.ValueChanged += new EventHandler(kryptonDate_ValueChanged);
      kryptonNumericUpDownSkipStep.ValueChanged += new EventHandler(kryptonDate_ValueChanged);
    }

    private void RemoveDateUpdateEvents()
    {
      kryptonStartDate.ValueChanged -= new EventHandler(kryptonDate_ValueChanged);
      kryptonEndDate.ValueChanged -= new EventHandler(kryptonDate_ValueChanged);
      kryptonNumericUpDownSkipStep.ValueChanged -= new EventHandler(kryptonDate_ValueChanged);
    }

    /// <summary>
    /// Counts the file instants within start to end inclusive and divides by the skip step.
    /// Convert.ToInt32 rounds the decimal to the nearest integer, with halves going to the even
    /// number. For example, 11 instants with step 4 gives 2.75, so 3; 10 with step 4 gives 2.5, so
    /// 2; 1 with step 3 gives 0.33, so 0, which shows the error and returns false. numberOfInstants
    /// is overwritten either way.
    /// </summary>
    private bool verifyTimeInstants()
    {
      DateTime start = kryptonStartDate.Value;
      DateTime end = kryptonEndDate.Value;
      numberOfInstants = Convert.ToInt32(HDFFile.Instants.Count(x => x.CompareTo(start) >= 0 && x.CompareTo(end) <= 0) / kryptonNumericUpDownSkipStep.Value);

      if (numberOfInstants == 0)
      {
        MessageBox.Show("There are no results in the selected dates\n Please provide a broader range of dates",
          "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        return false;
      }

      return true;
    }

    /// <summary>
    /// Keeps start no later than end by capping the start picker at the end value and flooring the
    /// end picker at the start value. It then recounts instants, which may show the no-results
    /// message, and refreshes the memory estimate.
    /// </summary>
    void kryptonDate_ValueChanged(object sender, EventArgs e)
    {
      kryptonStartDate.MinDate = HDFFile.StartInstant;
      kryptonStartDate.MaxDate = kryptonEndDate.Value;
      kryptonEndDate.MinDate = kryptonStartDate.Value;
      kryptonEndDate.MaxDate = HDFFile.FinalInstant;
      verifyTimeInstants();
      UpdateMemoryUse();
    }
    #endregion

    #region Memory Usage updater

    /// <summary>
    /// Forces a full collection with one-time large-object-heap compaction, then refreshes the
    /// process so WorkingSet64 reflects memory actually in use. The layer estimate is instants ×
    /// cells × 9 bytes for grids and × 17 for vectors; other types add nothing. For example, 100
    /// instants × 10000 cells × 9 = 9,000,000 bytes, and integer division by 1024 twice gives 8 MB
    /// (17 bytes per cell gives 16 MB).
    /// </summary>
    private void UpdateMemoryUse()
    {
      GCSettings.LargeObjectHeapCompactionMode = GCLargeObjectHeapCompactionMode.CompactOnce;
      GC.Collect(); GC.WaitForPendingFinalizers(); GC.Collect();
      currentProcess.Refresh();
      long estimatedLayerFactory = 0;
      if (LayerType == LayerTypes.GridBased)
      {
        estimatedLayerFactory = numberOfInstants * numberOfCells * 9; //9 Bytes = 1 byte for time + 8 bytes for value.
      }
      else if (LayerType == LayerTypes.Vectors)
      {
        estimatedLayerFactory = numberOfInstants * numberOfCells * 17; //17 Bytes = 1 byte for time + 8 bytes for U + 8 bytes for V.
      }
      estimatedMemoryUsage = (currentProcess.WorkingSet64 + estimatedLayerFactory) / 1024 / 1024;
      estimatedLayerMemoryUsage = estimatedLayerFactory / 1024 / 1024;
      // The grid filter adds cells × 16 bytes. For example, 10000 cells gives 160000 bytes, which
      // truncates to 0 MB, so small grids add nothing.
      if (kryptonCheckBoxGridFilter.Checked)
      {
        estimatedMemoryUsage += numberOfCells * 16 / 1024 / 1024; //16 Bytes: 2 integers for IJ ranking
        estimatedLayerMemoryUsage += numberOfCells * 16 / 1024 / 1024; //16 Bytes: 2 integers for IJ ranking
      }
      kryptonLabelMemoryUse.Values.Text = "Approximated Memory Usage for Layer: " + estimatedLayerMemoryUsage + " Mb";

    }
    #endregion

    #region Grid Filter functionality

    /// <summary>
    /// Each toggle first resets the four spinners to the whole grid. Unchecking also returns the
    /// estimate to the full grid and all instants.
    /// </summary>
    void kryptonCheckBoxGridFilter_CheckedChanged(object sender, EventArgs e)
    {
      ResetGridCounter();
      if (kryptonCheckBoxGridFilter.Checked)
      {
        kryptonNumericUpDownJMin.Enabled = true;
        kryptonNumericUpDownJMax.Enabled = true;
        kryptonNumericUpDownIMin.Enabled = true;
        kryptonNumericUpDownIMax.Enabled = true;
      }
      else
      {
        kryptonNumericUpDownJMin.Enabled = false;
        kryptonNumericUpDownJMax.Enabled = false;
        kryptonNumericUpDownIMin.Enabled = false;
        kryptonNumericUpDownIMax.Enabled = false;
        ResetMemoryEstimate();
      }
    }

    /// <summary>
    /// Unfiltered counts: every instant in the file and IUB × JUB cells.
    /// </summary>
    private void ResetMemoryEstimate()
    {
      var f = HDFFile as GridBasedHDFFile;
      numberOfInstants = HDFFile.Instants.Count;
      numberOfCells = f.Grid.IUB * f.Grid.JUB;
      UpdateMemoryUse();
    }

    /// <summary>
    /// The handlers are detached so that setting bounds and values does not run
    /// kryptonGrid_ValueChanged midway. The spinners then show the full grid from lower bound + 1
    /// to upper bound. For example, JLB = 0 and JUB = 50 gives 1 to 50.
    /// </summary>
    private void ResetGridCounter()
    {
      var f = HDFFile as GridBasedHDFFile;
      RemoveGridUpdateEvents();

      kryptonNumericUpDownJMin.Minimum = f.Grid.JLB + 1;
      kryptonNumericUpDownJMin.Maximum = f.Grid.JUB;
      kryptonNumericUpDownJMax.Minimum = f.Grid.JLB + 1;
      kryptonNumericUpDownJMax.Maximum = f.Grid.JUB;
      kryptonNumericUpDownIMin.Minimum = f.Grid.ILB + 1;
      kryptonNumericUpDownIMin.Maximum = f.Grid.IUB;
      kryptonNumericUpDownIMin.Minimum = f.Grid.ILB + 1;
      kryptonNumericUpDownIMax.Maximum = f.Grid.IUB;
      kryptonNumericUpDownJMin.Value = f.Grid.JLB + 1;
      kryptonNumericUpDownJMax.Value = f.Grid.JUB;
      kryptonNumericUpDownIMin.Value = f.Grid.ILB + 1;
      kryptonNumericUpDownIMax.Value = f.Grid.IUB;

      AddGridUpdateEvents();
    }

    private void AddGridUpdateEvents()
    {
      this.kryptonNumericUpDownJMin.ValueChanged += new EventHandler(kryptonGrid_ValueChanged);
      this.kryptonNumericUpDownJMax.ValueChanged += new EventHandler(kryptonGrid_ValueChanged);
      this.kryptonNumericUpDownIMin.ValueChanged += new EventHandler(kryptonGrid_ValueChanged);
      this.kryptonNumericUpDownIMax.ValueChanged += new EventHandler(kryptonGrid_ValueChanged);
    }
    private void RemoveGridUpdateEvents()
    {
      this.kryptonNumericUpDownJMin.ValueChanged -= new EventHandler(kryptonGrid_ValueChanged);
      this.kryptonNumericUpDownJMax.ValueChanged -= new EventHandler(kryptonGrid_ValueChanged);
      this.kryptonNumericUpDownIMin.ValueChanged -= new EventHandler(kryptonGrid_ValueChanged);
      this.kryptonNumericUpDownIMax.ValueChanged -= new EventHandler(kryptonGrid_ValueChanged);
    }

    /// <summary>
    /// Keeps each minimum below its maximum by bounding one spinner with the other's value. For
    /// example, with JLB = 0, JUB = 50, JMin = 1 and JMax = 50: JMin may run 1 to max(49, 2) = 49,
    /// and JMax may run min(2, 49) = 2 to 50. The cell count then becomes the inclusive span
    /// product, for example I 1–10 and J 1–20 gives 10 × 20 = 200.
    /// </summary>
    void kryptonGrid_ValueChanged(object sender, EventArgs e)
    {
      var f = HDFFile as GridBasedHDFFile;
      kryptonNumericUpDownJMin.Minimum = f.Grid.JLB + 1;
      kryptonNumericUpDownJMin.Maximum = Math.Max(kryptonNumericUpDownJMax.Value - 1, kryptonNumericUpDownJMin.Minimum + 1);
      kryptonNumericUpDownJMax.Minimum = Math.Min(kryptonNumericUpDownJMin.Value + 1, kryptonNumericUpDownJMax.Maximum - 1);
      kryptonNumericUpDownJMax.Maximum = f.Grid.JUB;
      kryptonNumericUpDownIMin.Minimum = f.Grid.ILB + 1;
      kryptonNumericUpDownIMin.Maximum = Math.Max(kryptonNumericUpDownIMax.Value - 1, kryptonNumericUpDownIMin.Minimum + 1);
      kryptonNumericUpDownIMax.Minimum = Math.Min(kryptonNumericUpDownIMin.Value + 1, kryptonNumericUpDownIMax.Maximum - 1);
      kryptonNumericUpDownIMax.Maximum = f.Grid.IUB;
      numberOfCells = Convert.ToInt32(kryptonNumericUpDownIMax.Value - kryptonNumericUpDownIMin.Value + 1) *
                      Convert.ToInt32(kryptonNumericUpDownJMax.Value - kryptonNumericUpDownJMin.Value + 1);
      UpdateMemoryUse();
    }
    #endregion

    #endregion
  }
}
