/*
 * Collects a user's contact details and chosen license type, then builds the text of a license
 * request for the caller to send by e-mail. The Load handler fills the country list and selects
 * the first license type. The copy button runs generateCode, which checks the required fields and
 * builds the shared info string. It then adds a request key for that license type, stores the
 * whole text in LicenseRequestCode and closes the dialog with OK. The caller reads
 * LicenseRequestCode after the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CalviNor.Utils;
using System.Diagnostics;
using CalviNor.Generic.UI.Controls;
using System.IO;

namespace CalviNor.LicenseManager.Forms
{
    public partial class DlgLicenseRegistration : GenericForm
    {
        /// <summary>
        /// Maps the selected row of kryptonComboBox1 to a license type by position, so reordering
        /// the combo's items changes which type is requested. Index 0 gives Evaluation. No
        /// selection (-1), or any index not listed below, throws.
        /// </summary>
        private LicenseHelper.LicenseTypes licType
        {
            get
            {
                switch (kryptonComboBox1.SelectedIndex)
                {
                    case 0: return LicenseHelper.LicenseTypes.Evaluation;
                    case 1: return LicenseHelper.LicenseTypes.Express;
                    case 2: return LicenseHelper.LicenseTypes.Professional;
                    case 3: return LicenseHelper.LicenseTypes.ProfessionalUnlimited;
                    case 4: return LicenseHelper.LicenseTypes.Enterprise;
                    case 5: return LicenseHelper.LicenseTypes.Academic;
                    default:
                        throw new NotImplementedException("Invalid license type option");
                }
            }
        }



        /// <summary>
        /// Create a sorted collection of all countries
        /// </summary>
        public List<string> getCountryList()
        {
            // The dictionary is keyed by English region name, so cultures that share a region add
            // it only once. For example, en-US and es-US both give "United States". The lowercase
            // two-letter code is stored but never read back.
            List<string> Country_names = new List<string>();
            Dictionary<string, string> list = new Dictionary<string, string>();
            foreach (System.Globalization.CultureInfo ci in System.Globalization.CultureInfo.GetCultures(System.Globalization.CultureTypes.SpecificCultures))
            {
                System.Globalization.RegionInfo ri = new System.Globalization.RegionInfo(ci.Name);
                if (!list.ContainsKey(ri.EnglishName))
                {
                    list.Add(ri.EnglishName, ri.TwoLetterISORegionName.ToLower());
                }
            }
            // Sorts by name with the default string comparer; only the names are returned.
            var dctSortedByValue = list.OrderBy(p => p.Key).ToList();


            foreach (var item in dctSortedByValue)
            {
               Country_names.Add(item.Key);
            }

            return Country_names;
        }
        public DlgLicenseRegistration()
        {
            InitializeComponent();
            // The dialog uses its own buttons, so the base form's OK/Cancel pair is hidden.
            base.ShowBtnOkCancel = false;
            this.CreateScope = false;
            // Starts as an empty string rather than null, so a caller reading it after the dialog
            // is cancelled gets "".
            this.LicenseRequestCode = "";
        }



        private void DlgLicenseRegistration_Load(object sender, EventArgs e)
        {
            // Replaces the heading text loaded from the form's resources with one built from the
            // running product's title.
            kryptonHeaderGroup1.ValuesPrimary.Heading = ApplicationDetails.ProductTitle + " License";

            foreach (string topic in getCountryList())
                kryptonComboBoxCountry.Items.Add(topic);


            // Preselects the first license type, which licType maps to Evaluation, so licType does
            // not throw for a missing selection.
            kryptonComboBox1.SelectedIndex = 0;
        }

        /// <summary>
        /// Must succeed before info is read, because info is only assigned here. It returns false
        /// after showing the first missing field, and leaves info unchanged in that case.
        /// </summary>
        private bool generateCode()
        {
            string msg =checkAllFieldsComplete(); 
            if (msg != string.Empty)
            {
                MessageBox.Show(msg, "Incomplete", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            else
            {
                // Each field goes on its own CRLF-separated line, with a blank line after the
                // product block and at the end. Fax and Enterprise Reference may be empty here.
                info = "Product info: " + ApplicationDetails.ProductTitle + "\r\nProduct version: "
                + ApplicationDetails.ProductVersionAux
                + "\r\n\r\nFirst Name: " + kryptonTextBoxFirstName.Text
                      + "\r\nLast Name: " + kryptonTextBoxLastName.Text
                      + "\r\nOrganization: " + kryptonTextBoxOrganization.Text
                      + "\r\nAddress: " + kryptonTextBoxAddress1.Text
                      + "\r\nCity: " + kryptonTextBoxCity.Text
                      + "\r\nState/Province: " + kryptonTextBoxState.Text
                      + "\r\nPostal/Zip Code: " + kryptonTextBoxPostalCode.Text
                      + "\r\nCountry: " + kryptonComboBoxCountry.SelectedItem
                      + "\r\nPhone: " + kryptonTextBoxPhoneNumber.Text
                      + "\r\nFax: "   + kryptonTextBoxFAX.Text
                      + "\r\nEmail: " + kryptonTextBoxEmail.Text
                      + "\r\nEnterprise Reference: " + kryptonTextBoxEnterpriceID.Text
                      + "\r\n\r\n";
                return true;
            }
        }

        private void kryptonButtonClipBoard_Click(object sender, EventArgs e)
        {
            // Nothing is stored and the dialog stays open if a required field is missing.
            if (!generateCode()) return;


            // The request key is always built for the MohidStudio product, with the selected
            // license type and the running product version.
            this.LicenseRequestCode = "Please copy this information and send by e-mail to:\r\n\r\n" + "\t\t\t\t" + "sales@licensing.example" + "\r\n\r\n * * * * * * * * * * * * *\r\n\r\n" + info + "\r\nMy License request code:\r\n\r\n" 
                + LicenseHelper.GetLicenseRequestKey(LicenseHelper.CalviNorProducts.MohidStudio, licType, ApplicationDetails.ProductVersionAux) + "\r\n";
            //set the dialogue result, this will close the form
            this.DialogResult = DialogResult.OK;
        }

        private void kryptonButtonOutlook_Click(object sender, EventArgs e)
        {
          if(!generateCode())return;
          try
          {
              Process.Start("mailto:" + Configuration.CurrentConfiguration.MailSales + "?subject=License%20Request&body=" +
                         info.Replace("\r\n", "%0A") +
                         "My%20License%20request%20code:%0A%0A" + LicenseHelper.GetLicenseRequestKey(LicenseHelper.CalviNorProducts.MohidStudio, licType, ApplicationDetails.ProductVersionAux) + "%0A");
         }
         catch(Exception)
         {
            MessageBox.Show("An error occurred while sending mail.\nPlease copy the information to the clipboard and use your usual e-mail client", "MOHID License Request", MessageBoxButtons.OK, MessageBoxIcon.Error);
         }
     
        }

        private void kryptonButtonInfoButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The PDF is looked up in the Help folder beside the executable. Any failure to
                // start it, not only a missing file, shows the same message.
                Process.Start(Path.Combine(Application.StartupPath, "Help\\MOHID Studio - License Overview.pdf"));
            }
            catch (Exception)
            {
                MessageBox.Show("Document not found.\nPlease search for the document \"MOHID Studio - License Overview.pdf\".", "File not found", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Checks fields in screen order and returns only the first empty one; string.Empty means
        /// every required field is filled. A text of only spaces has nonzero Length and passes. Fax
        /// and the enterprise reference are not checked.
        /// </summary>
        private string checkAllFieldsComplete()
        {
            if (kryptonTextBoxFirstName.Text.Length == 0) return "First Name is empty";
            else if (kryptonTextBoxLastName.Text.Length == 0) return "Last Name is empty";
            else if (kryptonTextBoxOrganization.Text.Length == 0) return "Organization is empty";
            else if (kryptonTextBoxAddress1.Text.Length == 0) return "Address is empty";
            else if (kryptonTextBoxCity.Text.Length == 0) return "City is empty";
            else if (kryptonTextBoxState.Text.Length == 0) return "State/Province is empty";
            else if (kryptonTextBoxPostalCode.Text.Length == 0) return "Postal/Zip Code is empty";
            else if (kryptonComboBoxCountry.SelectedIndex == -1) return "Country is empty";
            else if (kryptonTextBoxPhoneNumber.Text.Length == 0) return "Phone Number is empty";
            else if (kryptonTextBoxEmail.Text.Length == 0) return "E-mail is empty";
            else
                return  string.Empty;
        }

        private void kryptonTextBoxEmail_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Runs when focus leaves the e-mail box. Setting e.Cancel keeps focus there until the
            // text passes ValidateEmail.
            bool validMail = CalviNor.Utils.EmailHandler.ValidateEmail(kryptonTextBoxEmail.Text);
            if (!validMail)
            {
                MessageBox.Show("E-mail with invalid format", "Incorrect format", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                kryptonTextBoxEmail.SelectAll();
                e.Cancel = true;
            }
        }

        private void kryptonHeaderGroup1_Panel_Paint(object sender, PaintEventArgs e)
        {

        }

        public string LicenseRequestCode { get; set; }

        /// <summary>
        /// Filled by generateCode and read by the copy button handler when it builds
        /// LicenseRequestCode.
        /// </summary>
        private string info;

    }
}
