namespace CalviNor.LicenseManager.Forms
{
    partial class DlgLicenseRegistration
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgLicenseRegistration));
            this.kryptonHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonTextBoxEnterpriceID = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonWrapLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            this.kryptonComboBox1 = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.kryptonButtonInfoButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonButtonClipBoard = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonLabel23 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel22 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel21 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel20 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel19 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel18 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel17 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel16 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel15 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel14 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonComboBoxCountry = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.kryptonTextBoxEmail = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonTextBoxFAX = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonTextBoxPhoneNumber = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonTextBoxPostalCode = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonTextBoxState = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonTextBoxCity = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonTextBoxAddress1 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonTextBoxOrganization = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonTextBoxLastName = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonTextBoxFirstName = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabelFAX = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel12 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel11 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel10 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel9 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel8 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel7 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel6 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTitleLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).BeginInit();
            this.kryptonHeaderGroup1.Panel.SuspendLayout();
            this.kryptonHeaderGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxCountry)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.kryptonHeaderGroup1);
            // 
            // pictureBoxTitleLogo
            // 
            resources.ApplyResources(this.pictureBoxTitleLogo, "pictureBoxTitleLogo");
            // 
            // kryptonHeaderGroup1
            // 
            this.kryptonHeaderGroup1.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroup1.HeaderVisibleSecondary = false;
            resources.ApplyResources(this.kryptonHeaderGroup1, "kryptonHeaderGroup1");
            this.kryptonHeaderGroup1.Name = "kryptonHeaderGroup1";
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonTextBoxEnterpriceID);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel1);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonWrapLabel1);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonComboBox1);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonButtonInfoButton);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel2);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonButtonClipBoard);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel23);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel22);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel21);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel20);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel19);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel18);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel17);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel16);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel15);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel14);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonComboBoxCountry);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonTextBoxEmail);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonTextBoxFAX);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonTextBoxPhoneNumber);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonTextBoxPostalCode);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonTextBoxState);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonTextBoxCity);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonTextBoxAddress1);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonTextBoxOrganization);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonTextBoxLastName);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonTextBoxFirstName);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabelFAX);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel12);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel11);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel10);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel9);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel8);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel7);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel6);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel5);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel4);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel3);
            this.kryptonHeaderGroup1.Panel.Paint += new System.Windows.Forms.PaintEventHandler(this.kryptonHeaderGroup1_Panel_Paint);
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup1.ValuesPrimary.Heading");
            this.kryptonHeaderGroup1.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup1.ValuesPrimary.Image")));
            // 
            // kryptonTextBoxEnterpriceID
            // 
            resources.ApplyResources(this.kryptonTextBoxEnterpriceID, "kryptonTextBoxEnterpriceID");
            this.kryptonTextBoxEnterpriceID.Name = "kryptonTextBoxEnterpriceID";
            this.toolTip1.SetToolTip(this.kryptonTextBoxEnterpriceID, resources.GetString("kryptonTextBoxEnterpriceID.ToolTip"));
            // 
            // kryptonLabel1
            // 
            resources.ApplyResources(this.kryptonLabel1, "kryptonLabel1");
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Values.Text = resources.GetString("kryptonLabel1.Values.Text");
            // 
            // kryptonWrapLabel1
            // 
            resources.ApplyResources(this.kryptonWrapLabel1, "kryptonWrapLabel1");
            this.kryptonWrapLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.kryptonWrapLabel1.Name = "kryptonWrapLabel1";
            // 
            // kryptonComboBox1
            // 
            this.kryptonComboBox1.DropDownWidth = 304;
            this.kryptonComboBox1.Items.AddRange(new object[] {
            resources.GetString("kryptonComboBox1.Items"),
            resources.GetString("kryptonComboBox1.Items1"),
            resources.GetString("kryptonComboBox1.Items2"),
            resources.GetString("kryptonComboBox1.Items3"),
            resources.GetString("kryptonComboBox1.Items4")});
            resources.ApplyResources(this.kryptonComboBox1, "kryptonComboBox1");
            this.kryptonComboBox1.Name = "kryptonComboBox1";
            this.toolTip1.SetToolTip(this.kryptonComboBox1, resources.GetString("kryptonComboBox1.ToolTip"));
            // 
            // kryptonButtonInfoButton
            // 
            resources.ApplyResources(this.kryptonButtonInfoButton, "kryptonButtonInfoButton");
            this.kryptonButtonInfoButton.Name = "kryptonButtonInfoButton";
            this.kryptonButtonInfoButton.Values.Image = ((System.Drawing.Image)(resources.GetObject("kryptonButtonInfoButton.Values.Image")));
            this.kryptonButtonInfoButton.Values.Text = resources.GetString("kryptonButtonInfoButton.Values.Text");
            this.kryptonButtonInfoButton.Click += new System.EventHandler(this.kryptonButtonInfoButton_Click);
            // 
            // kryptonLabel2
            // 
            resources.ApplyResources(this.kryptonLabel2, "kryptonLabel2");
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Values.Text = resources.GetString("kryptonLabel2.Values.Text");
            // 
            // kryptonButtonClipBoard
            // 
            resources.ApplyResources(this.kryptonButtonClipBoard, "kryptonButtonClipBoard");
            this.kryptonButtonClipBoard.Name = "kryptonButtonClipBoard";
            this.kryptonButtonClipBoard.Values.Image = ((System.Drawing.Image)(resources.GetObject("kryptonButtonClipBoard.Values.Image")));
            this.kryptonButtonClipBoard.Values.Text = resources.GetString("kryptonButtonClipBoard.Values.Text");
            this.kryptonButtonClipBoard.Click += new System.EventHandler(this.kryptonButtonClipBoard_Click);
            // 
            // kryptonLabel23
            // 
            resources.ApplyResources(this.kryptonLabel23, "kryptonLabel23");
            this.kryptonLabel23.Name = "kryptonLabel23";
            this.kryptonLabel23.Values.Text = resources.GetString("kryptonLabel23.Values.Text");
            // 
            // kryptonLabel22
            // 
            resources.ApplyResources(this.kryptonLabel22, "kryptonLabel22");
            this.kryptonLabel22.Name = "kryptonLabel22";
            this.kryptonLabel22.Values.Text = resources.GetString("kryptonLabel22.Values.Text");
            // 
            // kryptonLabel21
            // 
            resources.ApplyResources(this.kryptonLabel21, "kryptonLabel21");
            this.kryptonLabel21.Name = "kryptonLabel21";
            this.kryptonLabel21.Values.Text = resources.GetString("kryptonLabel21.Values.Text");
            // 
            // kryptonLabel20
            // 
            resources.ApplyResources(this.kryptonLabel20, "kryptonLabel20");
            this.kryptonLabel20.Name = "kryptonLabel20";
            this.kryptonLabel20.Values.Text = resources.GetString("kryptonLabel20.Values.Text");
            // 
            // kryptonLabel19
            // 
            resources.ApplyResources(this.kryptonLabel19, "kryptonLabel19");
            this.kryptonLabel19.Name = "kryptonLabel19";
            this.kryptonLabel19.Values.Text = resources.GetString("kryptonLabel19.Values.Text");
            // 
            // kryptonLabel18
            // 
            resources.ApplyResources(this.kryptonLabel18, "kryptonLabel18");
            this.kryptonLabel18.Name = "kryptonLabel18";
            this.kryptonLabel18.Values.Text = resources.GetString("kryptonLabel18.Values.Text");
            // 
            // kryptonLabel17
            // 
            resources.ApplyResources(this.kryptonLabel17, "kryptonLabel17");
            this.kryptonLabel17.Name = "kryptonLabel17";
            this.kryptonLabel17.Values.Text = resources.GetString("kryptonLabel17.Values.Text");
            // 
            // kryptonLabel16
            // 
            resources.ApplyResources(this.kryptonLabel16, "kryptonLabel16");
            this.kryptonLabel16.Name = "kryptonLabel16";
            this.kryptonLabel16.Values.Text = resources.GetString("kryptonLabel16.Values.Text");
            // 
            // kryptonLabel15
            // 
            resources.ApplyResources(this.kryptonLabel15, "kryptonLabel15");
            this.kryptonLabel15.Name = "kryptonLabel15";
            this.kryptonLabel15.Values.Text = resources.GetString("kryptonLabel15.Values.Text");
            // 
            // kryptonLabel14
            // 
            resources.ApplyResources(this.kryptonLabel14, "kryptonLabel14");
            this.kryptonLabel14.Name = "kryptonLabel14";
            this.kryptonLabel14.Values.Text = resources.GetString("kryptonLabel14.Values.Text");
            // 
            // kryptonComboBoxCountry
            // 
            this.kryptonComboBoxCountry.DropDownWidth = 187;
            resources.ApplyResources(this.kryptonComboBoxCountry, "kryptonComboBoxCountry");
            this.kryptonComboBoxCountry.Name = "kryptonComboBoxCountry";
            this.toolTip1.SetToolTip(this.kryptonComboBoxCountry, resources.GetString("kryptonComboBoxCountry.ToolTip"));
            // 
            // kryptonTextBoxEmail
            // 
            resources.ApplyResources(this.kryptonTextBoxEmail, "kryptonTextBoxEmail");
            this.kryptonTextBoxEmail.Name = "kryptonTextBoxEmail";
            this.toolTip1.SetToolTip(this.kryptonTextBoxEmail, resources.GetString("kryptonTextBoxEmail.ToolTip"));
            this.kryptonTextBoxEmail.Validating += new System.ComponentModel.CancelEventHandler(this.kryptonTextBoxEmail_Validating);
            // 
            // kryptonTextBoxFAX
            // 
            resources.ApplyResources(this.kryptonTextBoxFAX, "kryptonTextBoxFAX");
            this.kryptonTextBoxFAX.Name = "kryptonTextBoxFAX";
            this.toolTip1.SetToolTip(this.kryptonTextBoxFAX, resources.GetString("kryptonTextBoxFAX.ToolTip"));
            // 
            // kryptonTextBoxPhoneNumber
            // 
            resources.ApplyResources(this.kryptonTextBoxPhoneNumber, "kryptonTextBoxPhoneNumber");
            this.kryptonTextBoxPhoneNumber.Name = "kryptonTextBoxPhoneNumber";
            this.toolTip1.SetToolTip(this.kryptonTextBoxPhoneNumber, resources.GetString("kryptonTextBoxPhoneNumber.ToolTip"));
            // 
            // kryptonTextBoxPostalCode
            // 
            resources.ApplyResources(this.kryptonTextBoxPostalCode, "kryptonTextBoxPostalCode");
            this.kryptonTextBoxPostalCode.Name = "kryptonTextBoxPostalCode";
            this.toolTip1.SetToolTip(this.kryptonTextBoxPostalCode, resources.GetString("kryptonTextBoxPostalCode.ToolTip"));
            // 
            // kryptonTextBoxState
            // 
            resources.ApplyResources(this.kryptonTextBoxState, "kryptonTextBoxState");
            this.kryptonTextBoxState.Name = "kryptonTextBoxState";
            this.toolTip1.SetToolTip(this.kryptonTextBoxState, resources.GetString("kryptonTextBoxState.ToolTip"));
            // 
            // kryptonTextBoxCity
            // 
            resources.ApplyResources(this.kryptonTextBoxCity, "kryptonTextBoxCity");
            this.kryptonTextBoxCity.Name = "kryptonTextBoxCity";
            this.toolTip1.SetToolTip(this.kryptonTextBoxCity, resources.GetString("kryptonTextBoxCity.ToolTip"));
            // 
            // kryptonTextBoxAddress1
            // 
            resources.ApplyResources(this.kryptonTextBoxAddress1, "kryptonTextBoxAddress1");
            this.kryptonTextBoxAddress1.Name = "kryptonTextBoxAddress1";
            this.toolTip1.SetToolTip(this.kryptonTextBoxAddress1, resources.GetString("kryptonTextBoxAddress1.ToolTip"));
            // 
            // kryptonTextBoxOrganization
            // 
            resources.ApplyResources(this.kryptonTextBoxOrganization, "kryptonTextBoxOrganization");
            this.kryptonTextBoxOrganization.Name = "kryptonTextBoxOrganization";
            this.toolTip1.SetToolTip(this.kryptonTextBoxOrganization, resources.GetString("kryptonTextBoxOrganization.ToolTip"));
            // 
            // kryptonTextBoxLastName
            // 
            resources.ApplyResources(this.kryptonTextBoxLastName, "kryptonTextBoxLastName");
            this.kryptonTextBoxLastName.Name = "kryptonTextBoxLastName";
            this.toolTip1.SetToolTip(this.kryptonTextBoxLastName, resources.GetString("kryptonTextBoxLastName.ToolTip"));
            // 
            // kryptonTextBoxFirstName
            // 
            resources.ApplyResources(this.kryptonTextBoxFirstName, "kryptonTextBoxFirstName");
            this.kryptonTextBoxFirstName.Name = "kryptonTextBoxFirstName";
            this.toolTip1.SetToolTip(this.kryptonTextBoxFirstName, resources.GetString("kryptonTextBoxFirstName.ToolTip"));
            // 
            // kryptonLabelFAX
            // 
            resources.ApplyResources(this.kryptonLabelFAX, "kryptonLabelFAX");
            this.kryptonLabelFAX.Name = "kryptonLabelFAX";
            this.kryptonLabelFAX.Values.Text = resources.GetString("kryptonLabelFAX.Values.Text");
            // 
            // kryptonLabel12
            // 
            resources.ApplyResources(this.kryptonLabel12, "kryptonLabel12");
            this.kryptonLabel12.Name = "kryptonLabel12";
            this.kryptonLabel12.Values.Text = resources.GetString("kryptonLabel12.Values.Text");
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
            // kryptonLabel9
            // 
            resources.ApplyResources(this.kryptonLabel9, "kryptonLabel9");
            this.kryptonLabel9.Name = "kryptonLabel9";
            this.kryptonLabel9.Values.Text = resources.GetString("kryptonLabel9.Values.Text");
            // 
            // kryptonLabel8
            // 
            resources.ApplyResources(this.kryptonLabel8, "kryptonLabel8");
            this.kryptonLabel8.Name = "kryptonLabel8";
            this.kryptonLabel8.Values.Text = resources.GetString("kryptonLabel8.Values.Text");
            // 
            // kryptonLabel7
            // 
            resources.ApplyResources(this.kryptonLabel7, "kryptonLabel7");
            this.kryptonLabel7.Name = "kryptonLabel7";
            this.kryptonLabel7.Values.Text = resources.GetString("kryptonLabel7.Values.Text");
            // 
            // kryptonLabel6
            // 
            resources.ApplyResources(this.kryptonLabel6, "kryptonLabel6");
            this.kryptonLabel6.Name = "kryptonLabel6";
            this.kryptonLabel6.Values.Text = resources.GetString("kryptonLabel6.Values.Text");
            // 
            // kryptonLabel5
            // 
            resources.ApplyResources(this.kryptonLabel5, "kryptonLabel5");
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.Values.Text = resources.GetString("kryptonLabel5.Values.Text");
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
            // DlgLicenseRegistration
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.KeyPreview = true;
            this.Name = "DlgLicenseRegistration";
            this.Load += new System.EventHandler(this.DlgLicenseRegistration_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTitleLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).EndInit();
            this.kryptonHeaderGroup1.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).EndInit();
            this.kryptonHeaderGroup1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxCountry)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelFAX;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel12;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel11;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel10;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel9;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel8;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel7;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel6;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel5;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel4;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxLastName;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxFirstName;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxEmail;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxFAX;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxPhoneNumber;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxPostalCode;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxState;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxCity;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxAddress1;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxOrganization;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox kryptonComboBoxCountry;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel19;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel18;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel17;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel16;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel15;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel14;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel23;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel22;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel21;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel20;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonClipBoard;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox kryptonComboBox1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonInfoButton;
        private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel kryptonWrapLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxEnterpriceID;
        private System.Windows.Forms.ToolTip toolTip1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
    }
}
