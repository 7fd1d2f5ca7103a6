/*
 * Edits all parameters in a grid hosted by a GenericForm, whose Load opens the session scope.
 * OnLoad fills a BindingList sorted by display name once that scope exists. Add appends a blank
 * row whose name can be changed, and Remove drops only rows the session does not already hold. OK
 * commits any pending cell edit and checks that names and display names are present and unique. It
 * then saves every row through the scope and hands over to GenericForm's own OK. The name cell is
 * locked for parameters whose AllowChangeName is false.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CalviNor.Generic.UI.Controls;
using CalviNor.Shared.DAL;
using CalviNor.Shared.Domain;
using CalviNor.Shared.UI.Properties;

namespace CalviNor.Shared.UI
{
    /// <summary>
    /// The parameters values are stored under (the names imported files and the CYVOLOR parameters refer to): name,
    /// display name, units and number format, edited in the grid. A parameter whose name is fixed
    /// (AllowChangeName false) keeps it. OK saves the rows in the form's session; Cancel drops the changes. A stored
    /// parameter cannot be removed (series, values and downloads may refer to it).
    /// </summary>
    public class DlgParameter : GenericForm
    {
        /// <summary>
        /// MultiSelect is false, so CurrentRow is the single row Remove acts on.
        /// </summary>
        private readonly DataGridView grid = new DataGridView
        {
            Name = "dataGridViewParameters", Dock = DockStyle.Fill, AutoGenerateColumns = false, AllowUserToAddRows = false,
            AllowUserToDeleteRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, RowHeadersVisible = false, MultiSelect = false
        };
        /// <summary>
        /// A BindingList, so rows added or removed here show in the grid at once.
        /// </summary>
        private readonly BindingList<Parameter> parameters = new BindingList<Parameter>();

        public DlgParameter()
        {
            Text = HeaderText = "Parameters";
            grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Name", DataPropertyName = "Name", Width = 200 });
            grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Display name", DataPropertyName = "DisplayName", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Units", DataPropertyName = "Units", Width = 80 });
            grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Format", DataPropertyName = "NumericDisplayFormat", Width = 70 });
            // Cancels editing only in the first column, the Name column, for parameters with a
            // fixed name; their other cells stay editable. The check depends on Name staying
            // first.
            grid.CellBeginEdit += (sender, e) =>
            {
                var parameter = grid.Rows[e.RowIndex].DataBoundItem as Parameter;
                e.Cancel = e.ColumnIndex == 0 && parameter != null && !parameter.AllowChangeName;
            };
            // A value a cell cannot convert raises no exception from the grid.
            grid.DataError += (sender, e) => e.ThrowException = false;
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, Padding = new Padding(2) };
            var buttonAdd = new Button { Name = "btnAdd", Text = "Add" };
            var buttonRemove = new Button { Name = "btnRemove", Text = "Remove" };
            buttonAdd.Click += btnAdd_Click;
            buttonRemove.Click += btnRemove_Click;
            buttons.Controls.AddRange(new Control[] { buttonAdd, buttonRemove });
            // The Fill grid is added before the Bottom-docked buttons, so the buttons keep their
            // strip.
            panel1.Controls.Add(grid);
            panel1.Controls.Add(buttons);
            ClientSize = new Size(640, 440);
        }

        protected override void OnLoad(EventArgs e)
        {
            // GenericForm's Load opens the form's session.
            base.OnLoad(e);
            // Without a session the grid stays unbound and empty.
            if (scope == null)
                return;
            foreach (var parameter in new SharedDAL(scope).Parameter.GetSortByDisplayName())
                parameters.Add(parameter);
            // Bound only after filling, so the grid sees the whole list in one go.
            grid.DataSource = parameters;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The new row has an empty name and display name, so OK refuses it until both are
            // typed. It can be renamed, shows numbers as "N2", and is not in the session until OK
            // saves it.
            parameters.Add(new Parameter(string.Empty, string.Empty) { AllowChangeName = true, NumericDisplayFormat = "N2" });
            // Moves the cursor to the new row's Name cell, ready for typing.
            grid.CurrentCell = grid.Rows[grid.Rows.Count - 1].Cells[0];
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            var parameter = grid.CurrentRow == null ? null : grid.CurrentRow.DataBoundItem as Parameter;
            if (parameter == null)
                return;
            // True for parameters loaded from or already saved in the session, so only rows added
            // in this dialog can be removed, and removing them just drops them from the list.
            if (scope.Contains(parameter))
            {
                MessageBox.Show(Resources.DlgParameter_btnRemove_Click_This_parameter_can_not_be_remove, Resources.DlgParameter_btnRemove_Click_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (MessageBox.Show(string.Format(Resources.DlgParameter_btnRemove_Click_1, parameter.DisplayName), Resources.DlgParameter_btnRemove_Click_Remove_parameter,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                parameters.Remove(parameter);
        }

        /// <summary>Every row needs a name and a display name, each used once.</summary>
        protected override void btnOK_Click(object sender, EventArgs e)
        {
            // Commits the cell being edited so its value takes part in the checks and the save.
            grid.EndEdit();
            // Names and display names are compared with the default comparer: two rows named "pH"
            // fail, while "pH" and "PH" pass.
            if (parameters.Any(p => string.IsNullOrWhiteSpace(p.Name) || string.IsNullOrWhiteSpace(p.DisplayName))
                || parameters.GroupBy(p => p.Name).Any(g => g.Count() > 1) || parameters.GroupBy(p => p.DisplayName).Any(g => g.Count() > 1))
            {
                MessageBox.Show(Resources.DlgParameterAddOrEdit_btnOK_Click_Invalid_Parameter, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Keeps the form open so the user can correct the rows.
                DialogResult = DialogResult.None;
                return;
            }
            // Every row is saved, changed or not; new rows enter the session here.
            foreach (var parameter in parameters)
                scope.SaveOrUpdate(parameter);
            base.btnOK_Click(sender, e);
        }
    }
}
