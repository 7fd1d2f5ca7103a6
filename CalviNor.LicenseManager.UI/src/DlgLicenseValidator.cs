/*
 * Lets the user supply a license either as a file chosen on disk or as a typed serial key, checks
 * it through LicenseHelper.GetLicenseType, and on OK writes it to the product's default license
 * path. Two radio buttons switch which input group is enabled, and the file option starts checked.
 * The globe button looks up a pending request ID saved in the application data folder, asks the
 * REST API for that request's license on a background task, and fills the serial box with the
 * result. OK saves the license, sets LicenseManager.LicenseFile, clears the pending request for
 * recognised license types and saves the configuration before the base handler runs.
 */
using CalviNor.Generic.UI.Controls;
using CalviNor.Server.RestAPIClient;
using CalviNor.Utils;
using System;
using System.Windows.Forms;
using System.IO;
using System.Threading.Tasks;

namespace CalviNor.LicenseManager.UI.Forms
{
    public partial class DlgLicenseValidator : GenericForm
    {
        public DlgLicenseValidator()
        {
            InitializeComponent();
            ShowBtnOkCancel = true;
            CreateScope = false;
        }

        /// <summary>
        /// The path box starts at the default license path, so pressing OK without browsing makes
        /// the path equal licenseFile and skips the copy step in btnOK_Click.
        /// </summary>
        private void DlgLicenseValidator_Load(object sender, EventArgs e)
        {
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = ApplicationDetails.ProductTitle + " License";
            this.kryptonTextBoxFilePath.Text = LicenseManager.GetDefaultLicenseFilePath(LicenseHelper.CurrentProduct);
        }

        /// <summary>
        /// A chosen file is kept only if GetLicenseType does not report Invalid; an invalid or
        /// unreadable file empties the box instead.
        /// </summary>
        private void kryptonButtonBrowse_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    if (LicenseHelper.GetLicenseType(openFileDialog.FileName) != LicenseHelper.LicenseTypes.Invalid)
                    {
                        this.kryptonTextBoxFilePath.Text = openFileDialog.FileName;
                    }
                    else
                    {
                        MessageBox.Show("Invalid license file!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.kryptonTextBoxFilePath.Text = "";
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show("Error accessing license file!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.kryptonTextBoxFilePath.Text = "";
                }
            }
        }

        /// <summary>
        /// Only the serial radio has this handler, but because both radios share a panel, checking
        /// either one changes its Checked state, so the two groups always follow the current
        /// choice.
        /// </summary>
        private void kryptonRadioButtonSerial_CheckedChanged(object sender, EventArgs e)
        {
            this.kryptonGroupFileLocator.Enabled = !this.kryptonRadioButtonSerial.Checked;
            this.kryptonGroupSerialValidator.Enabled = this.kryptonRadioButtonSerial.Checked;
        }

        /// <summary>
        /// GetLicenseType takes a file path, so the typed key is written to a temporary file to be
        /// checked the same way as a license file.
        /// </summary>
        private void kryptonButtonValidate_Click(object sender, EventArgs e)
        {
            var tempLicense = Path.GetTempFileName();            
            File.WriteAllText(tempLicense, this.kryptonTextBoxSerial.Text);
            if (LicenseHelper.GetLicenseType(tempLicense) != LicenseHelper.LicenseTypes.Invalid)
                this.kryptonLabelSerial.Text = "Genuine Key!";
            else
                this.kryptonLabelSerial.Text = "Invalid Key!";
        }

        protected override void btnCancel_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The license is written to the default path first, and its type is read back from that
        /// file, so both the file and serial modes are judged the same way.
        /// </summary>
        protected override void btnOK_Click(object sender, EventArgs e)
        {
            var licenseFile = LicenseManager.GetDefaultLicenseFilePath(LicenseHelper.CurrentProduct);
            if (kryptonRadioButtonFile.Checked)
            {
                // An empty path skips the copy without an error, leaving whatever is already at
                // the default path.
                if (!String.IsNullOrEmpty(this.kryptonTextBoxFilePath.Text))
                    if (File.Exists(this.kryptonTextBoxFilePath.Text))
                    {
                        if (this.kryptonTextBoxFilePath.Text != licenseFile)
                        {
                            var license = File.ReadAllText(this.kryptonTextBoxFilePath.Text);
                            File.WriteAllText(licenseFile, license);
                        }
                    }
                    else
                    {
                        // Returning here keeps the dialog open without saving anything.
                        MessageBox.Show("License File selected does not exist! \nPlease select the correct license file or request a new license.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
            }
            else
            {
                // In serial mode the typed text replaces the default license file.
                File.WriteAllText(licenseFile, this.kryptonTextBoxSerial.Text);
            }
            LicenseManager.LicenseFile = licenseFile;


            var type = LicenseHelper.GetLicenseType(licenseFile);
            if (type == LicenseHelper.LicenseTypes.Floating || type == LicenseHelper.LicenseTypes.Single || type == LicenseHelper.LicenseTypes.Evaluation)
            {
                MessageBox.Show("Please restart " + ApplicationDetails.ProductTitle + " to upgrade for your license.", "License saved", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Deleting the request file means the globe button will then report that no
                // pending request exists.
                var requestFile = Path.Combine(ConfigurationBase.ApplicationDataFolder, "PendingRequest.txt");
                if (File.Exists(requestFile))
                    File.Delete(requestFile);
            }

            Configuration.CurrentConfiguration.Save();

            base.btnOK_Click(sender, e);
        }

        private void kryptonButton1_Click(object sender, EventArgs e)
        {
            // Only the first line of the request file is used as the request ID.
            var requestFile = Path.Combine(ConfigurationBase.ApplicationDataFolder, "PendingRequest.txt");
            if (File.Exists(requestFile))
            {
                var requestID = File.ReadAllLines(requestFile);
                if (requestID.Length > 0)
                {
                    RestAPI api = new RestAPI();
                    LicenseGenerator.Domain.LicenseEmission license = null;
                    // The REST call runs off the UI thread and stores its result in the captured
                    // variable; the continuation is scheduled on the UI context so it may update
                    // the text box.
                    Task.Factory.StartNew(() =>
                    {
                        license = api.GetLicenseInformationForRequest(requestID[0]);
                    })
                                .ContinueWith(x =>
                                {
                                    // A failed request shows the same warning as a missing or
                                    // unsuitable license.
                                    if (x.IsFaulted)
                                    {
                                        MessageBoxHandler.ShowWarningMessage("It was not possible to find a valid license.\nPlease contact support.", "License Unavailable");
                                        return;
                                    }

                                    // A license is accepted only if it is not null and is valid
                                    // for the current product's name.
                                    if (license != null)
                                        if (license.IsValidForApplication(LicenseHelper.CurrentProduct.ToString()))
                                        {
                                            this.kryptonTextBoxSerial.Text = license.SerialNumber;
                                            return;
                                        }

                                    MessageBoxHandler.ShowWarningMessage("It was not possible to find a valid license.\nPlease contact support.", "License Unavailable");

                                }, TaskScheduler.FromCurrentSynchronizationContext());
                }
                else
                {
                    // The request file exists but is empty.
                    MessageBoxHandler.ShowWarningMessage("It was not possible to find a pending request.\nPlease request the license again.", "No License request found");
                }

            }
            else
            {
                MessageBoxHandler.ShowWarningMessage("It was not possible to find a pending request.\nPlease request the license again.", "No License request found");
            }
        }

    }
}
