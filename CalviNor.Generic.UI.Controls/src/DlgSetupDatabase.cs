/*
 * A Windows Forms dialog that prepares the application database one step at a time and shows each
 * step's state as "Checking...", "Done!", "Failed!" or "Skipped!" on its own label. The Start
 * handler sets the running flag, calls setupDataBase and copies the returned string into ErrorCode
 * and the status box. setupDataBase either takes a single PostgreSQL call or runs the SQL Server
 * sequence: catalog name, administrator check, server, database lookup, optional delete, create or
 * update, CLR, optional GeoSpatial, permissions and deploy. Each step returns error text, and
 * processCommand turns that text into a label state and a continue-or-stop answer. FormClosing
 * refuses to close while running is set and marks a dialog closed before any run as not executed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NHibernate;
using System.Security.Principal;
using System.Configuration;
using NHibernate.Cfg;
using NHibernate.Cfg.ConfigurationSchema;
using CalviNor.BDManager;
using ComponentFactory.Krypton.Toolkit;
using log4net;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;

namespace CalviNor.Generic.UI.Controls
{
    /// <summary>
    /// Runs the database setup steps in a fixed order on the UI thread and shows each step's state
    /// on its own label. The run stops at the first failing step, except for the permission and
    /// deploy steps, and ErrorCode ends up empty only on success.
    /// </summary>
    public class DlgSetupDatabase : Form
    {
        #region Delegated Funcions

        /// <summary>
        /// Parameterless callback for the deploy step. On the SQL Server path an exception it
        /// throws is caught, logged and shown as "Fail". On the PostgreSQL branch it reaches the
        /// outer catch and becomes the returned error code.
        /// </summary>
        public delegate void DeployDelegate();

        /// <summary>
        /// Optional. It is called only when this run created the database, after permissions are
        /// granted.
        /// </summary>
        public DeployDelegate DeployMethod { get; set; }

        #endregion Delegated Funcions

        /// <summary>
        /// Backing field for ErrorCode. It starts null and is set to "Not done" and then the run's
        /// result by the Start handler, or to "Not executed." by a close before any run.
        /// </summary>
        private string m_ErrorCode;

        /// <summary>
        /// True while a setup run is in progress (a flag, not Enabled: under Mono a form owning an open dialog reads Enabled false).
        /// </summary>
        private bool running;

        /// <summary>
        /// Error code returned by setup DataBase function
        /// </summary>
        public string ErrorCode
        {
            get
            {
                return m_ErrorCode;
            }
            // Stores any value as given. Null and empty are both read as success by the Start
            // handler's IsNullOrEmpty test.
            set
            {
                m_ErrorCode = value;
            }
        }

        /// <summary>
        /// Logger method
        /// </summary>
        private ILog logger = LogManager.GetLogger("DBInstaller");

        /// <summary>
        /// InitializeComponent does not assign this container, so it stays null and Dispose skips
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// initializes a new instance of the
        /// </summary>
        public DlgSetupDatabase()
        {
            // Creates and places the controls and wires Load, FormClosing and both button Click
            // handlers. Load and Start rely on the labels it creates.
            InitializeComponent();
        }

        /// <summary>
        /// The designer gives most step labels "Waiting to check" without dots. Clearing here makes
        /// them show the dotted text instead. The status text set here is the exact string
        /// FormClosing later compares against.
        /// </summary>
        private void DlgSetupDatabase_Load(object sender, EventArgs e)
        {
            kryptonLabelsClear();
            logger.Info("DB Installer application started");
            kryptonRichTextBox1.Text = "Ready to start";
        }

        private void kryptonButton1_Click(object sender, EventArgs e)
        {
            kryptonLabelsClear();
            kryptonRichTextBox1.Clear();
            // Set before any step runs, so a close request that DoEvents dispatches during the run
            // is cancelled by FormClosing.
            running = true;
            this.kryptonButton1.Enabled = false;
            this.kryptonButton2.Enabled = false;

            // While the steps run, ErrorCode reads "Not done". The returned value on the next line
            // replaces it, with empty meaning success.
            ErrorCode = "Not done";
            ErrorCode = setupDataBase();
            // An empty code is the only success signal; any other text is shown as the error.
            if (String.IsNullOrEmpty(ErrorCode))
                kryptonRichTextBox1.Text = "No errors\n\nInstallation with success!";
            else
                kryptonRichTextBox1.Text = ErrorCode;

            // Close stays disabled until a run has been attempted, whatever its outcome.
            this.kryptonButton2.Enabled = true;
            // Start is re-enabled so the setup can be run again. Labels and the status box are
            // reset at the top of the handler.
            this.kryptonButton1.Enabled = true;
            // Cleared last, so closing becomes possible only once both buttons are usable again.
            running = false;
        }
                                  
        /// <summary>
        /// Resets labels 0 through 10. kryptonLabelStepState2a, the delete-step label, is not in
        /// this list, so it keeps its designer text or its text from the previous run until the
        /// delete step sets it again.
        /// </summary>
        private void kryptonLabelsClear()
        {
            string waitingState = "Waiting to check...";

            kryptonLabelStepState0.Text = waitingState;
            kryptonLabelStepState1.Text = waitingState;
            kryptonLabelStepState2.Text = waitingState;
            kryptonLabelStepState3.Text = waitingState;
            kryptonLabelStepState4.Text = waitingState;
            kryptonLabelStepState5.Text = waitingState;
            kryptonLabelStepState6.Text = waitingState;
            kryptonLabelStepState7.Text = waitingState;
            kryptonLabelStepState8.Text = waitingState;
            kryptonLabelStepState9.Text = waitingState;
            kryptonLabelStepState10.Text = waitingState;
        }

        /// <summary>
        /// This function will setup the Newbusiness database
        /// </summary>
        /// <returns> error code or empty string</returns>
        private String setupDataBase()
        {
            try
            {
                // Defaults to ".\SQLEXPRESS" from the designer and is not checked here.
                // CheckForServer, MakeGeoSpatial and UpdateDataBase receive it as typed.
                String serverName = kryptonTextBoxServerName.Text;
                String dataBaseName = "";
                // On the PostgreSQL branch this is filled by the out parameter. On the SQL Server
                // path only the create branch sets it.
                Boolean dbCreated = false;

                // PostgreSQL is set up as 005 does it (DlgSetupDatabase_v2 too): the SQL Server steps below do not apply.
                if (PT.FrameworkIntegration.DAL.BDManagerBaseClass.Instance.IsPgSqlServer)
                {
                    // The delete checkbox is the only input passed. Only the create-database label
                    // reports the outcome; all other labels keep the waiting text.
                    String pgErrorCode = BDManagerBaseClassNH.SetupDataBasePgSQLServer(kryptonCheckBoxDeleteDB.Checked, out dbCreated);
                    if (!processCommand(pgErrorCode, kryptonLabelStepState3))
                        return pgErrorCode;
                    // Unlike the SQL Server path, no permission step runs here, and a deploy
                    // exception is not caught locally.
                    if (dbCreated && DeployMethod != null)
                        DeployMethod();
                    return String.Empty;
                }

                // Get the database name from the hibernate configuration
                ConnectionStringSettingsCollection connections = ConfigurationManager.ConnectionStrings;
                // If the section is missing, the "as" cast yields null and the next line throws,
                // which the outer catch reports.
                HibernateConfiguration hibernateConfig = ConfigurationManager.GetSection("hibernate-configuration") as HibernateConfiguration;
                // The catalog name comes from the NHibernate session-factory properties of that
                // configuration section, not from the connection strings collection.
                String connectionDataBaseString = hibernateConfig.SessionFactory.Properties["connection.connection_string"];
                // The match is case-sensitive. If "Initial Catalog=" is absent, IndexOf returns -1
                // and Substring throws into the outer catch.
                String rightHalfString = connectionDataBaseString.Substring(connectionDataBaseString.IndexOf(@"Initial Catalog="));
                // This is the index of the first ';' after the key, which marks the end of the
                // name.
                int catalogEnd = rightHalfString.IndexOf(";");
                if (catalogEnd < 0)
                    catalogEnd = rightHalfString.Length;
                // For example, "Data Source=.;Initial Catalog=Shop;Integrated Security=True" gives
                // rightHalfString "Initial Catalog=Shop;...", with catalogEnd 20 and a key length
                // of 16, so the name is "Shop". With no ';' the rest of the string is used.
                dataBaseName = rightHalfString.Substring("Initial Catalog=".Length, catalogEnd - "Initial Catalog=".Length);

                this.kryptonRichTextBox1.Text = "Started...";

                // Verify for administrator rights
                WindowsIdentity currentIdentity = WindowsIdentity.GetCurrent();
                // Wraps the current Windows identity so that its group membership can be tested
                // with IsInRole.
                WindowsPrincipal wp = new WindowsPrincipal(currentIdentity);

                // Runs before the administrator check, so it is called even for a user who then
                // fails that check.
                BDManagerBaseClassNH.CreateNewDataBaseStepIdentification(currentIdentity, wp);

                kryptonLabelStepState0.Text = "Checking...";
                try
                {
                    // Preset to "Failed!" so that the label shows a failure if IsInRole throws
                    // into the catch below.
                    kryptonLabelStepState0.Text = "Failed!";
                    // On Windows with User Account Control, an administrator account running
                    // without elevation normally fails this test.
                    if (!wp.IsInRole(WindowsBuiltInRole.Administrator))
                    {
                        kryptonLabelStepState0.Text = "Failed!";
                        logger.Error("Try to create database out of the administration area.");
                        // Returns before any server call. The Start handler shows this text in the
                        // status box and stores it in ErrorCode.
                        return "You don't have administrator rights.";
                    }
                    kryptonLabelStepState0.Text = "Done!";
                }
                catch (Exception ex)
                {
                    // The exception is neither logged nor shown. Only this fixed text comes back,
                    // and the label keeps the preset "Failed!".
                    return "Problem getting user administration rights"; ;
                }

                // Check for SQL Server instance name
                kryptonLabelStepState1.Text = "Checking...";
                Microsoft.SqlServer.Management.Smo.Server serverToApplyDB = null;
                // serverToApplyDB is filled by reference and used by every later server-side step.
                String errorCode = BDManagerBaseClassNH.CheckForServer(serverName, null, null, out serverToApplyDB);
                // processCommand marks the server label and returns false on any non-empty error
                // text, which ends the run here.
                if (!processCommand(errorCode, kryptonLabelStepState1))
                    return errorCode;

                // Check database name
                kryptonLabelStepState2.Text = "Checking...";

                Microsoft.SqlServer.Management.Smo.Database dataBaseToApplySetup = null;
                // A null dataBaseToApplySetup afterwards means the database does not exist. Both
                // the delete and create steps rely on that.
                errorCode = BDManagerBaseClassNH.CheckForDataBase(serverToApplyDB, dataBaseName, out dataBaseToApplySetup);
                if (!processCommand(errorCode, kryptonLabelStepState2))
                    return errorCode;

                //  Delete exisiting database
                if (dataBaseToApplySetup != null && this.kryptonCheckBoxDeleteDB.Checked)
                {
                    // Runs only when the database exists and the delete box is ticked. Its state
                    // goes to the separate kryptonLabelStepState2a.
                    errorCode = BDManagerBaseClassNH.DeleteDataBase(serverToApplyDB, dataBaseToApplySetup); ;
                    if (!processCommand(errorCode, kryptonLabelStepState2a))
                        return errorCode;
                    // Nulling the reference sends the flow into the create branch below.
                    dataBaseToApplySetup = null; // Force recreation
                }
                else
                {
                    // Also shown when the box is ticked but the database was not found, since
                    // there is nothing to delete.
                    this.kryptonLabelStepState2a.Text = "Skipped!";
                }

                // Create new database
                kryptonLabelStepState3.Text = "Checking...";
                if (dataBaseToApplySetup == null)
                {
                    kryptonRichTextBox1.Text = "Creating database.";
                    // The out parameter replaces the null reference with the new database.
                    // EnableCLR and ExecuteInitSQL receive that object.
                    errorCode = BDManagerBaseClassNH.CreateNewDataBase(serverToApplyDB, dataBaseName, out dataBaseToApplySetup);
                    if (!processCommand(errorCode, kryptonLabelStepState3))
                        return errorCode;

                    // This flag decides between the initial script and the update, and whether the
                    // deploy step runs.
                    dbCreated = true;
                }
                else
                {
                    // Reached only for a database that already existed and was not deleted in this
                    // run.
                    this.kryptonLabelStepState3.Text = "Skipped!";
                }

                // Enable CLR
                kryptonLabelStepState4.Text = "Checking...";
                kryptonRichTextBox1.Text = "Enabling CLR and Management Objects.";
                // Runs for both new and existing databases.
                errorCode = BDManagerBaseClassNH.EnableCLR(dataBaseToApplySetup);
                // A CLR failure ends the run before GeoSpatial, scripts, permissions or deploy.
                if (!processCommand(errorCode, kryptonLabelStepState4))
                    return errorCode;

                // GeoSpatial
                if (this.kryptonCheckBoxSQL2005.Checked)
                {
                    // The checkbox captioned "SQL Server 2005" decides whether this step runs.
                    // When it is unticked the step is marked skipped and the run continues.
                    kryptonLabelStepState5.Text = "Checking...";
                    kryptonRichTextBox1.Text = "Applying GeoSpatial to database.";
                    // Takes the server and database names rather than the SMO objects obtained
                    // above.
                    errorCode = BDManagerBaseClassNH.MakeGeoSpatial(serverName, dataBaseName);
                    if (!processCommand(errorCode, kryptonLabelStepState5))
                        return errorCode;
                }
                else
                    kryptonLabelStepState5.Text = "Skipped!";

                // If data base was created then add initial script
                kryptonLabelStepState6.Text = "Checking...";
                // A database created in this run gets the generated initial script; an existing
                // one gets UpdateDataBase instead, never both.
                if (dbCreated)
                {
                    kryptonRichTextBox1.Text = "Generating Script.";
                    // Generation and execution are separate steps with separate labels. A
                    // generation failure stops the run before execution starts.
                    errorCode = BDManagerBaseClassNH.CreateInitSQL();
                    if (!processCommand(errorCode, kryptonLabelStepState6))
                        return errorCode;

                    kryptonLabelStepState7.Text = "Checking...";
                    kryptonRichTextBox1.Text = "Executing Script.";
                    // Runs against the database object returned by CreateNewDataBase above.
                    errorCode = BDManagerBaseClassNH.ExecuteInitSQL(dataBaseToApplySetup);
                    if (!processCommand(errorCode, kryptonLabelStepState7))
                        return errorCode;

                    // The update label is skipped because a freshly scripted database is not
                    // updated in the same run.
                    this.kryptonLabelStepState8.Text = "Skipped!";
                }
                else
                {
                    kryptonLabelStepState6.Text = "Skipped!";
                    kryptonLabelStepState7.Text = "Skipped!";
                    kryptonLabelStepState8.Text = "Checking...";
                    // Like MakeGeoSpatial, this takes the server and database names rather than
                    // the SMO objects.
                    errorCode = BDManagerBaseClassNH.UpdateDataBase(serverName, dataBaseName);
                    if (!processCommand(errorCode, kryptonLabelStepState8))
                        return errorCode;
                }

                // Grant permissions
                kryptonLabelStepState9.Text = "Checking...";
                kryptonRichTextBox1.Text = "Granting permissions.";
                // The argument order here is database name first, then server object, unlike the
                // other server-side calls.
                errorCode = BDManagerBaseClassNH.GrantPermissions(dataBaseName, serverToApplyDB);
                // The result is ignored, so a permission failure never stops the run.
                processCommand(errorCode, kryptonLabelStepState9);
                // Both labels are "Skipped!" only on the existing-database path. There, a
                // permission failure is relabelled "Checked!" instead of being shown as failed.
                if (kryptonLabelStepState3.Text == "Skipped!" && kryptonLabelStepState7.Text == "Skipped!" && kryptonLabelStepState9.Text == "Failed!")
                    kryptonLabelStepState9.Text = "Checked!";

                // Single database actions
                kryptonLabelStepState10.Text = "Checking...";
                // Deploy is tied to dbCreated, so an existing database that was kept is never
                // redeployed from here.
                if (dbCreated)
                {
                    // Perform Initial delegated deploy
                    kryptonRichTextBox1.Text = "Deploying application";
                    // A failing deploy is logged and marked "Fail" but does not stop the run,
                    // which still returns an empty code and reports success.
                    if (DeployMethod != null)
                    {
                        try
                        {
                            DeployMethod();
                            kryptonLabelStepState10.Text = "Done!";
                        }
                        catch (Exception ex)
                        {
                            logger.Error("Deploying database", ex);
                            // "Fail" differs from the "Failed!" text that processCommand and the
                            // permission relabel check use.
                            kryptonLabelStepState10.Text = "Fail";
                        }
                    }
                    else
                        kryptonLabelStepState10.Text = "Skipped!";
                }
                else
                {
                    kryptonLabelStepState10.Text = "Skipped!";
                }

                // The Start handler overwrites this text with its own success message once the
                // empty code comes back.
                kryptonRichTextBox1.Text = "Complete with sucess.";

                return String.Empty;
            }
            catch (Exception ex)
            {

                // Any exception from any step lands here. The full exception text becomes the
                // error code shown in the status box.
                MessageBox.Show("Error.\n" + ex.ToString());

                kryptonRichTextBox1.Text = "Stopped.";
                // The Start handler then replaces "Stopped." with this returned text. The user
                // sees the message box first, then the error in the status box.
                return "Error:\n \n" + ex.ToString();
            }
        }

        /// <summary>
        /// This function will set the visual state of the check
        /// </summary>
        /// <param name="errorCode">Error empty if no errors occurred or has the error message</param>
        /// <param name="label">Visual step</param>
        /// <returns></returns>
        private Boolean processCommand(String errorCode, KryptonLabel label)
        {
            // Null is treated like empty, so a step that returns null counts as done.
            if (!String.IsNullOrEmpty(errorCode))
            {
                label.Text = "Failed!";
                // The whole setup runs on the UI thread, so this pumps messages to repaint the
                // label between steps. Other queued input is also handled at this point; Start and
                // Close are disabled during a run, and closing the window is refused until it ends.
                Application.DoEvents();
                return false;
            }
            else
            {
                // Text checks elsewhere, such as the permission relabel, compare against these
                // exact strings.
                label.Text = "Done!";
                Application.DoEvents();
                return true;
            }
        }

        /// <summary>
        /// Close goes through FormClosing, which refuses it only while a run is in progress.
        /// </summary>
        private void kryptonButton2_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Handles every close route, including the window's close box, not just the Close button.
        /// </summary>
        private void DlgSetupDatabase_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A run in progress is not closed under it.
            if (running)
            {
                // Cancelling keeps the form open, and the run's later label and ErrorCode writes
                // still have their controls.
                e.Cancel = true;
                return;
            }

            // This depends on the exact text set in Load. Closing before any run sets a non-empty
            // code, so the caller does not read a never-run dialog as success.
            if (this.kryptonRichTextBox1.Text == "Ready to start")
                ErrorCode = "Not executed.";
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container when it is present, then lets the base form dispose
            // the controls it owns.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Step labels pair by row, not by number: y 142 admin rights with
        /// StepState0, 168 server with 1, 194 check database with 2, 220 delete with 2a, 246 create
        /// with 3, 272 CLR with 4, 298 GeoSpatial with 5, 324 generate with 6, 350 execute with 7,
        /// 376 update with 8, 402 permissions with 9, 428 deploy with 10.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgSetupDatabase));
            this.kryptonHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonLabelStepState2a = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabelStep1a = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonCheckBoxDeleteDB = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonCheckBoxSQL2005 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonRichTextBox1 = new ComponentFactory.Krypton.Toolkit.KryptonRichTextBox();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabelStepState10 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabelStepState9 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonButton2 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonLabelStep7 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabelStepState8 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabelStep6 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabelStepState7 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabelStep5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabelStepState6 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabelStep4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabelStepState5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabelStepState1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabelStep05 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonTextBoxServerName = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabelStep2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabelStepState3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabelStep3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabelStepState4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabelStep1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabelStepState2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabelStepState0 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabelStep0 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonButton1 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).BeginInit();
            this.kryptonHeaderGroup1.Panel.SuspendLayout();
            this.kryptonHeaderGroup1.SuspendLayout();
            this.SuspendLayout();

            // 
            // kryptonHeaderGroup1
            // 
            this.kryptonHeaderGroup1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonHeaderGroup1.Location = new System.Drawing.Point(0, 0);
            this.kryptonHeaderGroup1.Name = "kryptonHeaderGroup1";
            // 
            // kryptonHeaderGroup1.Panel
            // 
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabelStepState2a);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabelStep1a);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonCheckBoxDeleteDB);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonCheckBoxSQL2005);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel4);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonRichTextBox1);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel3);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabelStepState10);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel2);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabelStepState9);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonButton2);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabelStep7);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabelStepState8);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabelStep6);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabelStepState7);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabelStep5);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabelStepState6);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabelStep4);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabelStepState5);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabelStepState1);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabelStep05);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonTextBoxServerName);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel1);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabelStep2);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabelStepState3);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabelStep3);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabelStepState4);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabelStep1);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabelStepState2);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabelStepState0);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabelStep0);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonButton1);
            this.kryptonHeaderGroup1.Size = new System.Drawing.Size(560, 560);
            this.kryptonHeaderGroup1.TabIndex = 1;
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = "Database Setup";
            this.kryptonHeaderGroup1.ValuesPrimary.Image = global::CalviNor.Generic.UI.Controls.Properties.Resources.DBreset;
            this.kryptonHeaderGroup1.ValuesSecondary.Heading = "This tool will check and setup the database";
            // 
            // kryptonLabelStepState2a
            // 
            this.kryptonLabelStepState2a.Location = new System.Drawing.Point(157, 220);
            this.kryptonLabelStepState2a.Name = "kryptonLabelStepState2a";
            this.kryptonLabelStepState2a.Size = new System.Drawing.Size(102, 20);
            this.kryptonLabelStepState2a.TabIndex = 31;
            this.kryptonLabelStepState2a.Values.Text = "Waiting to check";
            // 
            // kryptonLabelStep1a
            // 
            this.kryptonLabelStep1a.Location = new System.Drawing.Point(24, 220);
            this.kryptonLabelStep1a.Name = "kryptonLabelStep1a";
            this.kryptonLabelStep1a.Size = new System.Drawing.Size(101, 20);
            this.kryptonLabelStep1a.TabIndex = 30;
            this.kryptonLabelStep1a.Values.Text = "Delete database:";
            // 
            // kryptonCheckBoxDeleteDB
            // 
            this.kryptonCheckBoxDeleteDB.Location = new System.Drawing.Point(30, 65);
            this.kryptonCheckBoxDeleteDB.Name = "kryptonCheckBoxDeleteDB";
            this.kryptonCheckBoxDeleteDB.Size = new System.Drawing.Size(158, 20);
            this.kryptonCheckBoxDeleteDB.TabIndex = 29;
            this.kryptonCheckBoxDeleteDB.Values.Text = "Delete Existing Database";
            // 
            // kryptonCheckBoxSQL2005
            // 
            this.kryptonCheckBoxSQL2005.Location = new System.Drawing.Point(30, 39);
            this.kryptonCheckBoxSQL2005.Name = "kryptonCheckBoxSQL2005";
            this.kryptonCheckBoxSQL2005.Size = new System.Drawing.Size(113, 20);
            this.kryptonCheckBoxSQL2005.TabIndex = 28;
            this.kryptonCheckBoxSQL2005.Values.Text = "SQL Server 2005";
            // 
            // kryptonLabel4
            // 
            this.kryptonLabel4.Location = new System.Drawing.Point(310, 116);
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Size = new System.Drawing.Size(47, 20);
            this.kryptonLabel4.TabIndex = 27;
            this.kryptonLabel4.Values.Text = "Status:";
            // 
            // kryptonRichTextBox1
            // 
            this.kryptonRichTextBox1.Location = new System.Drawing.Point(310, 142);
            this.kryptonRichTextBox1.Name = "kryptonRichTextBox1";
            this.kryptonRichTextBox1.ReadOnly = true;
            this.kryptonRichTextBox1.Size = new System.Drawing.Size(241, 306);
            this.kryptonRichTextBox1.TabIndex = 26;
            this.kryptonRichTextBox1.Text = "";
            // 
            // kryptonLabel3
            // 
            this.kryptonLabel3.Location = new System.Drawing.Point(26, 428);
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Size = new System.Drawing.Size(85, 20);
            this.kryptonLabel3.TabIndex = 25;
            this.kryptonLabel3.Values.Text = "Initial Deploy:";
            // 
            // kryptonLabelStepState10
            // 
            this.kryptonLabelStepState10.Location = new System.Drawing.Point(158, 428);
            this.kryptonLabelStepState10.Name = "kryptonLabelStepState10";
            this.kryptonLabelStepState10.Size = new System.Drawing.Size(102, 20);
            this.kryptonLabelStepState10.TabIndex = 24;
            this.kryptonLabelStepState10.Values.Text = "Waiting to check";
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.Location = new System.Drawing.Point(26, 402);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Size = new System.Drawing.Size(77, 20);
            this.kryptonLabel2.TabIndex = 23;
            this.kryptonLabel2.Values.Text = "Permissions:";
            // 
            // kryptonLabelStepState9
            // 
            this.kryptonLabelStepState9.Location = new System.Drawing.Point(159, 402);
            this.kryptonLabelStepState9.Name = "kryptonLabelStepState9";
            this.kryptonLabelStepState9.Size = new System.Drawing.Size(102, 20);
            this.kryptonLabelStepState9.TabIndex = 22;
            this.kryptonLabelStepState9.Values.Text = "Waiting to check";
            // 
            // kryptonButton2
            // 
            this.kryptonButton2.Enabled = false;
            this.kryptonButton2.Location = new System.Drawing.Point(461, 454);
            this.kryptonButton2.Name = "kryptonButton2";
            this.kryptonButton2.Size = new System.Drawing.Size(90, 25);
            this.kryptonButton2.TabIndex = 21;
            this.kryptonButton2.Values.Image = global::CalviNor.Generic.UI.Controls.Properties.Resources.btn_close;
            this.kryptonButton2.Values.Text = "Close";
            this.kryptonButton2.Click += new System.EventHandler(this.kryptonButton2_Click);
            // 
            // kryptonLabelStep7
            // 
            this.kryptonLabelStep7.Location = new System.Drawing.Point(25, 376);
            this.kryptonLabelStep7.Name = "kryptonLabelStep7";
            this.kryptonLabelStep7.Size = new System.Drawing.Size(107, 20);
            this.kryptonLabelStep7.TabIndex = 20;
            this.kryptonLabelStep7.Values.Text = "Update Database:";
            // 
            // kryptonLabelStepState8
            // 
            this.kryptonLabelStepState8.Location = new System.Drawing.Point(158, 376);
            this.kryptonLabelStepState8.Name = "kryptonLabelStepState8";
            this.kryptonLabelStepState8.Size = new System.Drawing.Size(102, 20);
            this.kryptonLabelStepState8.TabIndex = 19;
            this.kryptonLabelStepState8.Values.Text = "Waiting to check";
            // 
            // kryptonLabelStep6
            // 
            this.kryptonLabelStep6.Location = new System.Drawing.Point(25, 350);
            this.kryptonLabelStep6.Name = "kryptonLabelStep6";
            this.kryptonLabelStep6.Size = new System.Drawing.Size(99, 20);
            this.kryptonLabelStep6.TabIndex = 18;
            this.kryptonLabelStep6.Values.Text = "Executing script:";
            // 
            // kryptonLabelStepState7
            // 
            this.kryptonLabelStepState7.Location = new System.Drawing.Point(158, 350);
            this.kryptonLabelStepState7.Name = "kryptonLabelStepState7";
            this.kryptonLabelStepState7.Size = new System.Drawing.Size(102, 20);
            this.kryptonLabelStepState7.TabIndex = 17;
            this.kryptonLabelStepState7.Values.Text = "Waiting to check";
            // 
            // kryptonLabelStep5
            // 
            this.kryptonLabelStep5.Location = new System.Drawing.Point(25, 324);
            this.kryptonLabelStep5.Name = "kryptonLabelStep5";
            this.kryptonLabelStep5.Size = new System.Drawing.Size(107, 20);
            this.kryptonLabelStep5.TabIndex = 16;
            this.kryptonLabelStep5.Values.Text = "Generating script:";
            // 
            // kryptonLabelStepState6
            // 
            this.kryptonLabelStepState6.Location = new System.Drawing.Point(158, 324);
            this.kryptonLabelStepState6.Name = "kryptonLabelStepState6";
            this.kryptonLabelStepState6.Size = new System.Drawing.Size(102, 20);
            this.kryptonLabelStepState6.TabIndex = 15;
            this.kryptonLabelStepState6.Values.Text = "Waiting to check";
            // 
            // kryptonLabelStep4
            // 
            this.kryptonLabelStep4.Location = new System.Drawing.Point(25, 298);
            this.kryptonLabelStep4.Name = "kryptonLabelStep4";
            this.kryptonLabelStep4.Size = new System.Drawing.Size(112, 20);
            this.kryptonLabelStep4.TabIndex = 14;
            this.kryptonLabelStep4.Values.Text = "Enable GeoSpatial:";
            // 
            // kryptonLabelStepState5
            // 
            this.kryptonLabelStepState5.Location = new System.Drawing.Point(158, 298);
            this.kryptonLabelStepState5.Name = "kryptonLabelStepState5";
            this.kryptonLabelStepState5.Size = new System.Drawing.Size(102, 20);
            this.kryptonLabelStepState5.TabIndex = 13;
            this.kryptonLabelStepState5.Values.Text = "Waiting to check";
            // 
            // kryptonLabelStepState1
            // 
            this.kryptonLabelStepState1.Location = new System.Drawing.Point(157, 168);
            this.kryptonLabelStepState1.Name = "kryptonLabelStepState1";
            this.kryptonLabelStepState1.Size = new System.Drawing.Size(102, 20);
            this.kryptonLabelStepState1.TabIndex = 12;
            this.kryptonLabelStepState1.Values.Text = "Waiting to check";
            // 
            // kryptonLabelStep05
            // 
            this.kryptonLabelStep05.Location = new System.Drawing.Point(24, 168);
            this.kryptonLabelStep05.Name = "kryptonLabelStep05";
            this.kryptonLabelStep05.Size = new System.Drawing.Size(80, 20);
            this.kryptonLabelStep05.TabIndex = 11;
            this.kryptonLabelStep05.Values.Text = "Server exists:";
            // 
            // kryptonTextBoxServerName
            // 
            this.kryptonTextBoxServerName.Location = new System.Drawing.Point(157, 13);
            this.kryptonTextBoxServerName.Name = "kryptonTextBoxServerName";
            this.kryptonTextBoxServerName.Size = new System.Drawing.Size(137, 20);
            this.kryptonTextBoxServerName.TabIndex = 10;
            this.kryptonTextBoxServerName.Text = ".\\SQLEXPRESS";
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Location = new System.Drawing.Point(25, 13);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new System.Drawing.Size(83, 20);
            this.kryptonLabel1.TabIndex = 9;
            this.kryptonLabel1.Values.Text = "Server Name:";
            // 
            // kryptonLabelStep2
            // 
            this.kryptonLabelStep2.Location = new System.Drawing.Point(25, 246);
            this.kryptonLabelStep2.Name = "kryptonLabelStep2";
            this.kryptonLabelStep2.Size = new System.Drawing.Size(101, 20);
            this.kryptonLabelStep2.TabIndex = 8;
            this.kryptonLabelStep2.Values.Text = "Create database:";
            // 
            // kryptonLabelStepState3
            // 
            this.kryptonLabelStepState3.Location = new System.Drawing.Point(158, 246);
            this.kryptonLabelStepState3.Name = "kryptonLabelStepState3";
            this.kryptonLabelStepState3.Size = new System.Drawing.Size(102, 20);
            this.kryptonLabelStepState3.TabIndex = 7;
            this.kryptonLabelStepState3.Values.Text = "Waiting to check";
            // 
            // kryptonLabelStep3
            // 
            this.kryptonLabelStep3.Location = new System.Drawing.Point(25, 272);
            this.kryptonLabelStep3.Name = "kryptonLabelStep3";
            this.kryptonLabelStep3.Size = new System.Drawing.Size(74, 20);
            this.kryptonLabelStep3.TabIndex = 6;
            this.kryptonLabelStep3.Values.Text = "Enable CLR:";
            // 
            // kryptonLabelStepState4
            // 
            this.kryptonLabelStepState4.Location = new System.Drawing.Point(158, 272);
            this.kryptonLabelStepState4.Name = "kryptonLabelStepState4";
            this.kryptonLabelStepState4.Size = new System.Drawing.Size(102, 20);
            this.kryptonLabelStepState4.TabIndex = 5;
            this.kryptonLabelStepState4.Values.Text = "Waiting to check";
            // 
            // kryptonLabelStep1
            // 
            this.kryptonLabelStep1.Location = new System.Drawing.Point(24, 194);
            this.kryptonLabelStep1.Name = "kryptonLabelStep1";
            this.kryptonLabelStep1.Size = new System.Drawing.Size(118, 20);
            this.kryptonLabelStep1.TabIndex = 4;
            this.kryptonLabelStep1.Values.Text = "Check for database:";
            // 
            // kryptonLabelStepState2
            // 
            this.kryptonLabelStepState2.Location = new System.Drawing.Point(157, 194);
            this.kryptonLabelStepState2.Name = "kryptonLabelStepState2";
            this.kryptonLabelStepState2.Size = new System.Drawing.Size(102, 20);
            this.kryptonLabelStepState2.TabIndex = 3;
            this.kryptonLabelStepState2.Values.Text = "Waiting to check";
            // 
            // kryptonLabelStepState0
            // 
            this.kryptonLabelStepState0.Location = new System.Drawing.Point(157, 142);
            this.kryptonLabelStepState0.Name = "kryptonLabelStepState0";
            this.kryptonLabelStepState0.Size = new System.Drawing.Size(110, 20);
            this.kryptonLabelStepState0.TabIndex = 2;
            this.kryptonLabelStepState0.Values.Text = "Waiting to check...";
            // 
            // kryptonLabelStep0
            // 
            this.kryptonLabelStep0.Location = new System.Drawing.Point(24, 142);
            this.kryptonLabelStep0.Name = "kryptonLabelStep0";
            this.kryptonLabelStep0.Size = new System.Drawing.Size(125, 20);
            this.kryptonLabelStep0.TabIndex = 1;
            this.kryptonLabelStep0.Values.Text = "Administrator Rights:";
            // 
            // kryptonButton1
            // 
            this.kryptonButton1.Location = new System.Drawing.Point(25, 91);
            this.kryptonButton1.Name = "kryptonButton1";
            this.kryptonButton1.Size = new System.Drawing.Size(90, 25);
            this.kryptonButton1.TabIndex = 0;
            this.kryptonButton1.Values.Image = global::CalviNor.Generic.UI.Controls.Properties.Resources.btn_generate;
            this.kryptonButton1.Values.Text = "Start";
            this.kryptonButton1.Click += new System.EventHandler(this.kryptonButton1_Click);
            // 
            // DlgSetupDatabase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(560, 560);
            this.Controls.Add(this.kryptonHeaderGroup1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DlgSetupDatabase";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Database";
            this.Load += new System.EventHandler(this.DlgSetupDatabase_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DlgSetupDatabase_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).EndInit();
            this.kryptonHeaderGroup1.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).EndInit();
            this.kryptonHeaderGroup1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Caption labels and state labels are numbered differently. For example, kryptonLabelStep2
        /// captions the row of kryptonLabelStepState3, so match rows by Location.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelStep2;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelStepState3;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelStep3;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelStepState4;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelStep1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelStepState2;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelStepState0;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelStep0;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxServerName;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelStepState1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelStep05;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelStep7;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelStepState8;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelStep6;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelStepState7;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelStep5;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelStepState6;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelStep4;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelStepState5;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton2;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelStepState10;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelStepState9;
        private ComponentFactory.Krypton.Toolkit.KryptonRichTextBox kryptonRichTextBox1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel4;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton1;
        /// <summary>
        /// Its Checked state gates the GeoSpatial step in setupDataBase.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox kryptonCheckBoxSQL2005;
        /// <summary>
        /// Its Checked state selects deletion on the SQL Server path and is passed to the
        /// PostgreSQL setup call.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox kryptonCheckBoxDeleteDB;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelStepState2a;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelStep1a;
    }
}
