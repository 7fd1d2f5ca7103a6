/*
 * The dialog loads model domains through the operational data layer, binds them sorted by name,
 * and reloads the chosen domain's stored datasets whenever the selection changes, to fill the
 * parameter list and bound the date pickers. The run button reads the window, the parameters and
 * the output path, then runs the database extraction on a background task. When interpolation is
 * checked, extraction writes to a temporary file that is then interpolated onto the selected grid
 * layer's grid. The shared progressIndicator updates the status label during a run. scope, cts,
 * progressIndicator, panel1, StartProgress and EndProgress are inherited from GenericForm.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Security;
using System.Windows.Forms;
using CalviNor.Generic.UI.Controls;
using CalviNor.GIS.LayerManager;
using System.Threading.Tasks;
using System.IO;
using CalviNor.Shared.Business;
using SharpMap.Layers;

namespace CalviNor.Plugins.Tool.Database
{
    /// <summary>
    /// Dialog that extracts stored model output for a domain, time window and parameter set to a
    /// file, optionally interpolated onto a WGS84 grid layer.
    /// </summary>
    public class DlgExtractHDFFromIndexedHDF : GenericForm
    {
        /// <summary>
        /// Source of the grid data layers offered as interpolation targets; set in the constructor
        /// and read only when the form loads.
        /// </summary>
        LayerManager _layerManager;

        /// <summary>
        /// Owns the two binding sources, which are created with it, and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox modelDomainKryptonComboBox;
        /// <summary>
        /// Both modelDomainKryptonComboBox and kryptonComboBox1 bind here, so its Current is the
        /// domain used both to look up datasets and to run the extraction.
        /// </summary>
        private System.Windows.Forms.BindingSource modelDomainBindingSource;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup3;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel4;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox kryptonComboBox1;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup4;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel6;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton1;
        private ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker kryptonDateTimePicker2;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker kryptonDateTimePicker1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelFileName;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxFile;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonBrowse;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup1;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox kryptonCheckBox1;
        /// <summary>
        /// Holds the layers found for FastGridDataLayer; its Current, cast to PresistableLayer, is
        /// the interpolation target.
        /// </summary>
        private System.Windows.Forms.BindingSource presistableLayerBindingSourceDTM;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel5;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox presistableLayerKryptonComboBox;
        /// <summary>
        /// Its three items are matched by position to GridDataFactory.GridInterpolationMethods
        /// values.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox kryptonComboBox2;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel7;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup2;
        /// <summary>
        /// Lists the distinct parameter names of the current domain's datasets.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonCheckedListBox kryptonCheckedListBox1;

        /// <summary>
        /// Controls are built before the layer manager is stored; nothing reads _layerManager until
        /// Load.
        /// </summary>
        public DlgExtractHDFFromIndexedHDF(LayerManager layerManager)
        {
            InitializeComponent();
            _layerManager = layerManager;
        }

        private void DlgExtractHDFFromIndexedHDF_Load(object sender, EventArgs e)
        {
            // Each lookup in this dialog creates its own OperationalDAL on the form's scope.
            var modelDomains = new MOHID.Operational.DAL.OperationalDAL(scope).ModelDomain.GetAll();

            // With no domains the dialog cancels and returns before any binding is set up.
            if (modelDomains.Count == 0)
            {
                MessageBox.Show("No model domains defined!" + "\n" + "Tool will exit.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                return;
            }

            // Sorting by Name before binding makes the alphabetically first domain the initial
            // Current.
            modelDomainBindingSource.DataSource = (from d in modelDomains orderby d.Name select d).ToList();

            presistableLayerBindingSourceDTM.DataSource = _layerManager.GetLayerByType(typeof(SharpMap.Layers.FastGridDataLayer));

            //give way for progress bar updates
            showWholeProgressInformationInStatusLabel = false;

            // With no grid layer to interpolate onto, the checkbox is disabled so interpolation
            // cannot be switched on.
            if (presistableLayerBindingSourceDTM.Count == 0)
                kryptonCheckBox1.Enabled = false;
            // Called by hand to set the interpolation controls' enabled state at load, since
            // CheckedChanged does not fire for the initial state.
            this.kryptonCheckBox1_CheckedChanged(this, null);

            // The handler is attached only after DataSource is set and is then called once
            // directly, so the first domain's datasets load exactly once.
            modelDomainBindingSource.CurrentChanged += new EventHandler(modelDomainBindingSource_CurrentChanged);
            modelDomainBindingSource_CurrentChanged(null, null);
        }

        /// <summary>
        /// Reloads the parameter list and date limits for the current domain, and disables the
        /// inputs when it has no datasets.
        /// </summary>
        private void modelDomainBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            var hdfDatasets = new MOHID.Operational.DAL.OperationalDAL(scope).HDFDataset.GetByModelDomain(modelDomainBindingSource.Current as MOHID.Operational.Domain.ModelDomain);

            kryptonCheckedListBox1.Items.Clear();
            if (hdfDatasets.Count > 0)
            {
                kryptonDateTimePicker1.Enabled = kryptonDateTimePicker2.Enabled = kryptonHeaderGroup1.Enabled = kryptonHeaderGroup4.Enabled = kryptonHeaderGroup2.Enabled = true;
                // Both pickers are limited to the span between the first and last dataset
                // instants.
                kryptonDateTimePicker1.MinDate = kryptonDateTimePicker2.MinDate = DateTimePicker.MinimumDateTime;
                kryptonDateTimePicker1.MaxDate = kryptonDateTimePicker2.MaxDate = DateTimePicker.MaximumDateTime;
                // Limits were widened to the full DateTimePicker range just above so that these
                // assignments cannot fall outside the previous domain's limits; for example a
                // prior range ending in March would otherwise reject an April value.
                kryptonDateTimePicker1.Value = hdfDatasets.First().DataSetInstant;
                kryptonDateTimePicker2.Value = hdfDatasets.Last().DataSetInstant;
                // Narrowing runs only after both values are set, with the first dataset instant as
                // the lower bound and the last as the upper bound of each picker.
                kryptonDateTimePicker1.MinDate = kryptonDateTimePicker1.Value;
                kryptonDateTimePicker1.MaxDate = kryptonDateTimePicker2.Value;
                kryptonDateTimePicker2.MinDate = kryptonDateTimePicker1.Value;
                kryptonDateTimePicker2.MaxDate = kryptonDateTimePicker2.Value;
                // Names are deduplicated in order of first appearance, so a parameter stored at
                // many instants appears once.
                var parameters = hdfDatasets.Select(x => x.Parameter.Name).Distinct().ToList();
                foreach (var param in parameters)
                    kryptonCheckedListBox1.Items.Add(param);
                // Every parameter starts checked, which by default means no parameter filter.
                for (int i = 0; i < kryptonCheckedListBox1.Items.Count; i++)
                    kryptonCheckedListBox1.SetItemChecked(i, true);
            }
            else
            {
                // With no datasets the list stays empty, and the pickers keep whatever values and
                // limits the previous domain gave them.
                kryptonDateTimePicker1.Enabled = kryptonDateTimePicker2.Enabled = kryptonHeaderGroup1.Enabled = kryptonHeaderGroup4.Enabled = kryptonHeaderGroup2.Enabled = false;
            }
        }

        /// <summary>
        /// Runs the extraction and the optional interpolation off the UI thread, then restores the
        /// controls whether or not it failed.
        /// </summary>
        private async void kryptonButton1_Click(object sender, EventArgs e)
        {
            IList<string> parameters = null;
            // parameters stays null when every item is checked, so the extraction gets null rather
            // than the full list. An empty list is possible only when nothing is checked, and that
            // case is refused below.
            if (kryptonCheckedListBox1.Items.Count != kryptonCheckedListBox1.CheckedItems.Count)
                parameters = kryptonCheckedListBox1.CheckedItems.Cast<string>().ToList();
            if (parameters != null && parameters.Count == 0)
            {
                MessageBox.Show("No parameters selected", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Locks the domain, time and output controls so the inputs already read cannot change
            // while the tasks run.
            kryptonHeaderGroup1.Enabled = kryptonHeaderGroup3.Enabled = false;
            StartProgress(100);
            cancelClose = true;
            // Subscribed for each run and removed after it, so the label follows only this run's
            // messages.
            progressIndicator.ProgressChanged += new EventHandler<Tuple<int, string>>(progressIndicator_ProgressChanged);

            // The picker values and, below, the output path are read here on the UI thread, before
            // the work moves to a background task.
            var startInstant = kryptonDateTimePicker1.Value;
            var endInstant = kryptonDateTimePicker2.Value;

            // GetTempFileName creates an empty file on disk and returns its path.
            var tempFileName = Path.GetTempFileName();
            // When interpolating, extraction writes to a temporary file, and only the
            // interpolation step writes to the file the user chose.
            var extractedFileName = kryptonCheckBox1.Checked ? tempFileName : kryptonTextBoxFile.Text;

            try
            {
                await Task.Factory.StartNew(() =>
                    {
                        // The cancellation token and progressIndicator let the extraction report
                        // progress and be stopped; a null parameters value selects every
                        // parameter.
                        MOHID.Operational.Business.ModelledHDFFileHandler.ExtractHdfFileFromDataBase(modelDomainBindingSource.Current as MOHID.Operational.Domain.ModelDomain, startInstant, endInstant, extractedFileName, progressIndicator, cts.Token, parameters);
                    }
                );

                // Read after the await, back on the UI thread, because await in a UI event handler
                // resumes on the captured synchronization context.
                if (kryptonCheckBox1.Checked)
                {
                    var layer = presistableLayerBindingSourceDTM.Current as PresistableLayer;
                    // The selected layer's inner Layer is cast to FastGridDataLayer to reach its
                    // GridData for both the projection check and the interpolation.
                    var fgl = layer.Layer as FastGridDataLayer;
                    // Both proj4 strings are lowercased and stripped of spaces before comparing,
                    // so "+proj=longlat +datum=WGS84" matches "+PROJ=longlat+datum=WGS84".
                    if (fgl.GridData.Grid.ProjProjectionString.ToLower().Replace(" ", "") != LayerManager.WGS84_Proj4String.ToLower().Replace(" ", ""))
                        throw new Exception("Target Grid Data must be in geographic WGS84 coordinates for interpolation!");

                    // The combo box's item order has to match the GridInterpolationMethods enum
                    // order, because the selected index is cast straight to the enum.
                    var gridInterpolationMethods = (GridDataFactory.GridInterpolationMethods)kryptonComboBox2.SelectedIndex;
                    // Copied to a local on the UI thread before the second task starts, like the
                    // picker values.
                    var outputFileName = kryptonTextBoxFile.Text;

                    await Task.Factory.StartNew(() =>
                        {
                            // The temporary extraction file is the input and the selected layer's
                            // grid is the target.
                            HDFFileHandler.InterpolateHDFFileToNewGrid(tempFileName, fgl.GridData, outputFileName, gridInterpolationMethods, progressIndicator, cts.Token, null, true);
                        }
                    );
                    // Reached only after interpolation returns, since an exception jumps straight
                    // to the catch block.
                    File.Delete(tempFileName);
                }
            }
            catch (Exception error)
            {
                // Any exception lands here, including the projection check and failures in either
                // background task, and its message follows a resource prefix.
                MessageBox.Show(Properties.Resources.DlgImportHDFFile_bw_DoWork_ + "\n" + error.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                //fail action
                this.DialogResult = System.Windows.Forms.DialogResult.None;
                Common.Logging.LogManager.GetLogger(typeof(DlgExtractTimeSeriesFromIndexedHDF)).Fatal(Properties.Resources.DlgExtractHDFFromIndexedHDF_kryptonButton1_Click_Error_exporting_HDF_File, error);
            }

            // Runs after both success and failure, since the catch block does not rethrow.
            EndProgress();
            cancelClose = false;
            // Overwrites the last progress message with the completion text.
            kryptonLabel6.Text = Properties.Resources.DlgImportHDFFile_bw_RunWorkerCompleted_Status;
            // Removing a new delegate works because delegates compare equal by target and method.
            // This keeps later runs from adding a second handler.
            progressIndicator.ProgressChanged -= new EventHandler<Tuple<int, string>>(progressIndicator_ProgressChanged);
            kryptonHeaderGroup1.Enabled = kryptonHeaderGroup3.Enabled = true;
        }

        /// <summary>
        /// Only the text part of each report is used; the integer in Item1 is ignored here.
        /// </summary>
        void progressIndicator_ProgressChanged(object sender, Tuple<int, string> value)
        {
            // Reports with no text are skipped, so the label keeps the last message.
            if (!string.IsNullOrEmpty(value.Item2))
            {      
                kryptonLabel6.Text = value.Item2;
            }
        }

        /// <summary>
        /// Cancelling the save dialog leaves the current path unchanged.
        /// </summary>
        private void kryptonButtonBrowse_Click(object sender, EventArgs e)
        {
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                kryptonTextBoxFile.Text = saveFileDialog1.FileName;
            }
        }

        /// <summary>
        /// Ties the enabled state of the layer combo, the method combo and their labels to Checked;
        /// the output path stays enabled in both modes because it is always the final file.
        /// </summary>
        private void kryptonCheckBox1_CheckedChanged(object sender, EventArgs e)
        {
            kryptonLabel5.Enabled = kryptonLabel7.Enabled = presistableLayerKryptonComboBox.Enabled = kryptonComboBox2.Enabled = kryptonCheckBox1.Checked;
        }

        /// <summary>
        /// Disposing components releases the binding sources; the controls are released by the base
        /// form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout and bindings come from resources; the binding sources start typed and get their
        /// lists in Load, and kryptonComboBox2 is filled with three resource strings in fixed
        /// order.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgExtractHDFFromIndexedHDF));
            this.kryptonHeaderGroup3 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonDateTimePicker2 = new ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker();
            this.modelDomainKryptonComboBox = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.modelDomainBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonDateTimePicker1 = new ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonHeaderGroup4 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonLabel6 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonButton1 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonComboBox2 = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.kryptonLabel7 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.presistableLayerKryptonComboBox = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.presistableLayerBindingSourceDTM = new System.Windows.Forms.BindingSource(this.components);
            this.kryptonCheckBox1 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonLabelFileName = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonButtonBrowse = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonTextBoxFile = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonHeaderGroup2 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonCheckedListBox1 = new ComponentFactory.Krypton.Toolkit.KryptonCheckedListBox();
            this.kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonComboBox1 = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3.Panel)).BeginInit();
            this.kryptonHeaderGroup3.Panel.SuspendLayout();
            this.kryptonHeaderGroup3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.modelDomainKryptonComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.modelDomainBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup4.Panel)).BeginInit();
            this.kryptonHeaderGroup4.Panel.SuspendLayout();
            this.kryptonHeaderGroup4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).BeginInit();
            this.kryptonHeaderGroup1.Panel.SuspendLayout();
            this.kryptonHeaderGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.presistableLayerKryptonComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.presistableLayerBindingSourceDTM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2.Panel)).BeginInit();
            this.kryptonHeaderGroup2.Panel.SuspendLayout();
            this.kryptonHeaderGroup2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.kryptonHeaderGroup2);
            this.panel1.Controls.Add(this.kryptonHeaderGroup1);
            this.panel1.Controls.Add(this.kryptonHeaderGroup4);
            this.panel1.Controls.Add(this.kryptonHeaderGroup3);
            resources.ApplyResources(this.panel1, "panel1");
            // 
            // kryptonHeaderGroup3
            // 
            this.kryptonHeaderGroup3.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroup3.HeaderVisibleSecondary = false;
            resources.ApplyResources(this.kryptonHeaderGroup3, "kryptonHeaderGroup3");
            this.kryptonHeaderGroup3.Name = "kryptonHeaderGroup3";
            // 
            // kryptonHeaderGroup3.Panel
            // 
            resources.ApplyResources(this.kryptonHeaderGroup3.Panel, "kryptonHeaderGroup3.Panel");
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonLabel3);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonDateTimePicker2);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.modelDomainKryptonComboBox);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonLabel1);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonDateTimePicker1);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonLabel2);
            this.kryptonHeaderGroup3.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup3.ValuesPrimary.Heading");
            this.kryptonHeaderGroup3.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup3.ValuesPrimary.Image")));
            // 
            // kryptonLabel3
            // 
            resources.ApplyResources(this.kryptonLabel3, "kryptonLabel3");
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Values.Text = resources.GetString("kryptonLabel3.Values.Text");
            // 
            // kryptonDateTimePicker2
            // 
            resources.ApplyResources(this.kryptonDateTimePicker2, "kryptonDateTimePicker2");
            this.kryptonDateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.kryptonDateTimePicker2.Name = "kryptonDateTimePicker2";
            this.kryptonDateTimePicker2.ShowUpDown = true;
            // 
            // modelDomainKryptonComboBox
            // 
            this.modelDomainKryptonComboBox.DataSource = this.modelDomainBindingSource;
            this.modelDomainKryptonComboBox.DisplayMember = "Name";
            this.modelDomainKryptonComboBox.DropDownWidth = 403;
            resources.ApplyResources(this.modelDomainKryptonComboBox, "modelDomainKryptonComboBox");
            this.modelDomainKryptonComboBox.Name = "modelDomainKryptonComboBox";
            this.modelDomainKryptonComboBox.ValueMember = "BoundaryConditions";
            // 
            // modelDomainBindingSource
            // 
            this.modelDomainBindingSource.DataSource = typeof(MOHID.Operational.Domain.ModelDomain);
            // 
            // kryptonLabel1
            // 
            resources.ApplyResources(this.kryptonLabel1, "kryptonLabel1");
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Values.Text = resources.GetString("kryptonLabel1.Values.Text");
            // 
            // kryptonDateTimePicker1
            // 
            resources.ApplyResources(this.kryptonDateTimePicker1, "kryptonDateTimePicker1");
            this.kryptonDateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.kryptonDateTimePicker1.Name = "kryptonDateTimePicker1";
            this.kryptonDateTimePicker1.ShowUpDown = true;
            // 
            // kryptonLabel2
            // 
            resources.ApplyResources(this.kryptonLabel2, "kryptonLabel2");
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Values.Text = resources.GetString("kryptonLabel2.Values.Text");
            // 
            // kryptonHeaderGroup4
            // 
            this.kryptonHeaderGroup4.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroup4.HeaderVisibleSecondary = false;
            resources.ApplyResources(this.kryptonHeaderGroup4, "kryptonHeaderGroup4");
            this.kryptonHeaderGroup4.Name = "kryptonHeaderGroup4";
            // 
            // kryptonHeaderGroup4.Panel
            // 
            this.kryptonHeaderGroup4.Panel.Controls.Add(this.kryptonLabel6);
            this.kryptonHeaderGroup4.Panel.Controls.Add(this.kryptonButton1);
            resources.ApplyResources(this.kryptonHeaderGroup4.Panel, "kryptonHeaderGroup4.Panel");
            this.kryptonHeaderGroup4.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup4.ValuesPrimary.Heading");
            this.kryptonHeaderGroup4.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup4.ValuesPrimary.Image")));
            // 
            // kryptonLabel6
            // 
            resources.ApplyResources(this.kryptonLabel6, "kryptonLabel6");
            this.kryptonLabel6.Name = "kryptonLabel6";
            this.kryptonLabel6.Values.Text = resources.GetString("kryptonLabel6.Values.Text");
            // 
            // kryptonButton1
            // 
            resources.ApplyResources(this.kryptonButton1, "kryptonButton1");
            this.kryptonButton1.Name = "kryptonButton1";
            this.kryptonButton1.Values.Image = global::CalviNor.Plugins.Tool.Database.Properties.Resources.Execute;
            this.kryptonButton1.Values.Text = resources.GetString("kryptonButton1.Values.Text");
            this.kryptonButton1.Click += new System.EventHandler(this.kryptonButton1_Click);
            // 
            // kryptonHeaderGroup1
            // 
            this.kryptonHeaderGroup1.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroup1.HeaderVisibleSecondary = false;
            resources.ApplyResources(this.kryptonHeaderGroup1, "kryptonHeaderGroup1");
            this.kryptonHeaderGroup1.Name = "kryptonHeaderGroup1";
            // 
            // kryptonHeaderGroup1.Panel
            // 
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonComboBox2);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel7);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel5);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.presistableLayerKryptonComboBox);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonCheckBox1);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabelFileName);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonButtonBrowse);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonTextBoxFile);
            resources.ApplyResources(this.kryptonHeaderGroup1.Panel, "kryptonHeaderGroup1.Panel");
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup1.ValuesPrimary.Heading");
            this.kryptonHeaderGroup1.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup1.ValuesPrimary.Image")));
            // 
            // kryptonComboBox2
            // 
            resources.ApplyResources(this.kryptonComboBox2, "kryptonComboBox2");
            this.kryptonComboBox2.DropDownWidth = 271;
            this.kryptonComboBox2.Items.AddRange(new object[] {
            resources.GetString("kryptonComboBox2.Items"),
            resources.GetString("kryptonComboBox2.Items1"),
            resources.GetString("kryptonComboBox2.Items2")});
            this.kryptonComboBox2.Name = "kryptonComboBox2";
            // 
            // kryptonLabel7
            // 
            resources.ApplyResources(this.kryptonLabel7, "kryptonLabel7");
            this.kryptonLabel7.Name = "kryptonLabel7";
            this.kryptonLabel7.Values.Text = resources.GetString("kryptonLabel7.Values.Text");
            // 
            // kryptonLabel5
            // 
            resources.ApplyResources(this.kryptonLabel5, "kryptonLabel5");
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.Values.Text = resources.GetString("kryptonLabel5.Values.Text");
            // 
            // presistableLayerKryptonComboBox
            // 
            resources.ApplyResources(this.presistableLayerKryptonComboBox, "presistableLayerKryptonComboBox");
            this.presistableLayerKryptonComboBox.DataSource = this.presistableLayerBindingSourceDTM;
            this.presistableLayerKryptonComboBox.DisplayMember = "LayerName";
            this.presistableLayerKryptonComboBox.DropDownWidth = 234;
            this.presistableLayerKryptonComboBox.Name = "presistableLayerKryptonComboBox";
            this.presistableLayerKryptonComboBox.ValueMember = "DataChanged";
            // 
            // presistableLayerBindingSourceDTM
            // 
            this.presistableLayerBindingSourceDTM.DataSource = typeof(CalviNor.GIS.LayerManager.PresistableLayer);
            // 
            // kryptonCheckBox1
            // 
            this.kryptonCheckBox1.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            resources.ApplyResources(this.kryptonCheckBox1, "kryptonCheckBox1");
            this.kryptonCheckBox1.Name = "kryptonCheckBox1";
            this.kryptonCheckBox1.Values.Text = resources.GetString("kryptonCheckBox1.Values.Text");
            this.kryptonCheckBox1.CheckedChanged += new System.EventHandler(this.kryptonCheckBox1_CheckedChanged);
            // 
            // kryptonLabelFileName
            // 
            resources.ApplyResources(this.kryptonLabelFileName, "kryptonLabelFileName");
            this.kryptonLabelFileName.Name = "kryptonLabelFileName";
            this.kryptonLabelFileName.Values.Text = resources.GetString("kryptonLabelFileName.Values.Text");
            // 
            // kryptonButtonBrowse
            // 
            resources.ApplyResources(this.kryptonButtonBrowse, "kryptonButtonBrowse");
            this.kryptonButtonBrowse.Name = "kryptonButtonBrowse";
            this.kryptonButtonBrowse.Values.Image = global::CalviNor.Plugins.Tool.Database.Properties.Resources.Open;
            this.kryptonButtonBrowse.Values.Text = resources.GetString("kryptonButtonBrowse.Values.Text");
            this.kryptonButtonBrowse.Click += new System.EventHandler(this.kryptonButtonBrowse_Click);
            // 
            // kryptonTextBoxFile
            // 
            resources.ApplyResources(this.kryptonTextBoxFile, "kryptonTextBoxFile");
            this.kryptonTextBoxFile.Name = "kryptonTextBoxFile";
            // 
            // kryptonHeaderGroup2
            // 
            this.kryptonHeaderGroup2.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroup2.HeaderVisibleSecondary = false;
            resources.ApplyResources(this.kryptonHeaderGroup2, "kryptonHeaderGroup2");
            this.kryptonHeaderGroup2.Name = "kryptonHeaderGroup2";
            // 
            // kryptonHeaderGroup2.Panel
            // 
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonCheckedListBox1);
            resources.ApplyResources(this.kryptonHeaderGroup2.Panel, "kryptonHeaderGroup2.Panel");
            this.kryptonHeaderGroup2.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup2.ValuesPrimary.Heading");
            this.kryptonHeaderGroup2.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup2.ValuesPrimary.Image")));
            // 
            // kryptonCheckedListBox1
            // 
            this.kryptonCheckedListBox1.CheckOnClick = true;
            resources.ApplyResources(this.kryptonCheckedListBox1, "kryptonCheckedListBox1");
            this.kryptonCheckedListBox1.Name = "kryptonCheckedListBox1";
            // 
            // kryptonLabel4
            // 
            resources.ApplyResources(this.kryptonLabel4, "kryptonLabel4");
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Values.Text = resources.GetString("kryptonLabel4.Values.Text");
            // 
            // kryptonComboBox1
            // 
            this.kryptonComboBox1.DataSource = this.modelDomainBindingSource;
            this.kryptonComboBox1.DisplayMember = "CronExpression";
            this.kryptonComboBox1.DropDownWidth = 403;
            resources.ApplyResources(this.kryptonComboBox1, "kryptonComboBox1");
            this.kryptonComboBox1.Name = "kryptonComboBox1";
            this.kryptonComboBox1.ValueMember = "BoundaryConditions";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "hdf5";
            resources.ApplyResources(this.saveFileDialog1, "saveFileDialog1");
            // 
            // DlgExtractHDFFromIndexedHDF
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.KeyPreview = true;
            this.Name = "DlgExtractHDFFromIndexedHDF";
            this.ShowBtnOkCancel = false;
            this.Load += new System.EventHandler(this.DlgExtractHDFFromIndexedHDF_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3.Panel)).EndInit();
            this.kryptonHeaderGroup3.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup3.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3)).EndInit();
            this.kryptonHeaderGroup3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.modelDomainKryptonComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.modelDomainBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup4.Panel)).EndInit();
            this.kryptonHeaderGroup4.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup4.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup4)).EndInit();
            this.kryptonHeaderGroup4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).EndInit();
            this.kryptonHeaderGroup1.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).EndInit();
            this.kryptonHeaderGroup1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.presistableLayerKryptonComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.presistableLayerBindingSourceDTM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2.Panel)).EndInit();
            this.kryptonHeaderGroup2.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2)).EndInit();
            this.kryptonHeaderGroup2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBox1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
