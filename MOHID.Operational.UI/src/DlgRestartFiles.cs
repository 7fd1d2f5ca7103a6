/*
 * Shows every restart file in a read-only grid and lets the user delete the selected ones. On
 * load, all restart files are fetched into restartFileOV.BusinessObjects, wrapped in a sortable
 * list and bound through restartFileBindingSource to the grid. Remove asks for confirmation, then
 * detaches each selected file from its model domain, deletes it from disk if present and drops it
 * from the list. Both steps share that list: it is the data the grid is rebuilt from after each
 * change.
 */
using System;
using System.IO;
using System.Windows.Forms;
using CalviNor.Utils;
using MOHID.Operational.DAL;
using MOHID.Operational.Domain;

namespace MOHID.Operational.UI
{
    public class DlgRestartFiles : CalviNor.Generic.UI.Controls.GenericListView
    {
        /// <summary>
        /// The grid is read-only, selects full rows and blocks adding or deleting rows, so the
        /// Remove button is the only way to delete entries.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView restartFileKryptonDataGridView;
        private BindingSource restartFileBindingSource;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;

        /// <summary>
        /// Holds the loaded restart files. Removals must go through this list, because the grid's
        /// wrapper is rebuilt from it.
        /// </summary>
        GenericObjectListView<RestartFile> restartFileOV = new GenericObjectListView<RestartFile>();

        private System.ComponentModel.IContainer components = null;

        public DlgRestartFiles()
        {
            InitializeComponent();
        }

        private void DlgRestartFiles_Load(object sender, EventArgs e)
        {
            IOperationalDAL operationalDAL = new OperationalDAL(scope);

            // Each load replaces the whole list with a fresh fetch of every restart file.
            restartFileOV.BusinessObjects = operationalDAL.RestartFile.GetAll();

            // The handler is hooked before the list is assigned, so binding it sets the Remove
            // button's initial state.
            restartFileBindingSource.CurrentChanged += restartFileBindingSource_CurrentChanged;
            restartFileBindingSource.DataSource =
                new SortableBindingList<RestartFile>(restartFileOV.BusinessObjects);
        }

        private void restartFileBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            // Remove stays disabled while the list is empty or nothing is current.
            btnRemove.Enabled = restartFileBindingSource.Current != null;
        }

