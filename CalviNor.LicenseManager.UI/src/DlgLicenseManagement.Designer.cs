namespace CalviNor.LicenseManager.UI.Forms
{
    partial class DlgLicenseManagement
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgLicenseManagement));
            this.kryptonHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonLabelLicenseStatus = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabelEvaluation = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.kryptonRichTextBoxShowLimitations = new ComponentFactory.Krypton.Toolkit.KryptonRichTextBox();
            this.pictureBoxApp = new System.Windows.Forms.PictureBox();
            this.kryptonButtonLicenseValidation = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButtonLicenseRequest = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).BeginInit();
            this.kryptonHeaderGroup1.Panel.SuspendLayout();
            this.kryptonHeaderGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).BeginInit();
            this.kryptonGroup1.Panel.SuspendLayout();
            this.kryptonGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxApp)).BeginInit();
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
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabelLicenseStatus);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabelEvaluation);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonGroup1);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.pictureBoxApp);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonButtonLicenseValidation);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonButtonLicenseRequest);
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup1.ValuesPrimary.Heading");
            this.kryptonHeaderGroup1.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup1.ValuesPrimary.Image")));
            // 
            // kryptonLabelLicenseStatus
            // 
            resources.ApplyResources(this.kryptonLabelLicenseStatus, "kryptonLabelLicenseStatus");
            this.kryptonLabelLicenseStatus.Name = "kryptonLabelLicenseStatus";
            this.kryptonLabelLicenseStatus.StateNormal.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kryptonLabelLicenseStatus.Values.Text = resources.GetString("kryptonLabelLicenseStatus.Values.Text");
            // 
            // kryptonLabelEvaluation
            // 
            resources.ApplyResources(this.kryptonLabelEvaluation, "kryptonLabelEvaluation");
            this.kryptonLabelEvaluation.Name = "kryptonLabelEvaluation";
            this.kryptonLabelEvaluation.StateNormal.ShortText.Color1 = System.Drawing.Color.Red;
            this.kryptonLabelEvaluation.StateNormal.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonLabelEvaluation.StateNormal.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kryptonLabelEvaluation.Values.Text = resources.GetString("kryptonLabelEvaluation.Values.Text");
            // 
            // kryptonGroup1
            // 
            this.kryptonGroup1.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.InputControlStandalone;
            resources.ApplyResources(this.kryptonGroup1, "kryptonGroup1");
            this.kryptonGroup1.Name = "kryptonGroup1";
            // 
            // kryptonGroup1.Panel
            // 
            this.kryptonGroup1.Panel.Controls.Add(this.kryptonRichTextBoxShowLimitations);
            // 
            // kryptonRichTextBoxShowLimitations
            // 
            resources.ApplyResources(this.kryptonRichTextBoxShowLimitations, "kryptonRichTextBoxShowLimitations");
            this.kryptonRichTextBoxShowLimitations.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.kryptonRichTextBoxShowLimitations.Name = "kryptonRichTextBoxShowLimitations";
            this.kryptonRichTextBoxShowLimitations.ReadOnly = true;
            // 
            // pictureBoxApp
            // 
            this.pictureBoxApp.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBoxApp, "pictureBoxApp");
            this.pictureBoxApp.Name = "pictureBoxApp";
            this.pictureBoxApp.TabStop = false;
            // 
            // kryptonButtonLicenseValidation
            // 
            resources.ApplyResources(this.kryptonButtonLicenseValidation, "kryptonButtonLicenseValidation");
            this.kryptonButtonLicenseValidation.Name = "kryptonButtonLicenseValidation";
            this.kryptonButtonLicenseValidation.Values.Text = resources.GetString("kryptonButtonLicenseValidation.Values.Text");
            this.kryptonButtonLicenseValidation.Click += new System.EventHandler(this.kryptonButtonLicenseValidation_Click);
            // 
            // kryptonButtonLicenseRequest
            // 
            resources.ApplyResources(this.kryptonButtonLicenseRequest, "kryptonButtonLicenseRequest");
            this.kryptonButtonLicenseRequest.Name = "kryptonButtonLicenseRequest";
            this.kryptonButtonLicenseRequest.Values.Text = resources.GetString("kryptonButtonLicenseRequest.Values.Text");
            this.kryptonButtonLicenseRequest.Click += new System.EventHandler(this.kryptonButtonLicenseRequest_Click);
            // 
            // DlgLicenseManagement
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.KeyPreview = true;
            this.Name = "DlgLicenseManagement";
            this.Load += new System.EventHandler(this.DlgLicenseManagement_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).EndInit();
            this.kryptonHeaderGroup1.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).EndInit();
            this.kryptonHeaderGroup1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).EndInit();
            this.kryptonGroup1.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).EndInit();
            this.kryptonGroup1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxApp)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonLicenseValidation;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonLicenseRequest;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelLicenseStatus;
        private System.Windows.Forms.PictureBox pictureBoxApp;
        private ComponentFactory.Krypton.Toolkit.KryptonGroup kryptonGroup1;
        private ComponentFactory.Krypton.Toolkit.KryptonRichTextBox kryptonRichTextBoxShowLimitations;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelEvaluation;
    }
}
