/*
 * Edits one model domain and its nested FTP connection settings in a dialog. The constructor wraps
 * the given domain in a GenericObjectView together with every stored domain and a validator. The
 * Load handler fills the enum drop-downs and then binds two BindingSources, one to the domain and
 * one to its FTPConnectionInfo, so the control bindings from InitializeComponent write user edits
 * straight into those objects. The browse buttons set paths on the object and refresh the bound
 * controls. OK validates and saves in one call, then either closes through the base handler or
 * keeps the dialog open with the error.
 */
using System;
using CalviNor.Utils;
using MOHID.Operational.Domain;
using PT.FrameworkIntegration.DAL;
using CalviNor.Generic.UI.Controls;

namespace MOHID.Operational.UI
{
    /// <summary>
    /// Add/edit dialog for a remotely fetched model domain. All edits go to
    /// domainObjectOV.BusinessObject through data binding, and nothing is saved until OK passes
    /// validation.
    /// </summary>
    public class DlgModelDomainRemoteAddOrEdit : GenericDetailForm
    {
        /// <summary>
        /// Set once in the constructor. Every handler reads and writes the domain through its
        /// BusinessObject, so the bindings, the browse buttons and OK all act on the same instance.
        /// </summary>
        private GenericObjectView<ModelDomain> domainObjectOV;
        /// <summary>
        /// Carries the domain's own fields: name, model type, grid file, storage directory,
        /// show-on-map, scheduling, spin-up hours and cron expression. ResetCurrentItem on this
        /// source pushes direct property changes back to those controls.
        /// </summary>
        private System.Windows.Forms.BindingSource modelDomainBindingSource;
        /// <summary>
        /// Holds only the enum type until Load replaces it with the enum values that fill
        /// modelTypeComboBox.
        /// </summary>
        private System.Windows.Forms.BindingSource modelDomain_ModelTypesBindingSource;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup5;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox enableSchedulingKryptonCheckBox;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel8;
        /// <summary>
        /// Bound to CronExpression. Its Enabled state is driven by the scheduling check box, not by
        /// the binding.
        /// </summary>
        private System.Windows.Forms.TextBox cronExpressionTextBox;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton4;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel6;
        private System.Windows.Forms.TextBox gridFileTextBox;
        private System.Windows.Forms.ComboBox modelTypeComboBox;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel4;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
        private System.Windows.Forms.TextBox modelDomainNameTextBox;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup6;
        /// <summary>
        /// Shows StorageDirectory through modelDomainBindingSource; the folder browse button writes
        /// that property and then refreshes this box.
        /// </summary>
        private System.Windows.Forms.TextBox textBox3;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel14;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton9;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel13;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel10;
        private System.Windows.Forms.TextBox spinUpHoursTextBox;
        private System.Windows.Forms.OpenFileDialog openFileDialogGridFile;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialogStorageDir;
        /// <summary>
        /// Item list for the FTP connection type combo box; Load fills it with the enum values.
        /// </summary>
        private System.Windows.Forms.BindingSource fTPConnectionInfo_FTPConnectionTypesBindingSource;
        /// <summary>
        /// Feeds the FTP host, directory, username, password and connection type controls, plus two
        /// check boxes in the scheduling group.
        /// </summary>
        private System.Windows.Forms.BindingSource fTPConnectionInfoBindingSource;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup3;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel5;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox fTPConnectionInfo_FTPConnectionTypesKryptonComboBox;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel12;
        private System.Windows.Forms.TextBox fTPDirectoryTextBox;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel9;
        private System.Windows.Forms.TextBox passwordTextBox;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel11;
        private System.Windows.Forms.TextBox usernameTextBox;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel7;
        private System.Windows.Forms.TextBox fTPHostTextBox;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox extractTimeSeriesKryptonCheckBox;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox insertIntoDataBaseKryptonCheckBox;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox showOnMapKryptonCheckBox;
        private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer kryptonSplitContainer2;
        private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer kryptonSplitContainer1;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The same session scope goes to the data access layer and to the object view, so the
        /// domain list read here and the save on OK use one scope.
        /// </summary>
        public DlgModelDomainRemoteAddOrEdit(ISessionScope scope, ModelDomain domain)
        {
            // Creates the controls and their bindings. They hold no object until Load assigns the
            // data sources.
            InitializeComponent();
            this.scope = scope;
            // Used only here, to read the existing domains that are handed to the object view.
            Operational.DAL.IOperationalDAL dal = new Operational.DAL.OperationalDAL(scope);
            // The object view gets every stored domain together with the validator;
            // ValidateAndSaveObject uses it when OK is pressed.
            domainObjectOV = new GenericObjectView<ModelDomain>(scope, domain, dal.ModelDomain.GetAll(), Business.ObjectValidator.ValidateModelDomain);
        }

