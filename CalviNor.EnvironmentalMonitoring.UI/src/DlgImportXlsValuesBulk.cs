/*
 * Lets the user pick an .xlsx workbook, parses it into a bulk field-data view and writes that view
 * to the database. Browsing checks that the chosen path exists and calls parseXlsFile, which keeps
 * the parsed result in listView and enables Import only when parsing returns a non-null view.
 * Import, or OK after a prompt, runs saveValuesToDB. That method asks for confirmation, asks a
 * second time when CheckParsedValuesFromImportedBulkData returns true, and then saves. btnOK_Click
 * reads ImportedOK to decide whether to offer the import before closing, and Cancel clears
 * listView.
 */
using CalviNor.EnvironmentalMonitoring.Business;
using CalviNor.EnvironmentalMonitoring.Business.Views;
using CalviNor.EnvironmentalMonitoring.UI.Properties;
using CalviNor.Generic.UI.Controls;
using Common.Logging;
using System;
using System.IO;
using System.Windows.Forms;

namespace CalviNor.EnvironmentalMonitoring.UI
{
    /// <summary>
    /// Dialog box to import xls values
    /// </summary>

    public partial class DlgImportXlsValuesBulk : GenericForm
    {
        /// <summary>
        /// Carries the parsed workbook from parseXlsFile to saveValuesToDB; while it is null,
        /// saveValuesToDB does nothing.
        /// </summary>
        private FieldDataInBulkView listView = null;
        /// <summary>
        /// Read by btnOK_Click: while false, closing the dialog first asks whether to import.
        /// </summary>
        private bool ImportedOK = false;
        public DlgImportXlsValuesBulk()
        {
            InitializeComponent();
            ShowBtnOkCancel = false;
        }
        /// <summary>
        /// load dialog
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DlgImportXlsValuesBulk_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Browse and select xls file with values to import
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void kryptonButtonBrowse_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // The text box is read-only, so this assignment is the only way a path gets into
                // it, and parseXlsFile reads the path back from here.
                kryptonTextBoxFileToImport.Text = openFileDialog1.FileName;
                if (!File.Exists(kryptonTextBoxFileToImport.Text)) //  if file choosed doesn´t exist
                {
                    MessageBox.Show(UI.Properties.Resources.DlgImportXlsValuesTimeSeries_kryptonButtonBrowse_Click_1, UI.Properties.Resources.DlgImportXlsValuesTimeSeries_kryptonButtonBrowse_Click_File_not_found, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Import is disabled for a missing file, but listView still holds any earlier
                    // parse.
                    kryptonButtonImport.Enabled = false;
                    return;
                }
                else  // read data
                    parseXlsFile();
            }
        }
        /// <summary>
        /// Read Xls file and parse values
        /// </summary>
        private void parseXlsFile()
        {
            OpenXMLHandler xlsXMLreader = new OpenXMLHandler();

            // A null result also overwrites an earlier successful parse. The Import button is not
            // disabled here, so it may stay enabled while listView is null.
            listView = xlsXMLreader.LoadFromXLSBulkValues(kryptonTextBoxFileToImport.Text);


            if (listView == null)
            {
                MessageBox.Show(UI.Properties.Resources.DlgImportXlsValuesTimeSeries_parseXlsFile_1, UI.Properties.Resources.DlgImportXlsValuesTimeSeries_parseXlsFile_File_reading_error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            kryptonButtonImport.Enabled = true;
        }

        /// <summary>
        /// import data
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void kryptonButtonImport_Click(object sender, EventArgs e)
        {
            saveValuesToDB();
        }
        /// <summary>
        /// Save Values to db
        /// </summary>
        private void saveValuesToDB()
        {
            ILog logger = LogManager.GetLogger(typeof(DlgImportXlsValuesBulk));
            if (listView != null)
            {
                // Any answer other than Yes, including No, Cancel or closing the box, stops before
                // the check or the save.
                if (MessageBox.Show(UI.Properties.Resources.DlgImportXlsValuesTimeSeries_saveValuesinDataGridView_Do_you_want_to_import_these_values_, UI.Properties.Resources.DlgImportXlsValuesTimeSeries_saveValuesinDataGridView_Import_values, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning) != DialogResult.Yes)
                    return;
                // When this check returns true, the user must confirm a second time. Declining
                // clears DialogResult and returns without saving and without setting ImportedOK.
                if (EnvironmentalMonitoringHandler.CheckParsedValuesFromImportedBulkData(scope, listView))
                {
                    if (MessageBox.Show(UI.Properties.Resources.DlgImportXlsValuesTimeSeries_saveValuesinDataGridView_1, UI.Properties.Resources.DlgImportXlsValuesTimeSeries_saveValuesinDataGridView_Update_Time_Series_values, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning) != DialogResult.Yes)
                    {
                        DialogResult = DialogResult.None;
                        logger.Info("Values to replace in database");
                        return;
                    }
                }



                try
                {
                    EnvironmentalMonitoringHandler.SaveImportedValuesFromXLS(scope, listView);
                    // The logged count is the number of entries in listView.MonitoringSations,
                    // taken after the save returns.
                    logger.Info("Inserted " + listView.MonitoringSations.Count + " monitoring stations in database");
                    MessageBox.Show(UI.Properties.Resources.DlgImportXlsValuesTimeSeries_saveValuesinDataGridView_Import_complete_, UI.Properties.Resources.DlgImportXlsValuesTimeSeries_saveValuesinDataGridView_Task_complete, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                catch (Exception ex)
                {
                    // The failure is logged with its exception and shown to the user instead of
                    // propagating out of the click handler.
                    logger.Error(UI.Properties.Resources.DlgImportXlsValuesTimeSeries_saveValuesinDataGridView_Error_on_importing_values_to_database_, ex);
                    MessageBox.Show(UI.Properties.Resources.DlgImportXlsValuesTimeSeries_saveValuesinDataGridView_Error_on_importing_values_to_database_ , UI.Properties.Resources.DlgImportXlsValuesTimeSeries_saveValuesinDataGridView_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // This runs after the try/catch, so once a save has been attempted, btnOK_Click no
                // longer prompts.
                ImportedOK = true;
            }
        }
        /// <summary>
        /// OK button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void btnOK_Click(object sender, EventArgs e)
        {
            if (!ImportedOK)
            {
                // Yes saves and then closes, No closes without saving, and Cancel keeps the dialog
                // open by setting DialogResult to None before returning.
                DialogResult res = MessageBox.Show(UI.Properties.Resources.DlgImportXlsValuesTimeSeries_btnOK_Click_1, UI.Properties.Resources.DlgImportXlsValuesTimeSeries_btnOK_Click_Close_form, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
                if (res == DialogResult.Yes)
                    saveValuesToDB();
                if (res == DialogResult.Cancel)
                {
                    DialogResult = DialogResult.None;
                    return;
                }
            }
            //close dlg
            base.btnOK_Click(sender, e);
        }

        /// <summary>
        /// Cancel button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void btnCancel_Click(object sender, EventArgs e)
        {
            // Drops the parsed data so nothing from this session is kept after cancelling.
            listView = null;
            base.btnCancel_Click(sender, e);
        }
    }
}
