namespace CalviNor.LicenseManager.UI.Forms
{
    partial class DlgLicenseValidator
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgLicenseValidator));
            this.kryptonHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonRadioButtonSerial = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.kryptonRadioButtonFile = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.kryptonGroupSerialValidator = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.kryptonButton1 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonLabelSerial = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonButtonValidate = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonTextBoxSerial = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonGroupFileLocator = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.kryptonLabelLicenseFile = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonButtonBrowse = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonTextBoxFilePath = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).BeginInit();
            this.kryptonHeaderGroup1.Panel.SuspendLayout();
            this.kryptonHeaderGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupSerialValidator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupSerialValidator.Panel)).BeginInit();
            this.kryptonGroupSerialValidator.Panel.SuspendLayout();
            this.kryptonGroupSerialValidator.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupFileLocator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupFileLocator.Panel)).BeginInit();
            this.kryptonGroupFileLocator.Panel.SuspendLayout();
            this.kryptonGroupFileLocator.SuspendLayout();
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
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonRadioButtonSerial);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonRadioButtonFile);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonGroupSerialValidator);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonGroupFileLocator);
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup1.ValuesPrimary.Heading");
            this.kryptonHeaderGroup1.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup1.ValuesPrimary.Image")));
            // 
            // kryptonRadioButtonSerial
            // 
            resources.ApplyResources(this.kryptonRadioButtonSerial, "kryptonRadioButtonSerial");
            this.kryptonRadioButtonSerial.Name = "kryptonRadioButtonSerial";
            this.kryptonRadioButtonSerial.Values.Text = resources.GetString("kryptonRadioButtonSerial.Values.Text");
            this.kryptonRadioButtonSerial.CheckedChanged += new System.EventHandler(this.kryptonRadioButtonSerial_CheckedChanged);
            // 
            // kryptonRadioButtonFile
            // 
            this.kryptonRadioButtonFile.Checked = true;
            resources.ApplyResources(this.kryptonRadioButtonFile, "kryptonRadioButtonFile");
            this.kryptonRadioButtonFile.Name = "kryptonRadioButtonFile";
            this.kryptonRadioButtonFile.Values.Text = resources.GetString("kryptonRadioButtonFile.Values.Text");
            // 
            // kryptonGroupSerialValidator
            // 
            resources.ApplyResources(this.kryptonGroupSerialValidator, "kryptonGroupSerialValidator");
            this.kryptonGroupSerialValidator.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.HeaderCalendar;
            this.kryptonGroupSerialValidator.Name = "kryptonGroupSerialValidator";
            // 
            // kryptonGroupSerialValidator.Panel
            // 
            this.kryptonGroupSerialValidator.Panel.Controls.Add(this.kryptonButton1);
            this.kryptonGroupSerialValidator.Panel.Controls.Add(this.kryptonLabelSerial);
            this.kryptonGroupSerialValidator.Panel.Controls.Add(this.kryptonLabel3);
            this.kryptonGroupSerialValidator.Panel.Controls.Add(this.kryptonButtonValidate);
            this.kryptonGroupSerialValidator.Panel.Controls.Add(this.kryptonTextBoxSerial);
            // 
            // kryptonButton1
            // 
            resources.ApplyResources(this.kryptonButton1, "kryptonButton1");
            this.kryptonButton1.Name = "kryptonButton1";
            this.kryptonButton1.Values.Image = global::CalviNor.LicenseManager.UI.Properties.Resources.Globe;
            this.kryptonButton1.Values.Text = resources.GetString("kryptonButton1.Values.Text");
            this.kryptonButton1.Click += new System.EventHandler(this.kryptonButton1_Click);
            // 
            // kryptonLabelSerial
            // 
            resources.ApplyResources(this.kryptonLabelSerial, "kryptonLabelSerial");
            this.kryptonLabelSerial.Name = "kryptonLabelSerial";
            this.kryptonLabelSerial.Values.Text = resources.GetString("kryptonLabelSerial.Values.Text");
            // 
            // kryptonLabel3
            // 
            resources.ApplyResources(this.kryptonLabel3, "kryptonLabel3");
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Values.Text = resources.GetString("kryptonLabel3.Values.Text");
            // 
            // kryptonButtonValidate
            // 
            resources.ApplyResources(this.kryptonButtonValidate, "kryptonButtonValidate");
            this.kryptonButtonValidate.Name = "kryptonButtonValidate";
            this.kryptonButtonValidate.Values.Image = global::CalviNor.LicenseManager.UI.Properties.Resources.Ticket;
            this.kryptonButtonValidate.Values.Text = resources.GetString("kryptonButtonValidate.Values.Text");
            this.kryptonButtonValidate.Click += new System.EventHandler(this.kryptonButtonValidate_Click);
            // 
            // kryptonTextBoxSerial
            // 
            resources.ApplyResources(this.kryptonTextBoxSerial, "kryptonTextBoxSerial");
            this.kryptonTextBoxSerial.Name = "kryptonTextBoxSerial";
            // 
            // kryptonGroupFileLocator
            // 
            this.kryptonGroupFileLocator.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.HeaderCalendar;
            resources.ApplyResources(this.kryptonGroupFileLocator, "kryptonGroupFileLocator");
            this.kryptonGroupFileLocator.Name = "kryptonGroupFileLocator";
            // 
            // kryptonGroupFileLocator.Panel
            // 
            this.kryptonGroupFileLocator.Panel.Controls.Add(this.kryptonLabelLicenseFile);
            this.kryptonGroupFileLocator.Panel.Controls.Add(this.kryptonButtonBrowse);
            this.kryptonGroupFileLocator.Panel.Controls.Add(this.kryptonTextBoxFilePath);
            // 
            // kryptonLabelLicenseFile
            // 
            resources.ApplyResources(this.kryptonLabelLicenseFile, "kryptonLabelLicenseFile");
            this.kryptonLabelLicenseFile.Name = "kryptonLabelLicenseFile";
            this.kryptonLabelLicenseFile.Values.Text = resources.GetString("kryptonLabelLicenseFile.Values.Text");
            // 
            // kryptonButtonBrowse
            // 
            resources.ApplyResources(this.kryptonButtonBrowse, "kryptonButtonBrowse");
            this.kryptonButtonBrowse.Name = "kryptonButtonBrowse";
            this.kryptonButtonBrowse.Values.Image = global::CalviNor.LicenseManager.UI.Properties.Resources.Folder;
            this.kryptonButtonBrowse.Values.Text = resources.GetString("kryptonButtonBrowse.Values.Text");
            this.kryptonButtonBrowse.Click += new System.EventHandler(this.kryptonButtonBrowse_Click);
            // 
            // kryptonTextBoxFilePath
            // 
            resources.ApplyResources(this.kryptonTextBoxFilePath, "kryptonTextBoxFilePath");
            this.kryptonTextBoxFilePath.Name = "kryptonTextBoxFilePath";
            // 
            // openFileDialog
            // 
            resources.ApplyResources(this.openFileDialog, "openFileDialog");
            // 
            // saveFileDialog
            // 
            resources.ApplyResources(this.saveFileDialog, "saveFileDialog");
            // 
            // DlgLicenseValidator
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.KeyPreview = true;
            this.Name = "DlgLicenseValidator";
            this.Load += new System.EventHandler(this.DlgLicenseValidator_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).EndInit();
            this.kryptonHeaderGroup1.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).EndInit();
            this.kryptonHeaderGroup1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupSerialValidator.Panel)).EndInit();
            this.kryptonGroupSerialValidator.Panel.ResumeLayout(false);
            this.kryptonGroupSerialValidator.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupSerialValidator)).EndInit();
            this.kryptonGroupSerialValidator.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupFileLocator.Panel)).EndInit();
            this.kryptonGroupFileLocator.Panel.ResumeLayout(false);
            this.kryptonGroupFileLocator.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupFileLocator)).EndInit();
            this.kryptonGroupFileLocator.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonBrowse;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxFilePath;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelLicenseFile;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private ComponentFactory.Krypton.Toolkit.KryptonGroup kryptonGroupSerialValidator;
        private ComponentFactory.Krypton.Toolkit.KryptonGroup kryptonGroupFileLocator;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelSerial;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonValidate;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxSerial;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton kryptonRadioButtonFile;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton kryptonRadioButtonSerial;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton1;
    }
}
