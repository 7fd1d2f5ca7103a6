/*
 * A dialog for sending a custom message to a chosen person or group by email, SMS or both, saving
 * each message through a session scope. The constructor opens the scope. Load reads recipients,
 * areas, levels and risk information through a RiskManagementDAL built on that scope, and fills
 * the combo box with one list of groups and persons. The send button checks the inputs, then calls
 * SendEmailSMSToPerson for the selected person or for each person in the selected group. The first
 * radio button takes typed text; the second takes a file path used as an HTML template, and it
 * disables SMS.
 */
namespace CalviNor.RiskManagement.UI
{
    using CalviNor.GeographicFeatures.Domain;
    using CalviNor.Generic.UI.Controls;
    using CalviNor.RiskManagement.Business;
    using CalviNor.RiskManagement.DAL;
    using CalviNor.RiskManagement.Domain;
    using CalviNor.RiskManagement.UI.Properties;
    using CalviNor.Utils;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using ComponentFactory.Krypton.Toolkit;
    using PT.FrameworkIntegration.DAL;

    /// <summary>
    /// Send notification dlg
    /// </summary>
    public class DlgSendCustomNotification : GenericDetailForm
    {
        private IRiskManagementDAL RiskManagementDAL;        
        /// <summary>
        /// After Load this holds the combo box entries: placeholder, groups header, groups, persons
        /// header, persons.
        /// </summary>
        private IList<RiskInformationRecipient> groups;
        private IList<RiskInformation> riskInformations;
        private IList<AreaAtRisk> areas;
        private IList<RiskLevel> levels;
        /// <summary>
        /// Filter passed to the area and level queries in Load.
        /// </summary>
        private RiskType.RiskTypes riskTypes;
        private KryptonHeaderGroup kryptonHeaderGroup1;
        private KryptonRichTextBox kryptonRichTextBoxMessage;
        private KryptonLabel kryptonLabel1;
        private KryptonComboBox riskInformationRecipientKryptonComboBox;
        private KryptonButton kryptonButtonSendNotification;
        private KryptonCheckBox kryptonCheckBoxSMS;
        private KryptonCheckBox kryptonCheckBoxEmail;
        private KryptonRadioButton kryptonRadioButton2;
        private KryptonRadioButton kryptonRadioButton1;
        private KryptonButton kryptonButton1;
        private KryptonTextBox kryptonTextBox1;
        private OpenFileDialog openFileDialog1;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="DlgSendCustomNotification"/> class.
        /// </summary>
        public DlgSendCustomNotification()
        {
            InitializeComponent();
            // Load's queries and every Email and SMSMessage saved later all go through this one
            // scope.
            scope = BDManagerBaseClass.Instance.NewISessionScope();
        }

        /// <summary>
        /// Handles the Load event of the DlgLevelAddOrEdit control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void DlgRiskLevelAddOrEdit_Load(object sender, EventArgs e)
        {
            ShowBtnOkCancel = false;
            IRiskManagementDAL riskManagementDAL = new RiskManagementDAL(scope);
            groups = riskManagementDAL.RiskInformationRecipient.GetAllGroups();
            IList<RiskInformationRecipient> person = riskManagementDAL.RiskInformationRecipient.GetAllPerson();
            areas = riskManagementDAL.AreaAtRisk.GetAllSortByName(riskTypes);
            levels = riskManagementDAL.RiskLevel.GetSortByNameOrder(riskTypes);
            riskInformations = riskManagementDAL.RiskInformation.GetAll();

            // Areas and levels get a leading placeholder entry at index 0, the same as the
            // recipient list.
            areas.Insert(0, new AreaAtRisk(new GeoReferenceBase(Resources.DlgSendCustomNotification_JoinGroupsAndPersons_Seleccionar)));
            levels.Insert(0, new RiskLevel(Resources.DlgSendCustomNotification_JoinGroupsAndPersons_Seleccionar, 0, null));

            // JoinGroupsAndPersons changes groups in place and returns that same list, so the
            // field and the data source are one list.
            groups = JoinGroupsAndPersons(person);

            riskInformationRecipientKryptonComboBox.DataSource = groups;
        }

