/*
 * Builds a soil ID grid data file from a map tool window. On load it fills the DTM and
 * polygon-layer lists; picking a soil layer refills the attribute list, and picking an attribute
 * rebuilds the editable soil-to-ID table. Process checks the inputs, copies the chosen files,
 * column and mappings, runs CreateSoilIDs on a worker task, then loads the output as the top map
 * layer. presistableLayer remembers that layer so a rerun removes it first, and the three panels
 * stay disabled while the task runs.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using CalviNor.GIS.LayerManager;
using CalviNor.Shared.Business;
using CalviNor.Shared.Domain;
using MOHID.Studio.Domain;
using MOHID.Studio.UI.Properties;
using SharpMap.Data;
using SharpMap.Data.Providers;
using SharpMap.Layers;

#endregion Using directives

namespace MOHID.Studio.UI.Tools
{
    /// <summary>
    /// MOHID Land porous media tool window: from a soil map (a polygon shapefile layer and the attribute that
    /// names its soils) it writes the soil ID grid data file on the grid of a DTM grid data layer. Each soil
    /// value gets an ID (1, 2 … in the order found, editable); a cell whose centre lies in a soil polygon holds
    /// that soil's ID, every other mapped cell the default ID (074 ShapefileHandler.ShapeFileToGridData). The
    /// result is loaded as a map layer.
    /// </summary>
    public partial class DlgConstructSoilData : GenericMapToolWindow
    {
        /// <summary>
        /// Layer loaded from the last successful output, kept so the next run can remove it from
        /// the map instead of adding a second copy.
        /// </summary>
        PresistableLayer presistableLayer;
        /// <summary>
        /// Rows of the Soil IDs grid, bound through shapeFileMappingBindingSource; the ID column is
        /// editable, so user changes land here before Process copies the list.
        /// </summary>
        BindingList<ShapeFileMapping> soilIDs = new BindingList<ShapeFileMapping>();

        public DlgConstructSoilData()
        {
            InitializeComponent();
        }

        public override string ValidateWindow()
        {
            // An empty return lets the window open; any other text is the reason it can't. A
            // missing DTM layer is reported before a missing soil map.
            if (LayerManager.GetLayerByType(typeof(FastGridDataLayer)).Count == 0)
                return Resources.DlgRemoveDepressions_ValidateWindow_1;
            if (DlgShapeToGridData.PolygonShapeFileLayers(LayerManager).Count == 0)
                return "Load the soil map (a polygon shapefile layer) in the map first.";
            return "";
        }

        private void DlgConstructSoilData_Load(object sender, EventArgs e)
        {
            presistableLayerBindingSource.DataSource = LayerManager.GetLayerByType(typeof(FastGridDataLayer));
            shapeFileMappingBindingSource.DataSource = soilIDs;
            // The handler is attached before DataSource is set so that assigning the layer list,
            // which makes its first layer current, fills the attribute combo straight away.
            presistableLayerBindingSourceShape.CurrentChanged += presistableLayerBindingSourceShape_CurrentChanged;
            presistableLayerBindingSourceShape.DataSource = DlgShapeToGridData.PolygonShapeFileLayers(LayerManager);
            kryptonComboBoxAttribute.SelectedIndexChanged += kryptonComboBoxAttribute_SelectedIndexChanged;
            // Called by hand because the attribute combo may already hold its first column before
            // this handler was attached; otherwise the soil table would stay empty until the user
            // changed the selection.
            kryptonComboBoxAttribute_SelectedIndexChanged(null, null);
            // Written with the current culture's formatting, the same culture double.TryParse uses
            // in Process to read it back.
            kryptonTextBoxDefault.Text = (1d).ToString();
        }

        private void presistableLayerBindingSourceShape_CurrentChanged(object sender, EventArgs e)
        {
            var layer = presistableLayerBindingSourceShape.Current as PresistableLayer;
            kryptonComboBoxAttribute.DataSource = layer == null ? null : DlgShapeToGridData.ShapeFileColumns(layer.FileName);
        }

        /// <summary>Lists the values of the chosen attribute, each with the next soil ID.</summary>
        private void kryptonComboBoxAttribute_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Cleared first so a changed layer or attribute, or no selection, leaves no rows from
            // the previous attribute. IDs are numbered from 1: values "Clay", "Sand", "Loam" get
            // 1, 2, 3.
            soilIDs.Clear();
            var layer = presistableLayerBindingSourceShape.Current as PresistableLayer;
            if (layer == null || kryptonComboBoxAttribute.SelectedIndex < 0)
                return;
            foreach (var value in SoilValues(layer.FileName, kryptonComboBoxAttribute.SelectedIndex))
                soilIDs.Add(new ShapeFileMapping(value, soilIDs.Count + 1));
        }

        /// <summary>The distinct values of the shapefile's attribute number columnIndex, as text, in file order.</summary>
        internal static IList<string> SoilValues(string shapeFile, int columnIndex)
        {
            var shp = new ShapeFile(shapeFile, true);
            shp.Open();
            var ds = new FeatureDataSet();
            // The query over the file's own extents reads every feature into ds.Tables[0]; the
            // file can then be closed because the rows live in the dataset.
            shp.ExecuteIntersectionQuery(shp.GetExtents(), ds);
            shp.Close();
            // columnIndex is the attribute combo's position used directly as the row item index,
            // so the combo's column list and the row items must be in the same order.
            return ds.Tables[0].Rows.Cast<FeatureDataRow>().Select(row => row.ItemArray[columnIndex].ToString()).Distinct().ToList();
        }

        private void kryptonButtonBrowse_Click(object sender, EventArgs e)
        {
            // Seeds the dialog with the typed path so Browse starts from it.
            saveFileDialog1.FileName = fileNameTextBox.Text;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                fileNameTextBox.Text = saveFileDialog1.FileName;
        }

        private async void kryptonButtonbtnProcess_Click(object sender, EventArgs e)
        {
            var dtmLayer = presistableLayerBindingSource.Current as PresistableLayer;
            var soilLayer = presistableLayerBindingSourceShape.Current as PresistableLayer;
            if (dtmLayer == null || soilLayer == null)
                return;
            double defaultID;
            // No rows means no attribute was chosen or the layer has no features.
            if (soilIDs.Count == 0 || !double.TryParse(kryptonTextBoxDefault.Text, out defaultID))
            {
                MessageBox.Show("Choose the attribute that names the soils and give the default soil ID as a number.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (!checkIfOutputFileIsValid(fileNameTextBox.Text))
                return;
            // Any answer but Yes, Cancel included, stops the run.
            if (File.Exists(fileNameTextBox.Text) &&
                MessageBox.Show(Resources.DlgConstructGridDataFromGridAndXYZ_kryptonButtonbtnProcess_Click_1, Resources.DlgConstructGridDataFromGridAndXYZ_kryptonButtonbtnProcess_Click_Replace_File, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning) != DialogResult.Yes)
                return;

            if (presistableLayer != null)
                LayerManager.RemoveLayer(presistableLayer, true, true);
            presistableLayer = null;
            // Control values are read here on the UI thread because the task must not touch
            // controls; ToList copies the mappings so grid edits during the run don't reach the
            // worker.
            var dtmFile = dtmLayer.FileName;
            var soilFile = soilLayer.FileName;
            var columnIndex = kryptonComboBoxAttribute.SelectedIndex;
            var mappings = soilIDs.ToList();
            var outputFileName = fileNameTextBox.Text;
            // Disabled so nothing can be changed or started again until finally restores them,
            // even after an error.
            kryptonHeaderGroup1.Enabled = kryptonHeaderGroup2.Enabled = kryptonHeaderGroup3.Enabled = false;
            StartProgressWithoutMax();
            try
            {
                // The await returns to the UI thread, so the layer insert and message boxes below
                // run there; an exception from CreateSoilIDs is caught by the catch below.
                await Task.Factory.StartNew(() => CreateSoilIDs(dtmFile, soilFile, columnIndex, mappings, defaultID, outputFileName));

                // Set only after a successful write, so after a failure presistableLayer stays
                // null and the next run removes nothing.
                presistableLayer = LayerFactory.GridDataLayer(outputFileName);
                LayerManager.InsertTopLayer(presistableLayer);
                MessageBox.Show("Soil ID file created", Resources.DlgConstructGridDataFromGridAndXYZ_bw_RunWorkerCompleted_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
                RecentFileManager.Instance.AddFile(outputFileName, FileTypes.GridData, FileSubTypes.None);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error ocurred!\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                EndProgress();
                kryptonHeaderGroup1.Enabled = kryptonHeaderGroup2.Enabled = kryptonHeaderGroup3.Enabled = true;
            }
        }

        /// <summary>Writes the soil ID grid data on the DTM's grid (see the class).</summary>
        public static void CreateSoilIDs(string dtmFile, string soilShapeFile, int columnIndex, List<ShapeFileMapping> soilIDs, double defaultID, string outputFileName)
        {
            // The worker only serves as the progress sink for ShapeFileToGridData; it is not
            // started here, so the conversion runs on the calling thread.
            var worker = new BackgroundWorker { WorkerReportsProgress = true };
            var gridData = MOHID.Studio.Business.ShapefileHandler.ShapeFileToGridData(dtmFile, soilShapeFile, columnIndex, soilIDs, defaultID, worker);
            // The returned grid takes the output path before Save so it is written there.
            gridData.FileName = outputFileName;
            gridData.Save();
        }
    }
}
