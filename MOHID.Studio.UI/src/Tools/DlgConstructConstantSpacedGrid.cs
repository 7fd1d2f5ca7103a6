using System;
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
    /// Tool window of the "Constant Spaced Grid" tool: a MOHID grid file of columns x rows cells of DX x DY
    /// from an origin, turned by an angle, in geographic, UTM or metric coordinates (072 Grid.BuildConstantGrid),
    /// loaded as a map layer.
    /// </summary>
    public partial class DlgConstructConstantSpacedGrid : GenericMapToolWindow
    {
        public DlgConstructConstantSpacedGrid()
        {
            InitializeComponent();
        }

        private void DlgConstructConstantSpacedGrid_Load(object sender, EventArgs e)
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
            fileNameTextBox.Text = Path.Combine(MOHID.Studio.Configuration.Configuration.CurrentConfiguration.MohidRootFolder, "ConstantGrid.grd");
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

        private async void kryptonButtonGenerate_Click(object sender, EventArgs e)
        {
            double? originX = ReadNumber(kryptonTextBoxOriginX, "the origin X");
            double? originY = originX == null ? null : ReadNumber(kryptonTextBoxOriginY, "the origin Y");
            double? angle = originY == null ? null : ReadNumber(kryptonTextBoxAngle, "the grid angle");
            double? dx = angle == null ? null : ReadNumber(kryptonTextBoxDX, "DX");
            double? dy = dx == null ? null : ReadNumber(kryptonTextBoxDY, "DY");
            if (dy == null)
                return;
            if (dx <= 0 || dy <= 0)
            {
                MessageBox.Show("DX and DY must be greater than zero.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            int columns = Convert.ToInt32(kryptonNumericUpDownColumns.Value);
            int rows = Convert.ToInt32(kryptonNumericUpDownRows.Value);
            // The licence limits the number of grid points, as for the curvilinear grid.
            var sizeCheck = CalviNor.LicenseManager.LicenseManager.Instance.CheckNumberOfGridPoints(columns * rows);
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
                    Grid grid = Grid.BuildConstantGrid(originX.Value, originY.Value, angle.Value, dx.Value, dy.Value, columns, rows, coordTip, utmZone);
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
