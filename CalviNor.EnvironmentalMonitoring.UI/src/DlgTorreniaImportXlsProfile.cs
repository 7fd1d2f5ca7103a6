/*
 * A dialog for loading profile values from an Excel file: the user picks a field campaign and a
 * monitoring station, browses for a file, reviews the parsed rows in a read-only grid and then
 * imports them. ExcelHandlerTORRENIA parses the file into a list that is kept in a field. That
 * same list is bound to the grid and later passed to EnvironmentalMonitoringHandler for checking
 * and saving. Changing either combo box selection reparses the chosen file. clearForm resets the
 * list, the grid and the Import button between steps, so rows from an earlier file or selection
 * are not carried forward.
 */
using System;
using System.Windows.Forms;
using CalviNor.Generic.UI.Controls;
using CalviNor.EnvironmentalMonitoring.Business;
using CalviNor.EnvironmentalMonitoring.Domain;
using CalviNor.EnvironmentalMonitoring.DAL;
using CalviNor.EnvironmentalMonitoring.UI.Properties;
using System.Collections.Generic;
using CalviNor.EnvironmentalMonitoring.Business.Views;
using CalviNor.Shared.DAL;
using CalviNor.Shared.Domain;

namespace CalviNor.EnvironmentalMonitoring.UI
{
    public partial class DlgTorreniaImportXlsProfile : GenericForm
    {
        /// <summary>
        /// Rows from the last successful parse. It is null after clearForm and after a parse that
        /// returned null. The grid shows these objects, and the same objects are checked and saved
        /// on import.
        /// </summary>
        private IList<MovingTimeSeriesValuesParseFromExcelView> movingTimeSeriesValueParameterStationViewFromXLS;

        public DlgTorreniaImportXlsProfile()        
        {
            InitializeComponent();
            ShowBtnOkCancel = false;
        }    


        private void DlgTorreniaImportXlsProfile_Load(object sender, EventArgs e)
        {
            // Both DALs are built on the form's shared scope, which is also used later by the
            // handler calls and by the add-campaign dialog.
            var sharedDal = new SharedDAL(scope);
            var environmentalMonitoringDAL = new EnvironmentalMonitoringDAL(scope);


            fieldCampaignBindingSource.DataSource = environmentalMonitoringDAL.FieldCampaign.GetSortByDateInterval();

            //Can't import data form any XLS profile file without a Field Campaign
            if (fieldCampaignBindingSource.Count == 0)
                kryptonButtonBrowse.Enabled = false;

            monitoringStationBindingSource.DataSource = sharedDal.MonitoringStation.GetSortByName();

            //Can't get the sheet name for the laboratory stations without a Monitoring Station
            if (monitoringStationBindingSource.Count == 0)
                kryptonButtonBrowse.Enabled = false;

            // The handlers are attached only after both binding sources are filled, so the
            // DataSource assignments above do not trigger a reparse during Load.
            fieldCampaignBindingSource.CurrentChanged += fieldCampaignBindingSource_CurrentChanged;

            monitoringStationBindingSource.CurrentChanged += monitoringStationBindingSource_CurrentChanged;          
        }

        private void fieldCampaignBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            // Browse is re-enabled once the campaign list has entries, for example after a
            // campaign is added through kryptonButtonAddFieldCampaign_Click while the list was
            // empty.
            if (fieldCampaignBindingSource.Count != 0)
                kryptonButtonBrowse.Enabled = true;

            updateDataGridView();

        }

        private void monitoringStationBindingSource_CurrentChanged(object sender, EventArgs e)
        {
           updateDataGridView();
        }

        /// <summary>
        /// updates DataGridView accordingly to the current combobox selections
        /// </summary>
        private void updateDataGridView()
        {
            // An empty path means no file has been chosen yet, so there is nothing to refresh.
            // Import is disabled before reparsing and is turned back on only if the new parse
            // yields rows. If the file has disappeared, the grid is cleared but the path text is
            // kept.
            if (kryptonTextBoxFileToImport.Text != "")
            {
                if (System.IO.File.Exists(kryptonTextBoxFileToImport.Text))
                {
                    kryptonButtonImport.Enabled = false;
                    parseXLSFile();
                }
                else
                {
                    clearForm(false);
                }
            }
        }

