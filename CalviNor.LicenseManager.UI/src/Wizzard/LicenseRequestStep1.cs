/*
 * Collects a license requester's contact details and license type, checks them, and turns them
 * into a text block in CodeInfo when the user presses Next. The constructor fills the country list
 * from CountryInfo and binds the license-type combo to LicenseHelper.LicenseOptionVersion2. It
 * then runs the selection handler once, so the reference field matches the first type. OnNext
 * calls generateCode, which runs checkAllFieldsComplete and shows the first failure in a warning
 * box. Only when every check passes is CodeInfo rebuilt and the base wizard moved on to the step
 * named in NextStep.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using CalviNor.LicenseManager;
using CalviNor.LicenseManager.UI;
using CalviNor.Utils;
using CalviNor.License;

namespace CalviNor.LicenseManager.UI.Forms.Wizzard
{
    public class LicenseRequestStep1 : TSWizards.BaseStep
    {
        /// <summary>
        /// Stays null until the first successful Next. After that it holds the text from the latest
        /// successful generateCode, and a failed attempt leaves the previous value in place.
        /// </summary>
        public string CodeInfo { get; set; }
        /// <summary>
        /// Reads the text box on each access, so it can differ from the Email line in CodeInfo if
        /// the box is edited after Next.
        /// </summary>
        public string RequestEmail
        {
            get { return kryptonTextBoxEmail.Text; }
        }
        public string LicenseRequestCode { get; set; }

        public LicenseHelper.LicenseTypes LicenseType
        {
            // Throws InvalidOperationException if nothing is selected or the selected item is not
            // a KeyValuePair<LicenseHelper.LicenseTypes, string>, because the "as" cast then
            // yields null.
            get { return (kryptonComboBox1.SelectedItem as KeyValuePair<LicenseHelper.LicenseTypes, string>?).Value.Key; }
        }

        public LicenseRequestStep1()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which would otherwise overwrite the heading with
            // the resource value.
            kryptonHeaderGroup1.ValuesPrimary.Heading = ApplicationDetails.ProductTitle + " License";

            // Names are added in the order CountryInfo returns them, with no sorting. No item is
            // preselected, so Country starts at SelectedIndex -1 and the user must pick one to
            // pass validation.
            foreach (string coutry in getCountryList2())
            {
                kryptonComboBoxCountry.Items.Add(coutry);
            }
            // The combo shows each entry's Value and returns its Key through SelectedValue, which
            // the selection handler reads.
            kryptonComboBox1.DataSource = new BindingSource(CalviNor.LicenseManager.LicenseHelper.LicenseOptionVersion2, null);
            kryptonComboBox1.ValueMember = "Key";
            kryptonComboBox1.DisplayMember = "Value";
            // Index 0 makes the first entry of LicenseOptionVersion2 the default type. The direct
            // handler call below relies on this selection existing.
            kryptonComboBox1.SelectedIndex = 0;
            // The handler is attached only after SelectedIndex is set, so setting the index does
            // not fire it. The direct call below does the first visibility setup. SelectedIndex =
            // 0 throws if LicenseOptionVersion2 is empty.
            kryptonComboBox1.SelectedIndexChanged += new EventHandler(kryptonComboBox1_SelectedIndexChanged);
            // Initializing other controls
            kryptonComboBox1_SelectedIndexChanged(this, null);
        }

        /// <summary>
        /// Never reads sender or e, so the constructor can call it directly with null event
        /// arguments.
        /// </summary>
        void kryptonComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Unboxing works because ValueMember is "Key". A type matched by none of the branches
            // below leaves the reference controls as they were.
            LicenseHelper.LicenseTypes licenseType = (LicenseHelper.LicenseTypes)kryptonComboBox1.SelectedValue;
            // Hiding the reference box also removes it from validation, since
            // checkAllFieldsComplete tests Visible. Any text already typed into it is still
            // written into CodeInfo.
            if (licenseType == LicenseHelper.LicenseTypes.Professional || licenseType == LicenseHelper.LicenseTypes.ProfessionalSubscription)
            {
                kryptonLabelReference.Visible = false;
                kryptonTextBoxReference.Visible = false;
                kryptonLabelReferenceStar.Visible = false;
                return;
            }
            if (licenseType == LicenseHelper.LicenseTypes.Standard || licenseType == LicenseHelper.LicenseTypes.Subscription)
            {
                kryptonLabelReference.Visible = true;
                kryptonTextBoxReference.Visible = true;
                kryptonLabelReferenceStar.Visible = true;
                // Standard/Subscription and Academic share the same text box and star and differ
                // only in label text. Text typed before a type switch stays in the box.
                kryptonLabelReference.Text = "Payment Reference";
                return;
            }
            if (licenseType == LicenseHelper.LicenseTypes.Academic)
            {
                kryptonLabelReference.Visible = true;
                kryptonTextBoxReference.Visible = true;
                kryptonLabelReferenceStar.Visible = true;
                kryptonLabelReference.Text = "Acad. Agreement Ref.";
                return;
            }
        }

        /// <summary>
        /// NextStep, set in InitializeComponent, decides where base.OnNext goes.
        /// </summary>
        protected override void OnNext()
        {
            // The wizard only advances, and CodeInfo is only rebuilt, when validation succeeds.
            if (generateCode())
                base.OnNext();
        }

        /// <summary>
        /// Returns false after showing the first validation message, and true after rebuilding
        /// CodeInfo.
        /// </summary>
        private bool generateCode()
        {
            string result = checkAllFieldsComplete();
            // checkAllFieldsComplete returns String.Empty as its only success value, so any other
            // string is treated as an error message.
            if (result != String.Empty)
            {
                // Show error and alert, and deny continue
                MessageBox.Show(result, "Incomplete", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // Built only after validation, so Country always has a selection here. Lines are
            // CRLF-separated, and the block ends with a blank line.
            CodeInfo = "Product info: " + ApplicationDetails.ProductTitle +
								"\r\nProduct version: " + ApplicationDetails.ProductVersionAux + "\r\n\r\n" +
								"First Name: " + kryptonTextBoxFirstName.Text +
                               "\r\nLast Name: " + kryptonTextBoxLastName.Text +
                               "\r\nOrganization: " + kryptonTextBoxOrganization.Text +
                               "\r\nAddress: " + kryptonTextBoxAddress1.Text +
                               "\r\nCity: " + kryptonTextBoxCity.Text +
                               "\r\nState/Province: " + kryptonTextBoxState.Text +
                               "\r\nPostal/Zip Code: " + kryptonTextBoxPostalCode.Text +
                               "\r\nCountry: " + kryptonComboBoxCountry.SelectedItem +
                               "\r\nPhone: " + kryptonTextBoxPhoneNumber.Text +
                               "\r\nFax: " + kryptonTextBoxFAX.Text +
                               "\r\nEmail: " + kryptonTextBoxEmail.Text +
                               "\r\nEnterprise Reference: " + kryptonTextBoxReference.Text +
                               "\r\n\r\n";

            // Optional Fax is still written when blank, giving an empty "Fax: " line. For example,
            // a blank fax and phone "X" produce "...Phone: X\r\nFax: \r\nEmail: ...".
            return true;
        }

        /// <summary>
        /// Builds a new CountryInfo and a new list on each call. Changing the returned list does
        /// not affect the combo, because the constructor copies the names item by item.
        /// </summary>
        public IList<string> getCountryList2()
        {
            return (new CountryInfo()).Countries.Select(y => y.Name).Cast<string>().ToList();
        }

        /// <summary>
        /// Returns only the first failure, in field order, or String.Empty when all pass.
        /// Whitespace-only text counts as filled. Fax is optional.
        /// </summary>
        private string checkAllFieldsComplete()
        {
            if (kryptonTextBoxFirstName.Text.Length == 0)
                return "First Name is empty";
            if (kryptonTextBoxLastName.Text.Length == 0)
                return "Last Name is empty";
            if (kryptonTextBoxOrganization.Text.Length == 0)
                return "Organization is empty";
            if (kryptonTextBoxAddress1.Text.Length == 0)
                return "Address is empty";
            if (kryptonTextBoxCity.Text.Length == 0)
                return "City is empty";
            if (kryptonTextBoxState.Text.Length == 0)
                return "State/Province is empty";
            if (kryptonTextBoxPostalCode.Text.Length == 0)
                return "Postal/Zip Code is empty";
            // Country is tested by index rather than text because the combo is a DropDownList, so
            // its only empty state is having no selection.
            if (kryptonComboBoxCountry.SelectedIndex == -1)
                return "Country is empty";
            if (kryptonTextBoxPhoneNumber.Text.Length == 0)
                return "Phone Number is empty";
            if (kryptonTextBoxEmail.Text.Length == 0)
                return "E-mail is empty";
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"^(([^<>()[\]\\.,;:\s@\""]+(\.[^<>()[\]\\.,;:\s@\""]+)*)|(\"".+\""))@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\])|(([a-zA-Z\-0-9]+\.)+[a-zA-Z]{2,}))$");
            if (!regex.IsMatch(kryptonTextBoxEmail.Text))
                return "E-mail format is wrong";
            // Control.Visible is also false when a parent is hidden, so this check depends on the
            // step being shown when OnNext runs.
            if (kryptonTextBoxReference.Visible && kryptonTextBoxReference.Text.Length == 0)
                return "Reference is empty";
            // Reached only when every check above passed. With the reference hidden, those checks
            // cover ten fields plus the email format.
            return String.Empty;
        }

        private void kryptonLinkLabel1_LinkClicked(object sender, EventArgs e)
        {
            // Name is set in InitializeComponent, so the help key is always "LicenseRequestStep1".
            WikiHelpRequestManager.Instance.RequestHelp(Name);
        }

        private IContainer components = null;
        private KryptonHeaderGroup kryptonHeaderGroup1;
        private KryptonComboBox kryptonComboBox1;
        private KryptonButton kryptonButtonInfoButton;
        private KryptonLabel kryptonLabel2;
        private KryptonLabel kryptonLabel23;
        private KryptonLabel kryptonLabel22;
        private KryptonLabel kryptonLabel21;
        private KryptonLabel kryptonLabel20;
        private KryptonLabel kryptonLabel19;
        private KryptonLabel kryptonLabel18;
        private KryptonLabel kryptonLabel17;
        private KryptonLabel kryptonLabel16;
        private KryptonLabel kryptonLabel15;
        private KryptonLabel kryptonLabel14;
        private KryptonComboBox kryptonComboBoxCountry;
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
        private KryptonLabel kryptonLabel1;
        private KryptonLabel kryptonLabel13;
        private KryptonLinkLabel kryptonLinkLabel1;
        private KryptonTextBox kryptonTextBoxReference;
        private KryptonLabel kryptonLabelReference;
        private KryptonLabel kryptonLabelReferenceStar;

        /// <summary>
        /// Disposes components only when disposing and non-null. It always forwards to the base
        /// Dispose, which releases the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control, puts them all in the header group's panel, and loads positions,
        /// sizes and texts from the resource file. BeginInit and SuspendLayout pair with the
        /// EndInit and ResumeLayout calls at the end, so layout runs once after all values are
        /// applied. It also sets Name and NextStep and moves the header group to the front of the
        /// z-order after Description.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LicenseRequestStep1));
            kryptonHeaderGroup1 = new KryptonHeaderGroup();
            kryptonLabelReferenceStar = new KryptonLabel();
            kryptonTextBoxReference = new KryptonTextBox();
            kryptonLabelReference = new KryptonLabel();
            kryptonLinkLabel1 = new KryptonLinkLabel();
            kryptonLabel13 = new KryptonLabel();
            kryptonLabel1 = new KryptonLabel();
            kryptonComboBox1 = new KryptonComboBox();
            kryptonButtonInfoButton = new KryptonButton();
            kryptonLabel2 = new KryptonLabel();
            kryptonLabel23 = new KryptonLabel();
            kryptonLabel22 = new KryptonLabel();
            kryptonLabel21 = new KryptonLabel();
            kryptonLabel20 = new KryptonLabel();
            kryptonLabel19 = new KryptonLabel();
            kryptonLabel18 = new KryptonLabel();
            kryptonLabel17 = new KryptonLabel();
            kryptonLabel16 = new KryptonLabel();
            kryptonLabel15 = new KryptonLabel();
            kryptonLabel14 = new KryptonLabel();
            kryptonComboBoxCountry = new KryptonComboBox();
            kryptonTextBoxEmail = new KryptonTextBox();
            kryptonTextBoxFAX = new KryptonTextBox();
            kryptonTextBoxPhoneNumber = new KryptonTextBox();
            kryptonTextBoxPostalCode = new KryptonTextBox();
            kryptonTextBoxState = new KryptonTextBox();
            kryptonTextBoxCity = new KryptonTextBox();
            kryptonTextBoxAddress1 = new KryptonTextBox();
            kryptonTextBoxOrganization = new KryptonTextBox();
            kryptonTextBoxLastName = new KryptonTextBox();
            kryptonTextBoxFirstName = new KryptonTextBox();
            kryptonLabelFAX = new KryptonLabel();
            kryptonLabel12 = new KryptonLabel();
            kryptonLabel11 = new KryptonLabel();
            kryptonLabel10 = new KryptonLabel();
            kryptonLabel9 = new KryptonLabel();
            kryptonLabel8 = new KryptonLabel();
            kryptonLabel7 = new KryptonLabel();
            kryptonLabel6 = new KryptonLabel();
            kryptonLabel5 = new KryptonLabel();
            kryptonLabel4 = new KryptonLabel();
            kryptonLabel3 = new KryptonLabel();
            ((ISupportInitialize)kryptonHeaderGroup1).BeginInit();
            ((ISupportInitialize)kryptonHeaderGroup1.Panel).BeginInit();
            kryptonHeaderGroup1.Panel.SuspendLayout();
            kryptonHeaderGroup1.SuspendLayout();
            ((ISupportInitialize)kryptonComboBox1).BeginInit();
            ((ISupportInitialize)kryptonComboBoxCountry).BeginInit();
            SuspendLayout();
            // 
            // Description
            // 
            resources.ApplyResources(Description, "Description");
            // 
            // kryptonHeaderGroup1
            // 
            resources.ApplyResources(kryptonHeaderGroup1, "kryptonHeaderGroup1");
            kryptonHeaderGroup1.HeaderStylePrimary = HeaderStyle.HeaderSecondary;
            kryptonHeaderGroup1.HeaderVisibleSecondary = false;
            kryptonHeaderGroup1.Name = "kryptonHeaderGroup1";
            kryptonHeaderGroup1.Panel.Controls.Add(kryptonLabelReferenceStar);
            kryptonHeaderGroup1.Panel.Controls.Add(kryptonTextBoxReference);
            kryptonHeaderGroup1.Panel.Controls.Add(kryptonLabelReference);
            kryptonHeaderGroup1.Panel.Controls.Add(kryptonLinkLabel1);
            kryptonHeaderGroup1.Panel.Controls.Add(kryptonLabel13);
            kryptonHeaderGroup1.Panel.Controls.Add(kryptonLabel1);
            kryptonHeaderGroup1.Panel.Controls.Add(kryptonComboBox1);
            kryptonHeaderGroup1.Panel.Controls.Add(kryptonButtonInfoButton);
            kryptonHeaderGroup1.Panel.Controls.Add(kryptonLabel2);
            kryptonHeaderGroup1.Panel.Controls.Add(kryptonLabel23);
            kryptonHeaderGroup1.Panel.Controls.Add(kryptonLabel22);
            kryptonHeaderGroup1.Panel.Controls.Add(kryptonLabel21);
            kryptonHeaderGroup1.Panel.Controls.Add(kryptonLabel20);
            kryptonHeaderGroup1.Panel.Controls.Add(kryptonLabel19);
            kryptonHeaderGroup1.Panel.Controls.Add(kryptonLabel18);
            kryptonHeaderGroup1.Panel.Controls.Add(kryptonLabel17);
            kryptonHeaderGroup1.Panel.Controls.Add(kryptonLabel16);
            kryptonHeaderGroup1.Panel.Controls.Add(kryptonLabel15);
            kryptonHeaderGroup1.Panel.Controls.Add(kryptonLabel14);
            kryptonHeaderGroup1.Panel.Controls.Add(kryptonComboBoxCountry);
            kryptonHeaderGroup1.Panel.Controls.Add(kryptonTextBoxEmail);
            kryptonHeaderGroup1.Panel.Controls.Add(kryptonTextBoxFAX);
            kryptonHeaderGroup1.Panel.Controls.Add(kryptonTextBoxPhoneNumber);
            kryptonHeaderGroup1.Panel.Controls.Add(kryptonTextBoxPostalCode);
            kryptonHeaderGroup1.Panel.Controls.Add(kryptonTextBoxState);
            kryptonHeaderGroup1.Panel.Controls.Add(kryptonTextBoxCity);
            kryptonHeaderGroup1.Panel.Controls.Add(kryptonTextBoxAddress1);
            kryptonHeaderGroup1.Panel.Controls.Add(kryptonTextBoxOrganization);
            kryptonHeaderGroup1.Panel.Controls.Add(kryptonTextBoxLastName);
            kryptonHeaderGroup1.Panel.Controls.Add(kryptonTextBoxFirstName);
            kryptonHeaderGroup1.Panel.Controls.Add(kryptonLabelFAX);
            kryptonHeaderGroup1.Panel.Controls.Add(kryptonLabel12);
            kryptonHeaderGroup1.Panel.Controls.Add(kryptonLabel11);
            kryptonHeaderGroup1.Panel.Controls.Add(kryptonLabel10);
            kryptonHeaderGroup1.Panel.Controls.Add(kryptonLabel9);
            kryptonHeaderGroup1.Panel.Controls.Add(kryptonLabel8);
            kryptonHeaderGroup1.Panel.Controls.Add(kryptonLabel7);
            kryptonHeaderGroup1.Panel.Controls.Add(kryptonLabel6);
            kryptonHeaderGroup1.Panel.Controls.Add(kryptonLabel5);
            kryptonHeaderGroup1.Panel.Controls.Add(kryptonLabel4);
            kryptonHeaderGroup1.Panel.Controls.Add(kryptonLabel3);
            resources.ApplyResources(kryptonHeaderGroup1.Panel, "kryptonHeaderGroup1.Panel");
            kryptonHeaderGroup1.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup1.ValuesPrimary.Heading");
            kryptonHeaderGroup1.ValuesPrimary.Image = (Image)resources.GetObject("kryptonHeaderGroup1.ValuesPrimary.Image");
            // 
            // kryptonLabelReferenceStar
            // 
            resources.ApplyResources(kryptonLabelReferenceStar, "kryptonLabelReferenceStar");
            kryptonLabelReferenceStar.Name = "kryptonLabelReferenceStar";
            kryptonLabelReferenceStar.Values.Text = resources.GetString("kryptonLabelReferenceStar.Values.Text");
            // 
            // kryptonTextBoxReference
            // 
            resources.ApplyResources(kryptonTextBoxReference, "kryptonTextBoxReference");
            kryptonTextBoxReference.Name = "kryptonTextBoxReference";
            // 
            // kryptonLabelReference
            // 
            resources.ApplyResources(kryptonLabelReference, "kryptonLabelReference");
            kryptonLabelReference.Name = "kryptonLabelReference";
            kryptonLabelReference.Values.Text = resources.GetString("kryptonLabelReference.Values.Text");
            // 
            // kryptonLinkLabel1
            // 
            resources.ApplyResources(kryptonLinkLabel1, "kryptonLinkLabel1");
            kryptonLinkLabel1.Name = "kryptonLinkLabel1";
            kryptonLinkLabel1.Values.Text = resources.GetString("kryptonLinkLabel1.Values.Text");
            kryptonLinkLabel1.LinkClicked += new EventHandler(kryptonLinkLabel1_LinkClicked);
            // 
            // kryptonLabel13
            // 
            kryptonLabel13.LabelStyle = LabelStyle.BoldControl;
            resources.ApplyResources(kryptonLabel13, "kryptonLabel13");
            kryptonLabel13.Name = "kryptonLabel13";
            kryptonLabel13.Values.Text = resources.GetString("kryptonLabel13.Values.Text");
            // 
            // kryptonLabel1
            // 
            resources.ApplyResources(kryptonLabel1, "kryptonLabel1");
            kryptonLabel1.Name = "kryptonLabel1";
            kryptonLabel1.Values.Text = resources.GetString("kryptonLabel1.Values.Text");
            // 
            // kryptonComboBox1
            // 
            kryptonComboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            kryptonComboBox1.DropDownWidth = 304;
            resources.ApplyResources(kryptonComboBox1, "kryptonComboBox1");
            kryptonComboBox1.Name = "kryptonComboBox1";
            // 
            // kryptonButtonInfoButton
            // 
            resources.ApplyResources(kryptonButtonInfoButton, "kryptonButtonInfoButton");
            kryptonButtonInfoButton.Name = "kryptonButtonInfoButton";
            kryptonButtonInfoButton.Values.Image = (Image)resources.GetObject("kryptonButtonInfoButton.Values.Image");
            kryptonButtonInfoButton.Values.Text = resources.GetString("kryptonButtonInfoButton.Values.Text");
            // 
            // kryptonLabel2
            // 
            resources.ApplyResources(kryptonLabel2, "kryptonLabel2");
            kryptonLabel2.Name = "kryptonLabel2";
            kryptonLabel2.Values.Text = resources.GetString("kryptonLabel2.Values.Text");
            // 
            // kryptonLabel23
            // 
            resources.ApplyResources(kryptonLabel23, "kryptonLabel23");
            kryptonLabel23.Name = "kryptonLabel23";
            kryptonLabel23.Values.Text = resources.GetString("kryptonLabel23.Values.Text");
            // 
            // kryptonLabel22
            // 
            resources.ApplyResources(kryptonLabel22, "kryptonLabel22");
            kryptonLabel22.Name = "kryptonLabel22";
            kryptonLabel22.Values.Text = resources.GetString("kryptonLabel22.Values.Text");
            // 
            // kryptonLabel21
            // 
            resources.ApplyResources(kryptonLabel21, "kryptonLabel21");
            kryptonLabel21.Name = "kryptonLabel21";
            kryptonLabel21.Values.Text = resources.GetString("kryptonLabel21.Values.Text");
            // 
            // kryptonLabel20
            // 
            resources.ApplyResources(kryptonLabel20, "kryptonLabel20");
            kryptonLabel20.Name = "kryptonLabel20";
            kryptonLabel20.Values.Text = resources.GetString("kryptonLabel20.Values.Text");
            // 
            // kryptonLabel19
            // 
            resources.ApplyResources(kryptonLabel19, "kryptonLabel19");
            kryptonLabel19.Name = "kryptonLabel19";
            kryptonLabel19.Values.Text = resources.GetString("kryptonLabel19.Values.Text");
            // 
            // kryptonLabel18
            // 
            resources.ApplyResources(kryptonLabel18, "kryptonLabel18");
            kryptonLabel18.Name = "kryptonLabel18";
            kryptonLabel18.Values.Text = resources.GetString("kryptonLabel18.Values.Text");
            // 
            // kryptonLabel17
            // 
            resources.ApplyResources(kryptonLabel17, "kryptonLabel17");
            kryptonLabel17.Name = "kryptonLabel17";
            kryptonLabel17.Values.Text = resources.GetString("kryptonLabel17.Values.Text");
            // 
            // kryptonLabel16
            // 
            resources.ApplyResources(kryptonLabel16, "kryptonLabel16");
            kryptonLabel16.Name = "kryptonLabel16";
            kryptonLabel16.Values.Text = resources.GetString("kryptonLabel16.Values.Text");
            // 
            // kryptonLabel15
            // 
            resources.ApplyResources(kryptonLabel15, "kryptonLabel15");
            kryptonLabel15.Name = "kryptonLabel15";
            kryptonLabel15.Values.Text = resources.GetString("kryptonLabel15.Values.Text");
            // 
            // kryptonLabel14
            // 
            resources.ApplyResources(kryptonLabel14, "kryptonLabel14");
            kryptonLabel14.Name = "kryptonLabel14";
            kryptonLabel14.Values.Text = resources.GetString("kryptonLabel14.Values.Text");
            // 
            // kryptonComboBoxCountry
            // 
            kryptonComboBoxCountry.DropDownStyle = ComboBoxStyle.DropDownList;
            kryptonComboBoxCountry.DropDownWidth = 187;
            resources.ApplyResources(kryptonComboBoxCountry, "kryptonComboBoxCountry");
            kryptonComboBoxCountry.Name = "kryptonComboBoxCountry";
            // 
            // kryptonTextBoxEmail
            // 
            resources.ApplyResources(kryptonTextBoxEmail, "kryptonTextBoxEmail");
            kryptonTextBoxEmail.Name = "kryptonTextBoxEmail";
            // 
            // kryptonTextBoxFAX
            // 
            resources.ApplyResources(kryptonTextBoxFAX, "kryptonTextBoxFAX");
            kryptonTextBoxFAX.Name = "kryptonTextBoxFAX";
            // 
            // kryptonTextBoxPhoneNumber
            // 
            resources.ApplyResources(kryptonTextBoxPhoneNumber, "kryptonTextBoxPhoneNumber");
            kryptonTextBoxPhoneNumber.Name = "kryptonTextBoxPhoneNumber";
            // 
            // kryptonTextBoxPostalCode
            // 
            resources.ApplyResources(kryptonTextBoxPostalCode, "kryptonTextBoxPostalCode");
            kryptonTextBoxPostalCode.Name = "kryptonTextBoxPostalCode";
            // 
            // kryptonTextBoxState
            // 
            resources.ApplyResources(kryptonTextBoxState, "kryptonTextBoxState");
            kryptonTextBoxState.Name = "kryptonTextBoxState";
            // 
            // kryptonTextBoxCity
            // 
            resources.ApplyResources(kryptonTextBoxCity, "kryptonTextBoxCity");
            kryptonTextBoxCity.Name = "kryptonTextBoxCity";
            // 
            // kryptonTextBoxAddress1
            // 
            resources.ApplyResources(kryptonTextBoxAddress1, "kryptonTextBoxAddress1");
            kryptonTextBoxAddress1.Name = "kryptonTextBoxAddress1";
            // 
            // kryptonTextBoxOrganization
            // 
            resources.ApplyResources(kryptonTextBoxOrganization, "kryptonTextBoxOrganization");
            kryptonTextBoxOrganization.Name = "kryptonTextBoxOrganization";
            // 
            // kryptonTextBoxLastName
            // 
            resources.ApplyResources(kryptonTextBoxLastName, "kryptonTextBoxLastName");
            kryptonTextBoxLastName.Name = "kryptonTextBoxLastName";
            // 
            // kryptonTextBoxFirstName
            // 
            resources.ApplyResources(kryptonTextBoxFirstName, "kryptonTextBoxFirstName");
            kryptonTextBoxFirstName.Name = "kryptonTextBoxFirstName";
            // 
            // kryptonLabelFAX
            // 
            resources.ApplyResources(kryptonLabelFAX, "kryptonLabelFAX");
            kryptonLabelFAX.Name = "kryptonLabelFAX";
            kryptonLabelFAX.Values.Text = resources.GetString("kryptonLabelFAX.Values.Text");
            // 
            // kryptonLabel12
            // 
            resources.ApplyResources(kryptonLabel12, "kryptonLabel12");
            kryptonLabel12.Name = "kryptonLabel12";
            kryptonLabel12.Values.Text = resources.GetString("kryptonLabel12.Values.Text");
            // 
            // kryptonLabel11
            // 
            resources.ApplyResources(kryptonLabel11, "kryptonLabel11");
            kryptonLabel11.Name = "kryptonLabel11";
            kryptonLabel11.Values.Text = resources.GetString("kryptonLabel11.Values.Text");
            // 
            // kryptonLabel10
            // 
            resources.ApplyResources(kryptonLabel10, "kryptonLabel10");
            kryptonLabel10.Name = "kryptonLabel10";
            kryptonLabel10.Values.Text = resources.GetString("kryptonLabel10.Values.Text");
            // 
            // kryptonLabel9
            // 
            resources.ApplyResources(kryptonLabel9, "kryptonLabel9");
            kryptonLabel9.Name = "kryptonLabel9";
            kryptonLabel9.Values.Text = resources.GetString("kryptonLabel9.Values.Text");
            // 
            // kryptonLabel8
            // 
            resources.ApplyResources(kryptonLabel8, "kryptonLabel8");
            kryptonLabel8.Name = "kryptonLabel8";
            kryptonLabel8.Values.Text = resources.GetString("kryptonLabel8.Values.Text");
            // 
            // kryptonLabel7
            // 
            resources.ApplyResources(kryptonLabel7, "kryptonLabel7");
            kryptonLabel7.Name = "kryptonLabel7";
            kryptonLabel7.Values.Text = resources.GetString("kryptonLabel7.Values.Text");
            // 
            // kryptonLabel6
            // 
            resources.ApplyResources(kryptonLabel6, "kryptonLabel6");
            kryptonLabel6.Name = "kryptonLabel6";
            kryptonLabel6.Values.Text = resources.GetString("kryptonLabel6.Values.Text");
            // 
            // kryptonLabel5
            // 
            resources.ApplyResources(kryptonLabel5, "kryptonLabel5");
            kryptonLabel5.Name = "kryptonLabel5";
            kryptonLabel5.Values.Text = resources.GetString("kryptonLabel5.Values.Text");
            // 
            // kryptonLabel4
            // 
            resources.ApplyResources(kryptonLabel4, "kryptonLabel4");
            kryptonLabel4.Name = "kryptonLabel4";
            kryptonLabel4.Values.Text = resources.GetString("kryptonLabel4.Values.Text");
            // 
            // kryptonLabel3
            // 
            resources.ApplyResources(kryptonLabel3, "kryptonLabel3");
            kryptonLabel3.Name = "kryptonLabel3";
            kryptonLabel3.Values.Text = resources.GetString("kryptonLabel3.Values.Text");
            // 
            // LicenseRequestStep1
            // 
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(kryptonHeaderGroup1);
            Name = "LicenseRequestStep1";
            NextStep = "LicenseRequestStep1b";
            resources.ApplyResources(this, "$this");
            Controls.SetChildIndex(Description, 0);
            Controls.SetChildIndex(kryptonHeaderGroup1, 0);
            ((ISupportInitialize)kryptonHeaderGroup1.Panel).EndInit();
            kryptonHeaderGroup1.Panel.ResumeLayout(false);
            kryptonHeaderGroup1.Panel.PerformLayout();
            ((ISupportInitialize)kryptonHeaderGroup1).EndInit();
            kryptonHeaderGroup1.ResumeLayout(false);
            ((ISupportInitialize)kryptonComboBox1).EndInit();
            ((ISupportInitialize)kryptonComboBoxCountry).EndInit();
            ResumeLayout(false);
        }
    }
}