        /// <summary>
        /// Joins the groups and persons.
        /// </summary>
        /// <param name="person">The person.</param>
        /// <returns></returns>
        private IList<RiskInformationRecipient> JoinGroupsAndPersons(IList<RiskInformationRecipient> person)
        {
            //Adicionar selecionar na PR
            groups.Insert(0, (new PersonGroup(Resources.DlgSendCustomNotification_JoinGroupsAndPersons_Seleccionar)));
            // Headers are PersonGroup entries, so the send handler sorts them by type and ID
            // rather than by position.
            groups.Insert(1, (new PersonGroup(Resources.DlgSendCustomNotification_JoinGroupsAndPersons____Grupos_)));

            // Example: with 3 groups and 2 persons, Count is 5 after the two inserts. The persons
            // header goes to index 5, and the persons go to 6 and 7 in DAL order.
            var i = groups.Count;
            groups.Insert(i++, (new PersonGroup(Resources.DlgSendCustomNotification_JoinGroupsAndPersons____Pessoas_)));

            foreach (RiskInformationRecipient person1 in person)
            {
                groups.Insert(i++, person1);
            }

            return groups;
        }

        /// <summary>
        /// Handles the Click event of the kryptonButtonSendNotification control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void kryptonButtonSendNotification_Click(object sender, EventArgs e)
        {
            // Checks run in order: a channel must be ticked, then the active mode needs input.
            // Only the first failing check shows a warning.
            if (!kryptonCheckBoxEmail.Checked && !kryptonCheckBoxSMS.Checked)
            {
                MessageBoxHandler.ShowWarningMessage(Resources.DlgSendCustomNotification_kryptonButtonSendNotification_Click_The_destination_must_select_Email_or_SMS_, Resources.DlgSendCustomNotification_kryptonButtonSendNotification_Click_WARNING);
            }else if (kryptonRadioButton1.Checked && string.IsNullOrEmpty(kryptonRichTextBoxMessage.Text))
            {
                // Text mode needs non-empty typed text; template mode needs a non-empty path. Only
                // emptiness is checked.
                MessageBoxHandler.ShowWarningMessage(Resources.DlgSendCustomNotification_kryptonButtonSendNotification_Click_Message_is_empty_, Resources.DlgSendCustomNotification_kryptonButtonSendNotification_Click_WARNING);
            }else if (kryptonRadioButton2.Checked && string.IsNullOrEmpty(kryptonTextBox1.Text))
            {
                MessageBoxHandler.ShowWarningMessage(Resources.DlgSendCustomNotification_kryptonButtonSendNotification_Click_Message_is_empty_, Resources.DlgSendCustomNotification_kryptonButtonSendNotification_Click_WARNING);
            }
            else
            {
                // The cast gives null when nothing is selected. Null and any PersonGroup with ID 0
                // both reach the final warning, and nothing is sent.
                var s = riskInformationRecipientKryptonComboBox.SelectedItem as RiskInformationRecipient;
                if (s is Person)
                {
                    var p = s as Person;
                    SendEmailSMSToPerson(p);
                    // The info message is shown whatever the sends returned; each email's outcome
                    // is kept only in its saved SuccessSend.
                    MessageBoxHandler.ShowInfoMessage(Resources.DlgSendCustomNotification_kryptonButtonSendNotification_Click_Messages_Sent_, Resources.DlgSendCustomNotification_kryptonButtonSendNotification_Click_Message);
                }else if (s is PersonGroup && s.ID != 0)
                {
                    var pg = s as PersonGroup;
                    // A group with no persons sends nothing but still shows the sent message.
                    foreach (Person p in pg.Persons)
                    {
                        SendEmailSMSToPerson(p);
                    }
                    MessageBoxHandler.ShowInfoMessage(Resources.DlgSendCustomNotification_kryptonButtonSendNotification_Click_Messages_Sent_, Resources.DlgSendCustomNotification_kryptonButtonSendNotification_Click_Message);
                }
                else
                {
                    MessageBoxHandler.ShowWarningMessage(
                    Resources.DlgSendCustomNotification_kryptonButtonSendNotification_Click_The_destination_must_be_selected_, Resources.DlgSendCustomNotification_kryptonButtonSendNotification_Click_WARNING);
                }
            }
        }

