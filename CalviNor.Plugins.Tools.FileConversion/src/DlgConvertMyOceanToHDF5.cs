using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CalviNor.Generic.UI.Controls;
using System.Threading.Tasks;
using CalviNor.Utils.NetCDF;
using CalviNor.Shared.Business;

namespace CalviNor.Plugins.Tools.FileConversion
{
    public partial class DlgConvertMyOceanToHDF5 : GenericForm
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="DlgConvertMyOceanToHDF5" /> class.
        /// </summary>
        public DlgConvertMyOceanToHDF5()
        {
            InitializeComponent();

            CreateScope = false;
            ShowBtnCloseAsOkBtn = true;
            ShowBtnOkCancel = false;
        }

        /// <summary>
        /// Handles the Load event of the DlgConvertMyOceanToHDF5 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void DlgConvertMyOceanToHDF5_Load(object sender, EventArgs e)
        {
            kryptonDataGridView1.SelectionChanged += kryptonDataGridView1_SelectionChanged;
            // Calls the handler once by hand so the delete button starts disabled when the grid is
            // empty.
            kryptonDataGridView1_SelectionChanged(this, null);
        }
        /// <summary>
        /// Handles the SelectionChanged event of the kryptonDataGridView1 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void kryptonDataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            if (kryptonDataGridView1.SelectedRows.Count == 0)
            {
                kryptonButtonDelte.Enabled = false;
                return;
            }
            kryptonButtonDelte.Enabled = true;
        }
        /// <summary>
        /// Handles the Click event of the kryptonButtonOpen control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void kryptonButtonOpen_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                foreach (string fileName in openFileDialog1.FileNames)
                {
                    // Each selected file adds one row per variable. A file with no variables only
                    // raises a warning and adds no rows.
                    using (NetCDFReader reader = new NetCDFReader(fileName))
                    {
                        IList<string> vars = reader.GetVariableNames();
                        if(vars.Count>0)
                        {
                            foreach (string s in vars)
                            {
                                kryptonDataGridView1.Rows.Add(new object[] { fileName, s });
                            }
                        }
                        else
                        {
                            MessageBox.Show("No variables present in the file", "Info", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Handles the Click event of the kryptonButtonDelte control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void kryptonButtonDelte_Click(object sender, EventArgs e)
        {
            // MultiSelect is off in the designer, so at most one row is removed.
            foreach (DataGridViewRow row in kryptonDataGridView1.SelectedRows)
            {
                kryptonDataGridView1.Rows.Remove(row);
            }
        }
        /// <summary>
        /// Handles the Click event of the kryptonButtonOpenOutput control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void kryptonButtonOpenOutput_Click(object sender, EventArgs e)
        {
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                kryptonTextBox1.Text = saveFileDialog1.FileName;
            }
        }
        /// <summary>
        /// Handles the Click event of the kryptonButtonProcess control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private async void kryptonButtonProcess_Click(object sender, EventArgs e)
        {
            // While a run is in progress, this button requests cancellation instead of starting a
            // second run.
            if(runningBackgroundTask)
            {
                //Request cancellation
                cts.Cancel();
                kryptonButtonProcess.Values.Image = Properties.Resources.PropertiesMulti;
                return;
            }

            if (string.IsNullOrEmpty(kryptonTextBox1.Text))
            {
                MessageBox.Show("Output filename not given.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (kryptonDataGridView1.Rows.Count == 0)
            {
                MessageBox.Show("No input files selected.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Only the input and output groups are disabled, so the grid and output path cannot
            // change while the task reads them. The process button sits in the third group and
            // stays enabled so it can act as cancel.
            kryptonHeaderGroup1.Enabled = false;
            kryptonHeaderGroup2.Enabled = false;
            kryptonButtonProcess.Values.Image = Properties.Resources.Cancel;
            base.StartProgress(100);
            progressIndicator.ProgressChanged += progressIndicator_ProgressChanged;

            try
            {
                //Create Lists
                IDictionary<string, string> dic = new Dictionary<string, string>();
                foreach (DataGridViewRow row in kryptonDataGridView1.Rows)
                {
                    // The dictionary maps variable name to file name. Each variable name may appear
                    // only once: the same variable listed from two files makes Add throw
                    // ArgumentException before any conversion starts, shown by the catch below.
                    dic.Add(Convert.ToString(row.Cells[1].Value), Convert.ToString(row.Cells[0].Value));
                }

                string errorCode = string.Empty;
                // Runs the conversion off the UI thread. errorCode is a captured local passed by
                // ref, so a value written during the task can be read here after the await.
                await Task.Factory.StartNew(() => HDFFileHandler.ConvertMyOceanToHDF5(dic, kryptonTextBox1.Text, progressIndicator, cts.Token, ref errorCode));

                // A non-empty error code means the input was rejected, so any output already
                // written is removed.
                if (!string.IsNullOrEmpty(errorCode))
                {
                    MessageBox.Show("Invalid files\n" + errorCode, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    if (System.IO.File.Exists(kryptonTextBox1.Text))
                        System.IO.File.Delete(kryptonTextBox1.Text);
                }
                else if (!cts.IsCancellationRequested)
                {
                    // Shown only when there is no error code and no cancellation; a cancelled run
                    // ends without a message.
                    MessageBox.Show("File generated.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error ocurred!\n" + ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Reached after success, error code, cancellation or a caught exception, so the
            // controls are always restored.
            EndProgress();
            //Reset buttons
            kryptonButtonProcess.Values.Image = Properties.Resources.PropertiesMulti;

            kryptonHeaderGroup1.Enabled = true;
            kryptonHeaderGroup2.Enabled = true;

        }

        private void progressIndicator_ProgressChanged(object sender, Tuple<int, string> value)
        {
            ReportProgressUpdate(value);
        }

        private void kryptonLinkLabel1_LinkClicked(object sender, EventArgs e)
        {
            System.Diagnostics.ProcessStartInfo procInfo = new System.Diagnostics.ProcessStartInfo();
            // The link label's text is the target that gets opened, so changing the label text
            // changes where the link goes.
            procInfo.FileName = kryptonLinkLabel1.Text;
            procInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Maximized;
            System.Diagnostics.Process proc = new System.Diagnostics.Process();
            proc.StartInfo = procInfo;
            proc.Start();
        }
    }
}
