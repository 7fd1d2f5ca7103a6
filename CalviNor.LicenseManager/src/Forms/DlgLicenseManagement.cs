/*
 * Fills a license summary dialog when it loads, using the LicenseManager singleton and the
 * ApplicationDetails product title. Load sets the heading, status text and product image, writes
 * the limits into the read-only rich text box and sets the expiry label. For registered, unexpired
 * licenses it also appends the licensed numerical models and plugins. An optional message passed
 * to the constructor is shown in a message box only after all of that is filled in, and the two
 * buttons open the license request wizard and the license validator as modal dialogs.
 */
using CalviNor.Generic.UI.Controls;
using CalviNor.Generic.UI.Controls.Properties;
using CalviNor.LicenseManager;
using CalviNor.Utils;
using CalviNor.LicenseManager.UI;
using Shared.Domain;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CalviNor.LicenseManager.Forms
{
    public partial class DlgLicenseManagement : GenericForm
    {
        /// <summary>
        /// A null or empty value means Load shows no pop-up, since the check uses
        /// String.IsNullOrEmpty.
        /// </summary>
        string popUpMessage = null;

        public DlgLicenseManagement() : base()
        {
            // Must run first, because the designer code creates the controls that Load and the
            // button handlers use.
            InitializeComponent();
            base.ShowBtnOkCancel = false;
            base.CreateScope = false;
        }
        
        /// <summary>
        /// Chains to the parameterless constructor so the controls exist and the base settings
        /// apply before the message is stored.
        /// </summary>
        public DlgLicenseManagement(string message)
            : this()
        {
           
            popUpMessage = message;
        }

        private void DlgLicenseManagement_Load(object sender, EventArgs e)
        {
            // InitializeComponent wires Load to this handler, so it runs once when the form loads,
            // before the form is first shown.
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = ApplicationDetails.ProductTitle + " License";
            this.kryptonLabelLicenseStatus.Text = "Your version of "+ApplicationDetails.ProductTitle+" is: " + LicenseManager.Instance.LicenseStatus;

            // Matching is by exact, case-sensitive string, and any title not listed gets the
            // default image.
            switch (ApplicationDetails.ProductTitle)
            {
                case "MOHID Studio":
                    this.pictureBoxApp.Image = global::CalviNor.Generic.UI.Controls.Properties.Resources.MOHIDStudioLogo;
                    break;
                case "Action Environment":
                    this.pictureBoxApp.Image = global::CalviNor.Generic.UI.Controls.Properties.Resources.button_cancel;
                    break;
                case "Action Flood":
                    this.pictureBoxApp.Image = global::CalviNor.Generic.UI.Controls.Properties.Resources.button_cancel;
                    break;
                case "Action Beach":
                    this.pictureBoxApp.Image = global::CalviNor.Generic.UI.Controls.Properties.Resources.button_cancel;
                    break;
                case "Forest Fire":
                    this.pictureBoxApp.Image = global::CalviNor.Generic.UI.Controls.Properties.Resources.button_cancel;
                    break;
                default:
                    this.pictureBoxApp.Image = global::CalviNor.Generic.UI.Controls.Properties.Resources.fileclose;
                    break;
            }


            // A licensed install shows five fixed "Unlimited" rows. Otherwise six rows are read
            // from getMaxValue by key, and the "projects" key is labelled as Domains.
            if (LicenseManager.Instance.IsLicensed)
            {
                string unlimited = "Unlimited";

                this.kryptonRichTextBoxShowLimitations.Text = "\nMaximum number of Layers: " + unlimited;
                this.kryptonRichTextBoxShowLimitations.Text += "\n\nMaximum number of Monitoring Stations: " + unlimited;
                this.kryptonRichTextBoxShowLimitations.Text += "\n\nMaximum number of Projects: " + unlimited;
                this.kryptonRichTextBoxShowLimitations.Text += "\n\nMaximum number of Simulations: " + unlimited;
                this.kryptonRichTextBoxShowLimitations.Text += "\n\nMaximum number of Graphs: " + unlimited;
                
                this.kryptonRichTextBoxShowLimitations.Text += "\n";
            
            
            }
            else
            {
                // Assignment rather than += resets the text box, so the += lines that follow build
                // on a fresh string.
                this.kryptonRichTextBoxShowLimitations.Text = "\nMaximum number of Layers: " + LicenseManager.Instance.getMaxValue("layers");
                this.kryptonRichTextBoxShowLimitations.Text += "\n\nMaximum number of Monitoring Stations: " + LicenseManager.Instance.getMaxValue("stations");
                this.kryptonRichTextBoxShowLimitations.Text += "\n\nMaximum number of Domains: " + LicenseManager.Instance.getMaxValue("projects");
                this.kryptonRichTextBoxShowLimitations.Text += "\n\nMaximum number of Nested Domains: " + LicenseManager.Instance.getMaxValue("nested");
                this.kryptonRichTextBoxShowLimitations.Text += "\n\nMaximum number of Simulations: " + LicenseManager.Instance.getMaxValue("simulations");
                this.kryptonRichTextBoxShowLimitations.Text += "\n\nMaximum number of Graphs: " + LicenseManager.Instance.getMaxValue("graphs");
                this.kryptonRichTextBoxShowLimitations.Text += "\n";
            }

            // For both evaluation and registered users, a DaysToExpiration of 0 is treated as
            // expired, and any other value is printed as a day count.
            if (!LicenseManager.Instance.IsRegistered)
            {
                if (LicenseManager.Instance.DaysToExpiration == 0)
                    this.kryptonLabelEvaluation.Text = "Your Evaluation Period has expired!";
                else
                    this.kryptonLabelEvaluation.Text = "Your Evaluation Period will expire in " + LicenseManager.Instance.DaysToExpiration + " days!";
            }
            else
            {
                if (LicenseManager.Instance.DaysToExpiration == 0)
                    this.kryptonLabelEvaluation.Text = "Your License Period has expired!";
                else
                {
                    // For example, 365 shows "will expire in 365 days!", while 366 or more hides
                    // the label. The models and plugins are listed in either case.
                    if (LicenseManager.Instance.DaysToExpiration < 366)
                        this.kryptonLabelEvaluation.Text = "Your License Period will expire in " + LicenseManager.Instance.DaysToExpiration + " days!";
                    else
                        this.kryptonLabelEvaluation.Visible = false;

                    // These lists are read only for registered users whose day count is not 0. An
                    // empty list leaves just its heading line.
                    IList<string> licensedPlugins = LicenseManager.Instance.GetLicensedPlugins();
                    IList<String> licensedNumericalModels = LicenseManager.Instance.GetLicensedNumericalModels();
                    
                    this.kryptonRichTextBoxShowLimitations.Text += "\nLicensed Numerical Models:\n";
                    foreach (string modelName in licensedNumericalModels)
                    {
                        this.kryptonRichTextBoxShowLimitations.Text += "\t- " + modelName + "\n";
                    }

                    this.kryptonRichTextBoxShowLimitations.Text = this.kryptonRichTextBoxShowLimitations.Text ?? "";
                    this.kryptonRichTextBoxShowLimitations.Text += "\nLicensed Plugins:\n";
                    foreach (string pluginName in licensedPlugins)
                    {
                        this.kryptonRichTextBoxShowLimitations.Text += "\t- " + pluginName + "\n";
                    }
                }
            }
            
            // Load runs before the form is shown, so this modal message box appears before the
            // dialog becomes visible.
            if (!String.IsNullOrEmpty(this.popUpMessage))
            {
                System.Windows.Forms.MessageBox.Show(this.popUpMessage, ApplicationDetails.ProductTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }

       
        

        private void kryptonButtonLicenseRequest_Click(object sender, EventArgs e)
        {
            // The using block disposes the wizard once ShowDialog returns, and its dialog result
            // is not read.
            using (DlgGenerateLicenseRequestWizzard dlg = new DlgGenerateLicenseRequestWizzard())
            {
                dlg.ShowDialog();
            }
        }

        private void kryptonButtonLicenseValidation_Click(object sender, EventArgs e)
        {
            // The validator is disposed when ShowDialog returns, and its result is not used, so
            // this form's texts are not refreshed afterwards.
            using (DlgLicenseValidator dlg = new DlgLicenseValidator())
            {
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// KeyPreview is set in the designer, so keys reach this override before the focused
        /// control. It does not call the base method, so the base form's key handling does not run
        /// for this form.
        /// </summary>
        protected override void GenericForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
            }
        }
       
    }
}
