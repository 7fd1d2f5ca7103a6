/*
 * Drives an import in four steps. OnLoad fills the parameter and station lists from the form's
 * session. Browse reads the chosen workbook through the subclass and shows its rows. Import asks
 * for confirmation, checks for values already stored and saves. clearForm resets after a read
 * failure and after every attempted import. The parsed values live in one field shared by the
 * parse and save steps, and the Import button is enabled only while that field holds rows.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CalviNor.EnvironmentalMonitoring.Business.Views;
using CalviNor.EnvironmentalMonitoring.UI.Properties;
using CalviNor.Generic.UI.Controls;
using CalviNor.Shared.DAL;
using CalviNor.Shared.Domain;
using Common.Logging;

namespace CalviNor.EnvironmentalMonitoring.UI
{
    /// <summary>
    /// Base of the spreadsheet imports of one station's series (time series, profile, boat cruise): the user picks the
    /// parameter and the station, browses for the workbook, sees the values it holds and imports them. Each dialog
    /// reads its own layout (049's ExcelHandler) and saves under its own kind of series; its messages are the
    /// resources named after it (&lt;dialog&gt;_parseXlsFile_1 …).
    /// </summary>
    public abstract class DlgImportXlsValuesBase : GenericForm
    {
        protected readonly ComboBox comboBoxParameter = new ComboBox { Name = "comboBoxParameter", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(110, 10), Width = 300 };
        protected readonly ComboBox comboBoxStation = new ComboBox { Name = "comboBoxStation", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(110, 40), Width = 300 };
        protected readonly TextBox kryptonTextBoxFileToImport = new TextBox { Name = "kryptonTextBoxFileToImport", ReadOnly = true, Location = new Point(110, 100), Width = 440 };
        protected readonly Button kryptonButtonBrowse = new Button { Name = "kryptonButtonBrowse", Text = "Browse...", Location = new Point(560, 98), Width = 80 };
        /// <summary>
        /// Disabled until a workbook yields at least one value.
        /// </summary>
        protected readonly Button kryptonButtonImport = new Button { Name = "kryptonButtonImport", Text = "Import", Location = new Point(650, 98), Width = 80, Enabled = false };
        protected readonly OpenFileDialog openFileDialog1 = new OpenFileDialog { Filter = "Excel files (*.xls;*.xlsx)|*.xls;*.xlsx|All files (*.*)|*.*" };
        private readonly DataGridView grid = new DataGridView
        {
            Name = "dataGridViewValues", Location = new Point(10, 134), Size = new Size(720, 300), ReadOnly = true, AllowUserToAddRows = false,
            Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right, RowHeadersVisible = false,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
        };
        /// <summary>
        /// Set by parseXlsFile and cleared by clearForm. The import uses this list, not the grid's
        /// copy.
        /// </summary>
        private IList<TimeSeriesImportedFromXLSView> values;

        protected DlgImportXlsValuesBase(string title)
        {
            Text = HeaderText = title;
            ShowBtnOkCancel = false;
            ClientSize = new Size(760, 560);
            panel1.Controls.AddRange(new Control[]
            {
                new Label { Text = "Parameter:", Location = new Point(10, 13), AutoSize = true }, comboBoxParameter,
                new Label { Text = "Station:", Location = new Point(10, 43), AutoSize = true }, comboBoxStation,
                new Label { Text = "File:", Location = new Point(10, 103), AutoSize = true }, kryptonTextBoxFileToImport,
                kryptonButtonBrowse, kryptonButtonImport, grid
            });
            kryptonButtonBrowse.Click += kryptonButtonBrowse_Click;
            kryptonButtonImport.Click += (sender, e) => saveValuesinDataGridView();
        }

        /// <summary>The values of the workbook in this dialog's layout (null when it cannot be read).</summary>
        protected abstract IList<TimeSeriesImportedFromXLSView> LoadFromXLS(string fileName);

        /// <summary>Whether the station's series already holds a value at an instant of these.</summary>
        protected abstract bool CheckParsedValues(IList<TimeSeriesImportedFromXLSView> values, Parameter parameter, MonitoringStation station);

        protected abstract void SaveValues(IList<TimeSeriesImportedFromXLSView> values, Parameter parameter, MonitoringStation station);

        private string Message(string key)
        {
            // Builds the key from the concrete class name. For example, "parseXlsFile_1" in
            // DlgImportXlsValuesProfile looks up "DlgImportXlsValuesProfile_parseXlsFile_1". A
            // missing resource gives null.
            return Resources.ResourceManager.GetString(GetType().Name + "_" + key, Resources.Culture);
        }

        protected override void OnLoad(EventArgs e)
        {
            // GenericForm's Load opens the form's session.
            base.OnLoad(e);
            // Without a session both lists stay empty, so Import later returns without saving.
            if (scope == null)
                return;
            var sharedDAL = new SharedDAL(scope);
            comboBoxParameter.DisplayMember = "DisplayName";
            // The combos hold the Parameter and MonitoringStation objects themselves, which are
            // read back through SelectedItem.
            comboBoxParameter.DataSource = sharedDAL.Parameter.GetSortByDisplayName();
            comboBoxStation.DisplayMember = "Name";
            comboBoxStation.DataSource = sharedDAL.MonitoringStation.GetSortByName();
        }

        private void kryptonButtonBrowse_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog(this) != DialogResult.OK)
                return;
            kryptonTextBoxFileToImport.Text = openFileDialog1.FileName;
            // The chosen path stays shown even when the file is missing. Earlier values are
            // cleared in that case, so Import cannot reuse them.
            if (!File.Exists(kryptonTextBoxFileToImport.Text))
            {
                MessageBox.Show(Message("kryptonButtonBrowse_Click_File_not_found"), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                clearForm();
                return;
            }
            parseXlsFile();
        }

        private void parseXlsFile()
        {
            // The previous values are dropped first, so a read error or an empty workbook leaves
            // nothing to import.
            clearForm();
            values = LoadFromXLS(kryptonTextBoxFileToImport.Text);
            if (values == null)
                MessageBox.Show(Message("parseXlsFile_File_reading_error"), Message("parseXlsFile_1"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            else if (values.Count == 0)
                MessageBox.Show(Message("parseXlsFile_File_empty"), Message("parseXlsFile_2"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
            {
                // The grid shows a copy of the list.
                grid.DataSource = values.ToList();
                kryptonButtonImport.Enabled = true;
            }
        }

        /// <summary>
        /// Asks before importing, and again before values already stored at the same instants are replaced; then saves
        /// the values under the chosen parameter and station.
        /// </summary>
        private void saveValuesinDataGridView()
        {
            var parameter = comboBoxParameter.SelectedItem as Parameter;
            var station = comboBoxStation.SelectedItem as MonitoringStation;
            // Nothing happens, and no message is shown, when no values are loaded or no parameter
            // or station is chosen.
            if (values == null || values.Count == 0 || parameter == null || station == null)
                return;
            // Only Yes continues. No and Cancel both return before clearForm, leaving the values
            // loaded for another try.
            if (MessageBox.Show(Message("saveValuesinDataGridView_Do_you_want_to_import_these_values_"), Message("saveValuesinDataGridView_Import_values"),
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning) != DialogResult.Yes)
                return;
            // The second question comes only when stored values would be replaced. Any answer but
            // Yes keeps the values loaded.
            if (CheckParsedValues(values, parameter, station) &&
                MessageBox.Show(Message("saveValuesinDataGridView_Update_Time_Series_values"), Message("saveValuesinDataGridView_1"),
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning) != DialogResult.Yes)
                return;
            try
            {
                SaveValues(values, parameter, station);
                // Flush writes the saved values through the session now, so a database error lands
                // in the catch below.
                scope.Flush();
                MessageBox.Show(Message("saveValuesinDataGridView_Import_complete_"), Message("saveValuesinDataGridView_Task_complete"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // The same message is logged with the exception and then shown to the user.
                LogManager.GetLogger(GetType()).Error(Message("saveValuesinDataGridView_Error_on_importing_values_to_database_"), ex);
                MessageBox.Show(Message("saveValuesinDataGridView_Error_on_importing_values_to_database_"), Message("saveValuesinDataGridView_Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Reached after success and after a logged failure. The grid empties and a new browse
            // is needed, though the file path stays in the box.
            clearForm();
        }

        private void clearForm()
        {
            values = null;
            grid.DataSource = null;
            kryptonButtonImport.Enabled = false;
        }
    }
}
