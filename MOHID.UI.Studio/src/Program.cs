/*
 * Starts the desktop application and handles its crashes. Main hooks two global exception handlers
 * and repairs folder write permissions through UpdateACL. It then sets culture and number
 * formatting, loads a Ninject kernel, stops if another copy is running, seeds the license's
 * last-used day, styles the UI, optionally asks for a database and runs MainForm2. Startup sits in
 * two try blocks, so a failure in the configuration step is logged as fatal while the styling step
 * and the main form still run. Both crash handlers turn the exception into text and pass it to
 * SendCrashReport, which ends the process in both of its branches.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.Reflection;
using System.IO;
using System.Linq;
using System.IO.Compression;
using System.Threading;

using PT.FrameworkIntegration.DAL;

using CalviNor.Generic.UI.Controls;
using MOHID.Studio.UI;
using MOHID.Studio.Configuration;
using Ninject.Parameters;
using CalviNor.LicenseManager;
using Qios.DevSuite.Components;
using GeoAPI;
using CalviNor.Server.RestAPIClient;
using System.Globalization;
using SharpMap.Layers;

namespace MOHID.UI.Studio
{
    static class Program
    {
        /// <summary>
        /// Shared by Main, the crash handlers and UpdateACL, and null until one of them creates it,
        /// so the report-off branch of SendCrashReport checks it before use.
        /// </summary>
        private static Common.Logging.ILog logger;
        
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        /// 

        [STAThread]
        static void Main(string[] args)
        {
            //Attach unhandled exception sender
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
            // Both handlers are attached before any startup work. ThreadException catches
            // exceptions raised inside the WinForms message loop, and UnhandledException catches
            // those escaping any other thread.
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
            
            try
            {
                // Reads the log4net settings from the application configuration file before the
                // first logger is taken, so that logger writes through the configured appenders.
                log4net.Config.XmlConfigurator.Configure();
                logger = Common.Logging.LogManager.GetLogger(typeof(Program));
                logger.Info("Starting MOHID Studio");

                // Adds a console appender to the root logger alongside whatever the XML
                // configuration set up.
                log4net.Config.BasicConfigurator.Configure();

                logger.Debug("MOHID.Studio Permissions Setting");
                //Update Permissions
                if (UpdateACL())
                {
                    // UpdateACL returns true when a folder stayed unwritable or setting
                    // permissions threw. The user is then told to restart, and the process exits
                    // with code 0 before any other setup runs.
                    MessageBox.Show(MOHID.UI.Studio.Properties.Resources.Program_Main_Restart_application_ACL,
                        MOHID.UI.Studio.Properties.Resources.Program_Main_Information,
                        MessageBoxButtons.OK, MessageBoxIcon.Information);

                    Environment.Exit(0);
                }

                logger.Debug("Setting UI Language");
                //This is to prevent orther changes in language
                if (!String.IsNullOrEmpty(CalviNor.Utils.Configuration.CurrentConfiguration.UILanguage))
                {
                    try
                    {
                        // An unknown culture name makes the CultureInfo constructor throw, which
                        // falls back to en-us instead of aborting startup.
                        Thread.CurrentThread.CurrentUICulture = new CultureInfo(CalviNor.Utils.Configuration.CurrentConfiguration.UILanguage);
                    }
                    catch (Exception)
                    {
                        Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-us");
                    }
                }
                else
                {
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-us");
                }

                //To avoid issues using docx or another decimal configuration
                logger.Debug("Setting Decimal Separator");
                // This changes only the number format of the UI culture; CurrentCulture, which
                // drives number parsing and formatting, is fixed to en-us further down.
                Thread.CurrentThread.CurrentUICulture.NumberFormat.NumberDecimalSeparator = ".";

                logger.Debug("Creating Kernel");
                // Creates a standard kernel and loads the Ninject modules it finds in
                // Studio.UI.dll.
                Ninject.IKernel kernel = new Ninject.StandardKernel();
                kernel.Load(new string[] { "Studio.UI.dll" });

                logger.Debug("Getting Process Info");
                //Only one instance of the application
                if (Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName).Count() > 1)
                {
                    // The count includes this process, so a value above one means another process
                    // with the same name is running. This one shows a notice and returns from Main
                    // without building the main form.
                    MessageBox.Show(MOHID.UI.Studio.Properties.Resources.Program_Main_1,
                        MOHID.UI.Studio.Properties.Resources.Program_Main_Information,
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                //Set the current directory to the one of the executable
                //Needed for runs from the command line with argument, since the default working directory will be
                //the one where the command line was opened.
                Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;

                //Config to use intergration RESTFul API
                BDManagerBaseClass.CompanyType = BDManagerBaseClass.CompanyTypes.Mohid;

                // Points LicenseManager at this product's default license file; the LastUsedDay
                // assignments below go through LicenseManager.Instance.
                LicenseManager.LicenseFile = LicenseManager.GetDefaultLicenseFilePath(LicenseHelper.CalviNorProducts.MohidStudio);

                //If ther is a lastusagedate read, this date was used to rest the clock (to avoid time turns back exploit)
                //It the "last used day" is lower then the last usage day register in the sistem configuration, the configuration
                //usage day assume his place
                if (Configuration.CurrentConfiguration.LastUsageDate != null)
                {
                    // LastUsedDay takes the later of today and the stored last usage date. With a
                    // stored day 10 and today day 12 it becomes day 12; with a stored day 12 and
                    // today day 10 it stays day 12, so moving the clock back does not move the day
                    // back. The ?? fallbacks only matter for the null case, which the outer test
                    // already handles.
                    if (DateTime.Today > (Configuration.CurrentConfiguration.LastUsageDate ?? DateTime.Today))
                    {
                        LicenseManager.Instance.LastUsedDay = DateTime.Today;
                    }
                    else
                    {
                        LicenseManager.Instance.LastUsedDay = Configuration.CurrentConfiguration.LastUsageDate ?? DateTime.Today;
                    }
                }
                else
                {
                    LicenseManager.Instance.LastUsedDay = DateTime.Today;
                }

                // With en-us as CurrentCulture, numbers and dates are parsed and formatted with
                // "." decimals whatever the Windows region settings say.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-us");

                //Necessary in order to use SharpMap
                GeometryServiceProvider.Instance = new NetTopologySuite.NtsGeometryServices();

                //Is OpenGL going to be use in WinForm
                OpenGLLayer.UseOpenGL = Configuration.CurrentConfiguration.UseOpenGL;
            }
            catch (Exception ex)
            {
                // A failure anywhere above skips the rest of that step, but startup goes on to the
                // visual-style step.
                logger.Fatal("Error initializing Application - Step 1", ex);
            }

            try
            {
                logger.Debug("Enabling Visual Styles");
                //use the windows visual style support to enable the application to be consistant with the operating sys
                Application.EnableVisualStyles();

                logger.Debug("Setting Qios - Step 1");
                // The global font and colour scheme are set explicitly instead of being inherited
                // from Windows, giving Segoe UI at 9 pt and the HighContrast theme.
                QGlobalFont.Instance.InheritFromWindows = false;
                logger.Debug("Setting Font Family");
                var fontFamily = new System.Drawing.FontFamily("Segoe UI");
                QGlobalFont.Instance.Font = new System.Drawing.Font(fontFamily, 9);

                logger.Debug("Setting Qios - Step 2");
                QColorScheme.Global.InheritCurrentThemeFromWindows = false;
                QColorScheme.Global.CurrentTheme = "HighContrast";
            }
            catch (Exception ex)
            {
                logger.Fatal("Error initializing Visual Styles", ex);

                // If styling fails, for example because the Segoe UI family cannot be created, the
                // global font falls back to Tahoma at 8.25 pt.
                QGlobalFont.Instance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            }

            logger.Info("Asking for Data Base");
            // When the configuration asks for it, a modal database setup dialog runs before the
            // main form is built; startup continues whatever the dialog returns.
            if (CalviNor.Utils.Configuration.CurrentConfiguration.AskForDataBase)
            {
                using (MOHID.Studio.UI.Configuration.DlgStartupDatabaseConfig dialog = new MOHID.Studio.UI.Configuration.DlgStartupDatabaseConfig())
                {
                    dialog.ShowDialog();
                }
            }

            //Main Window intialization
            logger.Debug("Initializaing Main Form");
            MainForm2 mw = new MainForm2();

            //Show Mohid Studio
            logger.Debug("Starting Main Form");
            // Run blocks in the message loop until the main form closes; exceptions from UI event
            // handlers from here on reach Application_ThreadException.
            Application.Run(mw);
        }

        /// <summary>
        /// The report text is the exception message and its stack trace, then, if there is an inner
        /// exception, an "Inner Exeception" header with its message and stack trace. The loops
        /// append the stack traces one character at a time, which gives the same text as appending
        /// each string whole. The result goes to SendCrashReport.
        /// </summary>
        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            StringBuilder strbExceptionMessage = new StringBuilder();
            strbExceptionMessage.AppendLine(e.Exception.Message);
            string strTemp = e.Exception.StackTrace;

            for (int i = 0; i < strTemp.Length; i++)
            {
                char c = strTemp[i];
                strbExceptionMessage.Append(c.ToString());
            }

            if (e.Exception.InnerException != null)
            {
                strbExceptionMessage.AppendLine();
                strbExceptionMessage.AppendLine("Inner Exeception");
                strbExceptionMessage.AppendLine(e.Exception.InnerException.Message);

                strTemp = e.Exception.InnerException.StackTrace;

                for (int i = 0; i < strTemp.Length; i++)
                {
                    char c = strTemp[i];
                    strbExceptionMessage.Append(c.ToString());
                }

            }
            SendCrashReport(strbExceptionMessage.ToString());
        }

        /// <summary>
        /// Each branch passes e.ExceptionObject.ToString() to SendCrashReport. For an Exception
        /// that text holds the type, message, stack trace and inner exceptions; any other thrown
        /// object supplies its own ToString text.
        /// </summary>
        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            if (e.ExceptionObject is Exception)
            {
                StringBuilder strbExceptionMessage = new StringBuilder();
                Exception ex = e.ExceptionObject as Exception;
                strbExceptionMessage.AppendLine(ex.Message);
                string strTemp = ex.StackTrace;

                for (int i = 0; i < strTemp.Length; i++)
                {
                    char c = strTemp[i];
                    strbExceptionMessage.Append(c.ToString());
                }

                if (ex.InnerException != null)
                {
                    strbExceptionMessage.AppendLine();
                    strbExceptionMessage.AppendLine("Inner Exeception");
                    strbExceptionMessage.AppendLine(ex.InnerException.Message);

                    strTemp = ex.InnerException.StackTrace;

                    for (int i = 0; i < strTemp.Length; i++)
                    {
                        char c = strTemp[i];
                        strbExceptionMessage.Append(c.ToString());
                    }
                }
                SendCrashReport(e.ExceptionObject.ToString());
            }
            else
            {
                SendCrashReport(e.ExceptionObject.ToString());
            }
        }

        /// <summary>
        /// Reports a crash and then kills the process. With reporting on, it frames the message
        /// with the version, license serial, license status, restriction flag and machine name, and
        /// passes that to BigBrother.ReportCrash. It then detaches all log4net appenders from this
        /// logger, copies the log file to a temp file, zips the copy and emails the report with the
        /// zip attached to the configured address.
        /// </summary>
        private static void SendCrashReport(string message)
        {
            // When reporting is turned off, no report is sent; the error is logged and shown, and
            // the process is ended.
            if (MOHID.Studio.Configuration.Configuration.CurrentConfiguration.SendBugReportAfterCrash)
            {

                // Both paths are in the application data folder; the log file name has to match
                // the path the log4net file appender writes to for File.Copy to find it.
                string fileToSend = Path.Combine(CalviNor.Utils.ConfigurationBase.ApplicationDataFolder, "log4netMohidStudio.txt");
                string fileToSendCompressed = Path.Combine(CalviNor.Utils.ConfigurationBase.ApplicationDataFolder, "MohidStudioErrorReport.txt.zip");

                StringBuilder body = new StringBuilder();

                // The version in the report is the entry assembly's version, parsed from its full
                // name.
                AssemblyName assemblyName = new AssemblyName(Assembly.GetEntryAssembly().FullName);

                body.AppendLine("MOHID Studio Crash Report");
                body.AppendLine("VERSION          : " + assemblyName.Version.ToString());
                body.AppendLine("SERIAL_NUMBER    : " + LicenseManager.Instance.LicenseSerialNumber);
                body.AppendLine("LICENCE_STATUS   : " + LicenseManager.Instance.LicenseStatus);
                body.AppendLine("USAGE_RESTRICTED : " + LicenseManager.Instance.UsageIsRestricted);
                body.AppendLine("MACHINE_NAME     : " + Environment.MachineName);
                body.AppendLine("<BeginException>");
                body.AppendLine(message);
                body.AppendLine("<EndException>");

                BigBrother.ReportCrash(body.ToString());
                logger.Debug(body);

                //Remove log4net appender
                ((log4net.Repository.Hierarchy.Logger)((log4net.Core.ILoggerWrapper)log4net.LogManager.GetLogger(typeof(Program))).Logger).RemoveAllAppenders();

                //Copy the file in debug to a temp file in order to no one use it
                //The log file will be used before the program close so better to copy it to a temp dir to avoid conflics
                string currentLoggerFile = System.IO.Path.GetTempFileName();
                // overwrite is needed because GetTempFileName has already created an empty file at
                // that path.
                File.Copy(fileToSend, currentLoggerFile, overwrite: true);

                //Create error report
                try
                {
                    // Create makes a new archive at the report path, and the copy is stored under
                    // the original log file name. The temp copy is deleted after the archive
                    // closes. Any failure while zipping or emailing is swallowed, so the method
                    // still reaches Kill.
                    ICSharpCode.SharpZipLib.Zip.ZipFile zipFile = ICSharpCode.SharpZipLib.Zip.ZipFile.Create(fileToSendCompressed);
                    zipFile.BeginUpdate();
                    zipFile.Add(currentLoggerFile, Path.GetFileName(fileToSend));
                    zipFile.CommitUpdate();
                    zipFile.Close();
                    File.Delete(currentLoggerFile);
                    CalviNor.Utils.EmailHandler.SendEmailMessage(
                        "MOHID Studio Crash",
                        body.ToString(),
                        CalviNor.Utils.Configuration.CurrentConfiguration.MailErrorReport,
                        fileToSendCompressed,
                        null);
                }
                catch (Exception)
                {
                    //Some problem loging crash report
                }

                if (!Environment.HasShutdownStarted)
                {
                    MessageBox.Show("Sorry the application has crashed.\nThe crash report has been send.", "MOHID Studio has Crashed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // Kill ends the process at once, with no FormClosing handlers or finally blocks
                // running.
                Process.GetCurrentProcess().Kill();
            }
            else
            {
                if (logger != null)
                {
                    // logger is still null when the crash happens before Main or UpdateACL has
                    // created it.
                    logger.Fatal(message);
                }

                if (!Environment.HasShutdownStarted)
                {
                    MessageBox.Show("Sorry the application has crashed.\n" + message, "MOHID Studio has Crashed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                Process.GetCurrentProcess().Kill();
            }
        }

        /// <summary>
        /// Checks two folders, the shared one under common application data and the one under the
        /// user's documents. For each folder that is not writable along with its subfolders, it
        /// tries to set permissions. Returns true when setting permissions failed or anything
        /// threw, which makes Main ask for a restart and exit. Returns false when both folders were
        /// already writable or were fixed.
        /// </summary>
        public static bool UpdateACL()
        {
            bool needRestart = false;

            try
            {
                if (logger == null)
                {
                    logger = Common.Logging.LogManager.GetLogger(typeof(Program));
                }
                //Std Mohid Studio Config and FWP Check
                //[CommonApplicationData]\DalsaLio\MOHID Studio
                //[MyDocuments]\MOHID Studio

                string ampaCommonPathAllUsers = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "DalsaLio", "MOHID Studio");
                string ampaCommonPathMyDocuments = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "MOHID Studio");

                bool sucessUpdate = true;

                if (!CalviNor.Utils.FileHandler.IsDirectoryAndSubDirectoriesWritable(ampaCommonPathAllUsers))
                {
                    logger.Debug("Trying setting permissions for " + ampaCommonPathAllUsers);
                    sucessUpdate = CalviNor.Utils.FileHandler.SetPermissionsInFolder(ampaCommonPathAllUsers);

                    if (!sucessUpdate)
                    {
                        needRestart = true;
                        logger.Debug("Error in setting permissions for " + ampaCommonPathAllUsers);
                    }
                    else
                    {
                        logger.Debug("Sucess in setting permissions for " + ampaCommonPathAllUsers);
                    }

                }

                // sucessUpdate starts true, so the documents folder is checked when the first
                // folder was already writable or was fixed; a failure on the first folder skips
                // this one.
                if (sucessUpdate && !CalviNor.Utils.FileHandler.IsDirectoryAndSubDirectoriesWritable(ampaCommonPathMyDocuments))
                {
                    logger.Debug("Trying setting permissions for " + ampaCommonPathMyDocuments);
                    sucessUpdate = CalviNor.Utils.FileHandler.SetPermissionsInFolder(ampaCommonPathMyDocuments);

                    if (!sucessUpdate)
                    {
                        needRestart = true;
                        logger.Debug("Error in setting permissions for " + ampaCommonPathMyDocuments);
                    }
                    else
                    {
                        logger.Debug("Sucess in setting permissions for " + ampaCommonPathMyDocuments);
                    }
                }
            }
            catch (Exception ex)
            {
                if (logger != null)
                {
                    logger.Debug("Error Setting Permissions:" + ex.Message + "\n" + ex.StackTrace);

                }
                // Any exception, for example from the folder lookups or from setting permissions,
                // counts as needing a restart.
                needRestart = true;
            }

            return needRestart;
        }
    }
    
}
