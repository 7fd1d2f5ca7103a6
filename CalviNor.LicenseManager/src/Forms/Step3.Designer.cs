namespace CalviNor.LicenseManager.Forms
{
	public class Step3 : TSWizards.BaseStep
	{
		private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup1;
		private ComponentFactory.Krypton.Toolkit.KryptonRadioButton kryptonRadioButtonWebMail;
		private ComponentFactory.Krypton.Toolkit.KryptonRadioButton kryptonRadioButtonOutlook;
		private ComponentFactory.Krypton.Toolkit.KryptonRadioButton kryptonRadioButtonInternalService;
        private ComponentFactory.Krypton.Toolkit.KryptonGroup kryptonGroupWebmail;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel4;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private ComponentFactory.Krypton.Toolkit.KryptonGroup kryptonGroupInternalService;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel6;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel5;
		private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxEmail2;
		private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxEmail1;
		private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonCopy;
		private ComponentFactory.Krypton.Toolkit.KryptonRichTextBox kryptonRichTextBox1;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public Step3()
		{
			InitializeComponent();
		}

		private void kryptonHeaderGroup1_Panel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{

		}

		private void kryptonRadioButtonWebMail_CheckedChanged(object sender, System.EventArgs e)
		{
			this.kryptonGroupWebmail.Enabled = kryptonRadioButtonWebMail.Checked;
		}

		private void kryptonRadioButtonOutlook_CheckedChanged(object sender, System.EventArgs e)
		{

		}

		protected override void OnShowStep(TSWizards.ShowStepEventArgs e)
		{
			if (e.Direction == TSWizards.BaseWizard.StepDirection.Backwards)
			{
				dynamic step1 = this.Wizard.GetStep("Step1");
				this.kryptonTextBoxEmail1.Text = step1.RequestEmail;
			}

            base.OnShowStep(e);
		}

		protected override void OnNext()
		{
			dynamic step1 = this.Wizard.GetStep("Step1");


            if (kryptonRadioButtonOutlook.Checked ==true)
            { 
               
                try
                {
                    System.Diagnostics.Process.Start(string.Format("mailto:{0}?subject=License%20Request&body={1}My%20License%20request%20code:%0A%0A{2}%0A",
                        CalviNor.Utils.Configuration.CurrentConfiguration.MailSales, step1.CodeInfo.Replace("\r\n","%0A"), step1.LicenseRequestCode));
                    base.OnNext();
                }
                catch (System.Exception exc)
                {
                    CalviNor.Generic.UI.Controls.MessageBoxHandler.ShowErrorMessage("An error occurred while sending mail.\nPlease copy the information to the clipboard and use your usual e-mail client", "MOHID License Request", exc);
                }
               
            }
            else if (kryptonRadioButtonWebMail.Checked == true)
            {
                // Copy Information
                this.kryptonButtonCopy_Click(null, null);
                //otherwise it is a webmail. It only can continue.
                base.OnNext();
            }
            else
            {
                // Check Email
                if (kryptonTextBoxEmail1.Text == kryptonTextBoxEmail2.Text)
                {
                    string subJect = string.Format("License Request for {0}", CalviNor.Utils.ApplicationDetails.ProductVersionAux); 
                    string bodyMail = step1.CodeInfo + "\n" + " License request code:" + "\n\n" + step1.LicenseRequestCode;

                    CalviNor.Utils.EmailHandler.MailFrom = kryptonTextBoxEmail1.Text;

                    try
                    {
                        if (CalviNor.Utils.EmailHandler.SendEmailMessage(subJect,bodyMail , "sales@vendor.example", string.Empty, string.Empty))  
                        {
                            base.OnNext();
                        }
                        else
                        {
                            CalviNor.Generic.UI.Controls.MessageBoxHandler.ShowErrorMessage("An error occurred while requesting license.\nPlease try to copy the information to the clipboard and use your usual e-mail client", "MOHID License Request");
                        }

                    }
                    catch (System.Exception exc)
                    {
                        CalviNor.Generic.UI.Controls.MessageBoxHandler.ShowErrorMessage("An error occurred while requesting license.\nPlease try to copy the information to the clipboard and use your usual e-mail client", "MOHID License Request", exc);
                    }
                }
                else
                {
                    CalviNor.Generic.UI.Controls.MessageBoxHandler.ShowErrorMessage("The sender email is not validated.\nPlease check again.", "Error in the email");
                }
            }
           
		}

        private void kryptonRadioButtonInternalService_CheckedChanged(object sender, System.EventArgs e)
        {
            this.kryptonGroupInternalService.Enabled = kryptonRadioButtonInternalService.Checked;
        }

		private void kryptonButtonCopy_Click(object sender, System.EventArgs e)
		{
			dynamic step1 = this.Wizard.GetStep("Step1");
            System.Windows.Forms.Clipboard.SetText(step1.CodeInfo + "\n" + " License request code:" + "\n\n" + step1.LicenseRequestCode);
		}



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


		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Step3));
			this.kryptonHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
			this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.kryptonRadioButtonInternalService = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
			this.kryptonRadioButtonWebMail = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
			this.kryptonRadioButtonOutlook = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
			this.kryptonGroupInternalService = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.kryptonLabel6 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.kryptonLabel5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.kryptonTextBoxEmail2 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
			this.kryptonTextBoxEmail1 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
			this.kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.kryptonGroupWebmail = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
			this.kryptonButtonCopy = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.kryptonRichTextBox1 = new ComponentFactory.Krypton.Toolkit.KryptonRichTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).BeginInit();
			this.kryptonHeaderGroup1.Panel.SuspendLayout();
			this.kryptonHeaderGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupInternalService)).BeginInit();
			this.kryptonGroupInternalService.Panel.SuspendLayout();
			this.kryptonGroupInternalService.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupWebmail)).BeginInit();
			this.kryptonGroupWebmail.Panel.SuspendLayout();
			this.kryptonGroupWebmail.SuspendLayout();
			this.SuspendLayout();
			// 
			// Description
			// 
			resources.ApplyResources(this.Description, "Description");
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
			this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel2);
			this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel3);
			this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonRadioButtonInternalService);
			this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonRadioButtonWebMail);
			this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonRadioButtonOutlook);
			this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonGroupInternalService);
			this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonGroupWebmail);
			this.kryptonHeaderGroup1.Panel.Paint += new System.Windows.Forms.PaintEventHandler(this.kryptonHeaderGroup1_Panel_Paint);
			this.kryptonHeaderGroup1.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup1.ValuesPrimary.Heading");
			this.kryptonHeaderGroup1.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup1.ValuesPrimary.Image")));
			// 
			// kryptonLabel2
			// 
			resources.ApplyResources(this.kryptonLabel2, "kryptonLabel2");
			this.kryptonLabel2.Name = "kryptonLabel2";
			this.kryptonLabel2.Values.Text = resources.GetString("kryptonLabel2.Values.Text");
			// 
			// kryptonLabel3
			// 
			this.kryptonLabel3.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
			resources.ApplyResources(this.kryptonLabel3, "kryptonLabel3");
			this.kryptonLabel3.Name = "kryptonLabel3";
			this.kryptonLabel3.Values.Image = global::CalviNor.LicenseManager.Properties.Resources._2rightarrow;
			this.kryptonLabel3.Values.Text = resources.GetString("kryptonLabel3.Values.Text");
			// 
			// kryptonRadioButtonInternalService
			// 
			this.kryptonRadioButtonInternalService.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ButtonControl;
			resources.ApplyResources(this.kryptonRadioButtonInternalService, "kryptonRadioButtonInternalService");
			this.kryptonRadioButtonInternalService.Name = "kryptonRadioButtonInternalService";
			this.kryptonRadioButtonInternalService.Values.Text = resources.GetString("kryptonRadioButtonInternalService.Values.Text");
			this.kryptonRadioButtonInternalService.CheckedChanged += new System.EventHandler(this.kryptonRadioButtonInternalService_CheckedChanged);
			// 
			// kryptonRadioButtonWebMail
			// 
			this.kryptonRadioButtonWebMail.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ButtonControl;
			resources.ApplyResources(this.kryptonRadioButtonWebMail, "kryptonRadioButtonWebMail");
			this.kryptonRadioButtonWebMail.Name = "kryptonRadioButtonWebMail";
			this.kryptonRadioButtonWebMail.Values.Text = resources.GetString("kryptonRadioButtonWebMail.Values.Text");
			this.kryptonRadioButtonWebMail.CheckedChanged += new System.EventHandler(this.kryptonRadioButtonWebMail_CheckedChanged);
			// 
			// kryptonRadioButtonOutlook
			// 
			this.kryptonRadioButtonOutlook.Checked = true;
			this.kryptonRadioButtonOutlook.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ButtonControl;
			resources.ApplyResources(this.kryptonRadioButtonOutlook, "kryptonRadioButtonOutlook");
			this.kryptonRadioButtonOutlook.Name = "kryptonRadioButtonOutlook";
			this.kryptonRadioButtonOutlook.Values.Text = resources.GetString("kryptonRadioButtonOutlook.Values.Text");
			this.kryptonRadioButtonOutlook.CheckedChanged += new System.EventHandler(this.kryptonRadioButtonOutlook_CheckedChanged);
			// 
			// kryptonGroupInternalService
			// 
			resources.ApplyResources(this.kryptonGroupInternalService, "kryptonGroupInternalService");
			this.kryptonGroupInternalService.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ControlGroupBox;
			this.kryptonGroupInternalService.Name = "kryptonGroupInternalService";
			// 
			// kryptonGroupInternalService.Panel
			// 
			this.kryptonGroupInternalService.Panel.Controls.Add(this.kryptonLabel6);
			this.kryptonGroupInternalService.Panel.Controls.Add(this.kryptonLabel5);
			this.kryptonGroupInternalService.Panel.Controls.Add(this.kryptonTextBoxEmail2);
			this.kryptonGroupInternalService.Panel.Controls.Add(this.kryptonTextBoxEmail1);
			this.kryptonGroupInternalService.Panel.Controls.Add(this.kryptonLabel4);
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
			// kryptonTextBoxEmail2
			// 
			resources.ApplyResources(this.kryptonTextBoxEmail2, "kryptonTextBoxEmail2");
			this.kryptonTextBoxEmail2.Name = "kryptonTextBoxEmail2";
			// 
			// kryptonTextBoxEmail1
			// 
			resources.ApplyResources(this.kryptonTextBoxEmail1, "kryptonTextBoxEmail1");
			this.kryptonTextBoxEmail1.Name = "kryptonTextBoxEmail1";
			this.kryptonTextBoxEmail1.ReadOnly = true;
			// 
			// kryptonLabel4
			// 
			resources.ApplyResources(this.kryptonLabel4, "kryptonLabel4");
			this.kryptonLabel4.Name = "kryptonLabel4";
			this.kryptonLabel4.Values.Text = resources.GetString("kryptonLabel4.Values.Text");
			// 
			// kryptonGroupWebmail
			// 
			resources.ApplyResources(this.kryptonGroupWebmail, "kryptonGroupWebmail");
			this.kryptonGroupWebmail.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ControlGroupBox;
			this.kryptonGroupWebmail.Name = "kryptonGroupWebmail";
			// 
			// kryptonGroupWebmail.Panel
			// 
			this.kryptonGroupWebmail.Panel.Controls.Add(this.kryptonButtonCopy);
			this.kryptonGroupWebmail.Panel.Controls.Add(this.kryptonRichTextBox1);
			// 
			// kryptonButtonCopy
			// 
			resources.ApplyResources(this.kryptonButtonCopy, "kryptonButtonCopy");
			this.kryptonButtonCopy.Name = "kryptonButtonCopy";
			this.kryptonButtonCopy.Values.Image = global::CalviNor.LicenseManager.Properties.Resources.editcopy;
			this.kryptonButtonCopy.Values.Text = resources.GetString("kryptonButtonCopy.Values.Text");
			this.kryptonButtonCopy.Click += new System.EventHandler(this.kryptonButtonCopy_Click);
			// 
			// kryptonRichTextBox1
			// 
			resources.ApplyResources(this.kryptonRichTextBox1, "kryptonRichTextBox1");
			this.kryptonRichTextBox1.Name = "kryptonRichTextBox1";
			// 
			// Step3
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.kryptonHeaderGroup1);
			this.Name = "Step3";
			this.NextStep = "Step4";
			this.PreviousStep = "Step2";
			this.Controls.SetChildIndex(this.Description, 0);
			this.Controls.SetChildIndex(this.kryptonHeaderGroup1, 0);
			this.kryptonHeaderGroup1.Panel.ResumeLayout(false);
			this.kryptonHeaderGroup1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).EndInit();
			this.kryptonHeaderGroup1.ResumeLayout(false);
			this.kryptonGroupInternalService.Panel.ResumeLayout(false);
			this.kryptonGroupInternalService.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupInternalService)).EndInit();
			this.kryptonGroupInternalService.ResumeLayout(false);
			this.kryptonGroupWebmail.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupWebmail)).EndInit();
			this.kryptonGroupWebmail.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
