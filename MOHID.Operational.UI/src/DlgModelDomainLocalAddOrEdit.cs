/*
 * Edits one local model domain in a modal dialog and saves it when OK is pressed. The constructor
 * wraps the domain in an object view, and every handler then works on that view's BusinessObject.
 * Load fills the model-type list and the parent-domain candidates, then binds the domain and its
 * boundary-condition list to the controls. The browse buttons write paths straight to the domain
 * and refresh the binding. The boundary-condition buttons open a child dialog that shares this
 * form's scope. OK copies the parent choice onto the domain, then validates and saves, and keeps
 * the dialog open if validation reports errors.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using MOHID.Operational.Domain;
using PT.FrameworkIntegration.DAL;
using CalviNor.Utils;
using MOHID.Operational.DAL;
using MOHID.Operational.UI;
using MOHID.Operational.Configuration;

namespace MOHID.Operational.UI
{
    /// <summary>
    /// Detail dialog for one local model domain. It edits the domain's fields and boundary
    /// conditions and saves through the object view on OK.
    /// </summary>
    public class DlgModelDomainLocalAddOrEdit : CalviNor.Generic.UI.Controls.GenericDetailForm
    {
        /// <summary>
        /// Holds the edited domain together with all stored domains and the validator. Load, the
        /// browse buttons, the boundary-condition buttons and OK all read or change the domain
        /// through its BusinessObject.
        /// </summary>
        private GenericObjectView<ModelDomain> domainObjectOV;
        /// <summary>
        /// The designer sets only the type here; Load swaps in the real domain, and the name, path,
        /// hours, scheduling and map controls bind to its properties by name.
        /// </summary>
        private BindingSource modelDomainBindingSource;
        /// <summary>
        /// Feeds the model-type combo box; Load replaces the design-time type with the ModelTypes
        /// enum values.
        /// </summary>
        private BindingSource modelDomain_ModelTypesBindingSource;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup5;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox enableSchedulingKryptonCheckBox;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel8;
        private TextBox cronExpressionTextBox;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton4;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel6;
        private TextBox gridFileTextBox;
        private ComboBox modelTypeComboBox;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel4;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
        private TextBox modelDomainNameTextBox;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup6;
        private TextBox textBox3;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel14;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton9;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel13;
        private TextBox forecastHoursTextBox;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel12;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel11;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel10;
        private TextBox hindcastHoursTextBox;
        private TextBox spinUpHoursTextBox;
        private TextBox workingDirectoryTextBox;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel5;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton3;
        private FolderBrowserDialog folderBrowserDialogWorkingDir;
        private OpenFileDialog openFileDialogGridFile;
        private FolderBrowserDialog folderBrowserDialogStorageDir;
		private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup1;
		/// <summary>
		/// Points at the domain's BoundaryConditions list once Load has run. Add and remove change
		/// that list directly, then reset this source so the grid catches up.
		/// </summary>
		private BindingSource boundaryConditionBindingSource;
		public ComponentFactory.Krypton.Toolkit.KryptonSplitContainer kryptonSplitContainer1;
		public ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup2;
		public ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup3;
		protected ComponentFactory.Krypton.Toolkit.KryptonButton btnAdd;
		protected ComponentFactory.Krypton.Toolkit.KryptonButton btnRemove;
		protected ComponentFactory.Krypton.Toolkit.KryptonButton btnEdit;
		private ComponentFactory.Krypton.Toolkit.KryptonDataGridView boundaryConditionKryptonDataGridView;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
		private DataGridViewTextBoxColumn Parameter;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
		private ComponentFactory.Krypton.Toolkit.KryptonComboBox modelDomainKryptonComboBox;
		/// <summary>
		/// Holds the candidate parent domains for the parent combo box. The combo shows Name and
		/// uses ID as its value.
		/// </summary>
		private BindingSource modelDomainBindingSourceParent;
		/// <summary>
		/// Not data-bound; its Checked state is read only in btnOK_Click to decide whether
		/// FatherDomain is set or cleared.
		/// </summary>
		private ComponentFactory.Krypton.Toolkit.KryptonCheckBox kryptonCheckBoxParentDomain;
		private ComponentFactory.Krypton.Toolkit.KryptonCheckBox showOnMapKryptonCheckBox;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The object view is built with every model domain and the domain validator, so name
        /// checks on save can compare this domain against the others.
        /// </summary>
        public DlgModelDomainLocalAddOrEdit(ISessionScope scope, ModelDomain domain)
            : base()
        {
            // The controls and binding sources are created first; the domain is not bound to them
            // until Load.
            InitializeComponent();
            this.scope = scope;
            // The data access layer is built on the same scope that is handed to child dialogs and
            // used for Refresh, so all lookups share one session.
            IOperationalDAL dalOperational = new OperationalDAL(scope);
            // The cast to IDALBase<ModelDomain> is what gives access to GetAll; the full list lets
            // the validator compare this domain with every other stored one.
            this.domainObjectOV = new CalviNor.Utils.GenericObjectView<ModelDomain>(scope, domain, ((IDALBase<ModelDomain>)dalOperational.ModelDomain).GetAll(), MOHID.Operational.Business.ObjectValidator.ValidateModelDomain);
        }

        private void DlgModelDomainLocalAddOrEdit_Load(object sender, EventArgs e)
        {
            this.modelDomain_ModelTypesBindingSource.DataSource = Enum.GetValues(typeof(ModelDomain.ModelTypes));
            
            IOperationalDAL dalOperational = new OperationalDAL(scope);
            // The returned list is changed in place by the Remove below and then used directly as
            // the combo's data source.
            IList<ModelDomain> ParentDomains = dalOperational.ModelDomain.GetLocal();
            // The domain being edited is dropped from the candidate list so it cannot be chosen as
            // its own parent.
            ParentDomains.Remove(this.domainObjectOV.BusinessObject);
            this.modelDomainBindingSourceParent.DataSource = ParentDomains;

            // With no other local domains there is nothing to pick, so both parent controls are
            // disabled and FatherDomain ends up null on OK.
            if (ParentDomains.Count == 0)
            {
                this.kryptonCheckBoxParentDomain.Enabled = false;
                this.modelDomainKryptonComboBox.Enabled = false;
            }
            else
            {
                this.modelDomainKryptonComboBox.Enabled = true;
                if (this.domainObjectOV.BusinessObject.FatherDomain != null)
                {
                    this.kryptonCheckBoxParentDomain.Checked = true;
                    // Position is taken from IndexOf on the filtered list; if the stored parent is
                    // not in that list IndexOf yields -1, so selection relies on the parent being
                    // one of the local domains just loaded.
                    this.modelDomainBindingSourceParent.Position = ParentDomains.IndexOf(this.domainObjectOV.BusinessObject.FatherDomain);
                }
            }

            // Assigning the object itself replaces the design-time type, so every bound control
            // now shows this domain's values.
            this.modelDomainBindingSource.DataSource = this.domainObjectOV.BusinessObject;
			this.boundaryConditionBindingSource.DataSource = this.domainObjectOV.BusinessObject.BoundaryConditions;

            // Called by hand because setting Checked above only raises CheckedChanged when the
            // value changes; this brings the combo box in line with the checkbox in every case,
            // including when the list is empty.
            this.kryptonCheckBoxParentDomain_CheckedChanged(sender, e);
        }

        /// <summary>
        /// The parent combo can be used only while the checkbox is ticked. In Load, an empty
        /// candidate list leaves the box unticked, so this also keeps the combo disabled.
        /// </summary>
        private void kryptonCheckBoxParentDomain_CheckedChanged(object sender, EventArgs e)
        {
            if (this.kryptonCheckBoxParentDomain.Checked)
            {
                this.modelDomainKryptonComboBox.Enabled = true;
            }
            else
            {
                this.modelDomainKryptonComboBox.Enabled = false;
            }
        }

        private void kryptonButton3_Click(object sender, EventArgs e)
        {
            // Browsing starts at the configured operational root folder, not at the folder
            // currently set.
            this.folderBrowserDialogWorkingDir.SelectedPath = Configuration.Configuration.CurrentConfiguration.OperationalRootFolder;
            // On Cancel the domain and the text box are left unchanged.
            if (this.folderBrowserDialogWorkingDir.ShowDialog() == DialogResult.OK)
            {
                this.domainObjectOV.BusinessObject.WorkingDirectory = this.folderBrowserDialogWorkingDir.SelectedPath;
                // The business object is set directly, so the binding is reset to push the new
                // path into the bound text box.
                this.modelDomainBindingSource.ResetCurrentItem();
            }
        }

        private void kryptonButton9_Click(object sender, EventArgs e)
        {
            // Same pattern as the working-directory button, but it sets StorageDirectory, which is
            // bound to textBox3.
            this.folderBrowserDialogStorageDir.SelectedPath = Configuration.Configuration.CurrentConfiguration.OperationalRootFolder;
            if (this.folderBrowserDialogStorageDir.ShowDialog() == DialogResult.OK)
            {
                this.domainObjectOV.BusinessObject.StorageDirectory = this.folderBrowserDialogStorageDir.SelectedPath;
                this.modelDomainBindingSource.ResetCurrentItem();
            }
        }

        private void kryptonButton4_Click(object sender, EventArgs e)
        {
            // RestoreDirectory is set in the designer, so choosing a file does not leave the
            // process's current directory changed.
            this.openFileDialogGridFile.InitialDirectory = Configuration.Configuration.CurrentConfiguration.OperationalRootFolder;
            if (this.openFileDialogGridFile.ShowDialog() == DialogResult.OK)
            {
                this.domainObjectOV.BusinessObject.GridFile = this.openFileDialogGridFile.FileName;
                this.modelDomainBindingSource.ResetCurrentItem();
            }
        }

        private void enableSchedulingKryptonCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The cron expression can be typed only while scheduling is on; its bound value is
            // kept when the box is disabled.
            this.cronExpressionTextBox.Enabled = this.enableSchedulingKryptonCheckBox.Checked;
        }

        protected override void btnOK_Click(object sender, EventArgs e)
        {
            // The parent is written to the domain only here, from the checkbox and current combo
            // item, because the combo box is not data-bound to FatherDomain.
            if (this.kryptonCheckBoxParentDomain.Checked)
                this.domainObjectOV.BusinessObject.FatherDomain = this.modelDomainBindingSourceParent.Current as ModelDomain;
            else
                this.domainObjectOV.BusinessObject.FatherDomain = null;

            // An empty string means validation passed and the object was saved; any other text is
            // the error list to show.
            string result = this.domainObjectOV.ValidateAndSaveObject();

            if (result != string.Empty)
            {
                MessageBox.Show(result, MOHID.Operational.UI.Properties.Resources.DlgModelDomainLocalAddOrEdit_btnOK_Click_Invalid_Model_Domain, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Setting DialogResult to None keeps the dialog open so the user can correct the
                // fields shown in the message.
                this.DialogResult = DialogResult.None;

            }
            else
                base.btnOK_Click(sender, e);
        }

		private void btnAdd_Click(object sender, EventArgs e)
		{
			// An ID of 0 marks a domain not yet saved; the user is asked to save it first so the
			// new boundary condition has a stored domain to refer to. Choosing No or Cancel adds
			// nothing.
			if (this.domainObjectOV.BusinessObject.ID == 0)
			{
				// Only Yes goes on to save; No and Cancel both fall through to the return below.
				DialogResult dr = MessageBox.Show(MOHID.Operational.UI.Properties.Resources.DlgModelDomainLocalAddOrEdit_btnAdd_Click_1, "Save?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
				if (dr == DialogResult.Yes)
				{
					string result = this.domainObjectOV.ValidateAndSaveObject();
					if (result != string.Empty)
					{
						MessageBox.Show(result, MOHID.Operational.UI.Properties.Resources.DlgModelDomainLocalAddOrEdit_btnOK_Click_Invalid_Model_Domain, MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
					// This runs only after ValidateAndSaveObject has returned an empty string.
					this.domainObjectOV.SaveObject();
				}
				else
				{
					return;
				}
			}

			// Every new boundary condition starts as LAND and is bound to this domain; the child
			// dialog may change the type before it is added.
			BoundaryCondition boundaryCondition = new BoundaryCondition(BoundaryCondition.BoundaryConditionTypes.LAND, this.domainObjectOV.BusinessObject);

			// The child dialog gets this form's scope, so the object it edits and any later
			// Refresh use the same session.
			DlgBoundaryConditionAddOrEdit dlgBoundaryConditionAddOrEdit = new DlgBoundaryConditionAddOrEdit(this.scope, boundaryCondition);

			if (dlgBoundaryConditionAddOrEdit.ShowDialog() == DialogResult.OK)
			{
				// The condition is added to the domain only when the child dialog returns OK, so a
				// cancelled add leaves the list as it was.
				this.domainObjectOV.BusinessObject.AddBoundaryCondition(boundaryCondition);
				// ResetBindings makes the grid reread the list after the domain collection has
				// changed.
				this.boundaryConditionBindingSource.ResetBindings(false);
			}
		}

		private void btnEdit_Click(object sender, EventArgs e)
		{
            // The cast yields null when the list is empty or nothing is selected, and the handler
            // then does nothing.
            BoundaryCondition bcOriginal = this.boundaryConditionBindingSource.Current as BoundaryCondition;
			if (bcOriginal == null)
				return;
			// Editing is set to true so the child dialog works on the existing object rather than
			// a new one.
			if (new DlgBoundaryConditionAddOrEdit(this.scope, bcOriginal) { Editing = true }.ShowDialog() == DialogResult.OK)
            {
                // Redraws the selected row from the edited object.
                this.boundaryConditionBindingSource.ResetCurrentItem();
				// The grid is re-sorted because an edit can change the value the rows are ordered
				// by.
				this.ReSort(this.boundaryConditionKryptonDataGridView);
			}
            else
			{
				// The child dialog edits the object in place, so on cancel it is reloaded through
				// the scope to drop its unsaved changes before the row is redrawn.
				this.scope.Refresh(bcOriginal);
                // Redraws the row from the values reloaded by Refresh.
                this.boundaryConditionBindingSource.ResetCurrentItem();
			}
		}

		private void btnRemove_Click(object sender, EventArgs e)
		{
			// Nothing is removed when no row is selected.
			if (this.boundaryConditionBindingSource.Current != null)
			{
				BoundaryCondition bc = this.boundaryConditionBindingSource.Current as BoundaryCondition;
                // This removes the item from the domain's own collection, not through the binding
                // source; nothing in this handler saves.
                this.domainObjectOV.BusinessObject.BoundaryConditions.Remove(bc);
				// ResetBindings(false) re-reads the list without re-reading its schema, so the
				// grid drops the removed row.
				this.boundaryConditionBindingSource.ResetBindings(false);
			}
		}

        protected override void Dispose(bool disposing)
        {
            // components owns the binding sources created in InitializeComponent, so they are
            // disposed along with the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Each control binds to a domain property by name, such as Name,
        /// GridFile, WorkingDirectory, StorageDirectory, ForecastHours, HindcastHours, SpinUpHours,
        /// CronExpression, EnableScheduling and ShowOnMap; renaming a property silently breaks its
        /// binding. The model-type combo binds both SelectedItem and Text to ModelType. The
        /// boundary-condition grid is read-only and cannot add or delete rows, so its list changes
        /// only through the add, edit and remove buttons. Its columns show BcType, ParameterName
        /// and TargetFile.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgModelDomainLocalAddOrEdit));
			this.modelDomainBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.modelDomain_ModelTypesBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.kryptonHeaderGroup5 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
			this.showOnMapKryptonCheckBox = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
			this.modelDomainKryptonComboBox = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
			this.modelDomainBindingSourceParent = new System.Windows.Forms.BindingSource(this.components);
			this.kryptonCheckBoxParentDomain = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
			this.textBox3 = new System.Windows.Forms.TextBox();
			this.kryptonLabel14 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.kryptonButton9 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.kryptonButton4 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.kryptonLabel6 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.gridFileTextBox = new System.Windows.Forms.TextBox();
			this.modelTypeComboBox = new System.Windows.Forms.ComboBox();
			this.kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.modelDomainNameTextBox = new System.Windows.Forms.TextBox();
			this.workingDirectoryTextBox = new System.Windows.Forms.TextBox();
			this.kryptonLabel5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.kryptonButton3 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.kryptonLabel13 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.forecastHoursTextBox = new System.Windows.Forms.TextBox();
			this.kryptonLabel12 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.enableSchedulingKryptonCheckBox = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
			this.kryptonLabel11 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.kryptonLabel10 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.hindcastHoursTextBox = new System.Windows.Forms.TextBox();
			this.kryptonLabel8 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.spinUpHoursTextBox = new System.Windows.Forms.TextBox();
			this.cronExpressionTextBox = new System.Windows.Forms.TextBox();
			this.kryptonHeaderGroup6 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
			this.folderBrowserDialogWorkingDir = new System.Windows.Forms.FolderBrowserDialog();
			this.openFileDialogGridFile = new System.Windows.Forms.OpenFileDialog();
			this.folderBrowserDialogStorageDir = new System.Windows.Forms.FolderBrowserDialog();
			this.kryptonHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
			this.kryptonSplitContainer1 = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
			this.kryptonHeaderGroup2 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
			this.boundaryConditionKryptonDataGridView = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
			this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Parameter = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.boundaryConditionBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.kryptonHeaderGroup3 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
			this.btnAdd = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.btnRemove = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.btnEdit = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxTitleLogo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.modelDomainBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.modelDomain_ModelTypesBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup5.Panel)).BeginInit();
			this.kryptonHeaderGroup5.Panel.SuspendLayout();
			this.kryptonHeaderGroup5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.modelDomainKryptonComboBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.modelDomainBindingSourceParent)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup6.Panel)).BeginInit();
			this.kryptonHeaderGroup6.Panel.SuspendLayout();
			this.kryptonHeaderGroup6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).BeginInit();
			this.kryptonHeaderGroup1.Panel.SuspendLayout();
			this.kryptonHeaderGroup1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel1)).BeginInit();
			this.kryptonSplitContainer1.Panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel2)).BeginInit();
			this.kryptonSplitContainer1.Panel2.SuspendLayout();
			this.kryptonSplitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2.Panel)).BeginInit();
			this.kryptonHeaderGroup2.Panel.SuspendLayout();
			this.kryptonHeaderGroup2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.boundaryConditionKryptonDataGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.boundaryConditionBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3.Panel)).BeginInit();
			this.kryptonHeaderGroup3.Panel.SuspendLayout();
			this.kryptonHeaderGroup3.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.kryptonHeaderGroup1);
			this.panel1.Controls.Add(this.kryptonHeaderGroup6);
			this.panel1.Controls.Add(this.kryptonHeaderGroup5);
			resources.ApplyResources(this.panel1, "panel1");
			// 
			// pictureBoxTitleLogo
			// 
			this.pictureBoxTitleLogo.Image = global::MOHID.Operational.UI.Properties.Resources.HidroConfig;
			// 
			// modelDomainBindingSource
			// 
			this.modelDomainBindingSource.DataSource = typeof(MOHID.Operational.Domain.ModelDomain);
			// 
			// modelDomain_ModelTypesBindingSource
			// 
			this.modelDomain_ModelTypesBindingSource.DataSource = typeof(MOHID.Operational.Domain.ModelDomain.ModelTypes);
			// 
			// kryptonHeaderGroup5
			// 
			resources.ApplyResources(this.kryptonHeaderGroup5, "kryptonHeaderGroup5");
			this.kryptonHeaderGroup5.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
			this.kryptonHeaderGroup5.HeaderVisibleSecondary = false;
			this.kryptonHeaderGroup5.Name = "kryptonHeaderGroup5";
			// 
			// kryptonHeaderGroup5.Panel
			// 
			resources.ApplyResources(this.kryptonHeaderGroup5.Panel, "kryptonHeaderGroup5.Panel");
			this.kryptonHeaderGroup5.Panel.Controls.Add(this.showOnMapKryptonCheckBox);
			this.kryptonHeaderGroup5.Panel.Controls.Add(this.modelDomainKryptonComboBox);
			this.kryptonHeaderGroup5.Panel.Controls.Add(this.kryptonCheckBoxParentDomain);
			this.kryptonHeaderGroup5.Panel.Controls.Add(this.textBox3);
			this.kryptonHeaderGroup5.Panel.Controls.Add(this.kryptonLabel14);
			this.kryptonHeaderGroup5.Panel.Controls.Add(this.kryptonButton9);
			this.kryptonHeaderGroup5.Panel.Controls.Add(this.kryptonButton4);
			this.kryptonHeaderGroup5.Panel.Controls.Add(this.kryptonLabel6);
			this.kryptonHeaderGroup5.Panel.Controls.Add(this.gridFileTextBox);
			this.kryptonHeaderGroup5.Panel.Controls.Add(this.modelTypeComboBox);
			this.kryptonHeaderGroup5.Panel.Controls.Add(this.kryptonLabel4);
			this.kryptonHeaderGroup5.Panel.Controls.Add(this.kryptonLabel3);
			this.kryptonHeaderGroup5.Panel.Controls.Add(this.modelDomainNameTextBox);
			this.kryptonHeaderGroup5.Panel.Controls.Add(this.workingDirectoryTextBox);
			this.kryptonHeaderGroup5.Panel.Controls.Add(this.kryptonLabel5);
			this.kryptonHeaderGroup5.Panel.Controls.Add(this.kryptonButton3);
			this.kryptonHeaderGroup5.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup5.ValuesPrimary.Heading");
			this.kryptonHeaderGroup5.ValuesPrimary.Image = global::MOHID.Operational.UI.Properties.Resources.gears;
			// 
			// showOnMapKryptonCheckBox
			// 
			this.showOnMapKryptonCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.modelDomainBindingSource, "ShowOnMap", true));
			this.showOnMapKryptonCheckBox.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
			resources.ApplyResources(this.showOnMapKryptonCheckBox, "showOnMapKryptonCheckBox");
			this.showOnMapKryptonCheckBox.Name = "showOnMapKryptonCheckBox";
			this.showOnMapKryptonCheckBox.Values.Text = resources.GetString("showOnMapKryptonCheckBox.Values.Text");
			// 
			// modelDomainKryptonComboBox
			// 
			this.modelDomainKryptonComboBox.DataSource = this.modelDomainBindingSourceParent;
			this.modelDomainKryptonComboBox.DisplayMember = "Name";
			this.modelDomainKryptonComboBox.DropDownWidth = 150;
			resources.ApplyResources(this.modelDomainKryptonComboBox, "modelDomainKryptonComboBox");
			this.modelDomainKryptonComboBox.Name = "modelDomainKryptonComboBox";
			this.modelDomainKryptonComboBox.ValueMember = "ID";
			// 
			// modelDomainBindingSourceParent
			// 
			this.modelDomainBindingSourceParent.DataSource = typeof(MOHID.Operational.Domain.ModelDomain);
			// 
			// kryptonCheckBoxParentDomain
			// 
			this.kryptonCheckBoxParentDomain.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
			resources.ApplyResources(this.kryptonCheckBoxParentDomain, "kryptonCheckBoxParentDomain");
			this.kryptonCheckBoxParentDomain.Name = "kryptonCheckBoxParentDomain";
			this.kryptonCheckBoxParentDomain.Values.Text = resources.GetString("kryptonCheckBoxParentDomain.Values.Text");
			this.kryptonCheckBoxParentDomain.CheckedChanged += new System.EventHandler(this.kryptonCheckBoxParentDomain_CheckedChanged);
			// 
			// textBox3
			// 
			resources.ApplyResources(this.textBox3, "textBox3");
			this.textBox3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.modelDomainBindingSource, "StorageDirectory", true));
			this.textBox3.Name = "textBox3";
			// 
			// kryptonLabel14
			// 
			resources.ApplyResources(this.kryptonLabel14, "kryptonLabel14");
			this.kryptonLabel14.Name = "kryptonLabel14";
			this.kryptonLabel14.Values.Text = resources.GetString("kryptonLabel14.Values.Text");
			// 
			// kryptonButton9
			// 
			resources.ApplyResources(this.kryptonButton9, "kryptonButton9");
			this.kryptonButton9.Name = "kryptonButton9";
			this.kryptonButton9.Values.Image = global::MOHID.Operational.UI.Properties.Resources.btn_browse;
			this.kryptonButton9.Values.Text = resources.GetString("kryptonButton9.Values.Text");
			this.kryptonButton9.Click += new System.EventHandler(this.kryptonButton9_Click);
			// 
			// kryptonButton4
			// 
			resources.ApplyResources(this.kryptonButton4, "kryptonButton4");
			this.kryptonButton4.Name = "kryptonButton4";
			this.kryptonButton4.Values.Image = global::MOHID.Operational.UI.Properties.Resources.btn_browse;
			this.kryptonButton4.Values.Text = resources.GetString("kryptonButton4.Values.Text");
			this.kryptonButton4.Click += new System.EventHandler(this.kryptonButton4_Click);
			// 
			// kryptonLabel6
			// 
			resources.ApplyResources(this.kryptonLabel6, "kryptonLabel6");
			this.kryptonLabel6.Name = "kryptonLabel6";
			this.kryptonLabel6.Values.Text = resources.GetString("kryptonLabel6.Values.Text");
			// 
			// gridFileTextBox
			// 
			resources.ApplyResources(this.gridFileTextBox, "gridFileTextBox");
			this.gridFileTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.modelDomainBindingSource, "GridFile", true));
			this.gridFileTextBox.Name = "gridFileTextBox";
			// 
			// modelTypeComboBox
			// 
			this.modelTypeComboBox.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.modelDomainBindingSource, "ModelType", true));
			this.modelTypeComboBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.modelDomainBindingSource, "ModelType", true));
			this.modelTypeComboBox.DataSource = this.modelDomain_ModelTypesBindingSource;
			this.modelTypeComboBox.FormattingEnabled = true;
			resources.ApplyResources(this.modelTypeComboBox, "modelTypeComboBox");
			this.modelTypeComboBox.Name = "modelTypeComboBox";
			// 
			// kryptonLabel4
			// 
			resources.ApplyResources(this.kryptonLabel4, "kryptonLabel4");
			this.kryptonLabel4.Name = "kryptonLabel4";
			this.kryptonLabel4.Values.Text = resources.GetString("kryptonLabel4.Values.Text");
			// 
			// kryptonLabel3
			// 
			resources.ApplyResources(this.kryptonLabel3, "kryptonLabel3");
			this.kryptonLabel3.Name = "kryptonLabel3";
			this.kryptonLabel3.Values.Text = resources.GetString("kryptonLabel3.Values.Text");
			// 
			// modelDomainNameTextBox
			// 
			this.modelDomainNameTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.modelDomainBindingSource, "Name", true));
			resources.ApplyResources(this.modelDomainNameTextBox, "modelDomainNameTextBox");
			this.modelDomainNameTextBox.Name = "modelDomainNameTextBox";
			// 
			// workingDirectoryTextBox
			// 
			resources.ApplyResources(this.workingDirectoryTextBox, "workingDirectoryTextBox");
			this.workingDirectoryTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.modelDomainBindingSource, "WorkingDirectory", true));
			this.workingDirectoryTextBox.Name = "workingDirectoryTextBox";
			// 
			// kryptonLabel5
			// 
			resources.ApplyResources(this.kryptonLabel5, "kryptonLabel5");
			this.kryptonLabel5.Name = "kryptonLabel5";
			this.kryptonLabel5.Values.Text = resources.GetString("kryptonLabel5.Values.Text");
			// 
			// kryptonButton3
			// 
			resources.ApplyResources(this.kryptonButton3, "kryptonButton3");
			this.kryptonButton3.Name = "kryptonButton3";
			this.kryptonButton3.Values.Image = global::MOHID.Operational.UI.Properties.Resources.btn_browse;
			this.kryptonButton3.Values.Text = resources.GetString("kryptonButton3.Values.Text");
			this.kryptonButton3.Click += new System.EventHandler(this.kryptonButton3_Click);
			// 
			// kryptonLabel13
			// 
			resources.ApplyResources(this.kryptonLabel13, "kryptonLabel13");
			this.kryptonLabel13.Name = "kryptonLabel13";
			this.kryptonLabel13.Values.Text = resources.GetString("kryptonLabel13.Values.Text");
			// 
			// forecastHoursTextBox
			// 
			this.forecastHoursTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.modelDomainBindingSource, "ForecastHours", true));
			resources.ApplyResources(this.forecastHoursTextBox, "forecastHoursTextBox");
			this.forecastHoursTextBox.Name = "forecastHoursTextBox";
			// 
			// kryptonLabel12
			// 
			resources.ApplyResources(this.kryptonLabel12, "kryptonLabel12");
			this.kryptonLabel12.Name = "kryptonLabel12";
			this.kryptonLabel12.Values.Text = resources.GetString("kryptonLabel12.Values.Text");
			// 
			// enableSchedulingKryptonCheckBox
			// 
			this.enableSchedulingKryptonCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.modelDomainBindingSource, "EnableScheduling", true));
			this.enableSchedulingKryptonCheckBox.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
			resources.ApplyResources(this.enableSchedulingKryptonCheckBox, "enableSchedulingKryptonCheckBox");
			this.enableSchedulingKryptonCheckBox.Name = "enableSchedulingKryptonCheckBox";
			this.enableSchedulingKryptonCheckBox.Values.Text = resources.GetString("enableSchedulingKryptonCheckBox.Values.Text");
			this.enableSchedulingKryptonCheckBox.CheckedChanged += new System.EventHandler(this.enableSchedulingKryptonCheckBox_CheckedChanged);
			// 
			// kryptonLabel11
			// 
			resources.ApplyResources(this.kryptonLabel11, "kryptonLabel11");
			this.kryptonLabel11.Name = "kryptonLabel11";
			this.kryptonLabel11.Values.Text = resources.GetString("kryptonLabel11.Values.Text");
			// 
			// kryptonLabel10
			// 
			resources.ApplyResources(this.kryptonLabel10, "kryptonLabel10");
			this.kryptonLabel10.Name = "kryptonLabel10";
			this.kryptonLabel10.Values.Text = resources.GetString("kryptonLabel10.Values.Text");
			// 
			// hindcastHoursTextBox
			// 
			this.hindcastHoursTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.modelDomainBindingSource, "HindcastHours", true));
			resources.ApplyResources(this.hindcastHoursTextBox, "hindcastHoursTextBox");
			this.hindcastHoursTextBox.Name = "hindcastHoursTextBox";
			// 
			// kryptonLabel8
			// 
			resources.ApplyResources(this.kryptonLabel8, "kryptonLabel8");
			this.kryptonLabel8.Name = "kryptonLabel8";
			this.kryptonLabel8.Values.Text = resources.GetString("kryptonLabel8.Values.Text");
			// 
			// spinUpHoursTextBox
			// 
			this.spinUpHoursTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.modelDomainBindingSource, "SpinUpHours", true));
			resources.ApplyResources(this.spinUpHoursTextBox, "spinUpHoursTextBox");
			this.spinUpHoursTextBox.Name = "spinUpHoursTextBox";
			// 
			// cronExpressionTextBox
			// 
			this.cronExpressionTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.modelDomainBindingSource, "CronExpression", true));
			resources.ApplyResources(this.cronExpressionTextBox, "cronExpressionTextBox");
			this.cronExpressionTextBox.Name = "cronExpressionTextBox";
			// 
			// kryptonHeaderGroup6
			// 
			this.kryptonHeaderGroup6.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
			this.kryptonHeaderGroup6.HeaderVisibleSecondary = false;
			resources.ApplyResources(this.kryptonHeaderGroup6, "kryptonHeaderGroup6");
			this.kryptonHeaderGroup6.Name = "kryptonHeaderGroup6";
			// 
			// kryptonHeaderGroup6.Panel
			// 
			resources.ApplyResources(this.kryptonHeaderGroup6.Panel, "kryptonHeaderGroup6.Panel");
			this.kryptonHeaderGroup6.Panel.Controls.Add(this.kryptonLabel13);
			this.kryptonHeaderGroup6.Panel.Controls.Add(this.cronExpressionTextBox);
			this.kryptonHeaderGroup6.Panel.Controls.Add(this.kryptonLabel8);
			this.kryptonHeaderGroup6.Panel.Controls.Add(this.forecastHoursTextBox);
			this.kryptonHeaderGroup6.Panel.Controls.Add(this.enableSchedulingKryptonCheckBox);
			this.kryptonHeaderGroup6.Panel.Controls.Add(this.hindcastHoursTextBox);
			this.kryptonHeaderGroup6.Panel.Controls.Add(this.kryptonLabel12);
			this.kryptonHeaderGroup6.Panel.Controls.Add(this.spinUpHoursTextBox);
			this.kryptonHeaderGroup6.Panel.Controls.Add(this.kryptonLabel11);
			this.kryptonHeaderGroup6.Panel.Controls.Add(this.kryptonLabel10);
			this.kryptonHeaderGroup6.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup6.ValuesPrimary.Heading");
			this.kryptonHeaderGroup6.ValuesPrimary.Image = global::MOHID.Operational.UI.Properties.Resources.clock;
			// 
			// folderBrowserDialogWorkingDir
			// 
			resources.ApplyResources(this.folderBrowserDialogWorkingDir, "folderBrowserDialogWorkingDir");
			// 
			// openFileDialogGridFile
			// 
			resources.ApplyResources(this.openFileDialogGridFile, "openFileDialogGridFile");
			this.openFileDialogGridFile.RestoreDirectory = true;
			// 
			// folderBrowserDialogStorageDir
			// 
			resources.ApplyResources(this.folderBrowserDialogStorageDir, "folderBrowserDialogStorageDir");
			// 
			// kryptonHeaderGroup1
			// 
			this.kryptonHeaderGroup1.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
			this.kryptonHeaderGroup1.HeaderVisibleSecondary = false;
			resources.ApplyResources(this.kryptonHeaderGroup1, "kryptonHeaderGroup1");
			this.kryptonHeaderGroup1.Name = "kryptonHeaderGroup1";
			this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonSplitContainer1);
			this.kryptonHeaderGroup1.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup1.ValuesPrimary.Heading");
			this.kryptonHeaderGroup1.ValuesPrimary.Image = global::MOHID.Operational.UI.Properties.Resources.earth_connection;
			// 
			// kryptonSplitContainer1
			// 
			this.kryptonSplitContainer1.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this.kryptonSplitContainer1, "kryptonSplitContainer1");
			this.kryptonSplitContainer1.Name = "kryptonSplitContainer1";
			// 
			// kryptonSplitContainer1.Panel1
			// 
			this.kryptonSplitContainer1.Panel1.Controls.Add(this.kryptonHeaderGroup2);
			// 
			// kryptonSplitContainer1.Panel2
			// 
			this.kryptonSplitContainer1.Panel2.Controls.Add(this.kryptonHeaderGroup3);
			// 
			// kryptonHeaderGroup2
			// 
			resources.ApplyResources(this.kryptonHeaderGroup2, "kryptonHeaderGroup2");
			this.kryptonHeaderGroup2.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
			this.kryptonHeaderGroup2.HeaderVisiblePrimary = false;
			this.kryptonHeaderGroup2.HeaderVisibleSecondary = false;
			this.kryptonHeaderGroup2.Name = "kryptonHeaderGroup2";
			this.kryptonHeaderGroup2.Panel.Controls.Add(this.boundaryConditionKryptonDataGridView);
			this.kryptonHeaderGroup2.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup2.ValuesPrimary.Image")));
			// 
			// boundaryConditionKryptonDataGridView
			// 
			this.boundaryConditionKryptonDataGridView.AllowUserToAddRows = false;
			this.boundaryConditionKryptonDataGridView.AllowUserToDeleteRows = false;
			this.boundaryConditionKryptonDataGridView.AllowUserToResizeRows = false;
			this.boundaryConditionKryptonDataGridView.AutoGenerateColumns = false;
			this.boundaryConditionKryptonDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn5,
            this.Parameter,
            this.dataGridViewTextBoxColumn3});
			this.boundaryConditionKryptonDataGridView.DataSource = this.boundaryConditionBindingSource;
			resources.ApplyResources(this.boundaryConditionKryptonDataGridView, "boundaryConditionKryptonDataGridView");
			this.boundaryConditionKryptonDataGridView.Name = "boundaryConditionKryptonDataGridView";
			this.boundaryConditionKryptonDataGridView.ReadOnly = true;
			this.boundaryConditionKryptonDataGridView.RowHeadersVisible = false;
			this.boundaryConditionKryptonDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.boundaryConditionKryptonDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			// 
			// dataGridViewTextBoxColumn5
			// 
			this.dataGridViewTextBoxColumn5.DataPropertyName = "BcType";
			resources.ApplyResources(this.dataGridViewTextBoxColumn5, "dataGridViewTextBoxColumn5");
			this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
			this.dataGridViewTextBoxColumn5.ReadOnly = true;
			// 
			// Parameter
			// 
			this.Parameter.DataPropertyName = "ParameterName";
			resources.ApplyResources(this.Parameter, "Parameter");
			this.Parameter.Name = "Parameter";
			this.Parameter.ReadOnly = true;
			// 
			// dataGridViewTextBoxColumn3
			// 
			this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.dataGridViewTextBoxColumn3.DataPropertyName = "TargetFile";
			resources.ApplyResources(this.dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
			this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
			this.dataGridViewTextBoxColumn3.ReadOnly = true;
			// 
			// boundaryConditionBindingSource
			// 
			this.boundaryConditionBindingSource.DataSource = typeof(MOHID.Operational.Domain.BoundaryCondition);
			// 
			// kryptonHeaderGroup3
			// 
			resources.ApplyResources(this.kryptonHeaderGroup3, "kryptonHeaderGroup3");
			this.kryptonHeaderGroup3.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
			this.kryptonHeaderGroup3.HeaderVisibleSecondary = false;
			this.kryptonHeaderGroup3.Name = "kryptonHeaderGroup3";
			this.kryptonHeaderGroup3.Panel.Controls.Add(this.btnAdd);
			this.kryptonHeaderGroup3.Panel.Controls.Add(this.btnRemove);
			this.kryptonHeaderGroup3.Panel.Controls.Add(this.btnEdit);
			this.kryptonHeaderGroup3.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup3.ValuesPrimary.Heading");
			this.kryptonHeaderGroup3.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup3.ValuesPrimary.Image")));
			// 
			// btnAdd
			// 
			resources.ApplyResources(this.btnAdd, "btnAdd");
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.Values.Image")));
			this.btnAdd.Values.Text = resources.GetString("btnAdd.Values.Text");
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnRemove
			// 
			resources.ApplyResources(this.btnRemove, "btnRemove");
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnRemove.Values.Image")));
			this.btnRemove.Values.Text = resources.GetString("btnRemove.Values.Text");
			this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
			// 
			// btnEdit
			// 
			resources.ApplyResources(this.btnEdit, "btnEdit");
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Values.Image = ((System.Drawing.Image)(resources.GetObject("btnEdit.Values.Image")));
			this.btnEdit.Values.Text = resources.GetString("btnEdit.Values.Text");
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// 
			// DlgModelDomainLocalAddOrEdit
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "DlgModelDomainLocalAddOrEdit";
			this.Load += new System.EventHandler(this.DlgModelDomainLocalAddOrEdit_Load);
			((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxTitleLogo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.modelDomainBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.modelDomain_ModelTypesBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup5.Panel)).EndInit();
			this.kryptonHeaderGroup5.Panel.ResumeLayout(false);
			this.kryptonHeaderGroup5.Panel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup5)).EndInit();
			this.kryptonHeaderGroup5.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.modelDomainKryptonComboBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.modelDomainBindingSourceParent)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup6.Panel)).EndInit();
			this.kryptonHeaderGroup6.Panel.ResumeLayout(false);
			this.kryptonHeaderGroup6.Panel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup6)).EndInit();
			this.kryptonHeaderGroup6.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).EndInit();
			this.kryptonHeaderGroup1.Panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).EndInit();
			this.kryptonHeaderGroup1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel1)).EndInit();
			this.kryptonSplitContainer1.Panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel2)).EndInit();
			this.kryptonSplitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1)).EndInit();
			this.kryptonSplitContainer1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2.Panel)).EndInit();
			this.kryptonHeaderGroup2.Panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2)).EndInit();
			this.kryptonHeaderGroup2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.boundaryConditionKryptonDataGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.boundaryConditionBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3.Panel)).EndInit();
			this.kryptonHeaderGroup3.Panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3)).EndInit();
			this.kryptonHeaderGroup3.ResumeLayout(false);
			this.ResumeLayout(false);

        }

  
    }
}
