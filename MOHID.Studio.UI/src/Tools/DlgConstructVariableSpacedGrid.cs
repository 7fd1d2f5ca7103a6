using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using CalviNor.GIS.LayerManager;
using CalviNor.Shared.Business;
using CalviNor.Shared.Domain;
using CalviNor.Utils;
using MOHID.Studio.UI.Properties;

namespace MOHID.Studio.UI.Tools
{
    /// <summary>
    /// Tool window of the "Variable Spaced Grid" tool: a MOHID grid file whose columns and rows each have their
    /// own width (DX) and height (DY), from an origin, turned by an angle, in geographic, UTM or metric
    /// coordinates (072 Grid.BuildVariableGrid), loaded as a map layer.
    /// </summary>
    public partial class DlgConstructVariableSpacedGrid : GenericMapToolWindow
    {
        public DlgConstructVariableSpacedGrid()
        {
            InitializeComponent();
        }

        private void DlgConstructVariableSpacedGrid_Load(object sender, EventArgs e)
        {
            // The coordinates are preselected from the map as in the curvilinear grid tool: geographic or Web
            // Mercator maps give geographic, UTM maps UTM with their zone, any other map metric coordinates.
            if (LayerManager.IsGeographic || LayerManager.MapInWebMercator)
            {
                kryptonComboBoxCoordinates.SelectedIndex = 0;
            }
            else if (LayerManager.ProjectionInfo != null && LayerManager.ProjectionInfo.ToProj4String().ToLower().Contains("utm"))
            {
                kryptonComboBoxCoordinates.SelectedIndex = 1;
                if (LayerManager.ProjectionInfo.Zone != null)
                    kryptonNumericUpDownUTM.Value = Convert.ToDecimal(LayerManager.ProjectionInfo.Zone);
            }
            else
            {
                kryptonComboBoxCoordinates.SelectedIndex = 2;
            }
            fileNameTextBox.Text = Path.Combine(MOHID.Studio.Configuration.Configuration.CurrentConfiguration.MohidRootFolder, "VariableGrid.grd");
        }

        private void kryptonComboBoxCoordinates_SelectedIndexChanged(object sender, EventArgs e)
        {
            kryptonNumericUpDownUTM.Enabled = kryptonComboBoxCoordinates.SelectedIndex == 1;
        }

        private void kryptonButtonBrowse_Click(object sender, EventArgs e)
        {
            saveFileDialog1.FileName = fileNameTextBox.Text;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                fileNameTextBox.Text = saveFileDialog1.FileName;
            }
        }

