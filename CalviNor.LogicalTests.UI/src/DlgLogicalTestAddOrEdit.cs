using System;
using System.Windows.Forms;
using CalviNor.Generic.UI.Controls;
using CalviNor.LogicalTests.Domain;
using ComponentFactory.Krypton.Toolkit;
using PT.FrameworkIntegration.DAL;

namespace CalviNor.LogicalTests.UI
{
    /// <summary>
    /// Base of the dialogs that add or edit one logical test on the list's scope: the test's name
    /// and the fields of its kind, one row each. OK writes the fields into the test (when Apply
    /// accepts them) and saves it; the list's scope commits.
    /// </summary>
    public abstract class DlgLogicalTestAddOrEdit : GenericForm
    {
        protected readonly LogicalTest test;
        private readonly KryptonTextBox nameTextBox = new KryptonTextBox();
        private int rows;

        protected DlgLogicalTestAddOrEdit(ISessionScope scope, LogicalTest test, string title)
        {
            this.scope = scope;
            this.test = test;
            Text = title;
            HeaderText = title;
            nameTextBox.Text = test.Name;
            AddRow("Name", nameTextBox);
        }

        protected void AddRow(string label, Control control)
        {
            int top = 12 + 30 * rows++;
            panel1.Controls.Add(new KryptonLabel { Text = label, AutoSize = true, Location = new System.Drawing.Point(10, top + 3) });
            control.SetBounds(160, top, panel1.ClientSize.Width - 170, control.Height);
            control.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            panel1.Controls.Add(control);
        }

        /// <summary>Writes the fields into the test; the text of what is wrong, or null when they are fine.</summary>
        protected abstract string Apply();

        protected override void btnOK_Click(object sender, EventArgs e)
        {
            string wrong = string.IsNullOrWhiteSpace(nameTextBox.Text) ? "The test needs a name." : Apply();
            if (wrong != null)
            {
                MessageBox.Show(wrong);
                DialogResult = DialogResult.None;
                return;
            }
            test.Name = nameTextBox.Text.Trim();
            scope.SaveOrUpdate(test);
            base.btnOK_Click(sender, e);
        }

        protected KryptonComboBox ComboBox(object dataSource, object selected)
        {
            KryptonComboBox comboBox = new KryptonComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            comboBox.DataSource = dataSource;
            // Once shown: Mono's binding, made as the dialog shows, selects the first item.
            Shown += (s, e) => { if (selected != null) comboBox.SelectedItem = selected; };
            return comboBox;
        }

        protected static NumericUpDown Number(double value)
        {
            return new NumericUpDown { Minimum = decimal.MinValue, Maximum = decimal.MaxValue, DecimalPlaces = 3, Value = (decimal)value };
        }
    }
}
