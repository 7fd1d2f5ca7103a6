/*
 * Lets the user edit a list of chart axes through one binding source, which the designer wires to
 * checkboxes and text boxes for the interlaced, reversed, logarithmic, minimum, maximum and title
 * settings of the current axis. Assigning Axises fills that source, and kryptonComboBox1, bound to
 * the same source, picks which axis is current. The header button opens a property grid on the
 * current axis and then refreshes the bound controls. The second combo turns its selected text
 * into the label format of the axis chosen in the first combo.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace CalviNor.XYGraph.UI
{
    /// <summary>A UC axis control.</summary>
    public partial class UCAxisControl : CalviNor.Generic.UI.Controls.UCCollapsingPanel
    {
        #region Properties

        /// <summary>Gets or sets the axises.</summary>
        /// 
        /// <value>The axises.</value>
        public System.Collections.Generic.IList<System.Windows.Forms.DataVisualization.Charting.Axis> Axises
        {
            get { return axises; }
            set
            {
                axises = value;
                if (axises != null)
                {
                    // kryptonComboBox1 shows the ToolTip member, so copying each Name here makes
                    // the combo list axes by name.
                    foreach (Axis a in axises)
                        a.ToolTip = a.Name;

                    // From here every bound control follows whichever axis is current in the
                    // source.
                    axisBindingSource.DataSource = axises;
                }
                else
                    axisBindingSource.DataSource = null;
            }
        }

        /// <summary>Gets or sets the graph window.</summary>
        /// 
        /// <value>The graph window.</value>
        public GraphWindow GraphWindow { get; set; }

        #endregion

        #region Constructors

        /// <summary>Initializes a new instance of the CalviNor.XYGraph.UI.UCAxisControl class.</summary>
        public UCAxisControl()
        {
            InitializeComponent();
        }

        #endregion

        #region Events

        private void kryptonButton1_Click(object sender, EventArgs e)
        {
            // The dialog is modal, so ResetCurrentItem runs after the grid closes and pushes its
            // edits back into the bound controls.
            new CalviNor.Generic.UI.Controls.GenericPropertyGrid(CalviNor.XYGraph.UI.Properties.Resources.Properties)
            {
                HeaderText = CalviNor.XYGraph.UI.Properties.Resources.UCAxisControl_kryptonButton1_Click_Properties,
                Text = CalviNor.XYGraph.UI.Properties.Resources.UCAxisControl_kryptonButton1_Click_Axies_Properties,
                Object = axisBindingSource.Current
            }.ShowDialog();
            //Atualiza a grelha
            axisBindingSource.ResetCurrentItem();
        }

        #endregion

        #region Controls

        private System.Collections.Generic.IList<System.Windows.Forms.DataVisualization.Charting.Axis> axises;

        private void UCAxisControl_Load(object sender, EventArgs e)
        {
            axisBindingSource.CurrentChanged += new EventHandler(axisBindingSource_CurrentChanged);
        }

        private void axisBindingSource_CurrentChanged(object sender, EventArgs e)
        {
        }


        private void isLogarithmicKryptonCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            Axis a = axisBindingSource.Current as Axis;
            // A logarithmic scale cannot include zero or negatives, so a minimum of 0 or -5
            // becomes 1.
            if (isLogarithmicKryptonCheckBox.Checked && a != null && a.Minimum <= 0)
                a.Minimum = 1;
        }

        private void kryptonComboBox1_SelectionChangeCommitted(object sender, EventArgs e)
        {
            Axis a = kryptonComboBox1.SelectedItem as Axis;
            // Only X axes enable the type combo.
            if (a.AxisName == AxisName.X)
            {
                kryptonComboBoxXAxisType.Enabled = true;
            }
            else
            {
                kryptonComboBoxXAxisType.Enabled = false;
            }
        }

        private void kryptonComboBoxXAxisType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            string s = kryptonComboBoxXAxisType.SelectedItem as string;

            Axis a = kryptonComboBox1.SelectedItem as Axis;

            // Square brackets are removed before the text is used as a format, so "[0.00]" becomes
            // "0.00".
            a.LabelStyle.Format = s.Replace("[", "").Replace("]", "");
        }

        #endregion
    }
}
