/*
 * Collects three paths in text boxes (a SWAN .bot bathymetry file, a SWAN .dat data file and a
 * destination file) and passes them to SWANUtils.ConvertSWANBathymToMOHID. The text boxes are the
 * only state: the browse handlers fill them, and picking the bathymetry file also fills in a
 * default destination. The convert handler checks that all three are filled, runs the conversion,
 * and shows the result in a message box.
 */
using System;
using System.ComponentModel.Design;
using System.Data.Common;
using System.IO;
using System.Windows.Forms;


using CalviNor.Generic.UI.Controls;
using CalviNor.GIS.LayerManager;
using CalviNor.GIS.UI;

namespace CalviNor.Plugins.Tools.SWAN
{
    public partial class DlgConvertSWANBathymetryToMohid : GenericForm
    {
        #region Form Code

        public DlgConvertSWANBathymetryToMohid()
        {
            InitializeComponent();

            #region custom dialog code, do not change

            CreateScope = false;
            ShowBtnOkCancel = false;

            #endregion
        }

        private void DlgConvertSWANBathymetryToMohid_Load(object sender, EventArgs e)
        {
            // The designer sets the window title to "Convert Mohid Bathymetry To SWAN", but this
            // handler replaces it when the form loads, so title changes belong here.
            this.Text = "Convert SWAN To MOHID";
            this.HeaderText = "Convert SWAN Bathymetry To MOHID";
        }

        

        private void kryptonButtonOpen_Click(object sender, EventArgs e)
        {
            openFileDialog1.Filter = "SWAN Bot|*.bot|All Files|*.*"; 

            if (!String.IsNullOrEmpty(kryptonTextBox1.Text))
            {
                openFileDialog1.InitialDirectory = kryptonTextBox1.Text;
            }
            
            saveFileDialog1.FileName = kryptonTextBox1.Text;

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                kryptonTextBox1.Text = openFileDialog1.FileName;

                // The destination defaults to the input's folder and base name with a .dat
                // extension, so picking C:\data\grid.bot sets it to C:\data\grid.dat. Any
                // destination the user typed earlier is overwritten.
                kryptonTextBox2.Text = Path.Combine(Path.GetDirectoryName(openFileDialog1.FileName), Path.GetFileNameWithoutExtension(openFileDialog1.FileName) + ".dat");
            }
        }

        private void kryptonButtonOpenSwanFile_Click(object sender, EventArgs e)
        {
            openFileDialog2.Filter = "SWAN File|*.dat|All Files|*.*";

            if (!String.IsNullOrEmpty(kryptonTextBox3.Text))
            {
                openFileDialog2.InitialDirectory = kryptonTextBox3.Text;
            }

           

            if (openFileDialog2.ShowDialog() == DialogResult.OK)
            {
                // Unlike the bathymetry browse, choosing the data file fills in no other field.
                kryptonTextBox3.Text = openFileDialog2.FileName;

                

            }
        }

        private void kryptonButtonSave_Click(object sender, EventArgs e)
        {
            saveFileDialog1.Filter = "MOHID Bathymetry|*.dat|All Files|*.*"; 

            if (!String.IsNullOrEmpty(kryptonTextBox2.Text))
            {
                // The save dialog opens in the folder of the current destination, with the full
                // path preselected as its file name on the next step.
                saveFileDialog1.InitialDirectory = Path.GetDirectoryName(kryptonTextBox2.Text);
            }

            saveFileDialog1.FileName = kryptonTextBox2.Text;

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                kryptonTextBox2.Text = saveFileDialog1.FileName;
            }
        }

        private void kryptonButtonConvert_Click(object sender, EventArgs e)
        {
            // The three checks run in order, and the first empty field stops the conversion with
            // its own message, so nothing is written.
            if (String.IsNullOrEmpty(this.kryptonTextBox1.Text))
            {
                MessageBox.Show("No import file name given", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return; 
            }

            if (String.IsNullOrEmpty(this.kryptonTextBox2.Text))
            {
                MessageBox.Show("No destination file name given", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (String.IsNullOrEmpty(this.kryptonTextBox3.Text))
            {
                MessageBox.Show("No SWAN data file name given", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            

            try
            {
                // An empty or null return means success. Any other returned text is thrown as an
                // exception so that it reaches the same catch as exceptions from the converter.
                // The user then sees it after "File conversion failed".
                string ret = global::SWAN.Plugin.Model.SWANUtils.SWANUtils.ConvertSWANBathymToMOHID(kryptonTextBox1.Text, kryptonTextBox3.Text, kryptonTextBox2.Text);

                if (String.IsNullOrEmpty(ret))
                    MessageBox.Show("File successfully converted.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    throw new Exception(ret);
            }
            catch(Exception ex)
            {
                MessageBox.Show("File conversion failed \n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void kryptonRadioButtonTL_CheckedChanged(object sender, EventArgs e)
        {
            
        }

        #endregion
    }
}
