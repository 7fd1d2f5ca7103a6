/*
 * Edits one ImportFileFromDrive record in one of two modes, time series or HDF, chosen by a
 * constructor flag. The constructor picks the title image and the validator handed to a
 * GenericObjectView around the record. Load hides the controls the mode does not use, loads model
 * domains in HDF mode, restores the radio choice from the record, and only then binds the record
 * and reconnects it to the session scope. OK copies the radio states back, validates and saves,
 * and keeps the dialog open on errors; the CheckedChanged handlers attached in Load are detached
 * again in FormClosing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using PT.FrameworkIntegration.DAL;
using System.Windows.Forms;
using MOHID.Operational.UI.Properties;
using MOHID.Operational.Domain;
using CalviNor.Utils;
using CalviNor.Generic.UI.Controls;
using MOHID.Operational.Business;
using System.IO;
using MOHID.Operational.DAL;


namespace MOHID.Operational.UI
{
    public partial class DlgImportFileFromDriveDetails : GenericDetailForm
    {
        /// <summary>
        /// Wraps the edited record with its list and validator; every read and write of the record
        /// in this form goes through BusinessObject.
        /// </summary>
        private GenericObjectView<ImportFileFromDrive> domainObjectOV;
        /// <summary>
        /// Set only by the constructor; Load, btnOK_Click and FormClosing all branch on it, so it
        /// must not change while the dialog is open.
        /// </summary>
        public bool isTheFileTypeTimeSeries = false;
        private IList<ImportFileFromDrive> importFiles;
        /// <summary>
        /// Stays empty in time-series mode; filled from the DAL in Load only in HDF mode.
        /// </summary>
        IList<ModelDomain> modelDomains = new List<ModelDomain>();

        public DlgImportFileFromDriveDetails(ISessionScope scope, ImportFileFromDrive domainObject, bool isTheFileTypeTimeSeries, IList<ImportFileFromDrive> importFiles)
        {
            // Runs first so the designer-created controls exist before the title image is assigned
            // below.
            InitializeComponent();
            this.scope = scope;
            this.importFiles = importFiles;
            
            if (isTheFileTypeTimeSeries)
            {
                pictureBoxTitleLogo.Image = Resources.ImportFileAutoTS;
                // The time-series validator is passed here, so the validation in btnOK_Click
                // depends on which branch the constructor took.
                domainObjectOV = new GenericObjectView<ImportFileFromDrive>(scope, domainObject, importFiles,
                                                                        ObjectValidator.ValidateFileWatcherTS);

                this.isTheFileTypeTimeSeries = true;
            }
            else
            {
                pictureBoxTitleLogo.Image = Resources.ImportFileAutoHDF;
                domainObjectOV = new GenericObjectView<ImportFileFromDrive>(scope, domainObject, importFiles,
                                                                        ObjectValidator.ValidateFileWatcherHDF);

            }
        }

        private void DlgImportFileFromDriveProperties_Load(object sender, EventArgs e)
        {
            // Default start folder for both browse buttons, which share this one dialog, so a
            // folder picked with one button becomes the start for the other unless the record
            // already holds an existing path.
            folderBrowserDialog1.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            if (isTheFileTypeTimeSeries)
            {
                HeaderText = Resources.DlgImportFileFromDriveDetails_DlgImportFileFromDriveProperties_Load_Time_Series_Watcher_File;

                kryptonLabelHDF1.Visible = false;
                kryptonLabelHDF3.Visible = false;
                spinUpHoursKryptonNumericUpDown.Visible = false;
                modelDomainKryptonComboBox.Visible = false;
                copyFileToStoreDirectoryKryptonRadioButton.Visible = false;

                // Attached before the radio is set from the record, so setting it to checked below
                // already runs the handler and enables the storage-directory controls.
                moveFileToStoreDirectoryKryptonRadioButton.CheckedChanged += moveFileToStorageDirectory_CheckedChanged;

                if (domainObjectOV.BusinessObject.DeleteFileAfterImport)
                    deleteFileAfterImportKryptonRadioButton.Checked = true;
                else if (domainObjectOV.BusinessObject.MoveFileToStoreDirectory)
                    moveFileToStoreDirectoryKryptonRadioButton.Checked = true;
            }
            else
            {
                HeaderText = Resources.DlgImportFileFromDriveDetails_DlgImportFileFromDriveProperties_Load_HDF_Watcher_File;

                extractTimeSeriesKryptonCheckBox.Visible = true;
                deleteFileAfterImportKryptonRadioButton.Visible = false;
                copyFileToStoreDirectoryKryptonRadioButton.Visible = true;
             
                IOperationalDAL operationalDal = new OperationalDAL(scope);
                // Loaded with the form's scope on every Load.
                modelDomains = operationalDal.ModelDomain.GetAll();

                // Seeds the spinners from the record; the designer caps this control's Maximum at
                // 2400.
                filterByTimeKryptonNumericUpDown.Value = Convert.ToDecimal(domainObjectOV.BusinessObject.FilterByCreationDate);
                spinUpHoursKryptonNumericUpDown.Value = Convert.ToDecimal(domainObjectOV.BusinessObject.SpinUpHours);

                // Replaces the designer's modelDomainBindingSource with the loaded list; items
                // show Name while the selection stays bound to the record's ModelDomain.
                modelDomainKryptonComboBox.DataSource = modelDomains;
               
                moveFileToStoreDirectoryKryptonRadioButton.CheckedChanged += moveFileToStorageDirectory_CheckedChanged;
                copyFileToStoreDirectoryKryptonRadioButton.CheckedChanged += copyFileToStorageDirectory_CheckedChanged;
       
                // Copy is checked before move, so if the record has both flags set, only copy is
                // restored.
                if (domainObjectOV.BusinessObject.CopyFileToStoreDirectory)
                    copyFileToStoreDirectoryKryptonRadioButton.Checked = true;
                else if (domainObjectOV.BusinessObject.MoveFileToStoreDirectory)
                    moveFileToStoreDirectoryKryptonRadioButton.Checked = true;

                // Shows placeholder text when the record has no domain yet.
                if (domainObjectOV.BusinessObject.ModelDomain == null)
                    modelDomainKryptonComboBox.Text = Resources.DlgImportFileFromDriveDetails_DlgImportFileFromDriveProperties_Load__Select____;
            }

            // Bound last, after the controls are set up for the mode, so the bound properties fill
            // the visible controls from the record.
            importFileFromDriveBindingSource.DataSource = domainObjectOV.BusinessObject;
            scope.Reconnect(domainObjectOV.BusinessObject);
        }

        private void copyFileToStorageDirectory_CheckedChanged(object sender, EventArgs e)
        {
            enableStorageDirectory(copyFileToStoreDirectoryKryptonRadioButton.Checked);
        }

        private void moveFileToStorageDirectory_CheckedChanged(object sender, EventArgs e)
        {
            enableStorageDirectory(moveFileToStoreDirectoryKryptonRadioButton.Checked);
        }
        /// <summary>
        /// Enables the storage-directory controls when either move or copy is checked, otherwise
        /// disables them.
        /// </summary>
        private void enableStorageDirectory()
        {
            if (moveFileToStoreDirectoryKryptonRadioButton.Checked || copyFileToStoreDirectoryKryptonRadioButton.Checked)
                enableStorageDirectory(true);
            else
                enableStorageDirectory(false);
        }

        /// <summary>
        /// Label, text box and browse button are always switched together.
        /// </summary>
        private void enableStorageDirectory(bool status)
        {
            kryptonLabelStorageDirectory.Enabled = status;
            storageDirectoryKryptonTextBox.Enabled = status;
            kryptonButtonBrowseFolderStorageDirectory.Enabled = status;
        }

        /// <summary>
        /// Starts in the record's directory only when it is non-null and exists; otherwise the
        /// dialog keeps its previous SelectedPath.
        /// </summary>
        private void kryptonButtonBrowseDirectory_Click(object sender, EventArgs e)
        {
            //If exists start browser in that directory
            if (domainObjectOV.BusinessObject.Directory != null && Directory.Exists(domainObjectOV.BusinessObject.Directory))
                folderBrowserDialog1.SelectedPath = domainObjectOV.BusinessObject.Directory;

            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                domainObjectOV.BusinessObject.Directory = folderBrowserDialog1.SelectedPath;
                // The record was changed directly rather than through the text box, so the
                // bindings are reset to show the new path.
                importFileFromDriveBindingSource.ResetBindings(false);
            }
        }

        private void kryptonButtonBrowseFolderStorageDirectory_Click(object sender, EventArgs e)
        {
            //If exists start browser in that directory
            if (domainObjectOV.BusinessObject.StorageDirectory != null && Directory.Exists(domainObjectOV.BusinessObject.StorageDirectory))
                folderBrowserDialog1.SelectedPath = domainObjectOV.BusinessObject.StorageDirectory;

            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                domainObjectOV.BusinessObject.StorageDirectory = folderBrowserDialog1.SelectedPath;
                importFileFromDriveBindingSource.ResetBindings(false);
            }
        }

        /// <summary>
        /// Only the delete radio is data-bound, so the move and copy choices must be written to the
        /// record here before validation.
        /// </summary>
        protected override void btnOK_Click(object sender, EventArgs e)
        {
            if (isTheFileTypeTimeSeries)
            {
                domainObjectOV.BusinessObject.DeleteFileAfterImport = deleteFileAfterImportKryptonRadioButton.Checked;
                domainObjectOV.BusinessObject.MoveFileToStoreDirectory = moveFileToStoreDirectoryKryptonRadioButton.Checked;
            }
            else
            {
                domainObjectOV.BusinessObject.CopyFileToStoreDirectory = copyFileToStoreDirectoryKryptonRadioButton.Checked;
                domainObjectOV.BusinessObject.MoveFileToStoreDirectory = moveFileToStoreDirectoryKryptonRadioButton.Checked;

            }

            // An empty string means the record passed validation and was saved; any other text
            // lists the invalid fields.
            string wrongFields = domainObjectOV.ValidateAndSaveObject();

            if (wrongFields != string.Empty)
            {
                MessageBox.Show(wrongFields, Resources.DlgImportFileFromDriveDetails_btnOK_Click_Invalid_File_Watcher, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // Clearing DialogResult keeps the dialog open so the user can correct the fields.
                DialogResult = DialogResult.None;
                return;
            }
            else
                base.btnOK_Click(sender, e);
        }

        /// <summary>
        /// Removes exactly the handlers Load attached for the same mode.
        /// </summary>
        private void DlgImportFileFromDriveDetails_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (isTheFileTypeTimeSeries)
                moveFileToStoreDirectoryKryptonRadioButton.CheckedChanged -= moveFileToStorageDirectory_CheckedChanged;
            else
            {
                moveFileToStoreDirectoryKryptonRadioButton.CheckedChanged -= moveFileToStorageDirectory_CheckedChanged;
                copyFileToStoreDirectoryKryptonRadioButton.CheckedChanged -= copyFileToStorageDirectory_CheckedChanged;
            }
             
        }


    }
}
