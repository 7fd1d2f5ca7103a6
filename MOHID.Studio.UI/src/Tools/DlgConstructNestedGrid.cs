using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using CalviNor.GIS.LayerManager;
using CalviNor.Shared.Business;
using CalviNor.Shared.Domain;
using MOHID.Studio.UI.Properties;

namespace MOHID.Studio.UI.Tools
{
    /// <summary>
    /// Tool window of the "Nested Grid" tool: a window of cells of a grid layer on the map, each cell split in
    /// factor x factor cells, written as a new MOHID grid file (for the selected project's nested domain) and
    /// loaded as a map layer.
    /// </summary>
    public partial class DlgConstructNestedGrid : GenericMapToolWindow
    {
        /// <summary>The grid of the selected layer, as its file holds it.</summary>
        private Grid parentGrid;

        public DlgConstructNestedGrid()
        {
            InitializeComponent();
        }

        /// <summary>
        /// An empty string means the window can open: a grid layer must be on the map and a project selected
        /// in the explorer (the nested grid goes to its digital terrain folder).
        /// </summary>
        public override string ValidateWindow()
        {
            if (LayerManager.GetLayerByType(typeof(SharpMap.Layers.FastGridLayer)).Count == 0)
                return Resources.DlgConstructGridDataFromGridAndXYZ_ValidateWindow_1;
            if (ExplorerWindow == null || ExplorerWindow.CurrentProject == null)
                return "Select a project first.";
            return "";
        }

        private void DlgConstructNestedGrid_Load(object sender, EventArgs e)
        {
            // The handler is attached before the data source is set, so the first layer already fills in
            // the window of cells and the output file.
            presistableLayerBindingSource.CurrentChanged += new EventHandler(presistableLayerBindingSource_CurrentChanged);
            presistableLayerBindingSource.DataSource = LayerManager.GetLayerByType(typeof(SharpMap.Layers.FastGridLayer));
        }

        /// <summary>
        /// Reads the selected layer's grid from its file (the map may hold its corners reprojected) and offers
        /// all its cells, and "&lt;grid&gt;_Nested.grd" in the project's digital terrain folder.
        /// </summary>
        private void presistableLayerBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            var layer = presistableLayerBindingSource.Current as PresistableLayer;
            if (layer == null)
                return;
            try
            {
                parentGrid = new Grid(layer.FileName);
            }
            catch (Exception ex)
            {
                parentGrid = null;
                MessageBox.Show("Could not read the grid file of the layer. \n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            kryptonNumericUpDownIMin.Maximum = kryptonNumericUpDownIMax.Maximum = parentGrid.IUB;
            kryptonNumericUpDownJMin.Maximum = kryptonNumericUpDownJMax.Maximum = parentGrid.JUB;
            kryptonNumericUpDownIMin.Value = kryptonNumericUpDownJMin.Value = 1;
            kryptonNumericUpDownIMax.Value = parentGrid.IUB;
            kryptonNumericUpDownJMax.Value = parentGrid.JUB;

            string folder = ExplorerWindow.CurrentProject.DigitalTerrainDirectory;
            if (!Directory.Exists(folder))
                folder = Path.GetDirectoryName(layer.FileName);
            fileNameTextBox.Text = Path.Combine(folder, Path.GetFileNameWithoutExtension(layer.FileName) + "_Nested.grd");
        }

        private void kryptonButtonBrowse_Click(object sender, EventArgs e)
        {
            saveFileDialog1.FileName = fileNameTextBox.Text;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                fileNameTextBox.Text = saveFileDialog1.FileName;
            }
        }

