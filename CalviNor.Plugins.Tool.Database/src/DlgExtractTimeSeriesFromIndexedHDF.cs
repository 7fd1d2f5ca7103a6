/*
 * Lets the user pick a model domain, a date range and a point, then extracts time series at that
 * point from the domain's HDF datasets on a background task and writes them to a time series file.
 * The point comes either from the coordinate text boxes or from a click on the map with the point
 * tool. A map click updates definedPoint, redraws the temporary layer and rewrites the text boxes.
 * The run itself reads the text boxes, not definedPoint. On load, the window hooks the map and
 * binding-source events and then forces one domain-change pass, so the date pickers and groups
 * start in a consistent state. While a run is active, the same Do Work button requests
 * cancellation through the shared token.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using GeoAPI.Geometries;
using MOHID.Operational.DAL;
using MOHID.Operational.Domain;
using CalviNor.Shared.Domain;
using SharpMap.Forms;
using PT.FrameworkIntegration.DAL;
using MOHID.Operational.Business;
using System.Threading.Tasks;
using MOHID.Studio.UI.Tools;
using CalviNor.Utils;
using CalviNor.XYGraph.UI;

namespace CalviNor.Plugins.Tool.Database
{
    /// <summary>
    /// Map tool window whose point selection, temporary layer, progress reporting and cancellation
    /// go through members it inherits.
    /// </summary>
    public class DlgExtractTimeSeriesFromIndexedHDF : GenericMapToolWindow
    {
        // Defined point to extract the timeserie
        private IPoint definedPoint;
        /// <summary>
        /// Toggle that starts point picking on the map; its checked state is kept equal to whether
        /// the point tool is active.
        /// </summary>
        private KryptonCheckButton kryptonCheckButtonQuery;
        /// <summary>
        /// End of the extraction range; it is limited to the selected domain's dataset instants.
        /// </summary>
        private KryptonDateTimePicker kryptonDateTimePicker2;
        private KryptonLabel kryptonLabel6;
        /// <summary>
        /// Start of the extraction range; it is limited to the same bounds as the end picker.
        /// </summary>
        private KryptonDateTimePicker kryptonDateTimePicker1;
        private KryptonLabel kryptonLabel5;
        private KryptonLabel kryptonLabel7;

        /// <summary>
        /// Constructor
        /// </summary>
        public DlgExtractTimeSeriesFromIndexedHDF()
        {
            // Must run first, because it creates modelDomainBindingSource, which the next lines
            // fill.
            InitializeComponent();

            // Get all the model domains for the combobox
            using (var session = BDManagerBaseClass.Instance.NewISessionScope())
            {
                IOperationalDAL dao = new OperationalDAL(session);

                // ToList runs the query while the session is still open, and sorting by Name makes
                // the combobox alphabetical; this list replaces the designer's typed schema.
                modelDomainBindingSource.DataSource = dao.ModelDomain.GetAll().OrderBy(x => x.Name).ToList();
            }
        }

        /// <summary>
        /// Validate window.
        /// If it returns an empty string, then it is a valid window.
        /// If it returns something, this will be the message returned to the user.
        /// This method is overriden by extenders that need to perform some type of dialog validation, before the Tool is executed!
        /// </summary>
        /// <returns></returns>
        public override string ValidateWindow()
        {
            // An empty string means the window is valid; with no domains there is nothing to
            // extract from.
            if (modelDomainBindingSource.Count == 0)
            {
                return "No model domains defined";
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// On Load method
        /// </summary>
        private void DlgExtractTimeSeriesFromIndexedHDF_Load(object sender, EventArgs e)
        {
            // Init with dummy values
            definedPoint = new NetTopologySuite.Geometries.Point(-9.3, 38.5);

            // Hook up event to trap map events on this Map
            MapBox.ActiveToolChanged += MapBox_ActiveToolChanged;

            // Insert a TOP temporary layer and call the refresh method
            this.LayerManager.InsertTopLayer(geoTempLayer);
            // Fills the text boxes from the initial point. The CurrentChanged handler is attached
            // after this and then called once by hand, because the binding source was already
            // filled in the constructor.
            refreshTempLayerDataSource();

            // Add events
            modelDomainBindingSource.CurrentChanged += modelDomainBindingSource_CurrentChanged;

            // Force execution
            modelDomainBindingSource_CurrentChanged(null, null);
        }

        /// <summary>
        /// On model domain changed
        /// </summary>
        private void modelDomainBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            // Avoid being able to write if not selected a valid model domain
            using (var session = BDManagerBaseClass.Instance.NewISessionScope())
            {
                IOperationalDAL dao = new OperationalDAL(session);

                // Current is cast with as, so it is null when the list is empty.
                IList<HDFDataSet> allDataSets = dao.HDFDataset.GetByModelDomain(modelDomainBindingSource.Current as ModelDomain);

                // With no datasets, the date pickers and the point and output groups are disabled,
                // so no run can be configured for this domain.
                bool enabled = allDataSets.Count > 0;

                kryptonDateTimePicker1.Enabled = enabled;
                kryptonDateTimePicker2.Enabled = enabled;
                kryptonHeaderGroup2.Enabled = enabled;
                kryptonHeaderGroup3.Enabled = enabled;

                // Set values for dates?
                if (allDataSets.Count > 0)
                {
                    // A DateTimePicker throws if Value is set outside MinDate..MaxDate. The bounds
                    // from the previous domain are therefore first widened to the control's full
                    // 1753..9998 span, and only then are the new values assigned.
                    kryptonDateTimePicker1.MinDate = new DateTime(1753, 1, 1);
                    kryptonDateTimePicker1.MaxDate = new DateTime(9998, 12, 31);
                    kryptonDateTimePicker2.MinDate = new DateTime(1753, 1, 1);
                    kryptonDateTimePicker2.MaxDate = new DateTime(9998, 12, 31);

                    // The first and last entries of the list, in the order returned, become the
                    // range ends; no sorting is done here.
                    kryptonDateTimePicker1.Value = allDataSets.First().DataSetInstant;
                    kryptonDateTimePicker2.Value = allDataSets.Last().DataSetInstant;

                    // Narrowing happens only after both values are set. Example: datasets at Jan 1
                    // and Jan 31 limit both pickers to Jan 1..Jan 31, with start at Jan 1 and end
                    // at Jan 31.
                    kryptonDateTimePicker1.MinDate = kryptonDateTimePicker1.Value;
                    kryptonDateTimePicker1.MaxDate = kryptonDateTimePicker2.Value;
                    kryptonDateTimePicker2.MinDate = kryptonDateTimePicker1.Value;
                    kryptonDateTimePicker2.MaxDate = kryptonDateTimePicker2.Value;
                }
            }
        }

        /// <summary>
        /// On Query clicked
        /// </summary>
        private void kryptonButtonQuery_Click(object sender, EventArgs e)
        {
            // Store the previous tool
            previousTool = MapBox.ActiveTool;

            // The tool saved here is restored in MapBox_GeometryDefined once a point is picked.
            MapBox.ActiveTool = SharpMap.Forms.MapBox.Tools.PointInteraction;
        }

        /// <summary>
        /// On geometry define
        /// </summary>
        protected override void MapBox_GeometryDefined(IGeometry geometry)
        {
            // Store the point
            definedPoint = (IPoint)LayerManager.GetTransformedGeometry(geometry);

            // Refresh the temporary layer
            refreshTempLayerDataSource();

            // Reset to the previous tool
            if (ModifierKeys != Keys.Control)
            {
                // Holding exactly Ctrl keeps the point tool active, so the point can be re-picked
                // with further clicks; any other key state restores the saved tool.
                MapBox.ActiveTool = previousTool;
            }
        }

        /// <summary>
        /// Map Tool Changed
        /// </summary>
        /// <param name="tool"></param>
        private void MapBox_ActiveToolChanged(SharpMap.Forms.MapBox.Tools tool)
        {
            // Also runs when the tool is changed from outside this window, so the toggle never
            // shows a stale state.
            kryptonCheckButtonQuery.Checked = (MapBox.ActiveTool == SharpMap.Forms.MapBox.Tools.PointInteraction);
        }

        /// <summary>
        /// Set the temporary layer with a new datasouce
        /// </summary>
        private void refreshTempLayerDataSource()
        {
            // Get the provider
            SharpMap.Data.Providers.NamedGeometryProvider geoProvider = (SharpMap.Data.Providers.NamedGeometryProvider)(geoTempLayer.Layer as SharpMap.Layers.VectorLayer).DataSource;

            // Clearing first leaves only the current point on the temporary layer.
            geoProvider.NamedGeometryCollection.NamedGeometries.Clear();

            geoProvider.AddNamedGeometry(new CalviNor.Shared.Domain.NamedGeometry("aux", definedPoint));

            // Forcing culture info shouldn't be a problem, because kryptonTextBoxLon and Lat are not dynamic, they will not be updated
            if (LayerManager.IsGeographic || LayerManager.MapInWebMercator)
            {
                // Degree-like maps get four decimals, for example -9.3 becomes "-9.3000".
                // Otherwise two are used, for example 523456.789 becomes "523456.79".
                // cultureInfoUS fixes the decimal separator regardless of the UI culture.
                kryptonTextBoxLon.Text = definedPoint.X.ToString("F04", cultureInfoUS);
                kryptonTextBoxLat.Text = definedPoint.Y.ToString("F04", cultureInfoUS);
            }
            else
            {
                kryptonTextBoxLon.Text = definedPoint.X.ToString("F02", cultureInfoUS);
                kryptonTextBoxLat.Text = definedPoint.Y.ToString("F02", cultureInfoUS);
            }

            // Redraws the map so the moved point shows at once.
            this.LayerManager.ForceRefresh(false, false);
        }

        // On check changed
        private void kryptonCheckBoxCreateFile_CheckedChanged(object sender, EventArgs e)
        {
            // Enable the file chooser
            kryptonLabelFileName.Enabled = kryptonCheckBoxCreateFile.Checked;
            // The file controls are usable only when output goes to a chosen file; otherwise a
            // temp file is used.
            kryptonTextBoxFile.Enabled = kryptonCheckBoxCreateFile.Checked;
            kryptonButtonBrowse.Enabled = kryptonCheckBoxCreateFile.Checked;
        }

        // On Browse
        private void kryptonButtonBrowse_Click(object sender, EventArgs e)
        {
            // Verify if the user has selected any file
            if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Save the path on the textbox
                kryptonTextBoxFile.Text = saveFileDialog1.FileName;
            }
        }

        // On clicked process
        private async void kryptonButtonDoWork_Click(object sender, EventArgs e)
        {
            // While a run is active, the same button acts as cancel (see the else branch).
            if (!runningBackgroundTask)
            {
                // Execution info
                ModelDomain modelDomain = modelDomainBindingSource.Current as ModelDomain;
                IPoint coordinate = null;

                // First, check the double validity
                try
                {
                    // A parse failure in either text box shows an error and returns before any
                    // progress or file work starts.
                    double lon = EnterData.ConvertToDouble(kryptonTextBoxLon.Text);
                    double lat = EnterData.ConvertToDouble(kryptonTextBoxLat.Text);
                    coordinate = new NetTopologySuite.Geometries.Point(lon, lat);
                }
                catch (Exception)
                {
                    MessageBox.Show("Error converting point!\nPlease check the coordinates.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Verify if the user selected any file
                if (kryptonCheckBoxCreateFile.Checked)
                {
                    // A failure to delete an existing file is also caught here and reported as a
                    // file error.
                    try
                    {
                        // An empty name is rejected, because the chosen-file path is used as-is
                        // later.
                        if (string.IsNullOrEmpty(kryptonTextBoxFile.Text))
                        {
                            MessageBox.Show("Please specify a valid filename", "Filename", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        if (System.IO.File.Exists(kryptonTextBoxFile.Text))
                        {
                            // Only Yes deletes the old file; No or Cancel aborts the run.
                            if (MessageBox.Show("File already exists!\nReplace?", "Replace file", MessageBoxButtons.YesNoCancel) != DialogResult.Yes)
                                return;
                            else
                            {
                                System.IO.File.Delete(kryptonTextBoxFile.Text);
                            }
                        }
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("Error accessing file!\nPlease check the filename.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                // Must pair with EndProgress below, which is reached after success and after a
                // caught failure alike.
                StartProgress(100);

                // Set the cancel image
                kryptonButtonDoWork.Values.Image = CalviNor.Plugins.Tool.Database.Properties.Resources.Cancel;

                // Create a dummy station
                MonitoringStation dummy = new MonitoringStation("Automatic Generated Station", MonitoringStation.MonitoringStationTypes.HDF, coordinate);

                // Hook up progress event
                progressIndicator.ProgressChanged += progressIndicator_ProgressChanged;

                try
                {
                    // Calculate the data
                    await Task.Factory.StartNew(() =>
                    {
                        // Runs on a thread-pool thread. Passing cts.Token lets a second click on
                        // the button stop the extraction.
                        ModelledHDFFileHandler.FillMonitoringStationFromHdf(dummy, modelDomain, coordinate, kryptonDateTimePicker1.Value, kryptonDateTimePicker2.Value, progressIndicator, cts.Token);
                    });

                    // Now, verify if exists at least 1 timeserie with all the points imported
                    string filename = kryptonCheckBoxCreateFile.Checked ? kryptonTextBoxFile.Text : System.IO.Path.GetTempFileName();

                    // Keeps only the series with the largest value count. Example: counts 10, 10,
                    // 7 give a maximum of 10, so two series remain. An empty series list makes Max
                    // throw, which the catch below reports.
                    dummy.TimeSeries = dummy.TimeSeries.Where(x => x.Values.Count == dummy.TimeSeries.Select(y => y.Values.Count).Max()).ToList();

                    // Path.GetTempFileName creates an empty file, so the write targets an existing
                    // temp path when no file was chosen.
                    MOHIDTimeSeriesReader.WriteTimeSeries(dummy, modelDomain.Name, filename);

                    // Success
                    MessageBox.Show("Time series exported with success!", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // If chrt selected, create automatically
                    if (kryptonCheckBoxCreateGraph.Checked)
                    {
                        // The graph is opened only when the XY graph module has an instance.
                        if (XYGraphModuleStudio.Instance != null)
                            XYGraphModuleStudio.Instance.AddTimeSeriesFromFile(filename);
                        else
                            MessageBox.Show("Studio Module XY Graph not installed", "Information", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                catch (Exception ex)
                {
                    // Any exception from the extraction, filtering, writing or graph step is shown
                    // with its full text.
                    MessageBox.Show("Error ocurred!\n" + ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                EndProgress();

                // Set the image back to normal
                kryptonButtonDoWork.Values.Image = CalviNor.Plugins.Tool.Database.Properties.Resources.PropertiesMulti;
            }
            else
            {
                // Only signals the token. The first click's await then resumes, reports or fails,
                // and calls EndProgress.
                cts.Cancel();
                
                // Set the image back to normal
                kryptonButtonDoWork.Values.Image = CalviNor.Plugins.Tool.Database.Properties.Resources.PropertiesMulti;
            }
        }

        private void progressIndicator_ProgressChanged(object sender, Tuple<int, string> value)
        {
            // Forwards each (percent, message) pair to the base window's progress display.
            ReportProgressUpdate(value);
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only on explicit disposal, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DlgExtractTimeSeriesFromIndexedHDF));
            this.kryptonHeaderGroup1 = new KryptonHeaderGroup();
            this.kryptonDateTimePicker2 = new KryptonDateTimePicker();
            this.kryptonLabel6 = new KryptonLabel();
            this.kryptonDateTimePicker1 = new KryptonDateTimePicker();
            this.kryptonLabel5 = new KryptonLabel();
            this.kryptonLabel1 = new KryptonLabel();
            this.kryptonComboBox1 = new KryptonComboBox();
            this.modelDomainBindingSource = new BindingSource(this.components);
            this.kryptonTextBoxLat = new KryptonTextBox();
            this.kryptonTextBoxLon = new KryptonTextBox();
            this.kryptonLabel2 = new KryptonLabel();
            this.kryptonHeaderGroup3 = new KryptonHeaderGroup();
            this.kryptonCheckButtonQuery = new KryptonCheckButton();
            this.kryptonLabel4 = new KryptonLabel();
            this.kryptonLabel3 = new KryptonLabel();
            this.kryptonHeaderGroup2 = new KryptonHeaderGroup();
            this.kryptonLabel7 = new KryptonLabel();
            this.kryptonLabelFileName = new KryptonLabel();
            this.kryptonCheckBoxCreateGraph = new KryptonCheckBox();
            this.kryptonTextBoxFile = new KryptonTextBox();
            this.kryptonCheckBoxCreateFile = new KryptonCheckBox();
            this.kryptonButtonBrowse = new KryptonButton();
            this.kryptonButtonDoWork = new KryptonButton();
            this.saveFileDialog1 = new SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainerBasePanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainerBasePanel.Panel1)).BeginInit();
            this.kryptonSplitContainerBasePanel.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainerBasePanel.Panel2)).BeginInit();
            this.kryptonSplitContainerBasePanel.Panel2.SuspendLayout();
            this.kryptonSplitContainerBasePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanelToolDescription)).BeginInit();
            this.kryptonPanelToolDescription.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanelMain)).BeginInit();
            this.kryptonPanelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).BeginInit();
            this.kryptonHeaderGroup1.Panel.SuspendLayout();
            this.kryptonHeaderGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.modelDomainBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3.Panel)).BeginInit();
            this.kryptonHeaderGroup3.Panel.SuspendLayout();
            this.kryptonHeaderGroup3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2.Panel)).BeginInit();
            this.kryptonHeaderGroup2.Panel.SuspendLayout();
            this.kryptonHeaderGroup2.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonSplitContainerBasePanel
            // 
            this.kryptonSplitContainerBasePanel.Panel1.Controls.Add(this.kryptonHeaderGroup2);
            this.kryptonSplitContainerBasePanel.Panel1.Controls.Add(this.kryptonHeaderGroup1);
            this.kryptonSplitContainerBasePanel.Panel1.Controls.Add(this.kryptonHeaderGroup3);
            resources.ApplyResources(this.kryptonSplitContainerBasePanel, "kryptonSplitContainerBasePanel");

            // 
            // kryptonPanelToolDescription
            // 
            this.kryptonPanelToolDescription.StateNormal.Color1 = System.Drawing.Color.White;

            // 
            // progressBarForTools
            // 
            resources.ApplyResources(this.progressBarForTools, "progressBarForTools");
            // 
            // kryptonPanelMain
            // 
            resources.ApplyResources(this.kryptonPanelMain, "kryptonPanelMain");
            this.kryptonPanelMain.StateNormal.Color1 = System.Drawing.Color.DarkGray;
            this.kryptonPanelMain.StateNormal.Color2 = System.Drawing.Color.LightGray;
            this.kryptonPanelMain.StateNormal.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.TabProfile;
            // 
            // kryptonHeaderGroup1
            // 
            resources.ApplyResources(this.kryptonHeaderGroup1, "kryptonHeaderGroup1");
            this.kryptonHeaderGroup1.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroup1.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup1.Name = "kryptonHeaderGroup1";
            // 
            // kryptonHeaderGroup1.Panel
            // 
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonDateTimePicker2);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel6);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonDateTimePicker1);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel5);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel1);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonComboBox1);
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup1.ValuesPrimary.Heading");
            this.kryptonHeaderGroup1.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup1.ValuesPrimary.Image")));
            // 
            // kryptonDateTimePicker2
            // 
            resources.ApplyResources(this.kryptonDateTimePicker2, "kryptonDateTimePicker2");
            this.kryptonDateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.kryptonDateTimePicker2.Name = "kryptonDateTimePicker2";
            this.kryptonDateTimePicker2.ShowUpDown = true;
            // 
            // kryptonLabel6
            // 
            resources.ApplyResources(this.kryptonLabel6, "kryptonLabel6");
            this.kryptonLabel6.Name = "kryptonLabel6";
            this.kryptonLabel6.Values.Text = resources.GetString("kryptonLabel6.Values.Text");
            // 
            // kryptonDateTimePicker1
            // 
            resources.ApplyResources(this.kryptonDateTimePicker1, "kryptonDateTimePicker1");
            this.kryptonDateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.kryptonDateTimePicker1.Name = "kryptonDateTimePicker1";
            this.kryptonDateTimePicker1.ShowUpDown = true;
            // 
            // kryptonLabel5
            // 
            resources.ApplyResources(this.kryptonLabel5, "kryptonLabel5");
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.Values.Text = resources.GetString("kryptonLabel5.Values.Text");
            // 
            // kryptonLabel1
            // 
            resources.ApplyResources(this.kryptonLabel1, "kryptonLabel1");
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Values.Text = resources.GetString("kryptonLabel1.Values.Text");
            // 
            // kryptonComboBox1
            // 
            this.kryptonComboBox1.DataSource = this.modelDomainBindingSource;
            this.kryptonComboBox1.DisplayMember = "Name";
            this.kryptonComboBox1.DropDownWidth = 121;
            resources.ApplyResources(this.kryptonComboBox1, "kryptonComboBox1");
            this.kryptonComboBox1.Name = "kryptonComboBox1";
            this.kryptonComboBox1.ValueMember = "ID";
            // 
            // modelDomainBindingSource
            // 
            this.modelDomainBindingSource.DataSource = typeof(MOHID.Operational.Domain.ModelDomain);
            // 
            // kryptonTextBoxLat
            // 
            resources.ApplyResources(this.kryptonTextBoxLat, "kryptonTextBoxLat");
            this.kryptonTextBoxLat.Name = "kryptonTextBoxLat";
            // 
            // kryptonTextBoxLon
            // 
            resources.ApplyResources(this.kryptonTextBoxLon, "kryptonTextBoxLon");
            this.kryptonTextBoxLon.Name = "kryptonTextBoxLon";
            // 
            // kryptonLabel2
            // 
            resources.ApplyResources(this.kryptonLabel2, "kryptonLabel2");
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Values.Text = resources.GetString("kryptonLabel2.Values.Text");
            // 
            // kryptonHeaderGroup3
            // 
            resources.ApplyResources(this.kryptonHeaderGroup3, "kryptonHeaderGroup3");
            this.kryptonHeaderGroup3.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroup3.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup3.Name = "kryptonHeaderGroup3";
            // 
            // kryptonHeaderGroup3.Panel
            // 
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonCheckButtonQuery);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonTextBoxLat);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonLabel4);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonTextBoxLon);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonLabel3);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonLabel2);
            this.kryptonHeaderGroup3.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup3.ValuesPrimary.Heading");
            this.kryptonHeaderGroup3.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup3.ValuesPrimary.Image")));
            // 
            // kryptonCheckButtonQuery
            // 
            resources.ApplyResources(this.kryptonCheckButtonQuery, "kryptonCheckButtonQuery");
            this.kryptonCheckButtonQuery.Name = "kryptonCheckButtonQuery";
            this.kryptonCheckButtonQuery.Values.Image = CalviNor.Plugins.Tool.Database.Properties.Resources.SelectPoint;
            this.kryptonCheckButtonQuery.Values.Text = resources.GetString("kryptonCheckButtonQuery.Values.Text");

            this.kryptonCheckButtonQuery.Click += new System.EventHandler(this.kryptonButtonQuery_Click);
            // 
            // kryptonLabel4
            // 
            resources.ApplyResources(this.kryptonLabel4, "kryptonLabel4");
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Values.Text = resources.GetString("kryptonLabel4.Values.Text");
            // 
            // kryptonLabel3
            // 
            resources.ApplyResources(this.kryptonLabel3, "kryptonLabel3");
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Values.Text = resources.GetString("kryptonLabel3.Values.Text");
            // 
            // kryptonHeaderGroup2
            // 
            resources.ApplyResources(this.kryptonHeaderGroup2, "kryptonHeaderGroup2");
            this.kryptonHeaderGroup2.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroup2.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup2.Name = "kryptonHeaderGroup2";
            // 
            // kryptonHeaderGroup2.Panel
            // 
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonLabel7);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonLabelFileName);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonCheckBoxCreateGraph);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonTextBoxFile);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonCheckBoxCreateFile);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonButtonBrowse);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonButtonDoWork);
            this.kryptonHeaderGroup2.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup2.ValuesPrimary.Heading");
            this.kryptonHeaderGroup2.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup2.ValuesPrimary.Image")));
            // 
            // kryptonLabel7
            // 
            resources.ApplyResources(this.kryptonLabel7, "kryptonLabel7");
            this.kryptonLabel7.Name = "kryptonLabel7";
            this.kryptonLabel7.Values.Text = resources.GetString("kryptonLabel7.Values.Text");
            // 
            // kryptonLabelFileName
            // 
            resources.ApplyResources(this.kryptonLabelFileName, "kryptonLabelFileName");
            this.kryptonLabelFileName.Name = "kryptonLabelFileName";
            this.kryptonLabelFileName.Values.Text = resources.GetString("kryptonLabelFileName.Values.Text");
            // 
            // kryptonCheckBoxCreateGraph
            // 
            this.kryptonCheckBoxCreateGraph.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            resources.ApplyResources(this.kryptonCheckBoxCreateGraph, "kryptonCheckBoxCreateGraph");
            this.kryptonCheckBoxCreateGraph.Name = "kryptonCheckBoxCreateGraph";
            this.kryptonCheckBoxCreateGraph.Values.Text = resources.GetString("kryptonCheckBoxCreateGraph.Values.Text");
            // 
            // kryptonTextBoxFile
            // 
            resources.ApplyResources(this.kryptonTextBoxFile, "kryptonTextBoxFile");
            this.kryptonTextBoxFile.Name = "kryptonTextBoxFile";
            // 
            // kryptonCheckBoxCreateFile
            // 
            this.kryptonCheckBoxCreateFile.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            resources.ApplyResources(this.kryptonCheckBoxCreateFile, "kryptonCheckBoxCreateFile");
            this.kryptonCheckBoxCreateFile.Name = "kryptonCheckBoxCreateFile";
            this.kryptonCheckBoxCreateFile.Values.Text = resources.GetString("kryptonCheckBoxCreateFile.Values.Text");
            this.kryptonCheckBoxCreateFile.CheckedChanged += new System.EventHandler(this.kryptonCheckBoxCreateFile_CheckedChanged);
            // 
            // kryptonButtonBrowse
            // 
            resources.ApplyResources(this.kryptonButtonBrowse, "kryptonButtonBrowse");
            this.kryptonButtonBrowse.Name = "kryptonButtonBrowse";
            this.kryptonButtonBrowse.Values.Image = CalviNor.Plugins.Tool.Database.Properties.Resources.Open;
            this.kryptonButtonBrowse.Values.Text = resources.GetString("kryptonButtonBrowse.Values.Text");
            this.kryptonButtonBrowse.Click += new System.EventHandler(this.kryptonButtonBrowse_Click);
            // 
            // kryptonButtonDoWork
            // 
            resources.ApplyResources(this.kryptonButtonDoWork, "kryptonButtonDoWork");
            this.kryptonButtonDoWork.Name = "kryptonButtonDoWork";
            this.kryptonButtonDoWork.Values.Image = CalviNor.Plugins.Tool.Database.Properties.Resources.PropertiesMulti;
            this.kryptonButtonDoWork.Values.Text = resources.GetString("kryptonButtonDoWork.Values.Text");
            this.kryptonButtonDoWork.Click += new System.EventHandler(this.kryptonButtonDoWork_Click);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "srm";
            resources.ApplyResources(this.saveFileDialog1, "saveFileDialog1");
            // 
            // DlgExtractTimeSeriesFromIndexedHDF
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Name = "DlgExtractTimeSeriesFromIndexedHDF";
            this.Load += new EventHandler(this.DlgExtractTimeSeriesFromIndexedHDF_Load);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainerBasePanel.Panel1)).EndInit();
            this.kryptonSplitContainerBasePanel.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainerBasePanel.Panel2)).EndInit();
            this.kryptonSplitContainerBasePanel.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainerBasePanel)).EndInit();
            this.kryptonSplitContainerBasePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanelToolDescription)).EndInit();
            this.kryptonPanelToolDescription.ResumeLayout(false);
            this.kryptonPanelToolDescription.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanelMain)).EndInit();
            this.kryptonPanelMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).EndInit();
            this.kryptonHeaderGroup1.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).EndInit();
            this.kryptonHeaderGroup1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.modelDomainBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3.Panel)).EndInit();
            this.kryptonHeaderGroup3.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup3.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3)).EndInit();
            this.kryptonHeaderGroup3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2.Panel)).EndInit();
            this.kryptonHeaderGroup2.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup2.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2)).EndInit();
            this.kryptonHeaderGroup2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        // Define all common form wide variables here
        private KryptonHeaderGroup kryptonHeaderGroup3;        
        private KryptonHeaderGroup kryptonHeaderGroup1;        
        private KryptonLabel kryptonLabel1;        
        /// <summary>
        /// Shows each domain's Name and uses ID as the value; selecting an entry moves
        /// modelDomainBindingSource.Current.
        /// </summary>
        private KryptonComboBox kryptonComboBox1;
        private KryptonLabel kryptonLabel2;
        private KryptonLabel kryptonLabel4;
        /// <summary>
        /// Latitude text; it is parsed at run time and overwritten whenever a point is picked on
        /// the map.
        /// </summary>
        private KryptonTextBox kryptonTextBoxLat;
        /// <summary>
        /// Longitude text; it is handled the same way as the latitude box.
        /// </summary>
        private KryptonTextBox kryptonTextBoxLon;
        private KryptonLabel kryptonLabel3;
        private IContainer components;
        private KryptonHeaderGroup kryptonHeaderGroup2;
        private KryptonCheckBox kryptonCheckBoxCreateGraph;
        /// <summary>
        /// Decides whether output goes to the chosen file or a temp file, and enables the file
        /// controls.
        /// </summary>
        private KryptonCheckBox kryptonCheckBoxCreateFile;
        /// <summary>
        /// Start button that doubles as cancel; its image is swapped to Cancel during a run and
        /// back afterwards.
        /// </summary>
        private KryptonButton kryptonButtonDoWork;
        private KryptonLabel kryptonLabelFileName;
        private KryptonTextBox kryptonTextBoxFile;
        private KryptonButton kryptonButtonBrowse;
        /// <summary>
        /// Holds the sorted domain list; its current item drives the date bounds and the enabled
        /// state of the controls.
        /// </summary>
        private BindingSource modelDomainBindingSource;
        /// <summary>
        /// Save dialog with default extension srm; its chosen path is copied into
        /// kryptonTextBoxFile.
        /// </summary>
        private SaveFileDialog saveFileDialog1;
        #endregion
    }
}
