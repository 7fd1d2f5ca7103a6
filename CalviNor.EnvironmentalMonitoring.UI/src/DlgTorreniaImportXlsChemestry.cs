/*
 * Lets the user pick a field campaign, choose a spreadsheet, preview the rows parsed from it in a
 * read-only grid, and then import them. The list of parsed view rows is shared state: parseXLSFile
 * fills it, saveValuesinDataGridView reads it, and clearForm sets it to null. The campaign is part
 * of every parse, so changing the selected campaign reparses the chosen file. The Import button is
 * enabled only after a parse returns rows, and clearForm disables it again whenever the list is
 * dropped.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using CalviNor.EnvironmentalMonitoring.Business;
using CalviNor.EnvironmentalMonitoring.Business.Views;
using CalviNor.EnvironmentalMonitoring.DAL;
using CalviNor.EnvironmentalMonitoring.Domain;
using CalviNor.Generic.UI.Controls;
using CalviNor.EnvironmentalMonitoring.UI.Properties;

namespace CalviNor.EnvironmentalMonitoring.UI
{
    public partial class DlgTorreniaImportXlsChemestry : GenericForm
    {
        /// <summary>
        /// Parsed rows for the current file and campaign; null after clearForm, and null after a
        /// parse that fails to read the file.
        /// </summary>
        private IList<TimeSeriesValuesParseFromExcelView> timeSeriesValueParameterStationViewFromXLS;

        public DlgTorreniaImportXlsChemestry()
        {
            InitializeComponent();
            ShowBtnOkCancel = false;
        }

        private void DlgTorreniaImportXlsChemestry_Load(object sender, EventArgs e)
        {
            EnvironmentalMonitoringDAL dal = new EnvironmentalMonitoringDAL(scope);

            // With no campaigns there is nothing to parse against, so Browse starts disabled.
            fieldCampaignBindingSource.DataSource = dal.FieldCampaign.GetSortByDateInterval();

            if (fieldCampaignBindingSource.Count == 0)
                kryptonButtonBrowse.Enabled = false;

            // Subscribed after the first DataSource assignment, so the initial binding does not
            // call updateDataGridView before the user has chosen a file.
            fieldCampaignBindingSource.CurrentChanged += new EventHandler(fieldCampaignBindingSource_CurrentChanged);
        }

        private void fieldCampaignBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            // Re-enables Browse once campaigns exist, for example after one is added through
            // kryptonButtonAddFieldCampaign_Click.
            if (fieldCampaignBindingSource.Count != 0)
                kryptonButtonBrowse.Enabled = true;

            updateDataGridView();
        }

        private void updateDataGridView()
        {
            // Does nothing until a file has been chosen. A chosen file is reparsed so the rows
            // match the newly selected campaign.
            if (kryptonTextBoxFileToImport.Text != "")
            {
                if (File.Exists(kryptonTextBoxFileToImport.Text))
                {
                    // Import is switched off before parsing, so it stays off if the new parse
                    // fails or returns no rows.
                    kryptonButtonImport.Enabled = false;

                    parseXLSFile();
                }
                else
                {
                    // The file path stays in the text box (false), but the old rows are dropped
                    // because they belong to a file that no longer exists.
                    clearForm(false);
                }
            }
        }

        private void kryptonButtonBrowse_Click(object sender, EventArgs e)
        {
            // The parser needs a campaign, so browsing is refused without one.
            if ((FieldCampaign)fieldCampaignBindingSource.Current == null)
            {
                MessageBox.Show(Resources.DlgTorreniaImportXlsChemestry_kryptonButtonBrowse_Click_Please_select_one_Field_Campaign, Resources.DlgTorreniaImportXlsChemestry_kryptonButtonBrowse_Click_Field_Campaign_missing, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            DialogResult result = openFileDialog1.ShowDialog();

            if (result == DialogResult.OK)
            {
                // Clears before setting the new path so rows from an earlier file never sit beside
                // the new path.
                clearForm(true);

                kryptonTextBoxFileToImport.Text = openFileDialog1.FileName;
    

                if (File.Exists(kryptonTextBoxFileToImport.Text) == false)
                {
                    MessageBox.Show(Resources.DlgTorreniaImportXlsChemestry_kryptonButtonBrowse_Click_File_not_found_, Resources.DlgTorreniaImportXlsChemestry_kryptonButtonBrowse_Click_File_not_found,
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Clears again after the path was set, removing the path to the missing file.
                    clearForm(true);
                    return;
                }

                parseXLSFile();
            }
            else clearForm(true);
        }

        private void parseXLSFile()
        {
            var eh = new ExcelHandlerTORRENIA();

            timeSeriesValueParameterStationViewFromXLS = eh.LoadChemistryFromXLS(kryptonTextBoxFileToImport.Text, (FieldCampaign)fieldCampaignBindingSource.Current);

            // A null result means the file could not be read. An empty list means no rows were
            // found. Only a non-empty list is bound and unlocks Import.
            if (timeSeriesValueParameterStationViewFromXLS == null)
            {
                MessageBox.Show(Resources.DlgTorreniaImportXlsChemestry_parseXLSFile_1, Resources.DlgTorreniaImportXlsChemestry_parseXLSFile_File_reading_error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                if (timeSeriesValueParameterStationViewFromXLS.Count == 0)
                {
                    MessageBox.Show(Resources.DlgTorreniaImportXlsChemestry_parseXLSFile_2, Resources.DlgTorreniaImportXlsChemestry_parseXLSFile_File_empty, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    timeSeriesValuesParseFromExcelViewBindingSource.DataSource = timeSeriesValueParameterStationViewFromXLS;

                    kryptonButtonImport.Enabled = true;
                    timeSeriesValuesParseFromExcelViewKryptonDataGridView.Enabled = true;
                }
            }
        }

        private void kryptonButtonImport_Click(object sender, EventArgs e)
        {
            saveValuesinDataGridView();
        }

        private void saveValuesinDataGridView()
        {
            // Import runs in this order: the user confirms, then CheckAllDataFromMatrixXLSParse
            // returns null when the data is acceptable or error text otherwise. If
            // CheckParsedValuesFromExcel returns true, a second confirmation is needed, and only
            // after both is SaveInsertedParsedValues called.
            if (timeSeriesValueParameterStationViewFromXLS.Count > 0)
            {
                DialogResult result = MessageBox.Show(string.Format(Resources.DlgTorreniaImportXlsChemestry_saveValuesinDataGridView_1, ((FieldCampaign)fieldCampaignBindingSource.Current).DateInterval),
                                                                                 Resources.DlgTorreniaImportXlsChemestry_saveValuesinDataGridView_Import_values, MessageBoxButtons.YesNoCancel,
                                                                                  MessageBoxIcon.Warning); if (result == DialogResult.Yes)
                {
                    string log = EnvironmentalMonitoringHandler.CheckAllDataFromMatrixXLSParse(scope, timeSeriesValueParameterStationViewFromXLS);

                    if (log != null)
                    {
                        // The error text from the check is shown to the user, and the parsed rows
                        // are kept.
                        MessageBox.Show(log, Resources.DlgTorreniaImportXlsChemestry_saveValuesinDataGridView_Incorrect_data, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    else
                    {
                        if (EnvironmentalMonitoringHandler.CheckParsedValuesFromExcel(scope, timeSeriesValueParameterStationViewFromXLS))
                        {
                            DialogResult resultUpadte = MessageBox.Show(Resources.DlgTorreniaImportXlsChemestry_saveValuesinDataGridView_2,
                                                                                 Resources.DlgTorreniaImportXlsChemestry_saveValuesinDataGridView_Update_Time_Series_values, MessageBoxButtons.YesNoCancel,
                                                                                  MessageBoxIcon.Warning);

                            if (resultUpadte != DialogResult.Yes)
                            {
                                // Setting None keeps this dialog open, and the parsed rows stay so
                                // the user can retry.
                                DialogResult = DialogResult.None;
                                return;
                            }
                        }

                        try
                        {
                            EnvironmentalMonitoringHandler.SaveInsertedParsedValues(scope, timeSeriesValueParameterStationViewFromXLS);

                            MessageBox.Show(Resources.DlgTorreniaImportXlsChemestry_saveValuesinDataGridView_All_the_data_was_successfully_imported, Resources.DlgTorreniaImportXlsChemestry_saveValuesinDataGridView_Import_complete, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        catch (Exception)
                        {
                            // Any exception during saving is reported with a generic message.
                            // Execution then continues to clearForm.
                            MessageBox.Show(Resources.DlgTorreniaImportXlsChemestry_saveValuesinDataGridView_Error_on_importing_values_to_database_, Resources.DlgTorreniaImportXlsChemestry_saveValuesinDataGridView_Error_on_importing,
                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                        // The form is cleared after both success and failure, so a new import
                        // needs a new Browse.
                        clearForm(true);
                    }
                }
            }
        }

        private void kryptonButtonAddFieldCampaign_Click(object sender, EventArgs e)
        {
            FieldCampaign fieldCampaign = new FieldCampaign();
            
            DlgFieldCampaignAddOrEdit dlg = new DlgFieldCampaignAddOrEdit(scope, fieldCampaign);

            // Saves when the sub-dialog returns OK or when the campaign already has a nonzero ID.
            if (dlg.ShowDialog() == DialogResult.OK || fieldCampaign.ID != 0)
            {
                scope.SaveOrUpdate(fieldCampaign);

                EnvironmentalMonitoringDAL dal = new EnvironmentalMonitoringDAL(scope);

                // Reloading the list and then setting Position raise CurrentChanged. That handler
                // enables Browse and reparses any chosen file against the newly selected campaign.
                fieldCampaignBindingSource.DataSource = dal.FieldCampaign.GetSortByDateInterval();
                fieldCampaignBindingSource.Position = fieldCampaignBindingSource.List.IndexOf(fieldCampaign);
            }
        }

       

        /// <summary>
        /// Resets the parsed state and disables the grid and Import. When clearText is true, the
        /// file path is also erased; when false, the path stays visible.
        /// </summary>
        private void clearForm(bool clearText)
        {
            timeSeriesValueParameterStationViewFromXLS = null;
            timeSeriesValuesParseFromExcelViewBindingSource.DataSource = null;

            timeSeriesValuesParseFromExcelViewKryptonDataGridView.Enabled = false;
            kryptonButtonImport.Enabled = false;

            if (clearText)
                kryptonTextBoxFileToImport.Text = "";
        }
    }
}