        private async void kryptonButtonGenerate_Click(object sender, EventArgs e)
        {
            if (parentGrid == null)
                return;
            // The window is given in cells counted from 1, as MOHID counts them.
            int iMin = Convert.ToInt32(kryptonNumericUpDownIMin.Value) - 1;
            int iMax = Convert.ToInt32(kryptonNumericUpDownIMax.Value) - 1;
            int jMin = Convert.ToInt32(kryptonNumericUpDownJMin.Value) - 1;
            int jMax = Convert.ToInt32(kryptonNumericUpDownJMax.Value) - 1;
            int factor = Convert.ToInt32(kryptonNumericUpDownFactor.Value);
            if (iMax < iMin || jMax < jMin)
            {
                MessageBox.Show("The window of cells is empty: the first row and column must not be after the last ones.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The licence limits the number of grid points, as for the other grids.
            var sizeCheck = CalviNor.LicenseManager.LicenseManager.Instance.CheckNumberOfGridPoints((iMax - iMin + 1) * factor * (jMax - jMin + 1) * factor);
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

            Grid parent = parentGrid;
            kryptonHeaderGroup1.Enabled = kryptonHeaderGroup2.Enabled = kryptonHeaderGroup3.Enabled = kryptonHeaderGroup4.Enabled = false;
            StartProgressWithoutMax();
            try
            {
                await Task.Factory.StartNew(() =>
                {
                    Grid nested = BuildNestedGrid(parent, iMin, iMax, jMin, jMax, factor);
                    nested.FileName = fileName;
                    nested.Save();
                });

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
            catch (Exception ex)
            {
                MessageBox.Show("Failed to create the nested grid. \n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                EndProgress();
                kryptonHeaderGroup1.Enabled = kryptonHeaderGroup2.Enabled = kryptonHeaderGroup3.Enabled = kryptonHeaderGroup4.Enabled = true;
            }
        }

        /// <summary>
        /// The cells iMin..iMax (rows) and jMin..jMax (columns) of the parent (from 0, inclusive), each split
        /// in factor x factor cells whose corners lie bilinearly between the parent cell's corners, in the
        /// parent's coordinates. A constant spaced parent gives a constant spaced grid (DX / factor, DY /
        /// factor, its angle), a parent given by vectors a grid by vectors, any other a grid corner by corner.
        /// </summary>
        public static Grid BuildNestedGrid(Grid parent, int iMin, int iMax, int jMin, int jMax, int factor)
        {
            int rows = (iMax - iMin + 1) * factor, columns = (jMax - jMin + 1) * factor;
            var cx = new double[rows + 1, columns + 1];
            var cy = new double[rows + 1, columns + 1];
            for (int a = 0; a <= rows; a++)
            {
                // The parent cell holding the corner, and where in it the corner lies (0 to 1).
                int i = Math.Min(iMin + a / factor, iMax);
                double u = (a - (i - iMin) * factor) / (double)factor;
                for (int b = 0; b <= columns; b++)
                {
                    int j = Math.Min(jMin + b / factor, jMax);
                    double v = (b - (j - jMin) * factor) / (double)factor;
                    cx[a, b] = (1 - u) * ((1 - v) * parent.ConnectionX[i, j] + v * parent.ConnectionX[i, j + 1])
                             + u * ((1 - v) * parent.ConnectionX[i + 1, j] + v * parent.ConnectionX[i + 1, j + 1]);
                    cy[a, b] = (1 - u) * ((1 - v) * parent.ConnectionY[i, j] + v * parent.ConnectionY[i, j + 1])
                             + u * ((1 - v) * parent.ConnectionY[i + 1, j] + v * parent.ConnectionY[i + 1, j + 1]);
                }
            }

            Grid nested;
            if (parent.GridType == Grid.GridTypes.ConstantSpacing || parent.GridType == Grid.GridTypes.FromVector)
            {
                // Rows and columns are straight lines: the spacings are the distances along the first row
                // and the first column of corners.
                var xx = new List<double> { 0 };
                for (int b = 1; b <= columns; b++)
                    xx.Add(xx[b - 1] + Distance(cx[0, b - 1], cy[0, b - 1], cx[0, b], cy[0, b]));
                var yy = new List<double> { 0 };
                for (int a = 1; a <= rows; a++)
                    yy.Add(yy[a - 1] + Distance(cx[a - 1, 0], cy[a - 1, 0], cx[a, 0], cy[a, 0]));
                if (parent.GridType == Grid.GridTypes.ConstantSpacing)
                    nested = Grid.BuildConstantGrid(cx[0, 0], cy[0, 0], parent.GridAngle, xx[1], yy[1], columns, rows, parent.Coord_tip, parent.UtmZone);
                else
                    nested = Grid.BuildVariableGrid(cx[0, 0], cy[0, 0], parent.GridAngle, xx, yy, parent.Coord_tip, parent.UtmZone);
            }
            else
            {
                nested = Grid.BuildVariableGridFromConnections(cx, cy, parent.Coord_tip);
                nested.UtmZone = parent.UtmZone;
                nested.GridAngle = parent.GridAngle;
            }
            nested.ProjProjectionString = parent.ProjProjectionString;
            return nested;
        }

        private static double Distance(double x1, double y1, double x2, double y2)
        {
            return Math.Sqrt((x2 - x1) * (x2 - x1) + (y2 - y1) * (y2 - y1));
        }
    }
}
