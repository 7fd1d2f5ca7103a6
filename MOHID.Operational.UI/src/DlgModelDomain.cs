/*
 * Lists model domains and lets the user add, edit or remove them on the shared scope. Three
 * virtual hooks decide which domains load, what a new domain looks like and which detail dialog
 * opens. The subclasses override these to narrow the list to one kind. The loaded list lives in
 * modelDomainOV; Add and Remove change it and then rebind the grid to a fresh SortableBindingList.
 * Removal commits at once and is blocked while any HDF file watcher imports into the domain.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CalviNor.Utils;
using MOHID.Operational.Business;
using MOHID.Operational.DAL;
using MOHID.Operational.Domain;

namespace MOHID.Operational.UI
{
    /// <summary>
    /// The list of model domains: Add and Edit open the domain's detail dialog (a local domain's or a
    /// remote, downloaded one's), Remove deletes the domain and its indexed result files unless a file
    /// watcher imports into it. DlgModelDomainLocal and DlgModelDomainRemote list one kind only.
    /// </summary>
    public class DlgModelDomain : CalviNor.Generic.UI.Controls.GenericListView
    {
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView modelDomainKryptonDataGridView;
        private BindingSource modelDomainBindingSource;
        /// <summary>
        /// The domains on show, sorted by name at load. Domains added later are appended at the
        /// end.
        /// </summary>
        private GenericObjectListView<ModelDomain> modelDomainOV = new GenericObjectListView<ModelDomain>();

        public DlgModelDomain()
        {
            InitializeComponent();
        }

        /// <summary>The domains listed.</summary>
        protected virtual IList<ModelDomain> LoadDomains(IOperationalDAL dal)
        {
            return dal.ModelDomain.GetAll();
        }

        /// <summary>A new domain, as Add offers it (local unless a subclass says otherwise).</summary>
        protected virtual ModelDomain NewDomain()
        {
            // The base dialog creates local domains, so its Add always opens the local detail
            // dialog.
            return new ModelDomain { IsLocalDomain = true };
        }

        /// <summary>The detail dialog of the domain.</summary>
        protected virtual Form DetailDialog(ModelDomain domain)
        {
            // The choice is made per domain, so a list mixing local and remote domains opens the
            // matching dialog for each row.
            if (domain.IsLocalDomain)
                return new DlgModelDomainLocalAddOrEdit(scope, domain);
            return new DlgModelDomainRemoteAddOrEdit(scope, domain);
        }

        private void DlgModelDomain_Load(object sender, EventArgs e)
        {
            // The hook's result is sorted by name before it is bound.
            modelDomainOV.BusinessObjects = LoadDomains(new OperationalDAL(scope)).OrderBy(d => d.Name).ToList();
            modelDomainBindingSource.CurrentChanged += modelDomainBindingSource_CurrentChanged;
            modelDomainBindingSource.DataSource = new SortableBindingList<ModelDomain>(modelDomainOV.BusinessObjects);
            // Called directly so Edit and Remove reflect the first selection, or stay off when no
            // domain exists.
            modelDomainBindingSource_CurrentChanged(sender, e);
        }

        private void modelDomainBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            btnEdit.Enabled = btnRemove.Enabled = modelDomainBindingSource.Current != null;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            ModelDomain domain = NewDomain();
            using (Form dlg = DetailDialog(domain))
            {
                // A cancelled Add returns before the domain enters the list.
                if (dlg.ShowDialog() != DialogResult.OK) return;
            }
            modelDomainOV.BusinessObjects.Add(domain);
            modelDomainBindingSource.DataSource = new SortableBindingList<ModelDomain>(modelDomainOV.BusinessObjects);
            // Selects the new domain, which sits at the end of the list until the user sorts.
            modelDomainBindingSource.Position = modelDomainBindingSource.IndexOf(domain);
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            var domain = modelDomainBindingSource.Current as ModelDomain;
            if (domain == null) return;
            using (Form dlg = DetailDialog(domain))
            {
                // A cancelled edit leaves changes in the shared session: they are read again from the database.
                if (dlg.ShowDialog() != DialogResult.OK)
                    scope.Refresh(domain);
            }
            // Redraws the edited row, then applies the grid's sort again in case a sorted value
            // changed.
            modelDomainBindingSource.ResetCurrentItem();
            ReSort(modelDomainKryptonDataGridView);
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            var domain = modelDomainBindingSource.Current as ModelDomain;
            if (domain == null) return;
            IOperationalDAL dal = new OperationalDAL(scope);
            // Compares the domain with the ModelDomain of every HDF watcher. A single match stops
            // the removal before the user is asked.
            if (dal.ImportFileFromLocalDrive.GetAllHDF().Any(w => domain.Equals(w.ModelDomain)))
            {
                MessageBox.Show(string.Format(Properties.Resources.DlgModelDomain_btnRemove_Click_2, domain.Name),
                    Properties.Resources.DlgModelDomain_btnRemove_Click_Object_in_use, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Only Yes proceeds; No and Cancel keep the domain.
            if (MessageBox.Show(domain.Name, Properties.Resources.DlgModelDomain_btnRemove_Click_Remove_object,
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) != DialogResult.Yes) return;

            // A child domain is first taken out of its parent's ChildDomains, so the parent no
            // longer lists it when the change is committed.
            if (domain.FatherDomain != null)
                domain.FatherDomain.ChildDomains.Remove(domain);
            // The removal runs on the same scope, and the single commit after it saves both the
            // detach from the parent and the removal.
            ModelledHDFFileHandler.RemoveModelDomain(scope, domain);
            scope.CommitWithoutClose();
            modelDomainOV.BusinessObjects.Remove(domain);
            modelDomainBindingSource.DataSource = new SortableBindingList<ModelDomain>(modelDomainOV.BusinessObjects);
        }

        private void InitializeComponent()
        {
            this.modelDomainKryptonDataGridView = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.modelDomainBindingSource = new BindingSource();
            this.modelDomainBindingSource.DataSource = typeof(ModelDomain);
            ((System.ComponentModel.ISupportInitialize)(this.modelDomainKryptonDataGridView)).BeginInit();
            this.SuspendLayout();

            this.modelDomainKryptonDataGridView.AllowUserToAddRows = false;
            this.modelDomainKryptonDataGridView.AllowUserToDeleteRows = false;
            this.modelDomainKryptonDataGridView.AutoGenerateColumns = false;
            this.modelDomainKryptonDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.modelDomainKryptonDataGridView.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Name", HeaderText = "Name" });
            this.modelDomainKryptonDataGridView.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "ModelType", HeaderText = "Model" });
            this.modelDomainKryptonDataGridView.Columns.Add(new DataGridViewCheckBoxColumn { DataPropertyName = "IsLocalDomain", HeaderText = "Local", FillWeight = 40 });
            this.modelDomainKryptonDataGridView.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "FatherDomain", HeaderText = "Parent" });
            this.modelDomainKryptonDataGridView.Columns.Add(new DataGridViewCheckBoxColumn { DataPropertyName = "EnableScheduling", HeaderText = "Scheduled", FillWeight = 50 });
            this.modelDomainKryptonDataGridView.DataSource = this.modelDomainBindingSource;
            this.modelDomainKryptonDataGridView.Dock = DockStyle.Fill;
            this.modelDomainKryptonDataGridView.MultiSelect = false;
            this.modelDomainKryptonDataGridView.Name = "modelDomainKryptonDataGridView";
            this.modelDomainKryptonDataGridView.ReadOnly = true;
            this.modelDomainKryptonDataGridView.RowHeadersVisible = false;
            this.modelDomainKryptonDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.modelDomainKryptonDataGridView.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) btnEdit_Click(s, e); };
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.modelDomainKryptonDataGridView);

            this.kryptonHeaderGroup1.ValuesPrimary.Heading = "Model Domains";
            this.kryptonHeaderGroup1.ValuesPrimary.Image = Properties.Resources.earth_network;
            this.kryptonSplitContainer1.Panel2Collapsed = true;
            this.btnAdd.Values.Image = Properties.Resources.btn_add;
            this.btnEdit.Values.Image = Properties.Resources.btn_edit;
            this.btnRemove.Values.Image = Properties.Resources.btn_remove;
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            this.btnRemove.Click += new EventHandler(this.btnRemove_Click);
            this.pictureBoxTitleLogo.Image = Properties.Resources.Model;
            this.HeaderText = "Model Domains";
            this.Text = "Model Domains";
            this.ClientSize = new System.Drawing.Size(720, 480);
            this.Name = "DlgModelDomain";
            this.Load += new EventHandler(this.DlgModelDomain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.modelDomainKryptonDataGridView)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