        /// <summary>
        /// Sends the email SMS to person.
        /// </summary>
        /// <param name="person">The person.</param>
        private void SendEmailSMSToPerson(Person person)
        {
            // Email and SMS are independent, so one person may get both.
            if (kryptonCheckBoxEmail.Checked)
            {
                if (kryptonRadioButton1.Checked)
                {
                    // Text mode sends the typed text as a plain email and saves the Email record
                    // with the send result.
                    var email = new Email(person.Email, Resources.DlgSendCustomNotification_SendEmailSMSToPerson_Mensagem,
                        kryptonRichTextBoxMessage.Text);
                    email.SuccessSend = EmailHandler.SendEmailMessage(email.Subject, email.Message, email.Address, email.Attachment, null);
                    scope.Save(email);
                }
                else
                {
                    // Template mode saves an Email whose body is the literal "HTML Message". The
                    // real mail is built from the file at the path in kryptonTextBox1 and goes out
                    // under the literal subject below, not email.Subject.
                    var email = new Email(person.Email, Resources.DlgSendCustomNotification_SendEmailSMSToPerson_Mensagem,
                        "HTML Message");
                    email.SuccessSend = EmailHandler.SendEmailMessageHTML(email.Address,
                        "Action Modulers | Operational Information", RiskManagementHandler.CreateAlternateViewFromTemplate(kryptonTextBox1.Text), null, null);
                    scope.Save(email);
                }
            }
            if (kryptonCheckBoxSMS.Checked)
            {
                // SMS always uses the typed text and is only saved, as a Critical Notification
                // stamped with the current time; no send call is made here. It can only run in
                // text mode, because leaving that mode unticks SMS.
                var s = new SMSMessage(SMSMessage.SMSMessageTypes.Notification, SMSMessage.SMSPriorityTypes.Critical, person.PhoneNumber,
                    kryptonRichTextBoxMessage.Text, DateTime.Now);
                scope.Save(s);
            }
        }

        /// <summary>
        /// Handles the Click event of the kryptonButton1 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void kryptonButton1_Click(object sender, EventArgs e)
        {
            // The path changes only when the user confirms the dialog.
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                kryptonTextBox1.Text = openFileDialog1.FileName;
            }
        }

