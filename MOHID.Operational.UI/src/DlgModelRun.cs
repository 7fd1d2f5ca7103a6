/*
 * Lists every model run, latest start first. View opens one run in DlgModelRunAddOrEdit and
 * changes nothing in the list. Remove deletes all selected rows, not just the current one,
 * together with their result files, and commits once at the end. The loaded runs sit in
 * modelRunOV, and the grid is rebound to a fresh SortableBindingList after removal.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CalviNor.Utils;
using MOHID.Operational.DAL;
using MOHID.Operational.Domain;

namespace MOHID.Operational.UI
{
    /// <summary>
    /// The model runs of every domain, latest first: Edit shows a run (its window and errors) in
    /// DlgModelRunAddOrEdit, Remove deletes the selected runs with their indexed result files. Runs are
    /// made by the operational jobs, not added here.
    /// </summary>
    public class DlgModelRun : CalviNor.Generic.UI.Controls.GenericListView
    {
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView modelRunKryptonDataGridView;
        private BindingSource modelRunBindingSource;
        private GenericObjectListView<ModelRun> modelRunOV = new GenericObjectListView<ModelRun>();

        public DlgModelRun()
        {
            InitializeComponent();
        }

        private void DlgModelRun_Load(object sender, EventArgs e)
        {
            IOperationalDAL dal = new OperationalDAL(scope);
            // The newest-first order is applied in the query before the list is built.
            modelRunOV.BusinessObjects = dal.ModelRun.GetAllQueryable().OrderByDescending(r => r.StartInstant).ToList();
            modelRunBindingSource.CurrentChanged += modelRunBindingSource_CurrentChanged;
            modelRunBindingSource.DataSource = new SortableBindingList<ModelRun>(modelRunOV.BusinessObjects);
            modelRunBindingSource_CurrentChanged(sender, e);
        }

        private void modelRunBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            // View and Remove need a current run to act on.
            btnEdit.Enabled = btnRemove.Enabled = modelRunBindingSource.Current != null;
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            var run = modelRunBindingSource.Current as ModelRun;
            if (run == null) return;
            // The dialog's result is ignored and the row is neither refreshed nor reset
            // afterwards.
            using (var dlg = new DlgModelRunAddOrEdit(scope, run))
                dlg.ShowDialog();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            // Removal works on the grid's selected rows, of which there can be several because
            // MultiSelect keeps its default, not on the binding source's current item.
            if (modelRunKryptonDataGridView.SelectedRows.Count <= 0) return;
            if (MessageBox.Show(Properties.Resources.DlgModelRun_btnRemove_Click_Remove_selected_runs_,
                    Properties.Resources.DlgModelRun_btnRemove_Click_Remove_Runs, MessageBoxButtons.YesNoCancel,
                    MessageBoxIcon.Question) != DialogResult.Yes) return;
            foreach (DataGridViewRow row in modelRunKryptonDataGridView.SelectedRows)
            {
                // The file list below is taken while the run still holds its file links.
                var run = row.DataBoundItem as ModelRun;
                // The run goes with its file links (cascade); the indexed files and their datasets after it.
                var files = run.HDFFiles.Select(f => f.HDFFile).ToList();
                // The run is first taken out of its domain's runs, then deleted, and its files are
                // deleted after it.
                run.ModelDomain.RemoveModelRun(run);
                scope.Delete(run);
                foreach (var file in files)
                    scope.Delete(file);
                modelRunOV.BusinessObjects.Remove(run);
            }
            // One commit saves the deletions for all selected runs together.
            scope.CommitWithoutClose();
            modelRunBindingSource.DataSource = new SortableBindingList<ModelRun>(modelRunOV.BusinessObjects);
        }

        /// <summary>
        /// Add is hidden and Edit is relabelled View, because runs are only shown here. A
        /// double-click on a data row also opens View.
        /// </summary>
        private void InitializeComponent()
        {
            this.modelRunKryptonDataGridView = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.modelRunBindingSource = new BindingSource();
            this.modelRunBindingSource.DataSource = typeof(ModelRun);
            ((System.ComponentModel.ISupportInitialize)(this.modelRunKryptonDataGridView)).BeginInit();
            this.SuspendLayout();

            this.modelRunKryptonDataGridView.AllowUserToAddRows = false;
            this.modelRunKryptonDataGridView.AllowUserToDeleteRows = false;
            this.modelRunKryptonDataGridView.AutoGenerateColumns = false;
            this.modelRunKryptonDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.modelRunKryptonDataGridView.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "ModelDomain", HeaderText = "Model Domain" });
            this.modelRunKryptonDataGridView.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "StartInstant", HeaderText = "Start" });
            this.modelRunKryptonDataGridView.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "EndInstant", HeaderText = "End" });
            this.modelRunKryptonDataGridView.Columns.Add(new DataGridViewCheckBoxColumn { DataPropertyName = "ColdStart", HeaderText = "Cold start", FillWeight = 50 });
            this.modelRunKryptonDataGridView.DataSource = this.modelRunBindingSource;
            this.modelRunKryptonDataGridView.Dock = DockStyle.Fill;
            this.modelRunKryptonDataGridView.Name = "modelRunKryptonDataGridView";
            this.modelRunKryptonDataGridView.ReadOnly = true;
            this.modelRunKryptonDataGridView.RowHeadersVisible = false;
            this.modelRunKryptonDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.modelRunKryptonDataGridView.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) btnEdit_Click(s, e); };
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.modelRunKryptonDataGridView);

            this.kryptonHeaderGroup1.ValuesPrimary.Heading = "Model Runs";
            this.kryptonHeaderGroup1.ValuesPrimary.Image = Properties.Resources.clock;
            this.kryptonSplitContainer1.Panel2Collapsed = true;
            this.btnAdd.Visible = false;
            this.btnEdit.Values.Text = "View";
            this.btnEdit.Values.Image = Properties.Resources.btn_edit;
            this.btnRemove.Values.Image = Properties.Resources.btn_remove;
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            this.btnRemove.Click += new EventHandler(this.btnRemove_Click);
            this.pictureBoxTitleLogo.Image = Properties.Resources.Model;
            this.HeaderText = "Model Runs";
            this.Text = "Model Runs";
            this.ClientSize = new System.Drawing.Size(720, 480);
            this.Name = "DlgModelRun";
            this.Load += new EventHandler(this.DlgModelRun_Load);
            ((System.ComponentModel.ISupportInitialize)(this.modelRunKryptonDataGridView)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
