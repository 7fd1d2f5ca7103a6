/*
 * Lets the user pick a grid data layer, an output path, a method (simple smoothing or denoising)
 * and optionally polygons, then runs GridDataHandler on a worker task. On load the window binds
 * the grid layers to the combo box, writes default parameters and collects the area and
 * water-column layers whose first feature is a polygon. Picking a grid suggests an output name.
 * The run handler validates the inputs and gathers polygons from ticked grid rows inside the
 * grid's envelope. After the task it checks that the output file exists, reloads it as the top map
 * layer and records it as a recent file.
 */
#region using directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using CalviNor.GIS.LayerManager;
using CalviNor.Shared.Business;
using CalviNor.Shared.Domain;
using DotSpatial.Projections;
using GeoAPI.Geometries;
using MOHID.Studio.UI.Properties;
using SharpMap.Data;
using SharpMap.Layers;
using System.ComponentModel;

using Ninject;

#endregion using directives

namespace MOHID.Studio.UI.Tools
{
    /// <summary>
    /// Tool window that writes a smoothed or denoised copy of a grid data layer to a new file,
    /// optionally limited to polygons from selected area layers, then loads it as the top map
    /// layer.
    /// </summary>
    public class DlgSmoothGridData : GenericMapToolWindow
    {
        /// <summary>
        /// Container that owns the three binding sources created in InitializeComponent; Dispose
        /// releases it together with them.
        /// </summary>
        private IContainer components;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel;
        private System.Windows.Forms.BindingSource dTMDepressionBindingSource;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        /// <summary>
        /// Lists the grid data layers; its current item is the source grid for a run and drives the
        /// suggested output file name.
        /// </summary>
        private BindingSource presistableLayerBindingSource;
        private PT.FrameworkIntegration.UI.Controls.CollapsingHeaderGroup kryptonHeaderGroup1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        /// <summary>
        /// Shows each layer's LayerName from presistableLayerBindingSource, so picking an entry
        /// changes that source's current item.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox presistableLayerKryptonComboBox;
        private PT.FrameworkIntegration.UI.Controls.CollapsingHeaderGroup kryptonHeaderGroup2;
        /// <summary>
        /// Radius for simple smoothing, limited by the designer to 1 through 10 with a default of
        /// 3.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown kryptonNumericUpDown1;
        /// <summary>
        /// Filter factor typed as text; it is parsed only when the run starts, so any text can be
        /// entered here.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBox1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel4;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private PT.FrameworkIntegration.UI.Controls.CollapsingHeaderGroup kryptonHeaderGroup3;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton3;
        /// <summary>
        /// Output path; the run handler reads it again after the task to check for the file and
        /// load it.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox fileNameTextBox;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel8;
        /// <summary>
        /// Run button, whose image switches to Cancel while a task runs and back to Execute
        /// afterwards.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton2;
        /// <summary>
        /// Polygon layers behind the grid rows; row index N maps to List[N], which the run handler
        /// relies on.
        /// </summary>
        private BindingSource presistableLayerBindingSourcePolys;
        /// <summary>
        /// Selected-polygons option; it is disabled on load when no polygon layer is found.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton kryptonRadioButton2;
        /// <summary>
        /// Whole-grid option, checked by default, which leaves the polygon list null.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton kryptonRadioButton1;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView kryptonDataGridView1;
        private PT.FrameworkIntegration.UI.Controls.CollapsingHeaderGroup collapsingHeaderGroup1;
        /// <summary>
        /// Checkbox column with no DataPropertyName, so ticks live only in the cells and read as
        /// null until the user sets them.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn UsePolygon;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn layerDisplayNameDataGridViewTextBoxColumn;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton kryptonRadioButtonDenoise;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton kryptonRadioButtonSimple;



        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel5;
        /// <summary>
        /// T value for denoising, typed as text and parsed only when the run starts; the load
        /// handler writes 0.99.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxTvalue;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel6;
        /// <summary>
        /// n for denoising, limited by the designer to 1 through 10 with a default of 5.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown kryptonNumericUpDown2;

