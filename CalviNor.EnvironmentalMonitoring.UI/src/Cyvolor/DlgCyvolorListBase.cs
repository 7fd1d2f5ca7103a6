using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CalviNor.EnvironmentalMonitoring.DAL;
using CalviNor.Generic.UI.Controls;

namespace CalviNor.EnvironmentalMonitoring.UI
{
    /// <summary>
    /// Base of the CYVOLOR set-up dialogs (opened from the SNIRH module) and of the field-campaign lists (opened from the
    /// environmental monitoring module): the rows of one entity in an editable grid,
    /// with Add and Remove. OK saves the rows (each must be valid) and deletes the removed ones in the form's session;
    /// Cancel drops the changes.
    /// </summary>
    public abstract class DlgCyvolorListBase<T> : GenericForm where T : class
    {
        protected readonly DataGridView grid = new DataGridView
        {
            Dock = DockStyle.Fill, AutoGenerateColumns = false, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, RowHeadersVisible = false, MultiSelect = false
        };
        protected readonly BindingList<T> items = new BindingList<T>();
        private readonly List<T> removed = new List<T>();

        protected DlgCyvolorListBase(string title)
        {
            Text = HeaderText = title;
            grid.DataError += (sender, e) => e.ThrowException = false;
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, Padding = new Padding(2) };
            var buttonAdd = new Button { Text = "Add" };
            var buttonRemove = new Button { Text = "Remove" };
            buttonAdd.Click += btnAdd_Click;
            buttonRemove.Click += btnRemove_Click;
            buttons.Controls.AddRange(new Control[] { buttonAdd, buttonRemove });
            panel1.Controls.Add(grid);
            panel1.Controls.Add(buttons);
            ClientSize = new Size(760, 440);
        }

        protected DataGridViewTextBoxColumn TextColumn(string header, string property, int width)
        {
            var column = new DataGridViewTextBoxColumn { HeaderText = header, DataPropertyName = property, Width = width };
            grid.Columns.Add(column);
            return column;
        }

        /// <summary>A column choosing one of the given objects, shown by their displayMember.</summary>
        protected void ChoiceColumn(string header, string property, int width, System.Collections.IList choices, string displayMember)
        {
            grid.Columns.Add(new DataGridViewComboBoxColumn
            {
                CellTemplate = new ChoiceCell(), HeaderText = header, DataPropertyName = property, Width = width, DataSource = choices, DisplayMember = displayMember,
                ValueType = typeof(object), DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox
            });
        }

        /// <summary>Mono commits a drop-down's shown text, not the chosen object: this cell takes the item chosen.
        /// Mono does not set the drop-down to the cell's value when editing starts: this cell does, so a drop-down closed without a pick
        /// keeps the value (also none, or one that is not in the list: with no item chosen, the cell's value stays).
        /// Mono, when the drop-down's item is cleared, moves its list's position to the first item (no item is taken as 0), which chooses that item
        /// when another row's pick had moved the position: this cell sets the value twice, and the second clearing leaves no item chosen.</summary>
        private class ChoiceCell : DataGridViewComboBoxCell
        {
            public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
            {
                base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
                ((ComboBox)DataGridView.EditingControl).SelectedItem = GetValue(rowIndex);
                ((ComboBox)DataGridView.EditingControl).SelectedItem = GetValue(rowIndex);
            }

            public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
            {
                var box = DataGridView.EditingControl as ComboBox;
                return box != null ? box.SelectedItem ?? GetValue(RowIndex) : base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
            }
        }

        protected void CheckColumn(string header, string property)
        {
            grid.Columns.Add(new DataGridViewCheckBoxColumn { HeaderText = header, DataPropertyName = property, Width = 60 });
        }

        /// <summary>Loads the rows and makes the columns (the form's session is open).</summary>
        protected abstract IList<T> LoadItems(IEnvironmentalMonitoringDAL dal);

        /// <summary>A new row, or null when none can be added (the dialog has told the user why).</summary>
        protected abstract T NewItem();

        /// <summary>Whether the row may be removed (asks the user; tells why not).</summary>
        protected abstract bool CanRemove(T item);

        protected abstract bool IsValid(T item);

        protected abstract string InvalidMessage { get; }

        protected override void OnLoad(EventArgs e)
        {
            // GenericForm's Load opens the form's session.
            base.OnLoad(e);
            if (scope == null)
                return;
            foreach (T item in LoadItems(new EnvironmentalMonitoringDAL(scope)))
                items.Add(item);
            grid.DataSource = items;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            T item = NewItem();
            if (item != null)
                items.Add(item);
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            T item = grid.CurrentRow == null ? null : grid.CurrentRow.DataBoundItem as T;
            if (item == null || !CanRemove(item))
                return;
            removed.Add(item);
            // The selected row itself: Remove would take the first row equal to it.
            items.RemoveAt(grid.CurrentRow.Index);
        }

        protected override void btnOK_Click(object sender, EventArgs e)
        {
            grid.EndEdit();
            if (items.Any(item => !IsValid(item)))
            {
                MessageBox.Show(InvalidMessage, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                DialogResult = DialogResult.None;
                return;
            }
            // A flush writes new rows, then changes, then deletes, so a removed row's name given to another row failed the
            // key: the removals are written first (the stored rows kept out of the session meanwhile), then the changes.
            var stored = items.Where(item => scope.Contains(item)).ToList();
            foreach (T item in stored)
                scope.Evict(item);
            foreach (T item in removed.Where(item => scope.Contains(item)))
                scope.Delete(item);
            scope.Flush();
            foreach (T item in stored)
                scope.Update(item);
            scope.Flush();
            foreach (T item in items)
                scope.SaveOrUpdate(item);
            base.btnOK_Click(sender, e);
        }
    }
}
