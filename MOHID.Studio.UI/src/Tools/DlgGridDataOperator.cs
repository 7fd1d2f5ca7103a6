/*
 * Applies an add, subtract, multiply, divide, minimum or maximum operation to every cell of a grid
 * data layer in the map. The second operand is either a constant or the matching cell of a second
 * layer of the same size. The result is saved as a new grid data file and added as the top map
 * layer. The load handler binds both layer pickers and defaults to a constant of 0. The process
 * handler checks the inputs, removes the layer made by this window's previous run, runs the static
 * Operate on a worker task, then loads and registers the output file.
 */
#region Using directives

using System;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using CalviNor.GIS.LayerManager;
using CalviNor.Shared.Business;
using CalviNor.Shared.Domain;
using MOHID.Studio.UI.Properties;
using SharpMap.Layers;

#endregion Using directives

namespace MOHID.Studio.UI.Tools
{
    /// <summary>
    /// Tool window that applies an operation to a whole grid data layer, with a constant value or cell by cell
    /// with a second grid data layer on the same grid, and writes the result to a new grid data file that is
    /// loaded as a map layer.
    /// </summary>
    public partial class DlgGridDataOperator : GenericMapToolWindow
    {
        /// <summary>The operations, in the order the operation box lists them.</summary>
        public enum Operations
        {
            /// <summary>
            /// Each value's position must match the string at the same index in the operation list
            /// set on load, because the selected index is cast straight to this enum.
            /// </summary>
            Add,
            Subtract,
            Multiply,
            Divide,
            Minimum,
            Maximum
        }

        /// <summary>
        /// Output layer of the last successful run, removed at the start of the next run so
        /// repeated runs replace it instead of stacking layers.
        /// </summary>
        PresistableLayer presistableLayer;

        public DlgGridDataOperator()
        {
            InitializeComponent();
        }

        public override string ValidateWindow()
        {
            // An empty string means the window can open; any other text is the reason it cannot.
            if (LayerManager.GetLayerByType(typeof(FastGridDataLayer)).Count == 0)
                return "Load a grid data layer in the map first.";
            return "";
        }

        private void DlgGridDataOperator_Load(object sender, EventArgs e)
        {
            // Each picker has its own binding source, so choosing a layer in one does not move the
            // current item of the other.
            presistableLayerBindingSource.DataSource = LayerManager.GetLayerByType(typeof(FastGridDataLayer));
            presistableLayerBindingSourceSecond.DataSource = LayerManager.GetLayerByType(typeof(FastGridDataLayer));
            kryptonComboBoxOperation.DataSource = new[] { "+ (add)", "- (subtract)", "x (multiply)", "/ (divide)", "Minimum", "Maximum" };
            // Formatted with the current culture, the same culture double.TryParse uses when
            // Process reads the box.
            kryptonTextBoxValue.Text = (0d).ToString();
            kryptonRadioButtonValue.Checked = true;
        }

        private void kryptonRadioButtonValue_CheckedChanged(object sender, EventArgs e)
        {
            // The constant box and the second layer picker exclude each other; Process reads only
            // the input this radio button selects.
            kryptonTextBoxValue.Enabled = kryptonRadioButtonValue.Checked;
            kryptonComboBoxSecondLayer.Enabled = !kryptonRadioButtonValue.Checked;
        }

        private void kryptonButtonBrowse_Click(object sender, EventArgs e)
        {
            saveFileDialog1.FileName = fileNameTextBox.Text;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                fileNameTextBox.Text = saveFileDialog1.FileName;
        }