        #region Events


        /// <summary>
        /// Runs when the form is first shown, after the constructor has set domainObjectOV, which
        /// this handler dereferences.
        /// </summary>
        private void DlgModelDomainRemoteAddOrEdit_Load(object sender, EventArgs e)
        {

            // The designer only gives these sources a type. Filling them with the enum values here
            // is what populates the drop-downs.
            modelDomain_ModelTypesBindingSource.DataSource = Enum.GetValues(typeof(ModelDomain.ModelTypes));
            fTPConnectionInfo_FTPConnectionTypesBindingSource.DataSource = Enum.GetValues(typeof(FTPConnectionInfo.FTPConnectionTypes));
            // The enum lists are filled before the domain is bound, so the SelectedValue and
            // SelectedItem bindings can find a matching item when they first push the stored
            // value.
            modelDomainBindingSource.DataSource = domainObjectOV.BusinessObject;
            // This source is bound to the nested FTPConnectionInfo object, not to the domain. The
            // FTP fields and the time-series and database check boxes read and write there.
            fTPConnectionInfoBindingSource.DataSource = domainObjectOV.BusinessObject.FTPConnectionInfo;
        }

        private void kryptonButton9_Click(object sender, EventArgs e)
        {
            // The browse dialog starts at the configured operational root folder rather than the
            // last-used location.
            folderBrowserDialogStorageDir.SelectedPath = Configuration.Configuration.CurrentConfiguration.OperationalRootFolder;
            // If the user cancels, StorageDirectory is left unchanged and no refresh is needed.
            if (folderBrowserDialogStorageDir.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                domainObjectOV.BusinessObject.StorageDirectory = folderBrowserDialogStorageDir.SelectedPath;
                // The storage folder text box is bound through modelDomainBindingSource. Setting
                // the property directly on the object goes around that binding, so the current
                // item is refreshed to show the chosen path.
                modelDomainBindingSource.ResetCurrentItem();
            }
        }

        private void kryptonButton4_Click(object sender, EventArgs e)
        {
            // The start folder is set again on every click. RestoreDirectory, set in
            // InitializeComponent, puts the process's current directory back after the dialog
            // closes.
            openFileDialogGridFile.InitialDirectory = Configuration.Configuration.CurrentConfiguration.OperationalRootFolder;
            // If the user cancels, GridFile keeps its previous value.
            if (openFileDialogGridFile.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                domainObjectOV.BusinessObject.GridFile = openFileDialogGridFile.FileName;
                // Same as the storage folder: refresh the binding so gridFileTextBox shows the
                // file just picked.
                modelDomainBindingSource.ResetCurrentItem();
            }
        }

        private void enableSchedulingKryptonCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // This also runs when the binding sets EnableScheduling on load, so the cron box
            // starts enabled or disabled to match the stored value.
            cronExpressionTextBox.Enabled = enableSchedulingKryptonCheckBox.Checked;
        }
        #endregion

