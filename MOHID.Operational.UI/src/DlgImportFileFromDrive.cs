/*
 * Lists the file watchers of one kind and lets the user add, edit or remove them.
 * IsTheFileTypeTimeSeries, set before the form is shown, picks the watchers loaded on Load, the
 * title, the icon, the default file filter and whether the model-domain column shows. The
 * in-memory list in watcherOV is what the grid shows: each add or remove changes that list and
 * then wraps it in a new SortableBindingList. Edits go through DlgImportFileFromDriveDetails on
 * the shared scope. Removal is refused while the import scheduler runs any job.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CalviNor.Utils;
using MOHID.Operational.Business;
using MOHID.Operational.DAL;
using MOHID.Operational.Domain;

namespace MOHID.Operational.UI
{
    /// <summary>
    /// The file watchers of one kind (IsTheFileTypeTimeSeries: time-series files, else HDF files, which
    /// are imported into a model domain): Add and Edit open DlgImportFileFromDriveDetails, Remove deletes
    /// a watcher while the folder import job is not running.
    /// </summary>
    public class DlgImportFileFromDrive : CalviNor.Generic.UI.Controls.GenericListView
    {
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView watcherKryptonDataGridView;
        private BindingSource watcherBindingSource;
        private DataGridViewTextBoxColumn modelDomainColumn;
        /// <summary>
        /// Holds the loaded watchers. Add and Remove change this list first, then rebind the grid
        /// to a fresh wrapper around it.
        /// </summary>
        private GenericObjectListView<ImportFileFromDrive> watcherOV = new GenericObjectListView<ImportFileFromDrive>();

        /// <summary>Set before the dialog is shown: true lists the time-series watchers, false the HDF ones.</summary>
        public bool IsTheFileTypeTimeSeries { get; set; }

        public DlgImportFileFromDrive()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The localized name of the watcher kind, used as the form title and inside the
        /// missing-domain message.
        /// </summary>
        private string WatcherKind
        {
            get
            {
                return IsTheFileTypeTimeSeries ? Properties.Resources.DlgImportFileFromDrive_DlgImportFileFromDrive_Load_Time_Series_File_Watcher
                    : Properties.Resources.DlgImportFileFromDrive_DlgImportFileFromDrive_Load_HDF_File_Watcher;
            }
        }

        private void DlgImportFileFromDrive_Load(object sender, EventArgs e)
        {
            // One chained assignment sets the header text, the window text and the header group's
            // heading to the same kind name.
            HeaderText = Text = kryptonHeaderGroup1.ValuesPrimary.Heading = WatcherKind;
            pictureBoxTitleLogo.Image = IsTheFileTypeTimeSeries ? Properties.Resources.ImportFileAutoTS : Properties.Resources.ImportFileAutoHDF;
            // Only HDF watchers import into a model domain, so the column is hidden for
            // time-series watchers.
            modelDomainColumn.Visible = !IsTheFileTypeTimeSeries;

            IOperationalDAL dal = new OperationalDAL(scope);
            watcherOV.BusinessObjects = IsTheFileTypeTimeSeries ? dal.ImportFileFromLocalDrive.GetAllTimeSeries() : dal.ImportFileFromLocalDrive.GetAllHDF();
            // The handler is attached before the data source is set, so the first selection
            // already updates the buttons.
            watcherBindingSource.CurrentChanged += watcherBindingSource_CurrentChanged;
            watcherBindingSource.DataSource = new SortableBindingList<ImportFileFromDrive>(watcherOV.BusinessObjects);
            // Called directly so that Edit and Remove start in the right state, including when the
            // list is empty and Current is null.
            watcherBindingSource_CurrentChanged(sender, e);

            // HDF files are indexed in a model domain: without one no HDF watcher can be made.
            if (!IsTheFileTypeTimeSeries && dal.ModelDomain.GetAll().Count == 0)
            {
                btnAdd.Enabled = false;
                MessageBox.Show(string.Format(Properties.Resources.DlgImportFileFromDrive_DlgImportFileFromDrive_Load_To_create_a__0__is_necessary_to_add_first_a_Model_Domain_, WatcherKind),
                    Properties.Resources.DlgImportFileFromDrive_DlgImportFileFromDrive_Load_Model_Domain_not_found, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Edit and Remove work only on a selected watcher, so both are enabled only while the
        /// binding source has a current item.
        /// </summary>
        private void watcherBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            btnEdit.Enabled = btnRemove.Enabled = watcherBindingSource.Current != null;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // A new watcher starts with the filter of its kind, "*.srh" for time series or
            // "*.hdf5" for HDF, and a FilterByCreationDate of 24.
            var watcher = new ImportFileFromDrive(IsTheFileTypeTimeSeries ? "*.srh" : "*.hdf5") { FilterByCreationDate = 24 };
            // The details dialog also receives the watchers already listed.
            using (var dlg = new DlgImportFileFromDriveDetails(scope, watcher, IsTheFileTypeTimeSeries, watcherOV.BusinessObjects))
            {
                // On anything but OK the method returns here, and the new watcher never enters the
                // list.
                if (dlg.ShowDialog() != DialogResult.OK) return;
            }
            watcherOV.BusinessObjects.Add(watcher);
            // Rebinding to a new wrapper makes the grid show the appended watcher. The watcher
            // sits at the end of the list, not in sorted order.
            watcherBindingSource.DataSource = new SortableBindingList<ImportFileFromDrive>(watcherOV.BusinessObjects);
            // Moves the selection to the watcher just added.
            watcherBindingSource.Position = watcherBindingSource.IndexOf(watcher);
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            var watcher = watcherBindingSource.Current as ImportFileFromDrive;
            if (watcher == null) return;
            using (var dlg = new DlgImportFileFromDriveDetails(scope, watcher, IsTheFileTypeTimeSeries, watcherOV.BusinessObjects))
            {
                // A cancelled edit leaves changes in the shared session: they are read again from the database.
                if (dlg.ShowDialog() != DialogResult.OK)
                    scope.Refresh(watcher);
            }
            // ResetCurrentItem redraws the edited row, whether it was saved or reloaded. ReSort
            // then applies the grid's sort again, since the edit may have changed a sorted column.
            watcherBindingSource.ResetCurrentItem();
            ReSort(watcherKryptonDataGridView);
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            var watcher = watcherBindingSource.Current as ImportFileFromDrive;
            if (watcher == null) return;
            // Waits synchronously on the scheduler's task. Any running job blocks removal, not
            // only one belonging to this watcher.
            if (ImportFileFromDriveManager.Instance.ImportFileScheduler.GetCurrentlyExecutingJobs().Result.Count > 0)
            {
                MessageBox.Show(string.Format(Properties.Resources.DlgImportFileFromDrive_btnRemove_Click_1, watcher.Directory),
                    Properties.Resources.DlgImportFileFromDrive_btnRemove_Click_Remove_File_Watcher, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Only Yes goes on. No and Cancel both leave the watcher in place.
            if (MessageBox.Show(watcher.Directory + " (" + watcher.FileFilter + ")", Properties.Resources.DlgImportFileFromDrive_btnRemove_Click_Remove_File_Watcher,
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) != DialogResult.Yes) return;
            // The list object gets the scope just before deleting. The commit that follows saves
            // the deletion, and only after that is the watcher dropped from the grid's list.
            watcherOV.Scope = scope;
            watcherOV.DeleteObject(watcher);
            scope.CommitWithoutClose();
            watcherOV.BusinessObjects.Remove(watcher);
            watcherBindingSource.DataSource = new SortableBindingList<ImportFileFromDrive>(watcherOV.BusinessObjects);
        }

        /// <summary>
        /// Columns are defined by hand, since AutoGenerateColumns is off, and bind to Directory,
        /// FileFilter, ModelDomainName and StorageDirectory. A double-click on a data row opens
        /// Edit; a RowIndex of -1 means the header was clicked and is ignored.
        /// </summary>
        private void InitializeComponent()
        {
            this.watcherKryptonDataGridView = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.watcherBindingSource = new BindingSource();
            this.watcherBindingSource.DataSource = typeof(ImportFileFromDrive);
            this.modelDomainColumn = new DataGridViewTextBoxColumn { DataPropertyName = "ModelDomainName", HeaderText = "Model Domain" };
            ((System.ComponentModel.ISupportInitialize)(this.watcherKryptonDataGridView)).BeginInit();
            this.SuspendLayout();

            this.watcherKryptonDataGridView.AllowUserToAddRows = false;
            this.watcherKryptonDataGridView.AllowUserToDeleteRows = false;
            this.watcherKryptonDataGridView.AutoGenerateColumns = false;
            this.watcherKryptonDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.watcherKryptonDataGridView.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Directory", HeaderText = "Folder", FillWeight = 150 });
            this.watcherKryptonDataGridView.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "FileFilter", HeaderText = "Filter", FillWeight = 50 });
            this.watcherKryptonDataGridView.Columns.Add(this.modelDomainColumn);
            this.watcherKryptonDataGridView.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "StorageDirectory", HeaderText = "Storage folder" });
            this.watcherKryptonDataGridView.DataSource = this.watcherBindingSource;
            this.watcherKryptonDataGridView.Dock = DockStyle.Fill;
            this.watcherKryptonDataGridView.MultiSelect = false;
            this.watcherKryptonDataGridView.Name = "watcherKryptonDataGridView";
            this.watcherKryptonDataGridView.ReadOnly = true;
            this.watcherKryptonDataGridView.RowHeadersVisible = false;
            this.watcherKryptonDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.watcherKryptonDataGridView.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) btnEdit_Click(s, e); };
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.watcherKryptonDataGridView);

            this.kryptonHeaderGroup1.ValuesPrimary.Image = Properties.Resources.folderClose;
            this.kryptonSplitContainer1.Panel2Collapsed = true;
            this.btnAdd.Values.Image = Properties.Resources.btn_add;
            this.btnEdit.Values.Image = Properties.Resources.btn_edit;
            this.btnRemove.Values.Image = Properties.Resources.btn_remove;
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            this.btnRemove.Click += new EventHandler(this.btnRemove_Click);
            this.ClientSize = new System.Drawing.Size(720, 480);
            this.Name = "DlgImportFileFromDrive";
            this.Load += new EventHandler(this.DlgImportFileFromDrive_Load);
            ((System.ComponentModel.ISupportInitialize)(this.watcherKryptonDataGridView)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