        /// <summary>
        /// Reads a number typed in a box ('.' or ',' as decimal mark); null, after telling the user, when it
        /// is not one.
        /// </summary>
        private double? ReadNumber(ComponentFactory.Krypton.Toolkit.KryptonTextBox box, string what)
        {
            try
            {
                return EnterData.ConvertToDouble(box.Text);
            }
            catch (Exception)
            {
                MessageBox.Show("Invalid value for " + what + ": '" + box.Text + "'", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }
        }

        /// <summary>
        /// The corner offsets from the origin (0, w1, w1 + w2 ...) of the widths typed in a box: widths
        /// separated by blanks, ';' or new lines, "n*w" standing for n widths w. Null, after telling the user,
        /// when a width is not a number or not greater than zero, or when there is none.
        /// </summary>
        private IList<double> ReadSpacings(ComponentFactory.Krypton.Toolkit.KryptonTextBox box, string what)
        {
            var offsets = new List<double> { 0 };
            try
            {
                foreach (var item in box.Text.Split(new[] { ' ', '\t', '\r', '\n', ';' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    var parts = item.Split('*');
                    int count = parts.Length == 2 ? Convert.ToInt32(parts[0]) : 1;
                    double width = EnterData.ConvertToDouble(parts[parts.Length - 1]);
                    if (parts.Length > 2 || count < 1 || width <= 0)
                        throw new FormatException(item);
                    for (int n = 0; n < count; n++)
                        offsets.Add(offsets[offsets.Count - 1] + width);
                }
            }
            catch (Exception)
            {
                offsets.Clear();
            }
            if (offsets.Count < 2)
            {
                MessageBox.Show("Invalid value for " + what + ": give one width greater than zero per cell.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }
            return offsets;
        }

        private async void kryptonButtonGenerate_Click(object sender, EventArgs e)
        {
            double? originX = ReadNumber(kryptonTextBoxOriginX, "the origin X");
            double? originY = originX == null ? null : ReadNumber(kryptonTextBoxOriginY, "the origin Y");
            double? angle = originY == null ? null : ReadNumber(kryptonTextBoxAngle, "the grid angle");
            if (angle == null)
                return;
            IList<double> xx = ReadSpacings(kryptonTextBoxDX, "the column widths (DX)");
            IList<double> yy = xx == null ? null : ReadSpacings(kryptonTextBoxDY, "the row heights (DY)");
            if (yy == null)
                return;

            // The licence limits the number of grid points, as for the curvilinear grid.
            var sizeCheck = CalviNor.LicenseManager.LicenseManager.Instance.CheckNumberOfGridPoints((xx.Count - 1) * (yy.Count - 1));
            if (!String.IsNullOrEmpty(sizeCheck))
            {
                MessageBox.Show(sizeCheck, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            string fileName = fileNameTextBox.Text;
            if (!checkIfOutputFileIsValid(fileName))
                return;
            if (File.Exists(fileName) && MessageBox.Show(Resources.DlgConstructGridDataFromGridAndXYZ_kryptonButtonbtnProcess_Click_1, Resources.DlgConstructGridDataFromGridAndXYZ_kryptonButtonbtnProcess_Click_Replace_File, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning) != DialogResult.Yes)
                return;

            // Coord_tip codes: 4 geographic WGS84, 2 UTM (with its zone), 5 metric (no projection).
            int coordTip = kryptonComboBoxCoordinates.SelectedIndex == 0 ? 4 : kryptonComboBoxCoordinates.SelectedIndex == 1 ? 2 : 5;
            int utmZone = coordTip == 2 ? Convert.ToInt32(kryptonNumericUpDownUTM.Value) : -999;

            kryptonHeaderGroup1.Enabled = kryptonHeaderGroup2.Enabled = kryptonHeaderGroup3.Enabled = kryptonHeaderGroup4.Enabled = false;
            StartProgressWithoutMax();
            try
            {
                await Task.Factory.StartNew(() =>
                {
                    Grid grid = Grid.BuildVariableGrid(originX.Value, originY.Value, angle.Value, xx, yy, coordTip, utmZone);
                    grid.FileName = fileName;
                    grid.Save();
                });
                AddGridLayer(fileName);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Failed to create the grid. \n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                EndProgress();
                kryptonHeaderGroup1.Enabled = kryptonHeaderGroup2.Enabled = kryptonHeaderGroup3.Enabled = kryptonHeaderGroup4.Enabled = true;
            }
        }

        /// <summary>
        /// Loads the written grid as a map layer (unless a layer of its name is loaded), keeps it among the
        /// recent files and offers to close the tool.
        /// </summary>
        private void AddGridLayer(string fileName)
        {
            PresistableLayer pl = LayerFactory.GridLayer(fileName, null);
            if (LayerManager.GetLayerByName(pl.LayerName) == null)
            {
                LayerManager.InsertTopLayer(pl);
            }
            else
            {
                MessageBox.Show(Resources.DlgConstructConstantSpacedGrid_kryptonButtonGenerate_Click_1 + " \n " + pl.LayerName, Resources.DlgConstructConstantSpacedGrid_kryptonButtonGenerate_Click_Add_Layer, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            RecentFileManager.Instance.AddFile(fileName, FileTypes.MOHIDStudio, FileSubTypes.Grid);
            LayerManager.ForceRefresh();

            if (MessageBox.Show(Resources.DlgConstructConstantSpacedGrid_kryptonButtonGenerate_Click_2, Resources.DlgConstructConstantSpacedGrid_kryptonButtonGenerate_Click_Points, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Close();
            }
        }
    }
}