        private void kryptonButtonBrowse_Click(object sender, EventArgs e)
        {

            // These two guards make sure the casts of Current in parseXLSFile and
            // saveValuesinDataGridView have a selection to work on.
            if ((FieldCampaign)fieldCampaignBindingSource.Current == null)
            {
                MessageBox.Show(Resources.DlgTorreniaImportXlsProfile_kryptonButtonBrowse_Click_Please_select_one_Field_Campaign, Resources.DlgTorreniaImportXlsProfile_kryptonButtonBrowse_Click_Field_Campaign_missing, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                return;
            }

            if ((MonitoringStation)monitoringStationBindingSource.Current == null)
            {
                MessageBox.Show(Resources.DlgTorreniaImportXlsProfile_kryptonButtonBrowse_Click_Please_select_one_Monitoring_Station, Resources.DlgTorreniaImportXlsProfile_kryptonButtonBrowse_Click_Monitoring_Station_missing, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                return;
            }


            // Both outcomes clear the form first, so rows from a previously chosen file never stay
            // in the grid next to a new path.
            if (openFileDialog1.ShowDialog() != DialogResult.OK)
            {
                clearForm(true);
                return;
            }
            else
            {
                clearForm(true);
                kryptonTextBoxFileToImport.Text = openFileDialog1.FileName;

                if (!System.IO.File.Exists(kryptonTextBoxFileToImport.Text))
                {
                    MessageBox.Show(Resources.DlgTorreniaImportXlsProfile_kryptonButtonBrowse_Click_1, Resources.DlgTorreniaImportXlsProfile_kryptonButtonBrowse_Click_File_not_found, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    clearForm(true);
                    return;
                } else
                  parseXLSFile();
            }
        }

        private void parseXLSFile()
        {
            ExcelHandlerTORRENIA excelHandler = new ExcelHandlerTORRENIA();
            // The station is passed by Name, which Load's comment ties to finding the sheet for
            // laboratory stations. A null result is treated as a read error and an empty list as
            // an empty file. In both cases Import stays disabled.
            movingTimeSeriesValueParameterStationViewFromXLS = excelHandler.LoadProfileFromXLS(kryptonTextBoxFileToImport.Text, ((MonitoringStation)monitoringStationBindingSource.Current).Name, (FieldCampaign)fieldCampaignBindingSource.Current);
            if (movingTimeSeriesValueParameterStationViewFromXLS == null)
            {
                MessageBox.Show(Resources.DlgTorreniaImportXlsProfile_parseXLSFile_1, Resources.DlgTorreniaImportXlsProfile_parseXLSFile_File_reading_error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                if(movingTimeSeriesValueParameterStationViewFromXLS.Count != 0)
                {
                    // The grid is bound directly to the parsed list, so the objects shown are the
                    // ones that saveValuesinDataGridView later checks and saves.
                    movingTimeSeriesValuesParseFromExcelViewBindingSource.DataSource = movingTimeSeriesValueParameterStationViewFromXLS;
                    kryptonButtonImport.Enabled = true;
                    movingTimeSeriesKryptonDataGridView.Enabled = true;
                }
                else
                {
                    MessageBox.Show(Resources.DlgTorreniaImportXlsProfile_parseXLSFile_2, Resources.DlgTorreniaImportXlsProfile_parseXLSFile_File_empty, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }        
            }
        }


        private void kryptonButtonImport_Click(object sender, EventArgs e)
        {
            saveValuesinDataGridView();
        }

        private void saveValuesinDataGridView()
        {
            if (movingTimeSeriesValueParameterStationViewFromXLS.Count > 0)
            {
                // Only Yes continues. No and Cancel both leave the parsed rows on screen
                // untouched.
                var resultYes = MessageBox.Show(String.Format(Resources.DlgTorreniaImportXlsProfile_saveValuesinDataGridView_1, ((MonitoringStation)monitoringStationBindingSource.Current).Name, ((FieldCampaign)fieldCampaignBindingSource.Current).DateInterval), Resources.DlgTorreniaImportXlsProfile_saveValuesinDataGridView_Import_values, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
                if (resultYes == DialogResult.Yes)
                {
                    // A null return means the data passed the check. Otherwise the returned text
                    // is shown and the import stops without clearing the grid.
                    var errorMessage = EnvironmentalMonitoringHandler.CheckAllDataFromProfileXLSParse(scope, movingTimeSeriesValueParameterStationViewFromXLS);

                    if (errorMessage != null)
                    {
                        MessageBox.Show(errorMessage, Resources.DlgTorreniaImportXlsProfile_saveValuesinDataGridView_Incorrect_data, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // When this check returns true, a second confirmation is required before
                    // saving, and any answer other than Yes stops the import.
                    if (EnvironmentalMonitoringHandler.CheckParsedValuesFromExcelProfile(scope, movingTimeSeriesValueParameterStationViewFromXLS))
                    {
                        var resultUpdate = MessageBox.Show(Resources.DlgTorreniaImportXlsProfile_saveValuesinDataGridView_2, Resources.DlgTorreniaImportXlsProfile_saveValuesinDataGridView_Update_Time_Series_values, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
                        if (resultUpdate != DialogResult.Yes)
                        {
                            //This doesn't close the dialog
                            DialogResult = DialogResult.None;
                            return;
                        }
                    }

                    // A failed save is reported instead of being rethrown. Either way the form is
                    // cleared afterwards, so the file has to be browsed again before another
                    // import.
                    try
                    {
                        EnvironmentalMonitoringHandler.SaveInsertedParsedValuesProfile(scope, movingTimeSeriesValueParameterStationViewFromXLS);
                        MessageBox.Show(Resources.DlgTorreniaImportXlsProfile_saveValuesinDataGridView_3, Resources.DlgTorreniaImportXlsProfile_saveValuesinDataGridView_Import_complete, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    catch (Exception)
                    {
                        MessageBox.Show(Resources.DlgTorreniaImportXlsProfile_saveValuesinDataGridView_4, Resources.DlgTorreniaImportXlsProfile_saveValuesinDataGridView_Error_on_importing, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    clearForm(true);

                }

            }
          
        }

        private void kryptonButtonAddFieldCampaign_Click(object sender, EventArgs e)
        {
            var fieldCampaign = new FieldCampaign();
            var dlg = new DlgFieldCampaignAddOrEdit(scope, fieldCampaign);
            // The campaign is saved when the dialog returns OK, or when it already has a nonzero
            // ID even though the dialog was not confirmed.
            if (dlg.ShowDialog() == DialogResult.OK || fieldCampaign.ID != 0)
            {
                scope.SaveOrUpdate(fieldCampaign);
                var environmentalMonitoringDAL = new EnvironmentalMonitoringDAL(scope);
                fieldCampaignBindingSource.DataSource = environmentalMonitoringDAL.FieldCampaign.GetSortByDateInterval();
                // Replacing DataSource and setting Position raise CurrentChanged. That re-enables
                // Browse and reparses any chosen file against the new campaign.
                fieldCampaignBindingSource.Position = fieldCampaignBindingSource.List.IndexOf(fieldCampaign);
            }
        }

        /// <summary>
        /// Drops the parsed rows, unbinds the grid, and disables the grid and Import. Passing true
        /// also empties the path. Passing false keeps the path, which updateDataGridView does when
        /// the file no longer exists.
        /// </summary>
        private void clearForm(bool clearForm)
        {
            movingTimeSeriesValueParameterStationViewFromXLS = null;
            movingTimeSeriesValuesParseFromExcelViewBindingSource.DataSource = null;

            movingTimeSeriesKryptonDataGridView.Enabled = false;
            kryptonButtonImport.Enabled = false;

            if (clearForm)
                kryptonTextBoxFileToImport.Text = "";

        }
    }
}
