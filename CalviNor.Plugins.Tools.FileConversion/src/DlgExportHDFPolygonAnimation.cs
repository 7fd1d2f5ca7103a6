/*
 * Lets the user pick a loaded HDF polygon animation layer, choose some of its time instants and
 * write each one to a KML file or shapefile, or all of them to a single KML file. The constructor
 * stores the layer manager, export type and default directory, and the Load handler reads them to
 * set up the controls and bind the layer list. When the current layer changes, the instant grid is
 * refilled with the GridData of each sub-layer, and the export handler later reads the selected
 * rows. On export, the radio buttons become KML altitude settings, the layer's HDF file is opened
 * to read bathymetry, and the files are written under the destination directory using the name box
 * as the base file name.
 */
#pragma warning disable 1591

namespace CalviNor.Plugins.Tools.FileConversion
{
    using CalviNor.GIS.LayerManager;
    using CalviNor.Shared.Business;
    using CalviNor.Shared.Domain;
    using CalviNor.Utils;
    using CalviNor.Utils.HDF;
    using Generic.UI.Controls;
    using SharpMap.Layers;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// A Dialog for exporting HDF animation with polygon values
    /// </summary>
    public class DlgExportHDFPolygonAnimation : GenericForm
    {
        /// <summary>
        /// For ShapeFile the Z coordinate options group is disabled and the single-KML checkbox
        /// hidden, because the shapefile branch of the export handler ignores altitude settings. If
        /// no layer of the required type is loaded, an error is shown and the form closes from
        /// inside Load.
        /// </summary>
        private void DlgExportHDFPolygonAnimation_Load(object sender, EventArgs e)
        {
            switch (ExportType)
            {
                case ExportTypes.ShapeFile:
                    kryptonHeaderGroup2.Enabled = false;
                    HeaderText = CalviNor.Plugins.Tools.FileConversion.Properties.Resources.DlgExportHDFPolygonAnimation_DlgExportHDFPolygonAnimation_Load_Export_HDF_to_Shapefile;
                    kryptonCheckBoxSingleKmlFile.Visible = false;
                    break;
                case ExportTypes.KML:
                    HeaderText = CalviNor.Plugins.Tools.FileConversion.Properties.Resources.DlgExportHDFPolygonAnimation_DlgExportHDFPolygonAnimation_Load_Export_HDF_to_KML;
                    break;
            }

            kryptonTextBox2.Text = this.DefaultDirectory;
            // The binding source feeds the layer combo box, and its Current item decides which
            // animation's instants are listed.
            presistableLayerBindingSource.DataSource = this.LayerManager.GetLayerByType(CalviNor.GIS.LayerManager.PresistableLayer.LayerTypes.HDFPolygonAnimation);
            presistableLayerBindingSource.CurrentChanged += new EventHandler(presistableLayerBindingSource_CurrentChanged);
            // Called by hand because the handler is attached only after DataSource was assigned,
            // so the first current layer raised no event that this handler could catch.
            presistableLayerBindingSource_CurrentChanged(sender, e);

            // FullRowSelect makes a click on a cell select its row, so SelectedRows, which both
            // the Export button state and the export loop depend on, is filled.
            gridDataKryptonDataGridView.SelectionChanged += new EventHandler(gridDataKryptonDataGridView_SelectionChanged);
            gridDataKryptonDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // Checked after wiring, so the handlers exist even on a form that is about to close.
            if (presistableLayerBindingSource.Count == 0)
            {
                MessageBox.Show(CalviNor.Plugins.Tools.FileConversion.Properties.Resources.DlgExportHDFPolygonAnimation_DlgExportHDFPolygonAnimation_Load_No_HDF_Polygon_Layer_loaded_, CalviNor.Plugins.Tools.FileConversion.Properties.Resources.DlgExportHDFPolygonAnimation_DlgExportHDFPolygonAnimation_Load_Information, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
            }
        }

        /// <summary>
        /// Gets or sets ExportType.
        /// </summary>
        public ExportTypes ExportType
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets LayerManager.
        /// </summary>
        public LayerManager LayerManager
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets DefaultDirectory.
        /// </summary>
        public string DefaultDirectory
        {
            get;
            set;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DlgExportHDFPolygonAnimation" /> class.
        /// </summary>
        /// <param name="layerManager">
        /// The layer manager.
        /// </param>
        /// <param name="exportType">
        /// The export type.
        /// </param>
        /// <param name="defaultDirectory">
        /// The default directory.
        /// </param>
        public DlgExportHDFPolygonAnimation(LayerManager layerManager, ExportTypes exportType, string defaultDirectory)
        {
            // InitializeComponent must run first so the controls exist before Load reads the
            // properties set below.
            this.InitializeComponent();
            this.CreateScope = false;
            this.ShowBtnOkCancel = false;
            this.LayerManager = layerManager;
            this.ExportType = exportType;
            this.DefaultDirectory = defaultDirectory;
        }

        /// <summary>
        /// The export types.
        /// </summary>
        public enum ExportTypes
        {
            /// <summary>
            /// The shape file.
            /// </summary>
            ShapeFile,

            /// <summary>
            /// The kml.
            /// </summary>
            KML
        }

        /// <summary>
        /// Export starts disabled in the designer and is enabled only while at least one instant
        /// row is selected, so the export handler normally has rows to write.
        /// </summary>
        private void gridDataKryptonDataGridView_SelectionChanged(object sender, EventArgs e)
        {
            if (gridDataKryptonDataGridView.SelectedRows.Count > 0)
            {
                kryptonButtonExport.Enabled = true;
            }
            else
            {
                kryptonButtonExport.Enabled = false;
            }
        }

        /// <summary>
        /// The casts require the layer to be an HDFGridDataAnimation whose sub-layers are all
        /// FastGridDataLayer; any other type throws InvalidCastException. Rows follow the order of
        /// the animation's Layers. The parameter name is copied into the name box, which becomes
        /// the base file name. A null Current, as with an empty layer list, clears both the grid
        /// and the name.
        /// </summary>
        private void presistableLayerBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            if (presistableLayerBindingSource.Current != null)
            {
                PresistableLayer presistableLayer = presistableLayerBindingSource.Current as PresistableLayer;
                HDFGridDataAnimation hDFGridDataAnimation = (HDFGridDataAnimation)presistableLayer.Layer;
                IList<GridData> griddataList = new List<GridData>();
                foreach (Layer lay in hDFGridDataAnimation.Layers)
                {
                    FastGridDataLayer flay = (FastGridDataLayer)lay;
                    griddataList.Add(flay.GridData);
                }
                gridDataBindingSource.DataSource = griddataList;
                // A new list instance was assigned, so the grid is told to re-read its rows; false
                // means the schema is unchanged.
                gridDataBindingSource.ResetBindings(false);

                kryptonTextBox3.Text = hDFGridDataAnimation.ParameterName;
            }
            else
            {
                gridDataBindingSource.Clear();
                kryptonTextBox3.Text = "";
            }
        }

        /// <summary>
        /// Runs in fixed order: validate the destination, read the altitude settings, load
        /// bathymetry from the HDF file, then write the files inside a try so that any failure ends
        /// in one error message and the progress display is always closed.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            PresistableLayer presistableLayer = presistableLayerBindingSource.Current as PresistableLayer;
            HDFGridDataAnimation hDFGridDataAnimation = (HDFGridDataAnimation)presistableLayer.Layer;

            // Directory.Exists returns false for an empty string, so an empty destination also
            // stops here.
            if (!Directory.Exists(kryptonTextBox2.Text))
            {
                MessageBox.Show(CalviNor.Plugins.Tools.FileConversion.Properties.Resources.DlgExportHDFPolygonAnimation_button1_Click_Specified_directory_does_not_exist_, CalviNor.Plugins.Tools.FileConversion.Properties.Resources.DlgExportHDFPolygonAnimation_button1_Click_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (string.IsNullOrEmpty(kryptonTextBox2.Text))
            {
                MessageBox.Show(CalviNor.Plugins.Tools.FileConversion.Properties.Resources.DlgExportHDFPolygonAnimation_button1_Click_No_file_name_given_, CalviNor.Plugins.Tools.FileConversion.Properties.Resources.DlgExportHDFPolygonAnimation_button1_Click_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Clamped to Ground is checked in the designer, so one of the three modes is normally
            // set; the exception covers the case where none is.
            KMLConverter.AltitudeModes altitudeMode;
            if (kryptonRadioButtonClampedToGround.Checked)
            {
                altitudeMode = KMLConverter.AltitudeModes.ScClampToGround;
            }
            else if (kryptonRadioButtonRelativeToGround.Checked)
            {
                altitudeMode = KMLConverter.AltitudeModes.ScRelativeToGround;
            }
            else if (kryptonRadioButtonAbsolute.Checked)
            {
                altitudeMode = KMLConverter.AltitudeModes.ScAbsolute;
            }
            else
            {
                throw new NotImplementedException("Invalid altitude mode");
            }

            // The calculation is read only for Absolute and Relative modes; for Clamped, or if no
            // sub-option is checked, it keeps the enum's default. Fixed Value is checked in the
            // designer.
            KMLConverter.AltitudeCalculation altitudeCalculation = default(KMLConverter.AltitudeCalculation);
            if (altitudeMode == KMLConverter.AltitudeModes.ScAbsolute || altitudeMode == KMLConverter.AltitudeModes.ScRelativeToGround)
            {
                if (kryptonRadioButtonFixedValue.Checked)
                {
                    altitudeCalculation = KMLConverter.AltitudeCalculation.ScFixedAltitude;
                }
                else if (kryptonRadioButtonLayerValue.Checked)
                {
                    altitudeCalculation = KMLConverter.AltitudeCalculation.ScLayerValue;
                }
                else if (kryptonRadioButtonLayerValueAndDTM.Checked)
                {
                    altitudeCalculation = KMLConverter.AltitudeCalculation.ScLayerValueAndDTM;
                }
            }

           
            // Bathymetry is read for both export types, so a file without /Grid/Bathymetry stops a
            // shapefile export as well.
            GridData bathymetry = null;
            // The using block disposes the file handle once the bathymetry grid has been read,
            // including on the early return below.
            using (var file = HDFFileHandler.LoadGridBasedHDFFile(hDFGridDataAnimation.FileName, "/Results", true))
            {
                // Locking on the HDFReader type object serializes this check with any other code
                // that locks on the same object; leaving by return releases the lock.
                lock (typeof(HDFReader))
                {
                    HDFReader hdfReader = file.GetReader(hDFGridDataAnimation.FileName);
                    if (!hdfReader.CheckIfDataSetExists("/Grid/Bathymetry"))
                    {
                        MessageBox.Show("The selected HDF has no bathymetry info and can not be converted to KML.\n Please select another HDF file with Bathymetry", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                // Waternivå / watertable
                bathymetry = file.GetGridData(
                    "Grid/Bathymetry",
                    file.MappingElements.Where(s => s.ToLower().StartsWith("water") || s.ToLower().StartsWith("basin")).First(),
                    0); 
            }               

            try
            {
                // The progress range is the number of selected rows.
                StartProgress(gridDataKryptonDataGridView.SelectedRows.Count);
                // This list is used only by the single-file branch; the per-file branch reads the
                // selected rows again.
                IList<GridData> exportGridList = new List<GridData>();
                foreach (DataGridViewRow row in gridDataKryptonDataGridView.SelectedRows)
                {
                    exportGridList.Add(row.DataBoundItem as GridData);
                }

                // A single file is written only for KML; the checkbox is hidden for shapefiles,
                // and this test also ignores it if it was left checked.
                if (kryptonCheckBoxSingleKmlFile.Checked && ExportType == ExportTypes.KML)
                {
                    // Destination "C:\out" with name "Depth" gives "C:\out\Depth.kml".
                    string path = Path.Combine(kryptonTextBox2.Text, kryptonTextBox3.Text + ".kml");
                    KMLConverter.WriteGridDataToKMLInSingleFile(path,
                      exportGridList,
                      altitudeMode, altitudeCalculation, EnterData.ConvertToDouble(kryptonTextBox1.Text), bathymetry, presistableLayer);
                }
                else
                {
                    foreach (DataGridViewRow row in gridDataKryptonDataGridView.SelectedRows)
                    {
                        GridData exportgriddata = row.DataBoundItem as GridData;
                        // Each instant gets its own file named name, underscore, an 8-digit date,
                        // underscore, a 6-digit time, then ".kml". Instant.Value throws on a null
                        // instant, which the catch reports as a failed export. Files follow
                        // SelectedRows order.
                        string path = Path.Combine(kryptonTextBox2.Text, kryptonTextBox3.Text + "_" + exportgriddata.Instant.Value.ToString("yyyyMMdd_HHmmss") + ".kml");
                        if (ExportType == ExportTypes.KML)
                        {
                            // The per-file writer gets only the layer style, while the single-file
                            // writer gets the whole layer.
                            KMLConverter.WriteGridDataToKML(path, 
                                exportgriddata,
                                altitudeMode, altitudeCalculation, EnterData.ConvertToDouble(kryptonTextBox1.Text), bathymetry, presistableLayer.LayerStyle);
                        }
                        else
                        {
                            // The shapefile path comes from the KML path, and Replace changes
                            // every ".kml" in it, including any in the directory or base name. The
                            // full double range is passed as the two bounds.
                            ShapefileHandler.WriteGridDataToShapeFile(path.Replace(".kml", ".shp"), exportgriddata, double.MinValue, double.MaxValue);
                        }
                    }
                    PerformProgress();
                }
                // Shown only when every file was written without an exception.
                MessageBox.Show(CalviNor.Plugins.Tools.FileConversion.Properties.Resources.DlgExportHDFPolygonAnimation_button1_Click_Files_exported_, CalviNor.Plugins.Tools.FileConversion.Properties.Resources.DlgExportHDFPolygonAnimation_button1_Click_File_Export, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception)
            {
                MessageBox.Show(CalviNor.Plugins.Tools.FileConversion.Properties.Resources.DlgExportHDFPolygonAnimation_button1_Click_File_export_failed_, CalviNor.Plugins.Tools.FileConversion.Properties.Resources.DlgExportHDFPolygonAnimation_button1_Click_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                EndProgress();
            }

        }

        /// <summary>
        /// The browser opens at the current destination, and the text changes only when the user
        /// confirms with OK.
        /// </summary>
        private void kryptonButton3_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.SelectedPath = kryptonTextBox2.Text;
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                kryptonTextBox2.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        /// <summary>
        /// This handler and the two below together keep the relative/absolute options group enabled
        /// only while Clamped to Ground is not selected.
        /// </summary>
        private void kryptonRadioButtonAbsolute_CheckedChanged(object sender, EventArgs e)
        {
            kryptonHeaderGroupAbsoluteValue.Enabled = kryptonRadioButtonAbsolute.Checked;
        }

        private void kryptonRadioButtonRelativeToGround_CheckedChanged(object sender, EventArgs e)
        {
            kryptonHeaderGroupAbsoluteValue.Enabled = kryptonRadioButtonRelativeToGround.Checked;
        }

        private void kryptonRadioButtonClampedToGround_CheckedChanged(object sender, EventArgs e)
        {
            kryptonHeaderGroupAbsoluteValue.Enabled = !kryptonRadioButtonClampedToGround.Checked;
        }

        #region Internal handling (No need for IntelliSense comments)

        /// <summary>
        /// Releases all resources used by this Form.
        /// </summary>
        /// <param name="disposing">
        /// True to release both managed and unmanaged resources; false to release only unmanaged resources.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // The components container holds the two binding sources created with it in
            // InitializeComponent.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initializes the GUI components of this Form.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            this.presistableLayerBindingSource = new BindingSource(this.components);
            this.presistableLayerKryptonComboBox = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.saveFileDialog1 = new SaveFileDialog();
            this.kryptonHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.gridDataKryptonDataGridView = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.instantDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.gridDataBindingSource = new BindingSource(this.components);
            this.folderBrowserDialog1 = new FolderBrowserDialog();
            this.kryptonButtonExport = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonHeaderGroup2 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonRadioButtonRelativeToGround = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.kryptonHeaderGroupAbsoluteValue = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonRadioButtonLayerValueAndDTM = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.kryptonTextBox1 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonRadioButtonLayerValue = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.kryptonRadioButtonFixedValue = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.kryptonRadioButtonAbsolute = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.kryptonRadioButtonClampedToGround = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.kryptonHeaderGroup3 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonCheckBoxSingleKmlFile = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonTextBox3 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel6 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonButton3 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonTextBox2 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.presistableLayerBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.presistableLayerKryptonComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).BeginInit();
            this.kryptonHeaderGroup1.Panel.SuspendLayout();
            this.kryptonHeaderGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDataKryptonDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridDataBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2.Panel)).BeginInit();
            this.kryptonHeaderGroup2.Panel.SuspendLayout();
            this.kryptonHeaderGroup2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupAbsoluteValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupAbsoluteValue.Panel)).BeginInit();
            this.kryptonHeaderGroupAbsoluteValue.Panel.SuspendLayout();
            this.kryptonHeaderGroupAbsoluteValue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3.Panel)).BeginInit();
            this.kryptonHeaderGroup3.Panel.SuspendLayout();
            this.kryptonHeaderGroup3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.kryptonHeaderGroup3);
            this.panel1.Controls.Add(this.kryptonHeaderGroup2);
            this.panel1.Controls.Add(this.kryptonHeaderGroup1);
            this.panel1.Size = new System.Drawing.Size(688, 418);
            // 
            // presistableLayerBindingSource
            // 
            this.presistableLayerBindingSource.DataSource = typeof(CalviNor.GIS.LayerManager.PresistableLayer);
            // 
            // presistableLayerKryptonComboBox
            // 
            this.presistableLayerKryptonComboBox.DataSource = this.presistableLayerBindingSource;
            this.presistableLayerKryptonComboBox.DisplayMember = "LayerDisplayName";
            this.presistableLayerKryptonComboBox.DropDownWidth = 300;
            this.presistableLayerKryptonComboBox.Location = new System.Drawing.Point(90, 7);
            this.presistableLayerKryptonComboBox.Name = "presistableLayerKryptonComboBox";
            this.presistableLayerKryptonComboBox.Size = new System.Drawing.Size(280, 21);
            this.presistableLayerKryptonComboBox.TabIndex = 0;
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Title = "Export to";
            // 
            // kryptonHeaderGroup1
            // 
            this.kryptonHeaderGroup1.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroup1.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup1.Location = new System.Drawing.Point(3, 3);
            this.kryptonHeaderGroup1.Name = "kryptonHeaderGroup1";
            // 
            // kryptonHeaderGroup1.Panel
            // 
            this.kryptonHeaderGroup1.Panel.AutoScroll = true;
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel4);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel3);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.gridDataKryptonDataGridView);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.presistableLayerKryptonComboBox);
            this.kryptonHeaderGroup1.Size = new System.Drawing.Size(380, 289);
            this.kryptonHeaderGroup1.TabIndex = 2;
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = "Fields to Export";
            this.kryptonHeaderGroup1.ValuesPrimary.Image = null;
            // 
            // kryptonLabel4
            // 
            this.kryptonLabel4.Location = new System.Drawing.Point(6, 34);
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Size = new System.Drawing.Size(56, 20);
            this.kryptonLabel4.TabIndex = 5;
            this.kryptonLabel4.Values.Text = "Instants:";
            // 
            // kryptonLabel3
            // 
            this.kryptonLabel3.Location = new System.Drawing.Point(6, 8);
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Size = new System.Drawing.Size(42, 20);
            this.kryptonLabel3.TabIndex = 4;
            this.kryptonLabel3.Values.Text = "Layer:";
            // 
            // gridDataKryptonDataGridView
            // 
            this.gridDataKryptonDataGridView.AllowUserToAddRows = false;
            this.gridDataKryptonDataGridView.AllowUserToDeleteRows = false;
            this.gridDataKryptonDataGridView.AllowUserToResizeRows = false;
            this.gridDataKryptonDataGridView.AutoGenerateColumns = false;
            this.gridDataKryptonDataGridView.ColumnHeadersVisible = false;
            this.gridDataKryptonDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.instantDataGridViewTextBoxColumn});
            this.gridDataKryptonDataGridView.DataSource = this.gridDataBindingSource;
            this.gridDataKryptonDataGridView.Location = new System.Drawing.Point(90, 34);
            this.gridDataKryptonDataGridView.Name = "gridDataKryptonDataGridView";
            this.gridDataKryptonDataGridView.ReadOnly = true;
            this.gridDataKryptonDataGridView.RowHeadersVisible = false;
            this.gridDataKryptonDataGridView.Size = new System.Drawing.Size(280, 224);
            this.gridDataKryptonDataGridView.TabIndex = 2;
            // 
            // instantDataGridViewTextBoxColumn
            // 
            this.instantDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.instantDataGridViewTextBoxColumn.DataPropertyName = "Instant";
            dataGridViewCellStyle1.Format = "yyyy-MM-dd HH:mm:ss";
            dataGridViewCellStyle1.NullValue = null;
            this.instantDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle1;
            this.instantDataGridViewTextBoxColumn.HeaderText = "Instant";
            this.instantDataGridViewTextBoxColumn.Name = "instantDataGridViewTextBoxColumn";
            this.instantDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // gridDataBindingSource
            // 
            this.gridDataBindingSource.DataSource = typeof(CalviNor.Shared.Domain.GridData);
            // 
            // kryptonButtonExport
            // 
            this.kryptonButtonExport.Enabled = false;
            this.kryptonButtonExport.Location = new System.Drawing.Point(650, 62);
            this.kryptonButtonExport.Name = "kryptonButtonExport";
            this.kryptonButtonExport.Size = new System.Drawing.Size(22, 22);
            this.kryptonButtonExport.TabIndex = 6;
            this.kryptonButtonExport.Values.Image = Properties.Resources.Execute;
            this.kryptonButtonExport.Values.Text = "Export";
            this.kryptonButtonExport.Click += new EventHandler(this.button1_Click);
            // 
            // kryptonHeaderGroup2
            // 
            this.kryptonHeaderGroup2.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroup2.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup2.Location = new System.Drawing.Point(389, 3);
            this.kryptonHeaderGroup2.Name = "kryptonHeaderGroup2";
            // 
            // kryptonHeaderGroup2.Panel
            // 
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonRadioButtonRelativeToGround);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonHeaderGroupAbsoluteValue);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonRadioButtonAbsolute);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonRadioButtonClampedToGround);
            this.kryptonHeaderGroup2.Size = new System.Drawing.Size(295, 289);
            this.kryptonHeaderGroup2.TabIndex = 8;
            this.kryptonHeaderGroup2.ValuesPrimary.Heading = "Z Coordinate Options";
            this.kryptonHeaderGroup2.ValuesPrimary.Image = null;
            // 
            // kryptonRadioButtonRelativeToGround
            // 
            this.kryptonRadioButtonRelativeToGround.Location = new System.Drawing.Point(10, 34);
            this.kryptonRadioButtonRelativeToGround.Name = "kryptonRadioButtonRelativeToGround";
            this.kryptonRadioButtonRelativeToGround.Size = new System.Drawing.Size(125, 20);
            this.kryptonRadioButtonRelativeToGround.TabIndex = 11;
            this.kryptonRadioButtonRelativeToGround.Values.Text = "Relative to Ground";
            this.kryptonRadioButtonRelativeToGround.CheckedChanged += new EventHandler(this.kryptonRadioButtonRelativeToGround_CheckedChanged);
            // 
            // kryptonHeaderGroupAbsoluteValue
            // 
            this.kryptonHeaderGroupAbsoluteValue.Enabled = false;
            this.kryptonHeaderGroupAbsoluteValue.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroupAbsoluteValue.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroupAbsoluteValue.Location = new System.Drawing.Point(10, 90);
            this.kryptonHeaderGroupAbsoluteValue.Name = "kryptonHeaderGroupAbsoluteValue";
            // 
            // kryptonHeaderGroupAbsoluteValue.Panel
            // 
            this.kryptonHeaderGroupAbsoluteValue.Panel.Controls.Add(this.kryptonRadioButtonLayerValueAndDTM);
            this.kryptonHeaderGroupAbsoluteValue.Panel.Controls.Add(this.kryptonTextBox1);
            this.kryptonHeaderGroupAbsoluteValue.Panel.Controls.Add(this.kryptonRadioButtonLayerValue);
            this.kryptonHeaderGroupAbsoluteValue.Panel.Controls.Add(this.kryptonRadioButtonFixedValue);
            this.kryptonHeaderGroupAbsoluteValue.Size = new System.Drawing.Size(276, 138);
            this.kryptonHeaderGroupAbsoluteValue.TabIndex = 10;
            this.kryptonHeaderGroupAbsoluteValue.ValuesPrimary.Heading = "Relative / Absolute to Ground Options";
            this.kryptonHeaderGroupAbsoluteValue.ValuesPrimary.Image = null;
            // 
            // kryptonRadioButtonLayerValueAndDTM
            // 
            this.kryptonRadioButtonLayerValueAndDTM.Location = new System.Drawing.Point(21, 87);
            this.kryptonRadioButtonLayerValueAndDTM.Name = "kryptonRadioButtonLayerValueAndDTM";
            this.kryptonRadioButtonLayerValueAndDTM.Size = new System.Drawing.Size(127, 20);
            this.kryptonRadioButtonLayerValueAndDTM.TabIndex = 4;
            this.kryptonRadioButtonLayerValueAndDTM.Values.Text = "Layer Value + DTM";
            // 
            // kryptonTextBox1
            // 
            this.kryptonTextBox1.Location = new System.Drawing.Point(48, 35);
            this.kryptonTextBox1.Name = "kryptonTextBox1";
            this.kryptonTextBox1.Size = new System.Drawing.Size(100, 20);
            this.kryptonTextBox1.TabIndex = 3;
            this.kryptonTextBox1.Text = "0";
            // 
            // kryptonRadioButtonLayerValue
            // 
            this.kryptonRadioButtonLayerValue.Location = new System.Drawing.Point(21, 61);
            this.kryptonRadioButtonLayerValue.Name = "kryptonRadioButtonLayerValue";
            this.kryptonRadioButtonLayerValue.Size = new System.Drawing.Size(85, 20);
            this.kryptonRadioButtonLayerValue.TabIndex = 2;
            this.kryptonRadioButtonLayerValue.Values.Text = "Layer Value";
            // 
            // kryptonRadioButtonFixedValue
            // 
            this.kryptonRadioButtonFixedValue.Checked = true;
            this.kryptonRadioButtonFixedValue.Location = new System.Drawing.Point(21, 9);
            this.kryptonRadioButtonFixedValue.Name = "kryptonRadioButtonFixedValue";
            this.kryptonRadioButtonFixedValue.Size = new System.Drawing.Size(85, 20);
            this.kryptonRadioButtonFixedValue.TabIndex = 0;
            this.kryptonRadioButtonFixedValue.Values.Text = "Fixed Value";
            // 
            // kryptonRadioButtonAbsolute
            // 
            this.kryptonRadioButtonAbsolute.Location = new System.Drawing.Point(10, 60);
            this.kryptonRadioButtonAbsolute.Name = "kryptonRadioButtonAbsolute";
            this.kryptonRadioButtonAbsolute.Size = new System.Drawing.Size(105, 20);
            this.kryptonRadioButtonAbsolute.TabIndex = 9;
            this.kryptonRadioButtonAbsolute.Values.Text = "Absolute Value";
            this.kryptonRadioButtonAbsolute.CheckedChanged += new EventHandler(this.kryptonRadioButtonAbsolute_CheckedChanged);
            // 
            // kryptonRadioButtonClampedToGround
            // 
            this.kryptonRadioButtonClampedToGround.Checked = true;
            this.kryptonRadioButtonClampedToGround.Location = new System.Drawing.Point(10, 8);
            this.kryptonRadioButtonClampedToGround.Name = "kryptonRadioButtonClampedToGround";
            this.kryptonRadioButtonClampedToGround.Size = new System.Drawing.Size(131, 20);
            this.kryptonRadioButtonClampedToGround.TabIndex = 7;
            this.kryptonRadioButtonClampedToGround.Values.Text = "Clamped to Ground";
            this.kryptonRadioButtonClampedToGround.CheckedChanged += new EventHandler(this.kryptonRadioButtonClampedToGround_CheckedChanged);
            // 
            // kryptonHeaderGroup3
            // 
            this.kryptonHeaderGroup3.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroup3.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup3.Location = new System.Drawing.Point(3, 298);
            this.kryptonHeaderGroup3.Name = "kryptonHeaderGroup3";
            // 
            // kryptonHeaderGroup3.Panel
            // 
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonLabel1);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonCheckBoxSingleKmlFile);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonTextBox3);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonLabel6);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonLabel5);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonButton3);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonTextBox2);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonButtonExport);
            this.kryptonHeaderGroup3.Panel.Padding = new Padding(3);
            this.kryptonHeaderGroup3.Size = new System.Drawing.Size(681, 115);
            this.kryptonHeaderGroup3.TabIndex = 9;
            this.kryptonHeaderGroup3.ValuesPrimary.Heading = "Export";
            this.kryptonHeaderGroup3.ValuesPrimary.Image = null;
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Location = new System.Drawing.Point(535, 64);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new System.Drawing.Size(109, 20);
            this.kryptonLabel1.TabIndex = 13;
            this.kryptonLabel1.Values.Text = "Press to Export ->";
            // 
            // kryptonCheckBoxSingleKmlFile
            // 
            this.kryptonCheckBoxSingleKmlFile.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.kryptonCheckBoxSingleKmlFile.Location = new System.Drawing.Point(90, 64);
            this.kryptonCheckBoxSingleKmlFile.Name = "kryptonCheckBoxSingleKmlFile";
            this.kryptonCheckBoxSingleKmlFile.Size = new System.Drawing.Size(104, 20);
            this.kryptonCheckBoxSingleKmlFile.TabIndex = 12;
            this.kryptonCheckBoxSingleKmlFile.Text = "Single KML file";
            this.kryptonCheckBoxSingleKmlFile.Values.Text = "Single KML file";
            // 
            // kryptonTextBox3
            // 
            this.kryptonTextBox3.Location = new System.Drawing.Point(90, 34);
            this.kryptonTextBox3.Name = "kryptonTextBox3";
            this.kryptonTextBox3.Size = new System.Drawing.Size(554, 20);
            this.kryptonTextBox3.TabIndex = 11;
            // 
            // kryptonLabel6
            // 
            this.kryptonLabel6.Location = new System.Drawing.Point(6, 34);
            this.kryptonLabel6.Name = "kryptonLabel6";
            this.kryptonLabel6.Size = new System.Drawing.Size(46, 20);
            this.kryptonLabel6.TabIndex = 10;
            this.kryptonLabel6.Values.Text = "Name:";
            // 
            // kryptonLabel5
            // 
            this.kryptonLabel5.Location = new System.Drawing.Point(6, 8);
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.Size = new System.Drawing.Size(75, 20);
            this.kryptonLabel5.TabIndex = 9;
            this.kryptonLabel5.Values.Text = "Destination:";
            // 
            // kryptonButton3
            // 
            this.kryptonButton3.Location = new System.Drawing.Point(650, 6);
            this.kryptonButton3.Name = "kryptonButton3";
            this.kryptonButton3.Size = new System.Drawing.Size(22, 22);
            this.kryptonButton3.TabIndex = 8;
            this.kryptonButton3.Values.Image = CalviNor.Plugins.Tools.FileConversion.Properties.Resources.Folder;
            this.kryptonButton3.Values.Text = CalviNor.Plugins.Tools.FileConversion.Properties.Resources.DlgExportHDFPolygonAnimation_InitializeComponent_kryptonButton3_Values_Text;
            this.kryptonButton3.Click += new EventHandler(this.kryptonButton3_Click);
            // 
            // kryptonTextBox2
            // 
            this.kryptonTextBox2.Location = new System.Drawing.Point(90, 8);
            this.kryptonTextBox2.Name = "kryptonTextBox2";
            this.kryptonTextBox2.Size = new System.Drawing.Size(554, 20);
            this.kryptonTextBox2.TabIndex = 7;
            // 
            // DlgExportHDFPolygonAnimation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(688, 488);
            this.HeaderText = "Export Polygon Layer to KML";
            this.KeyPreview = true;
            this.Name = "DlgExportHDFPolygonAnimation";
            this.Text = "Export";
            this.Load += new EventHandler(this.DlgExportHDFPolygonAnimation_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.presistableLayerBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.presistableLayerKryptonComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).EndInit();
            this.kryptonHeaderGroup1.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).EndInit();
            this.kryptonHeaderGroup1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridDataKryptonDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridDataBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2.Panel)).EndInit();
            this.kryptonHeaderGroup2.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup2.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2)).EndInit();
            this.kryptonHeaderGroup2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupAbsoluteValue.Panel)).EndInit();
            this.kryptonHeaderGroupAbsoluteValue.Panel.ResumeLayout(false);
            this.kryptonHeaderGroupAbsoluteValue.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupAbsoluteValue)).EndInit();
            this.kryptonHeaderGroupAbsoluteValue.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3.Panel)).EndInit();
            this.kryptonHeaderGroup3.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup3.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3)).EndInit();
            this.kryptonHeaderGroup3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Container of non-visual components; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox presistableLayerKryptonComboBox;
        /// <summary>
        /// Holds the HDF polygon animation layers; its Current item drives the instant grid and the
        /// export.
        /// </summary>
        private BindingSource presistableLayerBindingSource;
        private SaveFileDialog saveFileDialog1;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup1;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView gridDataKryptonDataGridView;
        /// <summary>
        /// Holds the GridData list of the current layer; each row's DataBoundItem is one instant to
        /// export.
        /// </summary>
        private BindingSource gridDataBindingSource;
        private FolderBrowserDialog folderBrowserDialog1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel4;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonExport;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup2;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton kryptonRadioButtonAbsolute;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton kryptonRadioButtonClampedToGround;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroupAbsoluteValue;
        /// <summary>
        /// Fixed altitude value, converted with EnterData.ConvertToDouble at export time; the
        /// designer sets it to "0".
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBox1;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton kryptonRadioButtonLayerValue;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton kryptonRadioButtonFixedValue;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup3;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton3;
        /// <summary>
        /// Destination directory, filled from DefaultDirectory on load and checked to exist before
        /// export.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBox2;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel5;
        /// <summary>
        /// Base file name for exported files, filled from the animation's ParameterName.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBox3;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel6;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox kryptonCheckBoxSingleKmlFile;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton kryptonRadioButtonRelativeToGround;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton kryptonRadioButtonLayerValueAndDTM;
        private DataGridViewTextBoxColumn instantDataGridViewTextBoxColumn;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        
        #endregion

    }
}

#pragma warning restore 1591
