/*
 * Fills a license summary dialog when it loads, using LicenseManager.Instance and
 * ApplicationDetails: a heading, a status label, a logo chosen by product title, an expiry
 * warning, and a read-only text box with the serial number and licensed plugins. Two buttons each
 * open a modal dialog, one to request a license and one to validate it, and dispose it when it
 * closes. A message given to the constructor is shown once the contents are filled.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CalviNor.Generic.UI.Controls;
using CalviNor.Generic.UI.Controls.Properties;
using CalviNor.Utils;
using CalviNor.LicenseManager.UI.Forms.Wizzard;

namespace CalviNor.LicenseManager.UI.Forms
{
    /// <summary>
    /// This Form shows the status of the License that the user has active.
    /// It allows to Request a new license or validate the installed license.
    ///</summary>
    public partial class DlgLicenseManagement : GenericForm
    {
        #region Variables

        /// <summary>
        /// Set only by the message constructor; when it is null or empty, Load shows no message
        /// box.
        /// </summary>
        private string popUpMessage;

        #endregion Variables

        #region Constructor

        public DlgLicenseManagement()
        {
            InitializeComponent();

            ShowBtnOkCancel = false;

            CreateScope = false;
        }

        /// <summary>
        /// Chains to the parameterless constructor, so the controls are built before the message is
        /// stored.
        /// </summary>
        public DlgLicenseManagement(string message) : this()
        {
            popUpMessage = message;
        }

        #endregion Constructor

        #region Events
        
        private void DlgLicenseManagement_Load(object sender, EventArgs e)
        {
            kryptonHeaderGroup1.ValuesPrimary.Heading = ApplicationDetails.ProductTitle + " License";

            kryptonLabelLicenseStatus.Text = "Your version of " + ApplicationDetails.ProductTitle + " is: " + LicenseManager.Instance.LicenseStatus;


            // Matches the exact product title. Only "MOHID Studio" and "Action Server" have their
            // own images; every other title, including unknown ones, gets Resources.Cancel3.
            switch (ApplicationDetails.ProductTitle)
            {
                case "MOHID Studio":
                    pictureBoxApp.Image = Resources.MOHIDStudioLogo;
                    break;
                case "Action Server":
                    pictureBoxApp.Image = Resources.ActionServer;
                    break;
                case "Action Environment":
                    pictureBoxApp.Image = Resources.Cancel3;
                    break;
                case "Action Flood":
                    pictureBoxApp.Image = Resources.Cancel3;
                    break;
                case "Action Beach":
                    pictureBoxApp.Image = Resources.Cancel3;
                    break;
                case "Forest Fire":
                    pictureBoxApp.Image = Resources.Cancel3;
                    break;
                default:
                    pictureBoxApp.Image = Resources.Cancel3;
                    break;
            }

            kryptonRichTextBoxShowLimitations.Text = "License Status: " + LicenseManager.Instance.LicenseStatus;
            kryptonRichTextBoxShowLimitations.Text = "Serial Number : " + LicenseManager.Instance.LicenseSerialNumber;
            kryptonRichTextBoxShowLimitations.Text += "\n";

            // Exactly zero days counts as expired, and in that branch the plugin list is not
            // added, so the text box keeps only the serial number line.
            if (LicenseManager.Instance.DaysToExpiration == 0)
            {
                kryptonLabelEvaluation.Text = "Your License has expired!";
            }
            else
            {
                // Fewer than 366 days shows a countdown, so 30 gives "Your license will expire in
                // 30 days!". 366 or more hides the label.
                if (LicenseManager.Instance.DaysToExpiration < 366)
                {
                    kryptonLabelEvaluation.Text = "Your license will expire in " + LicenseManager.Instance.DaysToExpiration + " days!";
                }
                else
                {
                    kryptonLabelEvaluation.Visible = false;
                }

                var licensedPlugins = LicenseManager.Instance.GetLicensedPluginsNames();
                kryptonRichTextBoxShowLimitations.Text = kryptonRichTextBoxShowLimitations.Text ?? "";
                kryptonRichTextBoxShowLimitations.Text+="\nLicensed Plugins:\n";
                // Each plugin name goes on its own tab-indented line under the "Licensed Plugins:"
                // heading.
                foreach(var plugin in licensedPlugins)
                {
                    kryptonRichTextBoxShowLimitations.Text+="\t- "+plugin+"\n";
                }
            }

            // Load runs before the form is first displayed, so this box appears ahead of the
            // dialog itself.
            if (!string.IsNullOrEmpty(popUpMessage))
            {
                MessageBox.Show(popUpMessage, ApplicationDetails.ProductTitle, MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Creates a new License Request
        /// </summary>
        private void kryptonButtonLicenseRequest_Click(object sender, EventArgs e)
        {
            // The wizard is disposed once ShowDialog returns. Its result is not read, and this
            // form's labels are not refreshed afterwards.
            using (var dlgLicenseRequest = new DlgGenerateLicenseRequestWizzard())
            {
                dlgLicenseRequest.ShowDialog();
            }
        }

        /// <summary>
        /// Validates if a License is currently installed/active on the machine
        /// </summary>
        private void kryptonButtonLicenseValidation_Click(object sender, EventArgs e)
        {
            // As with the request wizard, the validator's outcome is ignored and the status shown
            // here stays as it was at load.
            using (var dlgLicenseValidator = new DlgLicenseValidator())
            {
                dlgLicenseValidator.ShowDialog();
            }
        }

        /// <summary>
        /// No key, not even Escape, triggers any action here, and the base handler is not called.
        /// </summary>
        protected override void GenericForm_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    break;
            }
        }

        #endregion Events
    }
}