        /// <summary>
        /// Returns a message when the window cannot be used and an empty string when it can; the
        /// message comes from a resource string.
        /// </summary>
        public override string ValidateWindow()
        {
            // The tool cannot run without at least one grid data layer; otherwise no message is
            // returned.
            if (this.LayerManager.GetLayerByType(typeof(FastGridDataLayer)).Count == 0)
            {
                return Resources.DlgRemoveDepressions_ValidateWindow_1;
            }
            else
            {
                return "";
            }
        }

        public DlgSmoothGridData()
        {
            this.InitializeComponent();
        }


        private void DlgRemoveDepressions_Load(object sender, System.EventArgs e)
        {
            // The handler is attached before the data source is assigned, so that assignment
            // already fills in a default output file name.
            presistableLayerBindingSource.CurrentChanged += new System.EventHandler(this.presistableLayerBindingSource_CurrentChanged);

            presistableLayerBindingSource.DataSource = LayerManager.GetLayerByType(typeof(FastGridDataLayer));


            // Defaults go through ToString and are read back with TryParse, so both use the
            // current culture's decimal separator.
            double value = 0.5;
            kryptonTextBox1.Text = value.ToString();

            value = 0.99;
            kryptonTextBoxTvalue.Text = value.ToString();

            IList<PresistableLayer> viable = new List<PresistableLayer>();


            // Area layers are opened only to read their features and are closed again after the
            // check, whether or not they qualify.
            foreach (var item in LayerManager.GetLayerByType(PresistableLayer.LayerTypes.AreaLayer))
            {
                var layer = (VectorLayer)item.Layer;
                layer.DataSource.Open();
                if (layer.DataSource.GetFeatureCount() > 0)
                {
                    // Only the first feature's geometry decides whether a layer is offered for
                    // polygon selection.
                    if ((layer.DataSource.GetFeature(0).Geometry as IPolygon != null) || (layer.DataSource.GetFeature(0).Geometry as IMultiPolygon != null))
                    {
                        viable.Add(item);
                    }
                }
                layer.DataSource.Close();
            }

            // Water-column layers are checked without Open or Close, and here a first feature that
            // is a multipolygon does not qualify.
            foreach (var item in LayerManager.GetLayerByType(PresistableLayer.LayerTypes.WaterColumnVectorLayer))
            {
                if (item.Layer is VectorLayer)
                {
                    var layer = (VectorLayer)item.Layer;
                    if (layer.DataSource.GetFeatureCount() > 0 && layer.DataSource.GetFeature(0).Geometry as IPolygon != null)
                    {
                        viable.Add(item);
                    }
                }
            }

            // With no polygon layers, the polygon option is disabled and the grid stays empty.
            if (viable.Count > 0)
            {
                presistableLayerBindingSourcePolys.DataSource = viable;
            }
            else kryptonRadioButton2.Enabled = false;
            kryptonRadioButton2.CheckedChanged += new System.EventHandler(this.kryptonRadioButton2_CheckedChanged);
        }


        private void kryptonRadioButton2_CheckedChanged(object sender, System.EventArgs e)
        {
            // Polygon rows can be ticked only while the selected-polygons option is checked.
            kryptonDataGridView1.Enabled = kryptonRadioButton2.Checked;
        }


        private void presistableLayerBindingSource_CurrentChanged(object sender, System.EventArgs e)
        {
            // Current is null when no grid layer exists, and the text box keeps its previous text.
            if (presistableLayerBindingSource.Current != null)
            {
                // The items come from GetLayerByType for FastGridDataLayer, so these casts match
                // the list's contents.
                var layer = (presistableLayerBindingSource.Current as PresistableLayer).Layer as FastGridDataLayer;

                var originalFolder = Path.GetDirectoryName(layer.GridData.FileName);
                // For example, a source of "D:\grids\bathy.dat" yields
                // "D:\grids\bathy_Smoothed.dat". The extension is always .dat.
                var fileName = Path.GetFileNameWithoutExtension(layer.GridData.FileName) + "_Smoothed.dat";

                fileNameTextBox.Text = Path.Combine(originalFolder, fileName);
            }
        }


        /// <summary>
        /// Opens the save dialog at the current path; the text box changes only when the user
        /// confirms with OK.
        /// </summary>
        private void kryptonButtonBrowse_Click(object sender, System.EventArgs e)
        {
            saveFileDialog1.FileName = fileNameTextBox.Text;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                fileNameTextBox.Text = saveFileDialog1.FileName;
            }
        }