        /// <summary>
        /// Handles the CheckedChanged event of the kryptonRadioButton1 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void kryptonRadioButton1_CheckedChanged(object sender, EventArgs e)
        {
            // Only this radio button has a handler. It runs when it is checked and when it is
            // unchecked, so it switches the controls for both modes.
            if (kryptonRadioButton1.Checked)
            {
                kryptonCheckBoxSMS.Enabled = true;
                kryptonRichTextBoxMessage.Enabled = true;
                kryptonButton1.Enabled = false;
                kryptonTextBox1.Enabled = false;
            }
            else
            {
                kryptonCheckBoxSMS.Enabled = false;
                // Unticking as well as disabling means a tick kept from text mode can't create an
                // SMS in template mode.
                kryptonCheckBoxSMS.Checked = false;
                kryptonRichTextBoxMessage.Enabled = false;
                kryptonButton1.Enabled = true;
                kryptonTextBox1.Enabled = true;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes only the designer container, then the base form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Inits the component.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(DlgSendCustomNotification));
            this.kryptonHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonCheckBoxSMS = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonCheckBoxEmail = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonButtonSendNotification = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.riskInformationRecipientKryptonComboBox = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.kryptonRichTextBoxMessage = new ComponentFactory.Krypton.Toolkit.KryptonRichTextBox();
            this.kryptonRadioButton1 = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.kryptonRadioButton2 = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.kryptonTextBox1 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonButton1 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize) (this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.pictureBoxTitleLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.kryptonHeaderGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.kryptonHeaderGroup1.Panel)).BeginInit();
            this.kryptonHeaderGroup1.Panel.SuspendLayout();
            this.kryptonHeaderGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.riskInformationRecipientKryptonComboBox)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.kryptonHeaderGroup1);
            resources.ApplyResources(this.panel1, "panel1");
            // 
            // pictureBoxTitleLogo
            // 
            this.pictureBoxTitleLogo.Image = global::CalviNor.RiskManagement.UI.Properties.Resources.RiskDisseminationStart;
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
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonButton1);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonTextBox1);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonRadioButton2);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonRadioButton1);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonRichTextBoxMessage);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonCheckBoxSMS);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonCheckBoxEmail);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonButtonSendNotification);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel1);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.riskInformationRecipientKryptonComboBox);
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup1.ValuesPrimary.Heading");
            this.kryptonHeaderGroup1.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup1.ValuesPrimary.Image")));
            // 
            // kryptonCheckBoxSMS
            // 
            this.kryptonCheckBoxSMS.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            resources.ApplyResources(this.kryptonCheckBoxSMS, "kryptonCheckBoxSMS");
            this.kryptonCheckBoxSMS.Name = "kryptonCheckBoxSMS";
            this.kryptonCheckBoxSMS.Values.Text = resources.GetString("kryptonCheckBoxSMS.Values.Text");
            // 
            // kryptonCheckBoxEmail
            // 
            this.kryptonCheckBoxEmail.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            resources.ApplyResources(this.kryptonCheckBoxEmail, "kryptonCheckBoxEmail");
            this.kryptonCheckBoxEmail.Name = "kryptonCheckBoxEmail";
            this.kryptonCheckBoxEmail.Values.Text = resources.GetString("kryptonCheckBoxEmail.Values.Text");
            // 
            // kryptonButtonSendNotification
            // 
            resources.ApplyResources(this.kryptonButtonSendNotification, "kryptonButtonSendNotification");
            this.kryptonButtonSendNotification.Name = "kryptonButtonSendNotification";
            this.kryptonButtonSendNotification.Values.Image = global::CalviNor.RiskManagement.UI.Properties.Resources.RiskDisseminationStart16;
            this.kryptonButtonSendNotification.Values.Text = resources.GetString("kryptonButtonSendNotification.Values.Text");
            this.kryptonButtonSendNotification.Click += new System.EventHandler(this.kryptonButtonSendNotification_Click);
            // 
            // kryptonLabel1
            // 
            resources.ApplyResources(this.kryptonLabel1, "kryptonLabel1");
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Values.Text = resources.GetString("kryptonLabel1.Values.Text");
            // 
            // riskInformationRecipientKryptonComboBox
            // 
            this.riskInformationRecipientKryptonComboBox.DisplayMember = "Description";
            this.riskInformationRecipientKryptonComboBox.DropDownWidth = 121;
            resources.ApplyResources(this.riskInformationRecipientKryptonComboBox, "riskInformationRecipientKryptonComboBox");
            this.riskInformationRecipientKryptonComboBox.Name = "riskInformationRecipientKryptonComboBox";
            this.riskInformationRecipientKryptonComboBox.ValueMember = "Description";
            // 
            // kryptonRichTextBoxMessage
            // 
            resources.ApplyResources(this.kryptonRichTextBoxMessage, "kryptonRichTextBoxMessage");
            this.kryptonRichTextBoxMessage.Name = "kryptonRichTextBoxMessage";
            // 
            // kryptonRadioButton1
            // 
            this.kryptonRadioButton1.Checked = true;
            resources.ApplyResources(this.kryptonRadioButton1, "kryptonRadioButton1");
            this.kryptonRadioButton1.Name = "kryptonRadioButton1";
            this.kryptonRadioButton1.Values.Text = resources.GetString("kryptonRadioButton1.Values.Text");
            this.kryptonRadioButton1.CheckedChanged += new System.EventHandler(this.kryptonRadioButton1_CheckedChanged);
            // 
            // kryptonRadioButton2
            // 
            resources.ApplyResources(this.kryptonRadioButton2, "kryptonRadioButton2");
            this.kryptonRadioButton2.Name = "kryptonRadioButton2";
            this.kryptonRadioButton2.Values.Text = resources.GetString("kryptonRadioButton2.Values.Text");
            // 
            // kryptonTextBox1
            // 
            resources.ApplyResources(this.kryptonTextBox1, "kryptonTextBox1");
            this.kryptonTextBox1.Name = "kryptonTextBox1";
            // 
            // kryptonButton1
            // 
            resources.ApplyResources(this.kryptonButton1, "kryptonButton1");
            this.kryptonButton1.Name = "kryptonButton1";
            this.kryptonButton1.Values.Text = resources.GetString("kryptonButton1.Values.Text");
            this.kryptonButton1.Click += new System.EventHandler(this.kryptonButton1_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
            // 
            // DlgSendCustomNotification
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "DlgSendCustomNotification";
            this.Load += new System.EventHandler(this.DlgRiskLevelAddOrEdit_Load);
            ((System.ComponentModel.ISupportInitialize) (this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (this.pictureBoxTitleLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.kryptonHeaderGroup1.Panel)).EndInit();
            this.kryptonHeaderGroup1.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) (this.kryptonHeaderGroup1)).EndInit();
            this.kryptonHeaderGroup1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (this.riskInformationRecipientKryptonComboBox)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
