/*
 * Collects an ellipsoid, Bursa-Wolf datum shift and optional projection parameters for a new
 * coordinate system, and exposes the typed SRID. Picking a preset in the combo box writes its
 * name, semi-major axis and inverse flattening into the custom ellipsoid fields. The radio buttons
 * and the checkbox only enable or disable the matching input groups. The combo selection handler
 * is attached in the Load handler, so presets fill the fields only after the form has loaded.
 */
using System;

namespace CalviNor.GIS.UI
{
    public partial class DlgDefineCoordinateSystem : CalviNor.Generic.UI.Controls.GenericForm
    {


        /// <summary>
        /// Gets the SRID
        /// </summary>
        public int SRID
        {
            get
            {
                // Throws a FormatException for empty or non-numeric text and an OverflowException
                // outside the Int32 range.
                return Convert.ToInt32(kryptonTextBoxSRID.Text);
            }
        }


        #region -- Constructors ---------------------------------------------------------------------------------

        public DlgDefineCoordinateSystem()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        #endregion

        #region -- Initializations ------------------------------------------------------------------------------

        private void DlgDefineCoordinateSystem_Load(object sender, EventArgs e)
        {
            // The handler is attached before the index is set, so setting index 0 fires it and
            // fills the WGS 84 values.
            kryptonComboBox1.SelectedIndexChanged += new EventHandler(kryptonComboBox1_SelectedIndexChanged);
            kryptonComboBox1.SelectedIndex = 0;
        }

        private void kryptonComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index -1 (no selection) reaches the default case and clears all three fields.
            switch (kryptonComboBox1.SelectedIndex)
            {
                case 0:
                    kryptonTextBoxName.Text = "WGS 84";
                    // ToString uses the current culture, so the decimal separator may be a comma,
                    // e.g. "6378206,4".
                    kryptonTextBoxSemiMaior.Text = 6378137.0.ToString();
                    kryptonTextBoxInverseFlat.Text = 298.257223563.ToString();
                    break;
                case 1:
                    kryptonTextBoxName.Text = "Hayford 1924";
                    kryptonTextBoxSemiMaior.Text = 6378388.0.ToString();
                    kryptonTextBoxInverseFlat.Text = 297.0.ToString();
                    break;
                case 2:
                    kryptonTextBoxName.Text = "Clarke 1866";
                    kryptonTextBoxSemiMaior.Text = 6378206.4.ToString();
                    kryptonTextBoxInverseFlat.Text = 294.978698214.ToString();
                    break;
                default:
                    kryptonTextBoxName.Text = "";
                    kryptonTextBoxSemiMaior.Text = "";
                    kryptonTextBoxInverseFlat.Text = "";
                    break;
            }

        }


        private void kryptonRadioButtonPredDefined_CheckedChanged(object sender, EventArgs e)
        {
            // Only this button has a handler; checking Custom unchecks it and fires this too.
            kryptonComboBox1.Enabled = kryptonRadioButtonPredDefined.Checked;
            kryptonPanel2.Enabled = !kryptonRadioButtonPredDefined.Checked;

        }

        #endregion

        protected override void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Invalid parameter", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                this.DialogResult = System.Windows.Forms.DialogResult.None;
                return;
            }


            base.btnOK_Click(sender, e);
        }

        private void kryptonCheckBoxCreatePROJ_CheckedChanged(object sender, EventArgs e)
        {
            // The panel starts disabled while the box is unchecked.
            kryptonPanel4.Enabled = kryptonCheckBoxCreatePROJ.Checked;
        }

    }
}
