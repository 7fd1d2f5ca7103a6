/*
 * Turns a point shapefile into an XYZ file and adds it to the map. Picking a shapefile lists its
 * columns and proposes an output path next to it. Run checks the inputs, asks before overwriting,
 * then extracts on a worker task with progress and a cancellation token. While that task runs, the
 * same button acts as Cancel. The new layer uses the projection from the shapefile's .prj.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using CalviNor.GIS.LayerManager;
using CalviNor.Plugins.Tools.FileConversion.Properties;
using DotSpatial.Projections;
using MOHID.Studio.UI.Tools;

namespace CalviNor.Plugins.Tools.FileConversion
{
    /// <summary>
    /// ESRI Shapefile to XYZ: the points of a point shapefile, with the values of one of its numeric
    /// columns as Z, are written to a MOHID XYZ file (ShapefileHandler.ExtractXYZPointsFromShapeFileColumn),
    /// which is then added to the map as an XYZ layer in the shapefile's projection (its .prj; WGS84
    /// without one).
    /// </summary>
    public partial class DlgExtractXYZFromPointShapeFile : GenericMapToolWindow
    {
        public DlgExtractXYZFromPointShapeFile()
        {
            InitializeComponent();
        }

        private void kryptonButtonShapeFile_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() != DialogResult.OK)
                return;
            kryptonTextBoxShapeFile.Text = openFileDialog1.FileName;
            // The old column list is cleared first, so a failed read leaves no columns from the
            // previous shapefile.
            kryptonComboBoxColumn.DataSource = null;
            try
            {
                kryptonComboBoxColumn.DataSource = ShapefileHandler.GetShapefileColumnNames(openFileDialog1.FileName, true);
            }
            catch (Exception ex)
            {
                MessageBox.Show("The shapefile could not be read.\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // A path is proposed only when the box is empty, which keeps one the user already
            // chose; wells.shp gives wells.xyz.
            if (string.IsNullOrEmpty(kryptonTextBoxXYZ.Text))
                kryptonTextBoxXYZ.Text = Path.ChangeExtension(openFileDialog1.FileName, ".xyz");
        }

        private void kryptonButtonBrowse_Click(object sender, EventArgs e)
        {
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                kryptonTextBoxXYZ.Text = saveFileDialog1.FileName;
        }

        private async void kryptonButtonGenerate_Click(object sender, EventArgs e)
        {
            // A second click during a run only requests cancellation; the running call below then
            // finishes the clean-up.
            if (runningBackgroundTask)
            {
                cts.Cancel();
                return;
            }
            // The inputs are read here on the UI thread because the worker task must not touch the
            // controls.
            var shapeFile = kryptonTextBoxShapeFile.Text;
            var column = kryptonComboBoxColumn.SelectedItem as string;
            var xyzFile = kryptonTextBoxXYZ.Text;
            if (!File.Exists(shapeFile) || column == null)
            {
                MessageBox.Show("Choose a point shapefile and the numeric column that holds the Z values.", Resources.DlgExtractXYZFromRasterTool_kryptonButtonRun_Click_Warning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (string.IsNullOrEmpty(xyzFile))
            {
                MessageBox.Show(Resources.DlgExtractXYZFromRasterTool_kryptonButtonRun_Click_, Resources.DlgExtractXYZFromRasterTool_kryptonButtonRun_Click_Warning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Yes deletes the old file, while No or Cancel stops here. Deleting first means the
            // later File.Exists check sees only this run's output.
            if (File.Exists(xyzFile))
            {
                if (MessageBox.Show(Resources.DlgExtractXYZFromRasterTool_kryptonButtonRun_Click_3, Resources.DlgExtractXYZFromRasterTool_kryptonButtonRun_Click_Question,
                        MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;
                File.Delete(xyzFile);
            }

            kryptonHeaderGroup1.Enabled = false;
            kryptonButtonGenerate.Values.Image = Resources.Cancel;
            StartProgress(100);
            try
            {
                // Copying to locals makes the lambda capture these exact objects rather than
                // reading fields from the worker thread.
                var progress = progressIndicator;
                var token = cts.Token;
                await Task.Run(() => ShapefileHandler.ExtractXYZPointsFromShapeFileColumn(shapeFile, column, xyzFile, progress, token));
                // A layer is added only when the run was not cancelled and a file was actually
                // written.
                if (!cts.IsCancellationRequested && File.Exists(xyzFile))
                {
                    LayerManager.InsertTopLayer(LayerFactory.XYZLayer(xyzFile, ProjectionOf(shapeFile)));
                    MessageBox.Show(Resources.DlgConstructXYZFromHGT_bw_RunWorkerCompleted_XYZ_file_created,
                        Resources.DlgConstructXYZFromHGT_bw_RunWorkerCompleted_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                // The exception is shown and not rethrown, so the restore steps below run after
                // success, cancellation and error alike.
                MessageBox.Show("Error ocurred!\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            EndProgress();
            kryptonButtonGenerate.Values.Image = Resources.Execute;
            kryptonHeaderGroup1.Enabled = true;
        }

        /// <summary>The proj4 text of the shapefile's .prj, WGS84 when it has none.</summary>
        private static string ProjectionOf(string shapeFile)
        {
            // The .prj next to the shapefile holds Esri projection text, which DotSpatial converts
            // to a proj4 string; rivers.shp looks for rivers.prj.
            var prj = Path.ChangeExtension(shapeFile, ".prj");
            if (File.Exists(prj))
                return ProjectionInfo.FromEsriString(File.ReadAllText(prj).Trim()).ToProj4String();
            return LayerManager.WGS84_Proj4String;
        }
    }
}
