namespace MOHID.Operational.UI
{
    partial class DlgImportFileFromDriveDetails
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgImportFileFromDriveDetails));
            this.kryptonHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.extractTimeSeriesKryptonCheckBox = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.importFileFromDriveBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.copyFileToStoreDirectoryKryptonRadioButton = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.moveFileToStoreDirectoryKryptonRadioButton = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.deleteFileAfterImportKryptonRadioButton = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.kryptonRadioButtonDoNothing = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.kryptonLabelHDF3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonButtonBrowseFolderStorageDirectory = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonLabelStorageDirectory = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabelHDF2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabelHDF1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabelImportFile = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonButtonBrowseDirectory = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.modelDomainKryptonComboBox = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.modelDomainBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.filterByTimeKryptonNumericUpDown = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.spinUpHoursKryptonNumericUpDown = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.storageDirectoryKryptonTextBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.checkSubDirectoryKryptonCheckBox = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.fileFilterKryptonTextBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.directoryKryptonTextBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTitleLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).BeginInit();
            this.kryptonHeaderGroup1.Panel.SuspendLayout();
            this.kryptonHeaderGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.importFileFromDriveBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.modelDomainKryptonComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.modelDomainBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.kryptonHeaderGroup1);
            resources.ApplyResources(this.panel1, "panel1");
            // 
            // kryptonHeaderGroup1
            // 
            resources.ApplyResources(this.kryptonHeaderGroup1, "kryptonHeaderGroup1");
            this.kryptonHeaderGroup1.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroup1.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup1.Name = "kryptonHeaderGroup1";
            // 
            // kryptonHeaderGroup1.Panel
            // 
            resources.ApplyResources(this.kryptonHeaderGroup1.Panel, "kryptonHeaderGroup1.Panel");
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel3);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.extractTimeSeriesKryptonCheckBox);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.copyFileToStoreDirectoryKryptonRadioButton);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.moveFileToStoreDirectoryKryptonRadioButton);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.deleteFileAfterImportKryptonRadioButton);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonRadioButtonDoNothing);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabelHDF3);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonButtonBrowseFolderStorageDirectory);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabelStorageDirectory);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabelHDF2);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabelHDF1);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabelImportFile);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel2);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel1);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonButtonBrowseDirectory);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.modelDomainKryptonComboBox);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.filterByTimeKryptonNumericUpDown);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.spinUpHoursKryptonNumericUpDown);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.storageDirectoryKryptonTextBox);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.checkSubDirectoryKryptonCheckBox);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.fileFilterKryptonTextBox);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.directoryKryptonTextBox);
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup1.ValuesPrimary.Heading");
            this.kryptonHeaderGroup1.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup1.ValuesPrimary.Image")));
            // 
            // kryptonLabel3
            // 
            resources.ApplyResources(this.kryptonLabel3, "kryptonLabel3");
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Values.Text = resources.GetString("kryptonLabel3.Values.Text");
            // 
            // extractTimeSeriesKryptonCheckBox
            // 
            this.extractTimeSeriesKryptonCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.importFileFromDriveBindingSource, "ExtractTimeSeries", true));
            this.extractTimeSeriesKryptonCheckBox.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            resources.ApplyResources(this.extractTimeSeriesKryptonCheckBox, "extractTimeSeriesKryptonCheckBox");
            this.extractTimeSeriesKryptonCheckBox.Name = "extractTimeSeriesKryptonCheckBox";
            this.extractTimeSeriesKryptonCheckBox.Values.Text = resources.GetString("extractTimeSeriesKryptonCheckBox.Values.Text");
            // 
            // importFileFromDriveBindingSource
            // 
            this.importFileFromDriveBindingSource.DataSource = typeof(MOHID.Operational.Domain.ImportFileFromDrive);
            // 
            // copyFileToStoreDirectoryKryptonRadioButton
            // 
            resources.ApplyResources(this.copyFileToStoreDirectoryKryptonRadioButton, "copyFileToStoreDirectoryKryptonRadioButton");
            this.copyFileToStoreDirectoryKryptonRadioButton.Name = "copyFileToStoreDirectoryKryptonRadioButton";
            this.copyFileToStoreDirectoryKryptonRadioButton.Values.Text = resources.GetString("copyFileToStoreDirectoryKryptonRadioButton.Values.Text");
            // 
            // moveFileToStoreDirectoryKryptonRadioButton
            // 
            resources.ApplyResources(this.moveFileToStoreDirectoryKryptonRadioButton, "moveFileToStoreDirectoryKryptonRadioButton");
            this.moveFileToStoreDirectoryKryptonRadioButton.Name = "moveFileToStoreDirectoryKryptonRadioButton";
            this.moveFileToStoreDirectoryKryptonRadioButton.Values.Text = resources.GetString("moveFileToStoreDirectoryKryptonRadioButton.Values.Text");
            // 
            // deleteFileAfterImportKryptonRadioButton
            // 
            this.deleteFileAfterImportKryptonRadioButton.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.importFileFromDriveBindingSource, "DeleteFileAfterImport", true));
            resources.ApplyResources(this.deleteFileAfterImportKryptonRadioButton, "deleteFileAfterImportKryptonRadioButton");
            this.deleteFileAfterImportKryptonRadioButton.Name = "deleteFileAfterImportKryptonRadioButton";
            this.deleteFileAfterImportKryptonRadioButton.Values.Text = resources.GetString("deleteFileAfterImportKryptonRadioButton.Values.Text");
            // 
            // kryptonRadioButtonDoNothing
            // 
            this.kryptonRadioButtonDoNothing.Checked = true;
            resources.ApplyResources(this.kryptonRadioButtonDoNothing, "kryptonRadioButtonDoNothing");
            this.kryptonRadioButtonDoNothing.Name = "kryptonRadioButtonDoNothing";
            this.kryptonRadioButtonDoNothing.Values.Text = resources.GetString("kryptonRadioButtonDoNothing.Values.Text");
            // 
            // kryptonLabelHDF3
            // 
            resources.ApplyResources(this.kryptonLabelHDF3, "kryptonLabelHDF3");
            this.kryptonLabelHDF3.Name = "kryptonLabelHDF3";
            this.kryptonLabelHDF3.Values.Text = resources.GetString("kryptonLabelHDF3.Values.Text");
            // 
            // kryptonButtonBrowseFolderStorageDirectory
            // 
            resources.ApplyResources(this.kryptonButtonBrowseFolderStorageDirectory, "kryptonButtonBrowseFolderStorageDirectory");
            this.kryptonButtonBrowseFolderStorageDirectory.Name = "kryptonButtonBrowseFolderStorageDirectory";
            this.kryptonButtonBrowseFolderStorageDirectory.Values.Image = global::MOHID.Operational.UI.Properties.Resources.btn_browse;
            this.kryptonButtonBrowseFolderStorageDirectory.Values.Text = resources.GetString("kryptonButtonBrowseFolderStorageDirectory.Values.Text");
            this.kryptonButtonBrowseFolderStorageDirectory.Click += new System.EventHandler(this.kryptonButtonBrowseFolderStorageDirectory_Click);
            // 
            // kryptonLabelStorageDirectory
            // 
            resources.ApplyResources(this.kryptonLabelStorageDirectory, "kryptonLabelStorageDirectory");
            this.kryptonLabelStorageDirectory.Name = "kryptonLabelStorageDirectory";
            this.kryptonLabelStorageDirectory.Values.Text = resources.GetString("kryptonLabelStorageDirectory.Values.Text");
            // 
            // kryptonLabelHDF2
            // 
            resources.ApplyResources(this.kryptonLabelHDF2, "kryptonLabelHDF2");
            this.kryptonLabelHDF2.Name = "kryptonLabelHDF2";
            this.kryptonLabelHDF2.Values.Text = resources.GetString("kryptonLabelHDF2.Values.Text");
            // 
            // kryptonLabelHDF1
            // 
            resources.ApplyResources(this.kryptonLabelHDF1, "kryptonLabelHDF1");
            this.kryptonLabelHDF1.Name = "kryptonLabelHDF1";
            this.kryptonLabelHDF1.Values.Text = resources.GetString("kryptonLabelHDF1.Values.Text");
            // 
            // kryptonLabelImportFile
            // 
            resources.ApplyResources(this.kryptonLabelImportFile, "kryptonLabelImportFile");
            this.kryptonLabelImportFile.Name = "kryptonLabelImportFile";
            this.kryptonLabelImportFile.Values.Text = resources.GetString("kryptonLabelImportFile.Values.Text");
            // 
            // kryptonLabel2
            // 
            resources.ApplyResources(this.kryptonLabel2, "kryptonLabel2");
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Values.Text = resources.GetString("kryptonLabel2.Values.Text");
            // 
            // kryptonLabel1
            // 
            resources.ApplyResources(this.kryptonLabel1, "kryptonLabel1");
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Values.Text = resources.GetString("kryptonLabel1.Values.Text");
            // 
            // kryptonButtonBrowseDirectory
            // 
            resources.ApplyResources(this.kryptonButtonBrowseDirectory, "kryptonButtonBrowseDirectory");
            this.kryptonButtonBrowseDirectory.Name = "kryptonButtonBrowseDirectory";
            this.kryptonButtonBrowseDirectory.Values.Image = global::MOHID.Operational.UI.Properties.Resources.btn_browse;
            this.kryptonButtonBrowseDirectory.Values.Text = resources.GetString("kryptonButtonBrowseDirectory.Values.Text");
            this.kryptonButtonBrowseDirectory.Click += new System.EventHandler(this.kryptonButtonBrowseDirectory_Click);
            // 
            // modelDomainKryptonComboBox
            // 
            this.modelDomainKryptonComboBox.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.importFileFromDriveBindingSource, "ModelDomain", true));
            this.modelDomainKryptonComboBox.DataSource = this.modelDomainBindingSource;
            this.modelDomainKryptonComboBox.DisplayMember = "Name";
            this.modelDomainKryptonComboBox.DropDownWidth = 121;
            resources.ApplyResources(this.modelDomainKryptonComboBox, "modelDomainKryptonComboBox");
            this.modelDomainKryptonComboBox.Name = "modelDomainKryptonComboBox";
            this.modelDomainKryptonComboBox.ValueMember = "BoundaryConditions";
            // 
            // modelDomainBindingSource
            // 
            this.modelDomainBindingSource.DataSource = typeof(MOHID.Operational.Domain.ModelDomain);
            // 
            // filterByTimeKryptonNumericUpDown
            // 
            this.filterByTimeKryptonNumericUpDown.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.importFileFromDriveBindingSource, "FilterByCreationDate", true));
            resources.ApplyResources(this.filterByTimeKryptonNumericUpDown, "filterByTimeKryptonNumericUpDown");
            this.filterByTimeKryptonNumericUpDown.Maximum = new decimal(new int[] {
            2400,
            0,
            0,
            0});
            this.filterByTimeKryptonNumericUpDown.Name = "filterByTimeKryptonNumericUpDown";
            // 
            // spinUpHoursKryptonNumericUpDown
            // 
            this.spinUpHoursKryptonNumericUpDown.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.importFileFromDriveBindingSource, "SpinUpHours", true));
            resources.ApplyResources(this.spinUpHoursKryptonNumericUpDown, "spinUpHoursKryptonNumericUpDown");
            this.spinUpHoursKryptonNumericUpDown.Name = "spinUpHoursKryptonNumericUpDown";
            // 
            // storageDirectoryKryptonTextBox
            // 
            this.storageDirectoryKryptonTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.importFileFromDriveBindingSource, "StorageDirectory", true));
            resources.ApplyResources(this.storageDirectoryKryptonTextBox, "storageDirectoryKryptonTextBox");
            this.storageDirectoryKryptonTextBox.Name = "storageDirectoryKryptonTextBox";
            // 
            // checkSubDirectoryKryptonCheckBox
            // 
            this.checkSubDirectoryKryptonCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.importFileFromDriveBindingSource, "CheckSubDirectory", true));
            this.checkSubDirectoryKryptonCheckBox.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            resources.ApplyResources(this.checkSubDirectoryKryptonCheckBox, "checkSubDirectoryKryptonCheckBox");
            this.checkSubDirectoryKryptonCheckBox.Name = "checkSubDirectoryKryptonCheckBox";
            this.checkSubDirectoryKryptonCheckBox.Values.Text = resources.GetString("checkSubDirectoryKryptonCheckBox.Values.Text");
            // 
            // fileFilterKryptonTextBox
            // 
            this.fileFilterKryptonTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.importFileFromDriveBindingSource, "FileFilter", true));
            resources.ApplyResources(this.fileFilterKryptonTextBox, "fileFilterKryptonTextBox");
            this.fileFilterKryptonTextBox.Name = "fileFilterKryptonTextBox";
            // 
            // directoryKryptonTextBox
            // 
            this.directoryKryptonTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.importFileFromDriveBindingSource, "Directory", true));
            resources.ApplyResources(this.directoryKryptonTextBox, "directoryKryptonTextBox");
            this.directoryKryptonTextBox.Name = "directoryKryptonTextBox";
            // 
            // folderBrowserDialog1
            // 
            resources.ApplyResources(this.folderBrowserDialog1, "folderBrowserDialog1");
            // 
            // DlgImportFileFromDriveDetails
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "DlgImportFileFromDriveDetails";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DlgImportFileFromDriveDetails_FormClosing);
            this.Load += new System.EventHandler(this.DlgImportFileFromDriveProperties_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTitleLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).EndInit();
            this.kryptonHeaderGroup1.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).EndInit();
            this.kryptonHeaderGroup1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.importFileFromDriveBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.modelDomainKryptonComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.modelDomainBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup1;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox storageDirectoryKryptonTextBox;
        private System.Windows.Forms.BindingSource importFileFromDriveBindingSource;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkSubDirectoryKryptonCheckBox;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox fileFilterKryptonTextBox;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox directoryKryptonTextBox;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox modelDomainKryptonComboBox;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown filterByTimeKryptonNumericUpDown;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown spinUpHoursKryptonNumericUpDown;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonBrowseDirectory;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelHDF2;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelHDF1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelImportFile;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonBrowseFolderStorageDirectory;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelStorageDirectory;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelHDF3;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton kryptonRadioButtonDoNothing;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton copyFileToStoreDirectoryKryptonRadioButton;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton moveFileToStoreDirectoryKryptonRadioButton;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton deleteFileAfterImportKryptonRadioButton;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox extractTimeSeriesKryptonCheckBox;
        private System.Windows.Forms.BindingSource modelDomainBindingSource;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;

    }
}
