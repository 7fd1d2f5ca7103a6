/*
 * Runs a database setup from one button and keeps the outcome in a public string. A click calls
 * setupDataBase, which chooses the SQL Server, PostgreSQL or SQLite routine from the flags on
 * BDManagerBaseClass.Instance and passes the delete checkbox's state. If that routine returns no
 * error text and reports that it installed the database, the optional DeployMethod delegate runs.
 * The resulting text goes into ErrorCode and the read-only rich text box. On closing, the box's
 * text tells whether a run ever happened.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CalviNor.Generic.UI.Controls.Properties;
using ComponentFactory.Krypton.Toolkit;
using Common.Logging;
using PT.FrameworkIntegration.DAL;


namespace CalviNor.Generic.UI.Controls
{
    /// <summary>
    /// Dialog that creates or resets the database, optionally deploys, and keeps the outcome in
    /// ErrorCode.
    /// </summary>
    public class DlgSetupDatabase_v2 : GenericForm
    {
        /// <summary>
        /// The deploy step takes no arguments and returns nothing, so it can only report failure by
        /// throwing; setupDataBase catches that and turns it into error text.
        /// </summary>
        public delegate void DeployDelegate();

        private KryptonHeaderGroup kryptonHeaderGroup1;
        private KryptonRichTextBox kryptonRichTextBox1;
        private KryptonLabel kryptonLabel4;
        private KryptonButton kryptonButton1;
        private KryptonCheckBox kryptonCheckBoxDeleteDB;
        private KryptonLabel kryptonLabel2;

        /// <summary>
        /// Holds no components here, so it stays null; Dispose checks for null before using it.
        /// </summary>
        private IContainer components = null;

        private ILog logger = LogManager.GetLogger(typeof(DlgSetupDatabase_v2));

        private CalviNorApplications applicationType;
        public CalviNorApplications ApplicationType
        {
            get { return applicationType; }
            set { applicationType = value; }
        }

        /// <summary>
        /// Optional: when null, a successful setup ends without a deploy step.
        /// </summary>
        private DeployDelegate deployMethod;
        public DeployDelegate DeployMethod
        {
            get { return deployMethod; }
            set { deployMethod = value; }
        }

        /// <summary>
        /// Null until the button is clicked or the form closes. It becomes the empty string on
        /// success or error text on failure. If the form closes without a click, it becomes the
        /// not-executed text.
        /// </summary>
        private string errorCode;
        public string ErrorCode
        {
            get { return errorCode; }
            set { errorCode = value; }
        }

        /// <summary>
        /// The application type is read only in the Load handler, so setting it after the form is
        /// shown does not change the checkbox.
        /// </summary>
        public DlgSetupDatabase_v2(CalviNorApplications applicationType)
        {
            InitializeComponent();
            CreateScope = false;
            ShowBtnOkCancel = false;

            ApplicationType = applicationType;
        }

        /// <summary>
        /// The ready text set here is the exact string the FormClosing handler compares against.
        /// </summary>
        private void DlgSetupDatabase_Load(object sender, EventArgs e)
        {
            logger.Info("DB Installer application started");
            kryptonRichTextBox1.Text = Resources.DlgSetupDatabase_v2_DlgSetupDatabase_Load_Ready_to_start;
            // For MohidStudio the delete option is hidden, so the user cannot change it.
            if (ApplicationType == CalviNorApplications.MohidStudio)
                kryptonCheckBoxDeleteDB.Visible = false;
        }

        private void kryptonButton1_Click(object sender, EventArgs e)
        {
            kryptonRichTextBox1.Clear();
            ErrorCode = Resources.DlgSetupDatabase_v2_kryptonButton1_Click_Not_done;
            kryptonRichTextBox1.Text = Resources.DlgSetupDatabase_v2_kryptonButton1_Click_Database_setup_will_start__This_process_can_take_some_minutes__Please_be_pacient_;

            // An empty result means success; anything else is shown as the error.
            ErrorCode = setupDataBase();
            // Both null and empty count as success, matching setupDataBase's String.Empty return.
            if (string.IsNullOrEmpty(ErrorCode))
                kryptonRichTextBox1.Text = Resources.DlgSetupDatabase_v2_kryptonButton1_Click_1;
            else
                kryptonRichTextBox1.Text = ErrorCode;
        }

        /// <summary>
        /// Returns an empty string on success, the setup's error text when it fails, or "Error:"
        /// followed by the exception's full text when the database setup or the deployment throws.
        /// </summary>
        private string setupDataBase()
        {
            bool installResult;
            string setupError;
            try
            {
                // Use the right manager
                if (BDManagerBaseClass.Instance.IsSqlServer)
                {
                    // installResult is filled by the called routine; it is read only after that
                    // routine returns no error text.
                    setupError = CalviNor.BDManager.BDManagerBaseClassNH.SetupDataBaseSQLServer(kryptonCheckBoxDeleteDB.Checked, out installResult);
                }
                else if (BDManagerBaseClass.Instance.IsPgSqlServer)
                {
                    setupError = CalviNor.BDManager.BDManagerBaseClassNH.SetupDataBasePgSQLServer(kryptonCheckBoxDeleteDB.Checked, out installResult);
                }
                else
                {
                    // Any connection that is neither SQL Server nor PostgreSQL is treated as
                    // SQLite.
                    setupError = CalviNor.BDManager.BDManagerBaseClassNH.SetupDataBaseSQLite(kryptonCheckBoxDeleteDB.Checked, out installResult);
                }

                // The setup reports a failure in the text it returns; installResult only tells
                // whether it created the database.
                if (!string.IsNullOrEmpty(setupError))
                    return setupError;

                // If the installation succeed then call the deploying delegate
                if (installResult && DeployMethod != null)
                {
                    // Deployment runs only after the setup reports success and a delegate has been
                    // assigned.
                    kryptonRichTextBox1.Text = Resources.DlgSetupDatabase_v2_setupDataBase_Deploying_application;
                    try
                    {
                        DeployMethod();
                    }
                    catch (Exception ex)
                    {
                        // A deploy failure is logged and returned as the setup's error.
                        logger.Error("Deploying database",ex);
                        // Concatenating the exception uses its ToString, so the text carries the
                        // type, message and stack trace. Returning here means the outer catch
                        // never sees deploy failures.
                        return "Error:\n \n" + ex;
                    }
                }
            }
            catch (Exception sEx)
            {
                // Catches failures from reading the Instance flags or from the setup routines.
                // Unlike deploy failures, these are returned without being logged.
                return "Error:\n \n" + sEx;
            }
            // Reached when the setup reported no error, with or without a deploy. When
            // installResult is false, no deploy runs and success is still returned.
            return String.Empty;
        }

        private void DlgSetupDatabase_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The box still holds the ready text only if the setup button was never clicked, so
            // closing then marks the run as not executed. Any click replaces that text, leaving
            // ErrorCode as the setup result.
            if (kryptonRichTextBox1.Text == Resources.DlgSetupDatabase_v2_DlgSetupDatabase_Load_Ready_to_start)
                ErrorCode = Resources.DlgSetupDatabase_v2_DlgSetupDatabase_FormClosing_Not_executed_;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires the Click, FormClosing and Load handlers, so renaming any handler means updating
        /// these lines. Most sizes, texts and positions come from the form's resources through
        /// ApplyResources.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DlgSetupDatabase_v2));
            this.kryptonHeaderGroup1 = new KryptonHeaderGroup();
            this.kryptonLabel2 = new KryptonLabel();
            this.kryptonCheckBoxDeleteDB = new KryptonCheckBox();
            this.kryptonLabel4 = new KryptonLabel();
            this.kryptonRichTextBox1 = new KryptonRichTextBox();
            this.kryptonButton1 = new KryptonButton();
            ((ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.pictureBoxTitleLogo)).BeginInit();
            ((ISupportInitialize)(this.kryptonHeaderGroup1)).BeginInit();
            ((ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).BeginInit();
            this.kryptonHeaderGroup1.Panel.SuspendLayout();
            this.kryptonHeaderGroup1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.kryptonHeaderGroup1);
            resources.ApplyResources(this.panel1, "panel1");
            // 
            // pictureBoxTitleLogo
            // 
            this.pictureBoxTitleLogo.Image = Resources.DBreset;
            // 
            // kryptonHeaderGroup1
            // 
            resources.ApplyResources(this.kryptonHeaderGroup1, "kryptonHeaderGroup1");
            this.kryptonHeaderGroup1.HeaderStylePrimary = HeaderStyle.Secondary;
            this.kryptonHeaderGroup1.Name = "kryptonHeaderGroup1";
            // 
            // kryptonHeaderGroup1.Panel
            // 
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel2);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonCheckBoxDeleteDB);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel4);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonRichTextBox1);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonButton1);
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup1.ValuesPrimary.Heading");
            this.kryptonHeaderGroup1.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup1.ValuesPrimary.Image")));
            this.kryptonHeaderGroup1.ValuesSecondary.Heading = resources.GetString("kryptonHeaderGroup1.ValuesSecondary.Heading");
            // 
            // kryptonLabel2
            // 
            resources.ApplyResources(this.kryptonLabel2, "kryptonLabel2");
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Values.Text = resources.GetString("kryptonLabel2.Values.Text");
            // 
            // kryptonCheckBoxDeleteDB
            // 
            this.kryptonCheckBoxDeleteDB.LabelStyle = LabelStyle.NormalControl;
            resources.ApplyResources(this.kryptonCheckBoxDeleteDB, "kryptonCheckBoxDeleteDB");
            this.kryptonCheckBoxDeleteDB.Name = "kryptonCheckBoxDeleteDB";
            this.kryptonCheckBoxDeleteDB.Values.Text = resources.GetString("kryptonCheckBoxDeleteDB.Values.Text");
            // 
            // kryptonLabel4
            // 
            resources.ApplyResources(this.kryptonLabel4, "kryptonLabel4");
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Values.Text = resources.GetString("kryptonLabel4.Values.Text");
            // 
            // kryptonRichTextBox1
            // 
            resources.ApplyResources(this.kryptonRichTextBox1, "kryptonRichTextBox1");
            this.kryptonRichTextBox1.Name = "kryptonRichTextBox1";
            this.kryptonRichTextBox1.ReadOnly = true;
            // 
            // kryptonButton1
            // 
            resources.ApplyResources(this.kryptonButton1, "kryptonButton1");
            this.kryptonButton1.Name = "kryptonButton1";
            this.kryptonButton1.Values.Image = Resources.btn_generate;
            this.kryptonButton1.Values.Text = resources.GetString("kryptonButton1.Values.Text");
            this.kryptonButton1.Click += new EventHandler(this.kryptonButton1_Click);
            // 
            // DlgSetupDatabase_v2
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Name = "DlgSetupDatabase_v2";
            this.FormClosing += new FormClosingEventHandler(this.DlgSetupDatabase_FormClosing);
            this.Load += new EventHandler(this.DlgSetupDatabase_Load);
            ((ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            ((ISupportInitialize)(this.pictureBoxTitleLogo)).EndInit();
            ((ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).EndInit();
            this.kryptonHeaderGroup1.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup1.Panel.PerformLayout();
            ((ISupportInitialize)(this.kryptonHeaderGroup1)).EndInit();
            this.kryptonHeaderGroup1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