        protected void btnRemove_Click(object sender, EventArgs e)
        {
            // With no selected row, nothing is asked or removed.
            if (restartFileKryptonDataGridView.SelectedRows.Count <= 0) return;
            // Only Yes proceeds; No and Cancel both leave every file in place.
            if (MessageBox.Show(Properties.Resources.DlgRestartFiles_btnRemove_Click_Remove_selected_restart_files_,
                    Properties.Resources.DlgRestartFiles_btnRemove_Click_Remove_Restart_Files, MessageBoxButtons.YesNoCancel,
                    MessageBoxIcon.Question) != DialogResult.Yes) return;
            // The selected items are gathered before anything changes, so the loop below works on
            // a fixed set.
            var restartFiles = new System.Collections.Generic.List<RestartFile>();
            foreach (DataGridViewRow dataGridViewRow in restartFileKryptonDataGridView.SelectedRows)
                restartFiles.Add(dataGridViewRow.DataBoundItem as RestartFile);
            foreach (var restartFile in restartFiles)
            {

                // The file is detached from its domain first. A path already missing from disk is
                // skipped, so the entry is still removed.
                restartFile.ModelDomain.RemoveRestartFile(restartFile);
                if (File.Exists(restartFile.Path))
                    File.Delete(restartFile.Path);

                // Dropping the item here is what keeps it out of the wrapper that is rebuilt next.
                restartFileOV.BusinessObjects.Remove(restartFile);
            }

            // The grid is bound to a wrapper built from BusinessObjects, so a new wrapper is bound
            // after the loop to show the removals.
            restartFileBindingSource.DataSource =
                new SortableBindingList<RestartFile>(restartFileOV.BusinessObjects);
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the binding source, so it is released here only when disposing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AutoGenerateColumns is off, so the grid shows only the four columns added here. Each
        /// column is bound by DataPropertyName to ModelDomain, Module, Instant or Path, and the
        /// Path column fills the remaining width.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgRestartFiles));
            this.restartFileBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.restartFileKryptonDataGridView = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel1)).BeginInit();
            this.kryptonSplitContainer1.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel2)).BeginInit();
            this.kryptonSplitContainer1.Panel2.SuspendLayout();
            this.kryptonSplitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).BeginInit();
            this.kryptonHeaderGroup1.Panel.SuspendLayout();
            this.kryptonHeaderGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2.Panel)).BeginInit();
            this.kryptonHeaderGroup2.Panel.SuspendLayout();
            this.kryptonHeaderGroup2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTitleLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.restartFileBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.restartFileKryptonDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonSplitContainer1
            // 
            resources.ApplyResources(this.kryptonSplitContainer1, "kryptonSplitContainer1");
            // 
            // kryptonHeaderGroup1.Panel
            // 
            resources.ApplyResources(this.kryptonHeaderGroup1.Panel, "kryptonHeaderGroup1.Panel");
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.restartFileKryptonDataGridView);
            resources.ApplyResources(this.kryptonHeaderGroup1, "kryptonHeaderGroup1");
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup1.ValuesPrimary.Heading");
            this.kryptonHeaderGroup1.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup1.ValuesPrimary.Image")));
            this.kryptonHeaderGroup2.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup2.ValuesPrimary.Heading");
            this.kryptonHeaderGroup2.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup2.ValuesPrimary.Image")));
            this.btnAdd.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.Values.Image")));
            this.btnAdd.Values.Text = resources.GetString("btnAdd.Values.Text");
            this.btnEdit.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnEdit.Values.Image")));
            this.btnEdit.Values.Text = resources.GetString("btnEdit.Values.Text");
            this.btnRemove.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnRemove.Values.Image")));
            this.btnRemove.Values.Text = resources.GetString("btnRemove.Values.Text");
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            resources.ApplyResources(this.panel1, "panel1");
            this.pictureBoxTitleLogo.Image = global::MOHID.Operational.UI.Properties.Resources.RestartFiles;
            // 
            // restartFileBindingSource
            // 
            this.restartFileBindingSource.DataSource = typeof(MOHID.Operational.Domain.RestartFile);
            // 
            // restartFileKryptonDataGridView
            // 
            this.restartFileKryptonDataGridView.AllowUserToAddRows = false;
            this.restartFileKryptonDataGridView.AllowUserToDeleteRows = false;
            this.restartFileKryptonDataGridView.AllowUserToResizeRows = false;
            this.restartFileKryptonDataGridView.AutoGenerateColumns = false;
            this.restartFileKryptonDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn5,
            this.dataGridViewTextBoxColumn4,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3});
            this.restartFileKryptonDataGridView.DataSource = this.restartFileBindingSource;
            resources.ApplyResources(this.restartFileKryptonDataGridView, "restartFileKryptonDataGridView");
            this.restartFileKryptonDataGridView.Name = "restartFileKryptonDataGridView";
            this.restartFileKryptonDataGridView.ReadOnly = true;
            this.restartFileKryptonDataGridView.RowHeadersVisible = false;
            this.restartFileKryptonDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.restartFileKryptonDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.DataPropertyName = "ModelDomain";
            resources.ApplyResources(this.dataGridViewTextBoxColumn5, "dataGridViewTextBoxColumn5");
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.DataPropertyName = "Module";
            resources.ApplyResources(this.dataGridViewTextBoxColumn4, "dataGridViewTextBoxColumn4");
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "Instant";
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn3.DataPropertyName = "Path";
            resources.ApplyResources(this.dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "DlgRestartFiles";
            this.Load += new System.EventHandler(this.DlgRestartFiles_Load);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel1)).EndInit();
            this.kryptonSplitContainer1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel2)).EndInit();
            this.kryptonSplitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1)).EndInit();
            this.kryptonSplitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).EndInit();
            this.kryptonHeaderGroup1.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).EndInit();
            this.kryptonHeaderGroup1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2.Panel)).EndInit();
            this.kryptonHeaderGroup2.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2)).EndInit();
            this.kryptonHeaderGroup2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTitleLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.restartFileBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.restartFileKryptonDataGridView)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