        /// <summary>
        /// Replaces the base OK behaviour so that closing depends on validation. base.btnOK_Click
        /// is reached only after a successful save.
        /// </summary>
        protected override void btnOK_Click(object sender, EventArgs e)
        {
            // Validation and saving happen together in this call, so the domain is already stored
            // by the time the base handler closes the dialog.
            var result = domainObjectOV.ValidateAndSaveObject();
            // An empty string means the domain was valid and saved; any other text is the
            // validation message to show.
            if (result != string.Empty)
            {
                System.Windows.Forms.MessageBox.Show(result, Properties.Resources.DlgModelDomainRemoteAddOrEdit_btnOK_Click_Invalid_Model_Domain, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                // Resetting DialogResult to None keeps the dialog open after the error message, so
                // the user can correct the fields without losing edits.
                DialogResult = System.Windows.Forms.DialogResult.None;
            }
            else
                base.btnOK_Click(sender, e);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Disposing the components container also disposes the binding sources created with it in
        /// InitializeComponent, then the base form cleans up its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgModelDomainRemoteAddOrEdit));
            this.modelDomainBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.modelDomain_ModelTypesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.kryptonHeaderGroup5 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.showOnMapKryptonCheckBox = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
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
            this.kryptonLabel13 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.enableSchedulingKryptonCheckBox = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonLabel10 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel8 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.spinUpHoursTextBox = new System.Windows.Forms.TextBox();
            this.cronExpressionTextBox = new System.Windows.Forms.TextBox();
            this.kryptonHeaderGroup6 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.extractTimeSeriesKryptonCheckBox = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.fTPConnectionInfoBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.insertIntoDataBaseKryptonCheckBox = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.openFileDialogGridFile = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialogStorageDir = new System.Windows.Forms.FolderBrowserDialog();
            this.fTPConnectionInfo_FTPConnectionTypesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.kryptonHeaderGroup3 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonLabel5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.fTPConnectionInfo_FTPConnectionTypesKryptonComboBox = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.kryptonLabel12 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.fTPDirectoryTextBox = new System.Windows.Forms.TextBox();
            this.kryptonLabel9 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.passwordTextBox = new System.Windows.Forms.TextBox();
            this.kryptonLabel11 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.usernameTextBox = new System.Windows.Forms.TextBox();
            this.kryptonLabel7 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.fTPHostTextBox = new System.Windows.Forms.TextBox();
            this.kryptonSplitContainer1 = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.kryptonSplitContainer2 = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTitleLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.modelDomainBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.modelDomain_ModelTypesBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup5.Panel)).BeginInit();
            this.kryptonHeaderGroup5.Panel.SuspendLayout();
            this.kryptonHeaderGroup5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup6.Panel)).BeginInit();
            this.kryptonHeaderGroup6.Panel.SuspendLayout();
            this.kryptonHeaderGroup6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fTPConnectionInfoBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fTPConnectionInfo_FTPConnectionTypesBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3.Panel)).BeginInit();
            this.kryptonHeaderGroup3.Panel.SuspendLayout();
            this.kryptonHeaderGroup3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fTPConnectionInfo_FTPConnectionTypesKryptonComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel1)).BeginInit();
            this.kryptonSplitContainer1.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel2)).BeginInit();
            this.kryptonSplitContainer1.Panel2.SuspendLayout();
            this.kryptonSplitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer2.Panel1)).BeginInit();
            this.kryptonSplitContainer2.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer2.Panel2)).BeginInit();
            this.kryptonSplitContainer2.Panel2.SuspendLayout();
            this.kryptonSplitContainer2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.kryptonSplitContainer1);
            resources.ApplyResources(this.panel1, "panel1");
            // 
            // pictureBoxTitleLogo
            // 
            this.pictureBoxTitleLogo.Image = global::MOHID.Operational.UI.Properties.Resources.MeteoConfig;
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
            // kryptonLabel13
            // 
            resources.ApplyResources(this.kryptonLabel13, "kryptonLabel13");
            this.kryptonLabel13.Name = "kryptonLabel13";
            this.kryptonLabel13.Values.Text = resources.GetString("kryptonLabel13.Values.Text");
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
            // kryptonLabel10
            // 
            resources.ApplyResources(this.kryptonLabel10, "kryptonLabel10");
            this.kryptonLabel10.Name = "kryptonLabel10";
            this.kryptonLabel10.Values.Text = resources.GetString("kryptonLabel10.Values.Text");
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
            resources.ApplyResources(this.kryptonHeaderGroup6, "kryptonHeaderGroup6");
            this.kryptonHeaderGroup6.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroup6.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup6.Name = "kryptonHeaderGroup6";
            // 
            // kryptonHeaderGroup6.Panel
            // 
            resources.ApplyResources(this.kryptonHeaderGroup6.Panel, "kryptonHeaderGroup6.Panel");
            this.kryptonHeaderGroup6.Panel.Controls.Add(this.extractTimeSeriesKryptonCheckBox);
            this.kryptonHeaderGroup6.Panel.Controls.Add(this.insertIntoDataBaseKryptonCheckBox);
            this.kryptonHeaderGroup6.Panel.Controls.Add(this.kryptonLabel13);
            this.kryptonHeaderGroup6.Panel.Controls.Add(this.cronExpressionTextBox);
            this.kryptonHeaderGroup6.Panel.Controls.Add(this.kryptonLabel8);
            this.kryptonHeaderGroup6.Panel.Controls.Add(this.enableSchedulingKryptonCheckBox);
            this.kryptonHeaderGroup6.Panel.Controls.Add(this.spinUpHoursTextBox);
            this.kryptonHeaderGroup6.Panel.Controls.Add(this.kryptonLabel10);
            this.kryptonHeaderGroup6.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup6.ValuesPrimary.Heading");
            this.kryptonHeaderGroup6.ValuesPrimary.Image = global::MOHID.Operational.UI.Properties.Resources.clock;
            // 
            // extractTimeSeriesKryptonCheckBox
            // 
            this.extractTimeSeriesKryptonCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.fTPConnectionInfoBindingSource, "ExtractTimeSeries", true));
            this.extractTimeSeriesKryptonCheckBox.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            resources.ApplyResources(this.extractTimeSeriesKryptonCheckBox, "extractTimeSeriesKryptonCheckBox");
            this.extractTimeSeriesKryptonCheckBox.Name = "extractTimeSeriesKryptonCheckBox";
            this.extractTimeSeriesKryptonCheckBox.Values.Text = resources.GetString("extractTimeSeriesKryptonCheckBox.Values.Text");
            // 
            // fTPConnectionInfoBindingSource
            // 
            this.fTPConnectionInfoBindingSource.DataSource = typeof(MOHID.Operational.Domain.FTPConnectionInfo);
            // 
            // insertIntoDataBaseKryptonCheckBox
            // 
            this.insertIntoDataBaseKryptonCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.fTPConnectionInfoBindingSource, "InsertIntoDataBase", true));
            this.insertIntoDataBaseKryptonCheckBox.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            resources.ApplyResources(this.insertIntoDataBaseKryptonCheckBox, "insertIntoDataBaseKryptonCheckBox");
            this.insertIntoDataBaseKryptonCheckBox.Name = "insertIntoDataBaseKryptonCheckBox";
            this.insertIntoDataBaseKryptonCheckBox.Values.Text = resources.GetString("insertIntoDataBaseKryptonCheckBox.Values.Text");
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
            // fTPConnectionInfo_FTPConnectionTypesBindingSource
            // 
            this.fTPConnectionInfo_FTPConnectionTypesBindingSource.DataSource = typeof(MOHID.Operational.Domain.FTPConnectionInfo.FTPConnectionTypes);
            // 
            // kryptonHeaderGroup3
            // 
            resources.ApplyResources(this.kryptonHeaderGroup3, "kryptonHeaderGroup3");
            this.kryptonHeaderGroup3.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroup3.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup3.Name = "kryptonHeaderGroup3";
            // 
            // kryptonHeaderGroup3.Panel
            // 
            resources.ApplyResources(this.kryptonHeaderGroup3.Panel, "kryptonHeaderGroup3.Panel");
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonLabel5);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.fTPConnectionInfo_FTPConnectionTypesKryptonComboBox);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonLabel12);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.fTPDirectoryTextBox);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonLabel9);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.passwordTextBox);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonLabel11);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.usernameTextBox);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonLabel7);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.fTPHostTextBox);
            this.kryptonHeaderGroup3.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup3.ValuesPrimary.Heading");
            this.kryptonHeaderGroup3.ValuesPrimary.Image = global::MOHID.Operational.UI.Properties.Resources.earth_network;
            // 
            // kryptonLabel5
            // 
            resources.ApplyResources(this.kryptonLabel5, "kryptonLabel5");
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.Values.Text = resources.GetString("kryptonLabel5.Values.Text");
            // 
            // fTPConnectionInfo_FTPConnectionTypesKryptonComboBox
            // 
            this.fTPConnectionInfo_FTPConnectionTypesKryptonComboBox.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.fTPConnectionInfoBindingSource, "FTPConnectionType", true));
            this.fTPConnectionInfo_FTPConnectionTypesKryptonComboBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.fTPConnectionInfoBindingSource, "FTPConnectionType", true));
            this.fTPConnectionInfo_FTPConnectionTypesKryptonComboBox.DataSource = this.fTPConnectionInfo_FTPConnectionTypesBindingSource;
            this.fTPConnectionInfo_FTPConnectionTypesKryptonComboBox.DropDownWidth = 206;
            resources.ApplyResources(this.fTPConnectionInfo_FTPConnectionTypesKryptonComboBox, "fTPConnectionInfo_FTPConnectionTypesKryptonComboBox");
            this.fTPConnectionInfo_FTPConnectionTypesKryptonComboBox.Name = "fTPConnectionInfo_FTPConnectionTypesKryptonComboBox";
            // 
            // kryptonLabel12
            // 
            resources.ApplyResources(this.kryptonLabel12, "kryptonLabel12");
            this.kryptonLabel12.Name = "kryptonLabel12";
            this.kryptonLabel12.Values.Text = resources.GetString("kryptonLabel12.Values.Text");
            // 
            // fTPDirectoryTextBox
            // 
            this.fTPDirectoryTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.fTPConnectionInfoBindingSource, "FTPDirectory", true));
            resources.ApplyResources(this.fTPDirectoryTextBox, "fTPDirectoryTextBox");
            this.fTPDirectoryTextBox.Name = "fTPDirectoryTextBox";
            // 
            // kryptonLabel9
            // 
            resources.ApplyResources(this.kryptonLabel9, "kryptonLabel9");
            this.kryptonLabel9.Name = "kryptonLabel9";
            this.kryptonLabel9.Values.Text = resources.GetString("kryptonLabel9.Values.Text");
            // 
            // passwordTextBox
            // 
            this.passwordTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.fTPConnectionInfoBindingSource, "Password", true));
            resources.ApplyResources(this.passwordTextBox, "passwordTextBox");
            this.passwordTextBox.Name = "passwordTextBox";
            // 
            // kryptonLabel11
            // 
            resources.ApplyResources(this.kryptonLabel11, "kryptonLabel11");
            this.kryptonLabel11.Name = "kryptonLabel11";
            this.kryptonLabel11.Values.Text = resources.GetString("kryptonLabel11.Values.Text");
            // 
            // usernameTextBox
            // 
            this.usernameTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.fTPConnectionInfoBindingSource, "Username", true));
            resources.ApplyResources(this.usernameTextBox, "usernameTextBox");
            this.usernameTextBox.Name = "usernameTextBox";
            // 
            // kryptonLabel7
            // 
            resources.ApplyResources(this.kryptonLabel7, "kryptonLabel7");
            this.kryptonLabel7.Name = "kryptonLabel7";
            this.kryptonLabel7.Values.Text = resources.GetString("kryptonLabel7.Values.Text");
            // 
            // fTPHostTextBox
            // 
            this.fTPHostTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.fTPConnectionInfoBindingSource, "FTPHost", true));
            resources.ApplyResources(this.fTPHostTextBox, "fTPHostTextBox");
            this.fTPHostTextBox.Name = "fTPHostTextBox";
            // 
            // kryptonSplitContainer1
            // 
            this.kryptonSplitContainer1.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.kryptonSplitContainer1, "kryptonSplitContainer1");
            this.kryptonSplitContainer1.Name = "kryptonSplitContainer1";
            // 
            // kryptonSplitContainer1.Panel1
            // 
            this.kryptonSplitContainer1.Panel1.Controls.Add(this.kryptonHeaderGroup5);
            // 
            // kryptonSplitContainer1.Panel2
            // 
            this.kryptonSplitContainer1.Panel2.Controls.Add(this.kryptonSplitContainer2);
            // 
            // kryptonSplitContainer2
            // 
            this.kryptonSplitContainer2.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.kryptonSplitContainer2, "kryptonSplitContainer2");
            this.kryptonSplitContainer2.Name = "kryptonSplitContainer2";
            // 
            // kryptonSplitContainer2.Panel1
            // 
            this.kryptonSplitContainer2.Panel1.Controls.Add(this.kryptonHeaderGroup6);
            // 
            // kryptonSplitContainer2.Panel2
            // 
            this.kryptonSplitContainer2.Panel2.Controls.Add(this.kryptonHeaderGroup3);
            // 
            // DlgModelDomainRemoteAddOrEdit
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "DlgModelDomainRemoteAddOrEdit";
            this.Load += new System.EventHandler(this.DlgModelDomainRemoteAddOrEdit_Load);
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
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup6.Panel)).EndInit();
            this.kryptonHeaderGroup6.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup6.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup6)).EndInit();
            this.kryptonHeaderGroup6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fTPConnectionInfoBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fTPConnectionInfo_FTPConnectionTypesBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3.Panel)).EndInit();
            this.kryptonHeaderGroup3.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup3.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3)).EndInit();
            this.kryptonHeaderGroup3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fTPConnectionInfo_FTPConnectionTypesKryptonComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel1)).EndInit();
            this.kryptonSplitContainer1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel2)).EndInit();
            this.kryptonSplitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1)).EndInit();
            this.kryptonSplitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer2.Panel1)).EndInit();
            this.kryptonSplitContainer2.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer2.Panel2)).EndInit();
            this.kryptonSplitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer2)).EndInit();
            this.kryptonSplitContainer2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
