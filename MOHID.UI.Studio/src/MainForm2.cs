/*
 * Builds the main window and runs its start-up. The constructor hooks Load and FormClosing; on
 * Load, LoadApplication runs behind a splash screen in a fixed order, because later steps use what
 * earlier ones set: database, installed models, plugins, explorer, simulation commands, map, then
 * the modules (which receive the map's layer manager and control), the graph page, the tools and
 * the application menu. Each step goes through LoadStep, so a failure is logged and loading goes
 * on. The Home page handlers open and save workspaces, open or close solutions, edit settings,
 * reset the database and open help, and closing asks to save the workspace and lets each module
 * save its state before the window may close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CalviNor.BDManager;
using CalviNor.Generic.UI.Controls;
using Common.Logging;
using MOHID.Studio.Business;
using MOHID.Studio.UI;
using PT.FrameworkIntegration.UI.Forms;
using PT.FrameworkIntegration.UI.Interfaces;
using IPlugInModule = PT.FrameworkIntegration.UI.Interfaces.IPlugInModule;
using Qios.DevSuite.Components;
using Qios.DevSuite.Components.Ribbon;
using WeifenLuo.WinFormsUI.Docking;

namespace MOHID.UI.Studio
{
    /// <summary>
    /// The MOHID Studio main window. While it loads (behind the splash screen) it makes sure the database
    /// has its tables, finds the installed numerical models and the plugin tools and modules (MEF, in the
    /// program's folder and its Plugins folder), docks the explorer and the map, shows every tool in the
    /// ribbon under its group, sub-group and name, and lets each module put its page into the ribbon.
    /// The Home page holds the workspace, solution, settings and help items; the application button opens
    /// the application menu (QrmwMainMenuWindow), which forwards to the same handlers.
    /// </summary>
    public partial class MainForm2 : GenericMainForm
    {
        /// <summary>The folder below the program's folder the plugins are loaded from (besides the program's folder).</summary>
        public const string PlugInFolderName = "Plugins";

        public const string ApplicationName = "MOHID Studio";

        /// <summary>
        /// Shared by every partial of the window; start-up messages and step failures are logged
        /// through it.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(typeof(MainForm2));

        public QRibbonApplicationButton qRibbonApplicationButtonMain;
        private QRibbonPage qRibbonPageHome;
        private QRibbonItem qRibbonItemWSOpen;
        private QRibbonItem qRibbonItemWSSave;
        private QRibbonItem qRibbonItemSolutionNew;
        private QRibbonItem qRibbonItemSolutionOpen;
        private QRibbonItem qRibbonItemSolutionClose;
        private QRibbonItem qRibbonItemSettingsGeneral;
        private QRibbonItem qRibbonItemSettingsPlugins;
        private QRibbonItem qRibbonItemResetDB;
        private QRibbonItem qRibbonItemLicense;
        private QRibbonItem qRibbonItemHelpHelp;

        // The map's layer manager and map control (GIS, parts 007/008) and the explorer, handed to every
        // tool and module. Each stays null until the part that makes it is in the build.
        private object layerManager;
        /// <summary>
        /// Like layerManager, set only by the map step of LoadApplication and passed on as object,
        /// so a module or tool loaded after the map step failed receives null.
        /// </summary>
        private object mapControl;
        private object explorerWindow;

        /// <summary>
        /// Non-null only while MainForm2_Load runs; ShowProgress checks it, so progress messages
        /// arriving at other times are only logged.
        /// </summary>
        private SplashScreenHandler splashScreen;

        public MainForm2()
        {
            InitializeComponent();
            // Hooked after InitializeComponent, so the Home page exists before Load fires.
            FormClosing += new FormClosingEventHandler(MainForm_FormClosing);
            Load += new EventHandler(MainForm2_Load);
        }

        /// <summary>The folders the plugins are found in: the program's folder and its Plugins folder.</summary>
        public static IList<string> PlugInFolders
        {
            get
            {
                string programFolder = AppDomain.CurrentDomain.BaseDirectory;
                // A new array on each call: the program's folder first, then its plugin subfolder.
                return new[] { programFolder, Path.Combine(programFolder, PlugInFolderName) };
            }
        }

        #region loading

        private void MainForm2_Load(object sender, EventArgs e)
        {
            splashScreen = new SplashScreenHandler(ApplicationName, "Version " + Assembly.GetExecutingAssembly().GetName().Version, Properties.Resources.SplashMOHIDStudio, 20);
            splashScreen.LaunchSplashScreen();
            // The finally ends the splash even when LoadApplication throws, so the window is never
            // left behind it.
            try
            {
                LoadApplication();
            }
            finally
            {
                splashScreen.EndSplashScreen();
                splashScreen = null;
            }
        }

        private void ShowProgress(string message, Image image)
        {
            logger.Info(message);
            if (splashScreen != null)
                splashScreen.SetNewMessage(message, image);
        }

        /// <summary>
        /// Everything the window loads: database, models, plugins, explorer, map, ribbon. A step that fails
        /// is logged and the window opens without what it would have added.
        /// </summary>
        public void LoadApplication()
        {
            ShowProgress("Checking the database...", null);
            // Called directly rather than through LoadStep, because it catches and logs its own
            // exceptions.
            EnsureDatabase();

            ShowProgress("Loading numerical models...", null);
            // Each message from the model loader is passed on to the splash screen and the log.
            LoadStep("numerical models", () => SolutionHandler.LoadInstalledModels(PlugInFolders, message => ShowProgress(message, null)));

            ShowProgress("Loading plugins...", null);
            LoadStep("plugins", () => LoadPlugIns(PlugInFolders));

            ShowProgress("Loading explorer...", null);
            LoadStep("explorer", () => CreateExplorerWindow());
            // Must follow the explorer step: CreateSimulationCommands hooks the explorer's events
            // only when explorer is already set.
            LoadStep("simulations", () => CreateSimulationCommands());

            // The map window is docked as a document beside the explorer; the tools and modules get
            // its LayerManager and MapControl.
            LoadStep("map", () =>
            {
                // If anything in this step throws, layerManager and mapControl stay null, and the
                // modules and tools below receive null.
                mapWindow = new CalviNor.GIS.UI.MapWindow3
                {
                    LayerManager = new CalviNor.GIS.LayerManager.LayerManager(true) { Map = new SharpMap.Map(new Size(1024, 1024)) },
                    StyleManager = CalviNor.GIS.LayerManager.StyleManager.Load(Path.Combine(CalviNor.Utils.ConfigurationBase.ApplicationConfigurationFolder, "StyleManager.xml"))
                };
                mapWindow.Show(dockPanelMain, DockState.Document);
                layerManager = mapWindow.LayerManager;
                mapControl = mapWindow.MapControl;
            });
            LoadStep("map commands", () => CreateMapPage());

            // Page order handed to modules starts at 1 and counts only loaded modules. Example:
            // modules A, B and C with B switched off give A 1 and C 2, the XY graph 3, and the
            // tools start at 104.
            int pageOrder = 1;
            foreach (var module in PlugInModules.OrderBy(m => m.PluginName))
            {
                // load starts true and licensed false; when FilterModule has no body, or throws
                // before setting them, the module loads unlicensed.
                bool load = true;
                bool licensed = false;
                LoadStep("licence of module " + module.PluginName, () => FilterModule(module, ref load, ref licensed));
                if (!load)
                {
                    logger.Info("Module " + module.PluginName + " is switched off");
                    continue;
                }
                ShowProgress("Loading " + module.PluginName + "...", module.PluginLogoImage);
                // The counter advances before the module starts, so a module whose initialization
                // fails still uses up its number.
                int order = pageOrder++;
                LoadStep("module " + module.PluginName, () => module.InitializeModule(this, order, ApplicationName, layerManager, mapControl, explorerWindow, licensed));
            }
            LoadStep("XY graph", () => CreateGraphPage(pageOrder++));

            LoadStep("tools", () =>
            {
                foreach (var tool in PlugInTools)
                    ApplyToolLicence(tool);
                // Each tool's licence is applied before the tools are placed, with pages ordered
                // after all module pages.
                AddToolsToRibbon(pageOrder + 100);
            });
            LoadStep("application menu", () => CreateApplicationMenu());
            LoadStep("usage reports", () => StartUsageReports());
            // The Home page is the page shown once loading ends, whatever page the steps above
            // made active.
            qRibbonMain.ActiveTabPage = qRibbonPageHome;
        }

        /// <summary>
        /// Catches every exception, so one failing step never stops the rest; the log names the
        /// step through what.
        /// </summary>
        private static void LoadStep(string what, Action step)
        {
            try
            {
                step();
            }
            catch (Exception ex)
            {
                logger.Error("Error loading the " + what, ex);
            }
        }

        /// <summary>A database without the tables of the program gets them (and an older one the columns it lacks).</summary>
        private void EnsureDatabase()
        {
            try
            {
                string error;
                bool created;
                // The dialect selects the setup; setup is called with false, and any other dialect
                // only has its existence checked.
                if (BDManagerBaseClassNH.Dialect == BDManagerBaseClassNH.Dialects.SQLLITE)
                    error = BDManagerBaseClassNH.SetupDataBaseSQLite(false, out created);
                else if (BDManagerBaseClassNH.Dialect == BDManagerBaseClassNH.Dialects.POSTGREE_SQL)
                    error = BDManagerBaseClassNH.SetupDataBasePgSQLServer(false, out created);
                else
                    error = BDManagerBaseClassNH.ValidateDatabaseExistence() ? string.Empty : "The database does not exist.";
                // A setup error is only logged and loading goes on.
                if (!string.IsNullOrEmpty(error))
                    logger.Error("Database not ready: " + error);
                // The stored parameters, which the modules look up by name (the Action Server and Garsaza console load them too).
                CalviNor.Shared.Business.ParameterManager.Instance.InitDefault();
            }
            catch (Exception ex)
            {
                logger.Error("Database not ready", ex);
            }
        }

        /// <summary>Opens a tool with the map's layer manager and map control and the explorer.</summary>
        public override void OpenTool(IPlugInTool tool)
        {
            InitializeTool(tool, layerManager, mapControl, explorerWindow);
        }

        /// <summary>A tool of a licensed plugin, or of none (key 0), is usable.</summary>
        protected override bool IsToolUsable(IPlugInTool tool)
        {
            return tool.PluginLicenseKey == 0 || tool.ToolLicensed;
        }

        // Filled in by the parts that are in the build: the explorer (MainForm2.Explorer.cs) and the licence
        // (MainForm2.Licence.cs). Without them the window has no explorer, the modules run unlicensed and
        // the application menu and licence dialogs are missing.
        partial void CreateExplorerWindow();
        partial void FilterModule(IPlugInModule module, ref bool load, ref bool licensed);
        partial void ApplyToolLicence(IPlugInTool tool);
        partial void CreateApplicationMenu();
        partial void ShowLicenseDialog(ref bool shown);
        partial void ShowPlugInSettings(ref bool shown);

        #endregion

        #region workspace and solution

        public void qRibbonItemWSOpen_ItemActivated(object sender, QCompositeEventArgs e)
        {
            // A cancelled save prompt or a failed save stops the open before the dialog appears.
            if (!workspaceSave())
                return;
            using (var dialog = new DlgWorkSpace(false))
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                // An empty string means the workspace opened; anything else is shown as the
                // reason.
                string error = WorkSpaceManager.Instance.OpenWorkSpace(dialog.WorkSpaceName);
                if (!string.IsNullOrEmpty(error))
                    MessageBox.Show(this, error, dialog.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        public void qRibbonItemWSSave_ItemActivated(object sender, QCompositeEventArgs e)
        {
            using (var dialog = new DlgWorkSpace(true))
            {
                // Pre-fills the dialog with the current workspace name when one is open.
                if (WorkSpaceManager.Instance.CurrentWorkSpace != null)
                    dialog.NewSolutionName = WorkSpaceManager.Instance.CurrentWorkSpace.Name;
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                saveWorkSpace(dialog.WorkSpaceName);
            }
        }

        /// <summary>
        /// Errors returned by SaveWorkSpace and exceptions it throws are shown the same way and
        /// both give false, which workspaceSave passes on to stop the action that asked.
        /// </summary>
        private bool saveWorkSpace(string name)
        {
            string error;
            try
            {
                error = WorkSpaceManager.Instance.SaveWorkSpace(name);
            }
            catch (Exception ex)
            {
                logger.Error("Error saving the workspace", ex);
                error = ex.Message;
            }
            if (!string.IsNullOrEmpty(error))
            {
                MessageBox.Show(this, Properties.Resources.MainForm2_qRibbonItemWSSave_ItemActivated_2 + error, Properties.Resources.MainForm2_workspaceSave_Save_Workspace, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>Asks to save a changed workspace; false when the user cancels.</summary>
        private bool workspaceSave()
        {
            var workSpace = WorkSpaceManager.Instance.CurrentWorkSpace;
            if (workSpace == null || !workSpace.Changed)
                return true;
            // Yes saves under the current name, and a failed save counts as cancel; No goes on
            // without saving; Cancel or closing the box returns false.
            switch (MessageBox.Show(this, Properties.Resources.MainForm2_workspaceSave_Save_Current_Workspace_, Properties.Resources.MainForm2_workspaceSave_Save_Workspace, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
            {
                case DialogResult.Yes:
                    return saveWorkSpace(workSpace.Name);
                case DialogResult.No:
                    return true;
                default:
                    return false;
            }
        }

        private void qRibbonItemSolutionNew_ItemActivated(object sender, QCompositeEventArgs e)
        {
            openSolution(true);
        }

        private void qRibbonItemSolutionOpen_ItemActivated(object sender, QCompositeEventArgs e)
        {
            openSolution(false);
        }

        /// <summary>
        /// newSolution selects whether the dialog creates a solution or picks one; either way, the
        /// name it returns becomes the active solution.
        /// </summary>
        private void openSolution(bool newSolution)
        {
            using (var dialog = new DlgSolution(newSolution))
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                string error = WorkSpaceManager.Instance.SetActiveSolution(dialog.NewSolutionName);
                if (!string.IsNullOrEmpty(error))
                    MessageBox.Show(this, error, dialog.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void qRibbonItemSolutionClose_ItemActivated(object sender, QCompositeEventArgs e)
        {
            WorkSpaceManager.Instance.CloseCurrentSolution();
        }

        #endregion

        #region settings, licence, help

        /// <summary>The MOHID Studio settings (MOHID.config): shown in a property grid, saved on OK.</summary>
        public void qRibbonItemSettingsGeneral_ItemActivated(object sender, QCompositeEventArgs e)
        {
            // The property grid edits this configuration object directly, so values changed before
            // Cancel stay in memory though they are not saved.
            var configuration = MOHID.Studio.Configuration.Configuration.CurrentConfiguration;
            using (var dialog = new Form { Text = "Settings", ClientSize = new Size(520, 480), StartPosition = FormStartPosition.CenterParent, ShowInTaskbar = false, MinimizeBox = false })
            {
                var grid = new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = configuration };
                var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
                var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
                buttons.Controls.Add(cancel);
                buttons.Controls.Add(ok);
                dialog.Controls.Add(grid);
                dialog.Controls.Add(buttons);
                dialog.AcceptButton = ok;
                dialog.CancelButton = cancel;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    configuration.Save();
            }
        }

        private void qRibbonItemSettingsPlugins_ItemActivated(object sender, QCompositeEventArgs e)
        {
            // shown starts false and only a body of ShowPlugInSettings can set it; a partial
            // method with no body is dropped from the build, so the message then appears.
            bool shown = false;
            ShowPlugInSettings(ref shown);
            if (!shown)
                MessageBox.Show(this, "The plugin settings are not available in this build.", ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public void qRibbonItemLicense_ItemActivated(object sender, QCompositeEventArgs e)
        {
            // Same pattern as the plugin settings: without a body for ShowLicenseDialog, shown
            // stays false.
            bool shown = false;
            ShowLicenseDialog(ref shown);
            if (!shown)
                MessageBox.Show(this, "The licence management is not available in this build.", ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>Opens the help file (Help/MOHIDStudio.chm beside the program).</summary>
        public void qRibbonItemHelpHelp_ItemActivated(object sender, QCompositeEventArgs e)
        {
            string helpFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Help", "MOHIDStudio.chm");
            if (!File.Exists(helpFile))
            {
                MessageBox.Show(this, Properties.Resources.MainForm2_qRibbonItemHelpHelp_ItemActivated_1 + helpFile, Properties.Resources.MainForm2_qRibbonItemHelpHelp_ItemActivated_File_not_found, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Opens the file with the program Windows associates with it.
            Process.Start(helpFile);
        }

        /// <summary>Empties the database and gives it the program's tables again (after asking).</summary>
        private void qRibbonItemResetDB_ItemActivated(object sender, QCompositeEventArgs e)
        {
            string title = Properties.Resources.MainForm2_qRibbonItemResetDB_ItemActivated_Reset_Database;
            if (MessageBox.Show(this, Properties.Resources.MainForm2_qRibbonItemResetDB_ItemActivated_1, title, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                return;
            // The current solution is closed before the database is emptied.
            WorkSpaceManager.Instance.CloseCurrentSolution();
            string error;
            bool created;
            try
            {
                // Any dialect other than SQLite takes the PostgreSQL setup here, unlike
                // EnsureDatabase, which only checks existence for other dialects; true is passed
                // where start-up passes false.
                error = BDManagerBaseClassNH.Dialect == BDManagerBaseClassNH.Dialects.SQLLITE
                    ? BDManagerBaseClassNH.SetupDataBaseSQLite(true, out created)
                    : BDManagerBaseClassNH.SetupDataBasePgSQLServer(true, out created);
            }
            catch (Exception ex)
            {
                error = ex.Message;
            }
            if (string.IsNullOrEmpty(error))
                MessageBox.Show(this, Properties.Resources.MainForm2_qRibbonItemResetDB_ItemActivated_2, Properties.Resources.MainForm2_qRibbonItemResetDB_ItemActivated_Task_complete, MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                MessageBox.Show(this, Properties.Resources.MainForm2_qRibbonItemResetDB_ItemActivated_3 + error, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>Shows a web page as a document tab.</summary>
        public void showSiteInBrowser(string title, string url)
        {
            // Each call opens a new document tab.
            var browser = new WebSiteInBrowser { HeaderText = title, URL = url };
            browser.Show(dockPanelMain, DockState.Document);
        }

        #endregion

        #region closing

        /// <summary>
        /// Asks to save a changed workspace and lets the modules save their state. False when the user
        /// cancels (the program then stays open).
        /// </summary>
        public bool closeApplication()
        {
            // Cancelling the save prompt keeps the program open before any module is asked to
            // save.
            if (!workspaceSave())
                return false;
            // Each module saves in turn; a failure is logged and shown, and closing still goes on.
            foreach (var module in PlugInModules)
            {
                try
                {
                    module.SaveModuleState();
                }
                catch (Exception ex)
                {
                    logger.Error("Error saving the state of module " + module.PluginName, ex);
                    MessageBox.Show(this, ex.Message, Properties.Resources.MainForm2_closeApplication_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            // Shut-down is reported only once closing is certain.
            ReportUsageShutDown();
            return true;
        }

        public void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Setting Cancel keeps the window, and so the program, open.
            if (!closeApplication())
                e.Cancel = true;
        }

        #endregion

        #region ribbon

        /// <summary>
        /// Every ribbon item gets a 32 by 32 icon and its handler here, so callers pass only name,
        /// title, image and handler.
        /// </summary>
        private QRibbonItem createRibbonItem(string name, string title, Image image, QCompositeEventHandler handler)
        {
            var item = new QRibbonItem { Name = name };
            item.Configuration.IconConfiguration.IconSize = new Size(32, 32);
            item.Title = title;
            item.Image = image;
            item.ItemActivated += handler;
            return item;
        }

        private static QRibbonPanel createRibbonPanel(string title, params QRibbonItem[] items)
        {
            var panel = new QRibbonPanel { Title = title };
            panel.Items.AddRange(items);
            return panel;
        }

        /// <summary>
        /// Builds the Home page before Load runs, so the simulation commands can later find its
        /// Solution panel by title; the BeginInit and EndInit calls and the layout suspensions
        /// bracket all ribbon changes.
        /// </summary>
        private void InitializeComponent()
        {
            this.qRibbonApplicationButtonMain = new QRibbonApplicationButton();
            this.qRibbonPageHome = new QRibbonPage();
            this.qRibbonItemWSOpen = createRibbonItem("qRibbonItemWSOpen", "Open", Properties.Resources.WSpace2_OpenB, qRibbonItemWSOpen_ItemActivated);
            this.qRibbonItemWSSave = createRibbonItem("qRibbonItemWSSave", "Save", Properties.Resources.WSpace2_NewB, qRibbonItemWSSave_ItemActivated);
            this.qRibbonItemSolutionNew = createRibbonItem("qRibbonItemSolutionNew", "New", Properties.Resources.Add, qRibbonItemSolutionNew_ItemActivated);
            this.qRibbonItemSolutionOpen = createRibbonItem("qRibbonItemSolutionOpen", "Open", Properties.Resources.Solution, qRibbonItemSolutionOpen_ItemActivated);
            this.qRibbonItemSolutionClose = createRibbonItem("qRibbonItemSolutionClose", "Close", Properties.Resources.Delete3, qRibbonItemSolutionClose_ItemActivated);
            this.qRibbonItemSettingsGeneral = createRibbonItem("qRibbonItemSettingsGeneral", "General", Properties.Resources.Hammer32, qRibbonItemSettingsGeneral_ItemActivated);
            this.qRibbonItemSettingsPlugins = createRibbonItem("qRibbonItemSettingsPlugins", "Plugins", Properties.Resources.ActionModulers, qRibbonItemSettingsPlugins_ItemActivated);
            this.qRibbonItemResetDB = createRibbonItem("qRibbonItemResetDB", "Reset Database", Properties.Resources.DataBase, qRibbonItemResetDB_ItemActivated);
            this.qRibbonItemLicense = createRibbonItem("qRibbonItemLicense", "License", Properties.Resources.Edit, qRibbonItemLicense_ItemActivated);
            this.qRibbonItemHelpHelp = createRibbonItem("qRibbonItemHelpHelp", "Help", Properties.Resources.Help, qRibbonItemHelpHelp_ItemActivated);
            ((ISupportInitialize)(this.qRibbonMain)).BeginInit();
            this.qRibbonMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // qRibbonApplicationButtonMain
            // 
            this.qRibbonApplicationButtonMain.Title = ApplicationName;
            this.qRibbonApplicationButtonMain.ForegroundImage = Properties.Resources.DalsaLio401;
            // 
            // qRibbonPageHome
            // 
            this.qRibbonPageHome.Name = "qRibbonPageHome";
            this.qRibbonPageHome.Text = "Home";
            this.qRibbonPageHome.Items.Add(createRibbonPanel("Workspace", this.qRibbonItemWSOpen, this.qRibbonItemWSSave));
            this.qRibbonPageHome.Items.Add(createRibbonPanel("Solution", this.qRibbonItemSolutionNew, this.qRibbonItemSolutionOpen, this.qRibbonItemSolutionClose));
            this.qRibbonPageHome.Items.Add(createRibbonPanel("Settings", this.qRibbonItemSettingsGeneral, this.qRibbonItemSettingsPlugins, this.qRibbonItemResetDB));
            this.qRibbonPageHome.Items.Add(createRibbonPanel("Help", this.qRibbonItemLicense, this.qRibbonItemHelpHelp));
            // 
            // qRibbonMain
            // 
            this.qRibbonMain.ApplicationButton = this.qRibbonApplicationButtonMain;
            this.qRibbonMain.Controls.Add(this.qRibbonPageHome);
            this.qRibbonPageHome.ButtonOrder = 0;
            // 
            // MainForm2
            // 
            this.ClientSize = new Size(1280, 800);
            this.Icon = Properties.Resources.MohidStudioIcon;
            this.Name = "MainForm2";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = ApplicationName;
            this.WindowState = FormWindowState.Maximized;
            ((ISupportInitialize)(this.qRibbonMain)).EndInit();
            this.qRibbonMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