        private async void kryptonButtonbtnProcess_Click(object sender, EventArgs e)
        {
            var firstLayer = presistableLayerBindingSource.Current as PresistableLayer;
            if (firstLayer == null)
                return;
            var first = ((FastGridDataLayer)firstLayer.Layer).GridData;
            GridData second = null;
            double value = 0;
            if (kryptonRadioButtonValue.Checked)
            {
                if (!double.TryParse(kryptonTextBoxValue.Text, out value))
                {
                    MessageBox.Show("The value must be a number.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            else
            {
                second = ((FastGridDataLayer)((PresistableLayer)presistableLayerBindingSourceSecond.Current).Layer).GridData;
                if (second.Grid.IUB != first.Grid.IUB || second.Grid.JUB != first.Grid.JUB)
                {
                    MessageBox.Show("The two grid data layers must be on grids of the same size.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            if (!checkIfOutputFileIsValid(fileNameTextBox.Text))
                return;
            // Any answer but Yes, including Cancel, abandons the run.
            if (File.Exists(fileNameTextBox.Text) &&
                MessageBox.Show(Resources.DlgConstructGridDataFromGridAndXYZ_kryptonButtonbtnProcess_Click_1, Resources.DlgConstructGridDataFromGridAndXYZ_kryptonButtonbtnProcess_Click_Replace_File, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning) != DialogResult.Yes)
                return;

            if (presistableLayer != null)
                LayerManager.RemoveLayer(presistableLayer, true, true);
            // Cleared before the run, so that after a failure a later run does not try to remove
            // the same layer again.
            presistableLayer = null;
            // The selection and file name are read on the UI thread before the task starts,
            // because the worker must not touch controls.
            var operation = (Operations)kryptonComboBoxOperation.SelectedIndex;
            var outputFileName = fileNameTextBox.Text;
            // Inputs stay disabled during the await so they cannot change while Operate runs.
            kryptonHeaderGroup1.Enabled = kryptonHeaderGroup2.Enabled = false;
            StartProgressWithoutMax();
            try
            {
                // An exception thrown inside Operate is rethrown at this await and lands in the
                // catch below.
                await Task.Factory.StartNew(() => Operate(first, second, value, operation, outputFileName));

                presistableLayer = LayerFactory.GridDataLayer(outputFileName);
                LayerManager.InsertTopLayer(presistableLayer);
                MessageBox.Show(Resources.DlgConstructGridDataFromGridAndXYZ_bw_RunWorkerCompleted_Grid_Data_created, Resources.DlgConstructGridDataFromGridAndXYZ_bw_RunWorkerCompleted_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
                RecentFileManager.Instance.AddFile(outputFileName, FileTypes.GridData, FileSubTypes.None);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error ocurred!\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs on success and on failure, so the inputs are always re-enabled.
                EndProgress();
                kryptonHeaderGroup1.Enabled = kryptonHeaderGroup2.Enabled = true;
            }
        }

        /// <summary>
        /// Writes first (operation) second, or first (operation) value when second is null, to the file: a cell
        /// keeps a value where it is mapped in both grid data (and, dividing, the divisor is not 0); every other
        /// cell holds the fill value of first.
        /// </summary>
        public static void Operate(GridData first, GridData second, double value, Operations operation, string outputFileName)
        {
            // The result starts as a copy of first, and every cell in the loops below is
            // overwritten.
            var result = GridDataFactory.CopyGridData(first);
            for (int i = 0; i < first.Grid.IUB; i++)
            {
                for (int j = 0; j < first.Grid.JUB; j++)
                {
                    // With no second layer, the constant is used as b for every cell.
                    double b = second == null ? value : second.Values[i, j];
                    // A cell is unmapped if it is unmapped in either grid or if it divides by
                    // zero. For example, 6 / 2 stores 3, while 6 / 0 becomes unmapped and holds
                    // first's fill value.
                    bool mapped = first.Mapping[i, j] && (second == null || second.Mapping[i, j]) && !(operation == Operations.Divide && b == 0);
                    result.Mapping[i, j] = mapped;
                    if (!mapped)
                    {
                        result.Values[i, j] = first.FillValue;
                        continue;
                    }
                    double a = first.Values[i, j];
                    switch (operation)
                    {
                        case Operations.Add: result.Values[i, j] = a + b; break;
                        case Operations.Subtract: result.Values[i, j] = a - b; break;
                        case Operations.Multiply: result.Values[i, j] = a * b; break;
                        case Operations.Divide: result.Values[i, j] = a / b; break;
                        case Operations.Minimum: result.Values[i, j] = Math.Min(a, b); break;
                        case Operations.Maximum: result.Values[i, j] = Math.Max(a, b); break;
                    }
                }
            }
            result.FileName = outputFileName;
            result.Save();
        }
    }
}