        /// <summary>
        /// Runs the chosen method in the background, or cancels the run already in progress.
        /// </summary>
        private async void kryptonButton2_Click(object sender, System.EventArgs e)
        {
            //Try to stop the thread
            if (runningBackgroundTask)
            {
                // Signals cts and restores the run icon at once.
                cts.Cancel();
                kryptonButton2.Values.Image = Resources.Execute;
            }
            else
            {
                //Check if there is a valid filename
                if (string.IsNullOrEmpty(fileNameTextBox.Text))
                {
                    // An empty name opens the save dialog; cancelling it ends the handler before
                    // any input is read.
                    saveFileDialog1.FileName = fileNameTextBox.Text;
                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        fileNameTextBox.Text = saveFileDialog1.FileName;
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    // A typed name that already exists needs an explicit Yes; No and Cancel both
                    // abort.
                    if (File.Exists(fileNameTextBox.Text))
                    {
                        if (MessageBox.Show(((Resources.DlgConstructGridDataFromGridAndXYZ_kryptonButtonbtnProcess_Click_1)), ((Resources.DlgConstructGridDataFromGridAndXYZ_kryptonButtonbtnProcess_Click_Replace_File)), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation) != DialogResult.Yes)
                        {
                            return;
                        }
                    }
                }

                // All inputs are read into locals here, so the background lambdas below never
                // touch controls from the worker thread.
                var gridData = ((FastGridDataLayer)((PresistableLayer)presistableLayerBindingSource.Current).Layer).GridData;
                var outputFileName = fileNameTextBox.Text;
                var radius = Convert.ToInt32(kryptonNumericUpDown1.Value);
                double filterFactor;
                // Text that does not parse becomes -1, which the range check below always rejects.
                if (!double.TryParse(kryptonTextBox1.Text, out filterFactor)) filterFactor = -1;
                var nValue = Convert.ToInt32(kryptonNumericUpDown2.Value);
                double tValue;
                // Example: "abc" gives tValue = -1, which fails the tValue <= 0 test in denoise
                // mode.
                if (!double.TryParse(kryptonTextBoxTvalue.Text, out tValue)) tValue = -1;

                // The same radio button chooses the method again after the task.
                if (kryptonRadioButtonSimple.Checked)
                {
                    // Only the active method's parameter is checked. The filter factor allows 0 to
                    // 1 inclusive.
                    if (filterFactor < 0 || filterFactor> 1)
                    {
                        MessageBox.Show("Filter factor has an invalid value.\nAllowed values are between 0 and 1", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                else
                {
                    // T must be above 0 and at most 1; zero is rejected.
                    if (tValue <= 0 || tValue > 1)
                    {
                        MessageBox.Show("T Value has an invalid value.\nAllowed values are between 0 and 1", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }

                // A null list is passed to the handler when the whole-grid option is chosen.
                IList<IPolygon> polygons = null;
                if (kryptonRadioButton2.Checked)
                {
                    int count = 0;
                    foreach (DataGridViewRow row in kryptonDataGridView1.Rows)
                    {
                        var cell = row.Cells[0] as DataGridViewCheckBoxCell;
                        // A box the user never touched has a null Value, which counts as unticked.
                        if (cell.Value != null && ((bool)cell.Value))
                        {
                            // Each ticked layer is queried against the grid's envelope, so only
                            // features that intersect that rectangle are collected.
                            var ds = new FeatureDataSet();
                            ((ICanQueryLayer)((PresistableLayer)presistableLayerBindingSourcePolys.List[count]).Layer).ExecuteIntersectionQuery(gridData.Grid.Envelope, ds);
                            foreach (FeatureDataRow ff in ds.Tables[0].Rows)
                            {
                                if (ff.Geometry as IPolygon != null)
                                {
                                    // The list is created lazily, so polygons stays null when the
                                    // whole-grid option is chosen or no ticked layer yields a
                                    // polygon. Multipolygon features add each of their polygons.
                                    if (polygons == null) polygons = new List<IPolygon>();
                                    polygons.Add((ff.Geometry as IPolygon));
                                }
                                else if (ff.Geometry as IMultiPolygon != null)
                                {
                                    var multi = ff.Geometry as IMultiPolygon;
                                    if (polygons == null) polygons = new List<IPolygon>();
                                    for (int i = 0; i < multi.NumGeometries; i++)
                                        polygons.Add((IPolygon)multi.GetGeometryN(i));
                                }
                            }
                        }
                        // The index advances for every row, ticked or not, so it stays aligned
                        // with the row's entry in presistableLayerBindingSourcePolys.List, which
                        // the grid is bound to.
                        count++;
                    }
                }
                // Reached in polygon mode when nothing is ticked or no ticked layer has a polygon
                // inside the grid's envelope.
                if (kryptonRadioButton2.Checked && polygons == null)
                {
                    MessageBox.Show("No polygon was selected.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // The input groups are locked while the task runs. The run button's group stays
                // enabled so it can cancel.
                kryptonHeaderGroup1.Enabled = kryptonHeaderGroup2.Enabled = false;
                kryptonButton2.Values.Image = Resources.Cancel;
                // Progress is shown from here until the finally block calls EndProgress.
                StartProgressWithoutMax();

                // An exception thrown inside the task comes back through the await and is caught
                // below; finally restores the inputs on every path.
                try
                {
                    if (kryptonRadioButtonSimple.Checked)
                    {
                        // The await resumes on the UI thread, so the layer, message and
                        // recent-file calls that follow run there.
                        await Task.Factory.StartNew(() => GridDataHandler.SmoothGridData(gridData, outputFileName, radius, filterFactor, polygons));
                    }
                    else
                    {
                        // Denoise takes nValue and tValue in place of radius and filter factor,
                        // and gets the same polygon list.
                        await Task.Factory.StartNew(() => GridDataHandler.DenoiseGridData(gridData, outputFileName,nValue, tValue, polygons));
                    }
                    


                    // Success is judged only by the output file existing afterwards.
                    if (File.Exists(fileNameTextBox.Text))
                    {
                        MessageBox.Show("Smoothed Grid Data created!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // The result is opened from the path through LayerFactory as a new grid
                        // data layer.
                        var presistableLayer = LayerFactory.GridDataLayer(fileNameTextBox.Text);
                        // A layer with the same name is removed first, so the reloaded result is
                        // not listed twice.
                        var layer = LayerManager.GetLayerByName(presistableLayer.LayerName);
                        if (layer != null)
                            LayerManager.RemoveLayer(layer, false, true);
                        LayerManager.InsertTopLayer(presistableLayer);
                        LayerManager.ForceRefresh(true, true);
                        // Recorded as grid data with no subtype, so it appears among the recent
                        // grid files.
                        RecentFileManager.Instance.AddFile(fileNameTextBox.Text, FileTypes.GridData, FileSubTypes.SubNone);
                    }
                }
                catch (Exception)
                {
                    // Only a generic message is shown; the exception is not passed on.
                    MessageBox.Show("Smoothing failed", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                finally
                {
                    // Runs after success, failure or an output that was never written, so the
                    // window never stays locked.
                    kryptonHeaderGroup1.Enabled = kryptonHeaderGroup2.Enabled = true;
                    kryptonButton2.Values.Image = Resources.Execute;
                    this.EndProgress();
                }
            }
        }


        /// <summary>
        /// Radius and filter factor apply only to simple smoothing; the n and T inputs apply only
        /// to denoising.
        /// </summary>
        private void kryptonRadioButtonSimple_CheckedChanged(object sender, System.EventArgs e)
        {
            kryptonLabel2.Enabled = kryptonRadioButtonSimple.Checked;
            kryptonLabel4.Enabled = kryptonRadioButtonSimple.Checked;
            kryptonNumericUpDown1.Enabled = kryptonRadioButtonSimple.Checked;
            kryptonTextBox1.Enabled = kryptonRadioButtonSimple.Checked;
            kryptonLabel5.Enabled = !kryptonRadioButtonSimple.Checked;
            kryptonLabel6.Enabled = !kryptonRadioButtonSimple.Checked;
            kryptonNumericUpDown2.Enabled = !kryptonRadioButtonSimple.Checked;
            kryptonTextBoxTvalue.Enabled = !kryptonRadioButtonSimple.Checked;
        }


        /// <summary>
        /// Disposes the components container only when called from Dispose, not from a finalizer,
        /// then lets the base class release its own parts.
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
        /// Wires Load to the setup handler, kryptonButton3 to browse, kryptonButton2 to run and the
        /// Simple radio button to the parameter toggling, and binds the combo box and grid to the
        /// two layer binding sources.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgSmoothGridData));
            this.kryptonHeaderGroup1 = new PT.FrameworkIntegration.UI.Controls.CollapsingHeaderGroup();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.fileNameTextBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.presistableLayerKryptonComboBox = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.presistableLayerBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.kryptonButton3 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonHeaderGroup2 = new PT.FrameworkIntegration.UI.Controls.CollapsingHeaderGroup();
            this.kryptonRadioButton2 = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.kryptonRadioButton1 = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.kryptonDataGridView1 = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.UsePolygon = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn();
            this.layerDisplayNameDataGridViewTextBoxColumn = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.presistableLayerBindingSourcePolys = new System.Windows.Forms.BindingSource(this.components);
            this.kryptonNumericUpDown1 = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonTextBox1 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonHeaderGroup3 = new PT.FrameworkIntegration.UI.Controls.CollapsingHeaderGroup();
            this.kryptonButton2 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonLabel8 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.dTMDepressionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.kryptonPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.collapsingHeaderGroup1 = new PT.FrameworkIntegration.UI.Controls.CollapsingHeaderGroup();
            this.kryptonRadioButtonSimple = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.kryptonRadioButtonDenoise = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.kryptonLabel5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel6 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonTextBoxTvalue = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonNumericUpDown2 = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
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
            ((System.ComponentModel.ISupportInitialize)(this.presistableLayerKryptonComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.presistableLayerBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2.Panel)).BeginInit();
            this.kryptonHeaderGroup2.Panel.SuspendLayout();
            this.kryptonHeaderGroup2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonDataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.presistableLayerBindingSourcePolys)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3.Panel)).BeginInit();
            this.kryptonHeaderGroup3.Panel.SuspendLayout();
            this.kryptonHeaderGroup3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dTMDepressionBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.collapsingHeaderGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.collapsingHeaderGroup1.Panel)).BeginInit();
            this.collapsingHeaderGroup1.Panel.SuspendLayout();
            this.collapsingHeaderGroup1.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonSplitContainerBasePanel
            // 
            this.kryptonSplitContainerBasePanel.Panel1.Controls.Add(this.collapsingHeaderGroup1);
            this.kryptonSplitContainerBasePanel.Panel1.Controls.Add(this.kryptonHeaderGroup3);
            this.kryptonSplitContainerBasePanel.Panel1.Controls.Add(this.kryptonHeaderGroup2);
            this.kryptonSplitContainerBasePanel.Panel1.Controls.Add(this.kryptonHeaderGroup1);
            resources.ApplyResources(this.kryptonSplitContainerBasePanel, "kryptonSplitContainerBasePanel");
            // 
            // kryptonPanelToolDescription
            // 
            this.kryptonPanelToolDescription.StateNormal.Color1 = System.Drawing.Color.White;
            // 
            // kryptonPanelMain
            // 
            resources.ApplyResources(this.kryptonPanelMain, "kryptonPanelMain");
            this.kryptonPanelMain.StateNormal.Color1 = System.Drawing.Color.DarkGray;
            this.kryptonPanelMain.StateNormal.Color2 = System.Drawing.Color.LightGray;
            this.kryptonPanelMain.StateNormal.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.RibbonBackground;
            // 
            // kryptonHeaderGroup1
            // 
            resources.ApplyResources(this.kryptonHeaderGroup1, "kryptonHeaderGroup1");
            this.kryptonHeaderGroup1.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Primary;
            this.kryptonHeaderGroup1.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup1.InitialStateCollapsed = false;
            this.kryptonHeaderGroup1.Name = "kryptonHeaderGroup1";
            // 
            // kryptonHeaderGroup1.Panel
            // 
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel1);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.fileNameTextBox);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.presistableLayerKryptonComboBox);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonButton3);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel3);
            resources.ApplyResources(this.kryptonHeaderGroup1.Panel, "kryptonHeaderGroup1.Panel");
            resources.ApplyResources(this.kryptonHeaderGroup1.ValuesPrimary, "kryptonHeaderGroup1.ValuesPrimary");
            this.kryptonHeaderGroup1.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup1.ValuesPrimary.Image")));
            // 
            // kryptonLabel1
            // 
            resources.ApplyResources(this.kryptonLabel1, "kryptonLabel1");
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Values.Text = resources.GetString("kryptonLabel1.Values.Text");
            // 
            // fileNameTextBox
            // 
            resources.ApplyResources(this.fileNameTextBox, "fileNameTextBox");
            this.fileNameTextBox.Name = "fileNameTextBox";
            // 
            // presistableLayerKryptonComboBox
            // 
            resources.ApplyResources(this.presistableLayerKryptonComboBox, "presistableLayerKryptonComboBox");
            this.presistableLayerKryptonComboBox.DataSource = this.presistableLayerBindingSource;
            this.presistableLayerKryptonComboBox.DisplayMember = "LayerName";
            this.presistableLayerKryptonComboBox.DropDownWidth = 220;
            this.presistableLayerKryptonComboBox.Name = "presistableLayerKryptonComboBox";
            this.presistableLayerKryptonComboBox.ValueMember = "DataChanged";
            // 
            // presistableLayerBindingSource
            // 
            this.presistableLayerBindingSource.DataSource = typeof(CalviNor.GIS.LayerManager.PresistableLayer);
            // 
            // kryptonButton3
            // 
            resources.ApplyResources(this.kryptonButton3, "kryptonButton3");
            this.kryptonButton3.Name = "kryptonButton3";
            this.kryptonButton3.Values.Image = global::MOHID.Studio.UI.Properties.Resources.Open;
            this.kryptonButton3.Values.Text = resources.GetString("kryptonButton3.Values.Text");
            this.kryptonButton3.Click += new System.EventHandler(this.kryptonButtonBrowse_Click);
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
            this.kryptonHeaderGroup2.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Primary;
            this.kryptonHeaderGroup2.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup2.InitialStateCollapsed = false;
            this.kryptonHeaderGroup2.Name = "kryptonHeaderGroup2";
            // 
            // kryptonHeaderGroup2.Panel
            // 
            resources.ApplyResources(this.kryptonHeaderGroup2.Panel, "kryptonHeaderGroup2.Panel");
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonNumericUpDown2);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonTextBoxTvalue);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonLabel6);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonLabel5);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonRadioButtonDenoise);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonRadioButtonSimple);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonNumericUpDown1);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonLabel4);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonTextBox1);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonLabel2);
            resources.ApplyResources(this.kryptonHeaderGroup2.ValuesPrimary, "kryptonHeaderGroup2.ValuesPrimary");
            this.kryptonHeaderGroup2.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup2.ValuesPrimary.Image")));
            resources.ApplyResources(this.kryptonHeaderGroup2.ValuesSecondary, "kryptonHeaderGroup2.ValuesSecondary");
            // 
            // kryptonRadioButton2
            // 
            resources.ApplyResources(this.kryptonRadioButton2, "kryptonRadioButton2");
            this.kryptonRadioButton2.Name = "kryptonRadioButton2";
            this.kryptonRadioButton2.Values.Text = resources.GetString("kryptonRadioButton2.Values.Text");
            // 
            // kryptonRadioButton1
            // 
            this.kryptonRadioButton1.Checked = true;
            resources.ApplyResources(this.kryptonRadioButton1, "kryptonRadioButton1");
            this.kryptonRadioButton1.Name = "kryptonRadioButton1";
            this.kryptonRadioButton1.Values.Text = resources.GetString("kryptonRadioButton1.Values.Text");
            // 
            // kryptonDataGridView1
            // 
            this.kryptonDataGridView1.AllowUserToAddRows = false;
            this.kryptonDataGridView1.AllowUserToDeleteRows = false;
            this.kryptonDataGridView1.AllowUserToResizeColumns = false;
            this.kryptonDataGridView1.AllowUserToResizeRows = false;
            resources.ApplyResources(this.kryptonDataGridView1, "kryptonDataGridView1");
            this.kryptonDataGridView1.AutoGenerateColumns = false;
            this.kryptonDataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.UsePolygon,
            this.layerDisplayNameDataGridViewTextBoxColumn});
            this.kryptonDataGridView1.DataSource = this.presistableLayerBindingSourcePolys;
            this.kryptonDataGridView1.MultiSelect = false;
            this.kryptonDataGridView1.Name = "kryptonDataGridView1";
            this.kryptonDataGridView1.RowHeadersVisible = false;
            this.kryptonDataGridView1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.kryptonDataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.NullValue = false;
            this.UsePolygon.DefaultCellStyle = dataGridViewCellStyle1;
            this.UsePolygon.FalseValue = null;
            resources.ApplyResources(this.UsePolygon, "UsePolygon");
            this.UsePolygon.IndeterminateValue = null;
            this.UsePolygon.Name = "UsePolygon";
            this.UsePolygon.TrueValue = null;
            // 
            // layerDisplayNameDataGridViewTextBoxColumn
            // 
            this.layerDisplayNameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.layerDisplayNameDataGridViewTextBoxColumn.DataPropertyName = "LayerDisplayName";
            resources.ApplyResources(this.layerDisplayNameDataGridViewTextBoxColumn, "layerDisplayNameDataGridViewTextBoxColumn");
            this.layerDisplayNameDataGridViewTextBoxColumn.Name = "layerDisplayNameDataGridViewTextBoxColumn";
            this.layerDisplayNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // presistableLayerBindingSourcePolys
            // 
            this.presistableLayerBindingSourcePolys.DataSource = typeof(CalviNor.GIS.LayerManager.PresistableLayer);
            // 
            // kryptonNumericUpDown1
            // 
            resources.ApplyResources(this.kryptonNumericUpDown1, "kryptonNumericUpDown1");
            this.kryptonNumericUpDown1.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.kryptonNumericUpDown1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.kryptonNumericUpDown1.Name = "kryptonNumericUpDown1";
            this.kryptonNumericUpDown1.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // kryptonLabel4
            // 
            resources.ApplyResources(this.kryptonLabel4, "kryptonLabel4");
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Values.Text = resources.GetString("kryptonLabel4.Values.Text");
            // 
            // kryptonTextBox1
            // 
            resources.ApplyResources(this.kryptonTextBox1, "kryptonTextBox1");
            this.kryptonTextBox1.Name = "kryptonTextBox1";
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
            this.kryptonHeaderGroup3.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Primary;
            this.kryptonHeaderGroup3.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup3.InitialStateCollapsed = false;
            this.kryptonHeaderGroup3.Name = "kryptonHeaderGroup3";
            // 
            // kryptonHeaderGroup3.Panel
            // 
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonButton2);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonLabel8);
            resources.ApplyResources(this.kryptonHeaderGroup3.Panel, "kryptonHeaderGroup3.Panel");
            resources.ApplyResources(this.kryptonHeaderGroup3.ValuesPrimary, "kryptonHeaderGroup3.ValuesPrimary");
            this.kryptonHeaderGroup3.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup3.ValuesPrimary.Image")));
            // 
            // kryptonButton2
            // 
            resources.ApplyResources(this.kryptonButton2, "kryptonButton2");
            this.kryptonButton2.Name = "kryptonButton2";
            this.kryptonButton2.Values.Image = global::MOHID.Studio.UI.Properties.Resources.Execute;
            this.kryptonButton2.Values.Text = resources.GetString("kryptonButton2.Values.Text");
            this.kryptonButton2.Click += new System.EventHandler(this.kryptonButton2_Click);
            // 
            // kryptonLabel8
            // 
            resources.ApplyResources(this.kryptonLabel8, "kryptonLabel8");
            this.kryptonLabel8.Name = "kryptonLabel8";
            this.kryptonLabel8.Values.Text = resources.GetString("kryptonLabel8.Values.Text");
            // 
            // dTMDepressionBindingSource
            // 
            this.dTMDepressionBindingSource.DataSource = typeof(CalviNor.Shared.Domain.DTMDepression);
            // 
            // kryptonPanel
            // 
            resources.ApplyResources(this.kryptonPanel, "kryptonPanel");
            this.kryptonPanel.Name = "kryptonPanel";
            // 
            // saveFileDialog1
            // 
            resources.ApplyResources(this.saveFileDialog1, "saveFileDialog1");
            // 
            // collapsingHeaderGroup1
            // 
            resources.ApplyResources(this.collapsingHeaderGroup1, "collapsingHeaderGroup1");
            this.collapsingHeaderGroup1.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Primary;
            this.collapsingHeaderGroup1.HeaderVisibleSecondary = false;
            this.collapsingHeaderGroup1.InitialStateCollapsed = false;
            this.collapsingHeaderGroup1.Name = "collapsingHeaderGroup1";
            // 
            // collapsingHeaderGroup1.Panel
            // 
            this.collapsingHeaderGroup1.Panel.Controls.Add(this.kryptonRadioButton2);
            this.collapsingHeaderGroup1.Panel.Controls.Add(this.kryptonDataGridView1);
            this.collapsingHeaderGroup1.Panel.Controls.Add(this.kryptonRadioButton1);
            resources.ApplyResources(this.collapsingHeaderGroup1.Panel, "collapsingHeaderGroup1.Panel");
            resources.ApplyResources(this.collapsingHeaderGroup1.ValuesPrimary, "collapsingHeaderGroup1.ValuesPrimary");
            this.collapsingHeaderGroup1.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("collapsingHeaderGroup1.ValuesPrimary.Image")));
            // 
            // kryptonRadioButtonSimple
            // 
            this.kryptonRadioButtonSimple.Checked = true;
            resources.ApplyResources(this.kryptonRadioButtonSimple, "kryptonRadioButtonSimple");
            this.kryptonRadioButtonSimple.Name = "kryptonRadioButtonSimple";
            this.kryptonRadioButtonSimple.Values.Text = resources.GetString("kryptonRadioButton3.Values.Text1");
            this.kryptonRadioButtonSimple.CheckedChanged += new System.EventHandler(this.kryptonRadioButtonSimple_CheckedChanged);
            // 
            // kryptonRadioButtonDenoise
            // 
            resources.ApplyResources(this.kryptonRadioButtonDenoise, "kryptonRadioButtonDenoise");
            this.kryptonRadioButtonDenoise.Name = "kryptonRadioButtonDenoise";
            this.kryptonRadioButtonDenoise.Values.Text = resources.GetString("kryptonRadioButton3.Values.Text");
            // 
            // kryptonLabel5
            // 
            resources.ApplyResources(this.kryptonLabel5, "kryptonLabel5");
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.Values.Text = resources.GetString("kryptonLabel5.Values.Text");
            // 
            // kryptonLabel6
            // 
            resources.ApplyResources(this.kryptonLabel6, "kryptonLabel6");
            this.kryptonLabel6.Name = "kryptonLabel6";
            this.kryptonLabel6.Values.Text = resources.GetString("kryptonLabel6.Values.Text");
            // 
            // kryptonTextBoxTvalue
            // 
            resources.ApplyResources(this.kryptonTextBoxTvalue, "kryptonTextBoxTvalue");
            this.kryptonTextBoxTvalue.Name = "kryptonTextBoxTvalue";
            // 
            // kryptonNumericUpDown2
            // 
            resources.ApplyResources(this.kryptonNumericUpDown2, "kryptonNumericUpDown2");
            this.kryptonNumericUpDown2.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.kryptonNumericUpDown2.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.kryptonNumericUpDown2.Name = "kryptonNumericUpDown2";
            this.kryptonNumericUpDown2.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // DlgSmoothGridData
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.kryptonPanel);
            this.Name = "DlgSmoothGridData";
            this.Load += new System.EventHandler(this.DlgRemoveDepressions_Load);
            this.Controls.SetChildIndex(this.kryptonPanel, 0);
            this.Controls.SetChildIndex(this.kryptonPanelMain, 0);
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
            ((System.ComponentModel.ISupportInitialize)(this.presistableLayerKryptonComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.presistableLayerBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2.Panel)).EndInit();
            this.kryptonHeaderGroup2.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup2.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2)).EndInit();
            this.kryptonHeaderGroup2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonDataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.presistableLayerBindingSourcePolys)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3.Panel)).EndInit();
            this.kryptonHeaderGroup3.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup3.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3)).EndInit();
            this.kryptonHeaderGroup3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dTMDepressionBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.collapsingHeaderGroup1.Panel)).EndInit();
            this.collapsingHeaderGroup1.Panel.ResumeLayout(false);
            this.collapsingHeaderGroup1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.collapsingHeaderGroup1)).EndInit();
            this.collapsingHeaderGroup1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

    }
}
