/*
 * Collects a requester's contact details and chosen license type on one wizard page, checks them,
 * and turns them into a license request key plus a plain-text summary. The constructor fills the
 * country list and the license-type combo, then calls the selection handler so the reference field
 * starts in the right state. generateCode is the shared gate: OnNext, the clipboard button and the
 * mail button each call it first and stop if it returns false. On success it writes
 * LicenseRequestCode and CodeInfo, which the handlers and anything reading the properties then
 * use.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Text.RegularExpressions;

using ComponentFactory.Krypton.Toolkit;

using CalviNor.Utils;
using CalviNor.LicenseManager.Forms.Wizzard;
using System.Resources;
using System.Linq;
using CalviNor.License;



namespace CalviNor.LicenseManager.Forms
{
    #region Step1

    /// <summary>
    /// Summary description for Step1.
    /// </summary>
    public class Step1 : TSWizards.BaseStep
    {
        #region Variables

        /// <summary>
        /// Summary text built by generateCode; stays null until the first successful call.
        /// </summary>
        private string m_CodeInfo;

        #endregion

        #region Constructors

        // Constructor
        public Step1()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // Runs after InitializeComponent, so this heading replaces the one loaded from
            // resources there.
            kryptonHeaderGroup1.ValuesPrimary.Heading = ApplicationDetails.ProductTitle + " License";
            // Add any constructor code after InitializeComponent call

            // initialize the country combo box
            foreach (String country in getCountryList2())
                kryptonComboBoxCountry.Items.Add(country);

            // Enum.GetValues returns every declared value sorted by underlying value; copying into
            // a List lets the next lines drop entries.
            List<LicenseHelper.LicenseTypes> licenseList= new
                List<LicenseHelper.LicenseTypes>(
                Enum.GetValues(typeof(LicenseHelper.LicenseTypes)).Cast<LicenseHelper.LicenseTypes>());

            // List.Remove returns false without throwing if a value is absent, so these three
            // lines only hide types from the user.
            licenseList.Remove(LicenseHelper.LicenseTypes.Evaluation);
            licenseList.Remove(LicenseHelper.LicenseTypes.ProfessionalUnlimited);
            licenseList.Remove(LicenseHelper.LicenseTypes.NoLicense);


            // SelectedIndex = 0 throws if the remaining list is empty, so at least one license
            // type must survive the removals above.
            kryptonComboBox1.DataSource = licenseList;
            kryptonComboBox1.SelectedIndex = 0;
            // SelectionChangeCommitted fires only on user changes, not on the programmatic
            // SelectedIndex set, so the handler is called by hand; it ignores sender and e, so
            // nulls are accepted.
            kryptonComboBox1_SelectionChangeCommitted(null, null);
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the contact information for the license request
        /// </summary>
        public string CodeInfo
        {
            get { return m_CodeInfo; }
            set { m_CodeInfo = value; }
        }

        /// <summary>
        /// Gets the request email
        /// </summary>
        public string RequestEmail
        {
            get { return kryptonTextBoxEmail.Text; }

        }

        /// <summary>
        /// License type
        /// </summary>
        public LicenseHelper.LicenseTypes LicenseType
        {
            // Unboxes SelectedItem; with no selection this cast throws, which the constructor
            // avoids by selecting index 0.
            get { return (LicenseHelper.LicenseTypes)kryptonComboBox1.SelectedItem; }
        }


        /// <summary>
        /// Gets the License Request code
        /// </summary>
        private string m_licenseRequestCode;
        /// <summary>
        /// generateCode stores the bare request key here, but the clipboard handler then replaces
        /// it with the full message, so its content depends on which path ran last.
        /// </summary>
        public string LicenseRequestCode {
            get { return m_licenseRequestCode; }
            set { m_licenseRequestCode = value; }
        }


        #endregion

        #region Protected/Override Methods

        /// <summary>
        /// Advances the wizard only when generateCode succeeds; otherwise the warning box has been
        /// shown and the page stays open.
        /// </summary>
        protected override void OnNext()
        {
            if (generateCode())
            {
                base.OnNext();
            }
        }

        #endregion

        #region Misc

        /// <summary>
        /// Generates the code required for submitting a license request
        /// </summary>
        private bool generateCode()
        {

            // An empty string means every check passed; anything else is the message for the first
            // failing field.
            string fieldCheck = checkAllFieldsComplete();

            if (fieldCheck != String.Empty)
            {
                MessageBox.Show(fieldCheck, "Incomplete", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            LicenseRequestCode = LicenseHelper.GetLicenseRequestKey(LicenseHelper.CalviNorProducts.MOHIDStudio, LicenseType, ApplicationDetails.ProductVersionAux);

            // Lines are CRLF-separated and end with a blank line; Fax and the reference text are
            // copied even when empty, and the reference is copied even while its box is disabled.
            CodeInfo = "Product info: " + ApplicationDetails.ProductTitle
                        + "\r\nProduct version: " + ApplicationDetails.ProductVersionAux
                        + "\r\n"
                        + "\r\n" + "First Name: " + kryptonTextBoxFirstName.Text
                        + "\r\n" + "Last Name: " + kryptonTextBoxLastName.Text
                        + "\r\n" + "Organization: " + kryptonTextBoxOrganization.Text
                        + "\r\n" + "Address: " + kryptonTextBoxAddress1.Text
                        + "\r\n" + "City: " + kryptonTextBoxCity.Text
                        + "\r\n" + "State/Province: " + kryptonTextBoxState.Text
                        + "\r\n" + "Postal/Zip Code: " + kryptonTextBoxPostalCode.Text
                        + "\r\n" + "Country: " + kryptonComboBoxCountry.SelectedItem
                        + "\r\n" + "Phone: " + kryptonTextBoxPhoneNumber.Text
                        + "\r\n" + "Fax: " + kryptonTextBoxFAX.Text
                        + "\r\n" + "Email: " + kryptonTextBoxEmail.Text
                        + "\r\n" + "Enterprise Reference: " + kryptonTextBoxEnterpriceID.Text + "\r\n\r\n";

            return true;
        }



        /// <summary>
        /// Returns the list of country names
        /// </summary>
        public IList<String> getCountryList2()
        {
            CountryInfo cInfo = new CountryInfo();

            // Order follows cInfo.Countries; Cast<string> throws on enumeration if a Name value is
            // not a string.
            List<String> countryList = cInfo.Countries.Select(y => y.Name).Cast<string>().ToList();
            return countryList;
        }



        #endregion

        #region Events

        /// <summary>
        /// Builds the license request text to be sent by e-mail
        /// </summary>
        private void kryptonButtonClipBoard_Click(object sender, EventArgs e)
        {
            if (!generateCode())
                return;


            // The key is computed again rather than read from LicenseRequestCode, and the result
            // overwrites the bare key generateCode just stored.
            LicenseRequestCode = "Please copy this information and send by e-mail to:\r\n\r\n\t\t\t\tsales@vendor.example\r\n\r\n * * * * * * * * * * * * *\r\n\r\n"
                + CodeInfo + "\r\nMy License request code:\r\n\r\n" + LicenseHelper.GetLicenseRequestKey(LicenseHelper.CalviNorProducts.MOHIDStudio, LicenseType, ApplicationDetails.ProductVersionAux) + "\r\n";


        }
        /// <summary>
        /// Opens a e-mail context with the license request
        /// </summary>
        private void kryptonButtonOutlook_Click(object sender, EventArgs e)
        {
            if (!generateCode())
                return;

            try
            {
                // Only CRLF pairs in CodeInfo are turned into %0A; the fixed text is already
                // written with %20 and %0A. Process.Start hands the mailto URI to the system's
                // default mail handler, addressed to the configured sales address.
                Process.Start("mailto:"+Configuration.CurrentConfiguration.MailSales+"?subject=License%20Request&body=" + CodeInfo.Replace("\r\n", "%0A") + "My%20License%20request%20code:%0A%0A" + LicenseHelper.GetLicenseRequestKey(LicenseHelper.CalviNorProducts.MOHIDStudio, LicenseType, ApplicationDetails.ProductVersionAux) + "%0A");
            }
            catch (Exception)
            {
                // Any exception from Process.Start, such as no registered mail handler, lands here
                // and points the user to the clipboard route.
                MessageBox.Show("An error occurred while sending mail.\nPlease copy the information to the clipboard and use your usual e-mail client", "MOHID License Request", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        /// <summary>
        /// Opens a pdf document that contains the information about he license request proceadures
        /// </summary>
        private void kryptonButtonInfoButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The PDF is looked up in a Help folder under the application's startup directory
                // and opened with its associated program.
                Process.Start(Path.Combine(System.Windows.Forms.Application.StartupPath, "Help\\MOHID Studio - License Overview.pdf"));
            }
            catch (Exception)
            {

                // Every exception is reported as a missing document, whatever its real cause.
                MessageBox.Show("Document not found.\nPlease search for the document \"MOHID Studio - License Overview.pdf\".", "File not found", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }



        }

        /// <summary>
        /// Validation for email textbox
        /// </summary>
        private void kryptonTextBoxEmail_Validating(object sender, CancelEventArgs e)
        {
            // Setting e.Cancel below keeps focus in the e-mail box until the text passes;
            // checkAllFieldsComplete tests the address again with its own pattern.
            bool valid = EmailHandler.ValidateEmail(kryptonTextBoxEmail.Text);


            if (!valid)
            {
                MessageBox.Show("E-mail with invalid format", "Incorrect format", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                kryptonTextBoxEmail.SelectAll();
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Event callback used to change the desired license type
        /// </summary>
        private void kryptonComboBox1_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Only Academic and Enterprise enable the reference box, and the label then reads, for
            // example, "Academic Reference". Other types disable both, but the label keeps its
            // last text and the box keeps any value typed.
            if(LicenseType == LicenseHelper.LicenseTypes.Academic ||
                LicenseType == LicenseHelper.LicenseTypes.Enterprise)
            {
                kryptonTextBoxEnterpriceID.Enabled = true;
                kryptonLabel1.Enabled = true;
                kryptonLabel1.Text = LicenseType.ToString() + " Reference";

            }else
            {
                kryptonTextBoxEnterpriceID.Enabled = false;
                kryptonLabel1.Enabled = false;
            }
        }

        #endregion

        #region Checkers

        /// <summary>
        /// Checks run in a fixed order and return the first failure; Fax and the reference are
        /// optional. Only Length is tested, so a field holding just spaces passes.
        /// </summary>
        private string checkAllFieldsComplete()
        {
            if (kryptonTextBoxFirstName.Text.Length == 0) return "First Name is empty";
            if (kryptonTextBoxLastName.Text.Length == 0) return "Last Name is empty";
            if (kryptonTextBoxOrganization.Text.Length == 0) return "Organization is empty";
            if (kryptonTextBoxAddress1.Text.Length == 0) return "Address is empty";
            if (kryptonTextBoxCity.Text.Length == 0) return "City is empty";
            if (kryptonTextBoxState.Text.Length == 0) return "State/Province is empty";
            if (kryptonTextBoxPostalCode.Text.Length == 0) return "Postal/Zip Code is empty";
            if (kryptonComboBoxCountry.SelectedIndex == -1) return "Country is empty";
            if (kryptonTextBoxPhoneNumber.Text.Length == 0) return "Phone Number is empty";
            if (kryptonTextBoxEmail.Text.Length == 0) return "E-mail is empty";

            String validEmail = @"^(([^<>()[\]\\.,;:\s@\""]+(\.[^<>()[\]\\.,;:\s@\""]+)*)|(\"".+\""))@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\])|(([a-zA-Z\-0-9]+\.)+[a-zA-Z]{2,}))$";

            // The Regex is built again on every call.
            Regex reValidEmail = new Regex(validEmail);

            if (!reValidEmail.IsMatch(kryptonTextBoxEmail.Text))
            {
                return "E-mail format is wrong";
            }

            return string.Empty;
        }

        #endregion

        #region IC generated code

        #region IComponent members

        private IContainer components;

        /// <summary>
        /// Disposes the designer container when called from Dispose, then always lets the base
        /// class release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion


        #region InitializeComponent

        /// <summary>
        /// Builds the layout, loading positions, sizes and texts from the form's resources, and
        /// sets NextStep to "Step2"; Description belongs to the base step. BeginInit/EndInit and
        /// Suspend/ResumeLayout bracket the setup so layout runs once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Step1));
            this.kryptonHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonTextBoxEnterpriceID = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonComboBox1 = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.kryptonButtonInfoButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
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
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).BeginInit();
            this.kryptonHeaderGroup1.Panel.SuspendLayout();
            this.kryptonHeaderGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxCountry)).BeginInit();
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
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonTextBoxEnterpriceID);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel1);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonComboBox1);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonButtonInfoButton);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel2);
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
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup1.ValuesPrimary.Heading");
            this.kryptonHeaderGroup1.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup1.ValuesPrimary.Image")));
            // 
            // kryptonTextBoxEnterpriceID
            // 
            resources.ApplyResources(this.kryptonTextBoxEnterpriceID, "kryptonTextBoxEnterpriceID");
            this.kryptonTextBoxEnterpriceID.Name = "kryptonTextBoxEnterpriceID";
            // 
            // kryptonLabel1
            // 
            resources.ApplyResources(this.kryptonLabel1, "kryptonLabel1");
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Values.Text = resources.GetString("kryptonLabel1.Values.Text");
            // 
            // kryptonComboBox1
            // 
            this.kryptonComboBox1.DropDownWidth = 304;
            resources.ApplyResources(this.kryptonComboBox1, "kryptonComboBox1");
            this.kryptonComboBox1.Name = "kryptonComboBox1";
            this.kryptonComboBox1.SelectionChangeCommitted += new System.EventHandler(this.kryptonComboBox1_SelectionChangeCommitted);
            // 
            // kryptonButtonInfoButton
            // 
            resources.ApplyResources(this.kryptonButtonInfoButton, "kryptonButtonInfoButton");
            this.kryptonButtonInfoButton.Name = "kryptonButtonInfoButton";
            this.kryptonButtonInfoButton.Values.Image = ((System.Drawing.Image)(resources.GetObject("kryptonButtonInfoButton.Values.Image")));
            this.kryptonButtonInfoButton.Values.Text = resources.GetString("kryptonButtonInfoButton.Values.Text");
            // 
            // kryptonLabel2
            // 
            resources.ApplyResources(this.kryptonLabel2, "kryptonLabel2");
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Values.Text = resources.GetString("kryptonLabel2.Values.Text");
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
            // 
            // kryptonTextBoxEmail
            // 
            resources.ApplyResources(this.kryptonTextBoxEmail, "kryptonTextBoxEmail");
            this.kryptonTextBoxEmail.Name = "kryptonTextBoxEmail";
            // 
            // kryptonTextBoxFAX
            // 
            resources.ApplyResources(this.kryptonTextBoxFAX, "kryptonTextBoxFAX");
            this.kryptonTextBoxFAX.Name = "kryptonTextBoxFAX";
            // 
            // kryptonTextBoxPhoneNumber
            // 
            resources.ApplyResources(this.kryptonTextBoxPhoneNumber, "kryptonTextBoxPhoneNumber");
            this.kryptonTextBoxPhoneNumber.Name = "kryptonTextBoxPhoneNumber";
            // 
            // kryptonTextBoxPostalCode
            // 
            resources.ApplyResources(this.kryptonTextBoxPostalCode, "kryptonTextBoxPostalCode");
            this.kryptonTextBoxPostalCode.Name = "kryptonTextBoxPostalCode";
            // 
            // kryptonTextBoxState
            // 
            resources.ApplyResources(this.kryptonTextBoxState, "kryptonTextBoxState");
            this.kryptonTextBoxState.Name = "kryptonTextBoxState";
            // 
            // kryptonTextBoxCity
            // 
            resources.ApplyResources(this.kryptonTextBoxCity, "kryptonTextBoxCity");
            this.kryptonTextBoxCity.Name = "kryptonTextBoxCity";
            // 
            // kryptonTextBoxAddress1
            // 
            resources.ApplyResources(this.kryptonTextBoxAddress1, "kryptonTextBoxAddress1");
            this.kryptonTextBoxAddress1.Name = "kryptonTextBoxAddress1";
            // 
            // kryptonTextBoxOrganization
            // 
            resources.ApplyResources(this.kryptonTextBoxOrganization, "kryptonTextBoxOrganization");
            this.kryptonTextBoxOrganization.Name = "kryptonTextBoxOrganization";
            // 
            // kryptonTextBoxLastName
            // 
            resources.ApplyResources(this.kryptonTextBoxLastName, "kryptonTextBoxLastName");
            this.kryptonTextBoxLastName.Name = "kryptonTextBoxLastName";
            // 
            // kryptonTextBoxFirstName
            // 
            resources.ApplyResources(this.kryptonTextBoxFirstName, "kryptonTextBoxFirstName");
            this.kryptonTextBoxFirstName.Name = "kryptonTextBoxFirstName";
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
            // Step1
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.kryptonHeaderGroup1);
            this.Name = "Step1";
            this.NextStep = "Step2";
            this.Controls.SetChildIndex(this.Description, 0);
            this.Controls.SetChildIndex(this.kryptonHeaderGroup1, 0);
            this.kryptonHeaderGroup1.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).EndInit();
            this.kryptonHeaderGroup1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxCountry)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Controls created in InitializeComponent; the text boxes feed checkAllFieldsComplete and
        /// the CodeInfo summary in generateCode.
        /// </summary>
        private KryptonHeaderGroup kryptonHeaderGroup1;
        private KryptonLabel kryptonLabelFAX;
        private KryptonLabel kryptonLabel12;
        private KryptonLabel kryptonLabel11;
        private KryptonLabel kryptonLabel10;
        private KryptonLabel kryptonLabel9;
        private KryptonLabel kryptonLabel8;
        private KryptonLabel kryptonLabel7;
        private KryptonLabel kryptonLabel6;
        private KryptonLabel kryptonLabel5;
        private KryptonLabel kryptonLabel4;
        private KryptonLabel kryptonLabel3;
        private KryptonTextBox kryptonTextBoxEmail;
        private KryptonTextBox kryptonTextBoxFAX;
        private KryptonTextBox kryptonTextBoxPhoneNumber;
        private KryptonTextBox kryptonTextBoxPostalCode;
        private KryptonTextBox kryptonTextBoxState;
        private KryptonTextBox kryptonTextBoxCity;
        private KryptonTextBox kryptonTextBoxAddress1;
        private KryptonTextBox kryptonTextBoxOrganization;
        private KryptonTextBox kryptonTextBoxLastName;
        private KryptonTextBox kryptonTextBoxFirstName;
        private KryptonComboBox kryptonComboBoxCountry;
        private KryptonLabel kryptonLabel14;
        private KryptonLabel kryptonLabel19;
        private KryptonLabel kryptonLabel18;
        private KryptonLabel kryptonLabel17;
        private KryptonLabel kryptonLabel16;
        private KryptonLabel kryptonLabel15;
        private KryptonLabel kryptonLabel22;
        private KryptonLabel kryptonLabel21;
        private KryptonLabel kryptonLabel20;
        private KryptonButton kryptonButtonInfoButton;
        private KryptonLabel kryptonLabel2;
        private KryptonLabel kryptonLabel23;
        /// <summary>
        /// License-type combo bound to the filtered enum list; its selection drives LicenseType and
        /// the state of the reference label and box below.
        /// </summary>
        private KryptonComboBox kryptonComboBox1;
        private KryptonLabel kryptonLabel1;
        private KryptonTextBox kryptonTextBoxEnterpriceID;
        #endregion
    }
    #endregion
}
