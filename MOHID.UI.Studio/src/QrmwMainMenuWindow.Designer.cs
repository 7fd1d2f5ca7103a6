using System;
using Qios.DevSuite.Components.Ribbon;
using Qios.DevSuite.Components;
using CalviNor.LicenseManager;
using CalviNor.Server.RestAPIClient;
using MOHID.Studio.UI;
namespace MOHID.UI.Studio
{
    public class QrmwMainMenuWindow : QRibbonMenuWindow
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private QCompositeMenuItem qCompositeMenuItemWorkSpace;
        private QCompositeMenuItem qCompositeMenuItemSolution;
        private QCompositeSeparator qCompositeSeparator1;
        private QCompositeMenuItem qCompositeMenuItemLicense;
        private QCompositeSeparator qCompositeSeparator2;
        private QCompositeMenuItem qCompositeMenuItemHelp;
        private QRibbonSubMenuWindow qrsmwMainMenuWorkSpace;
        private QCompositeLargeMenuItem qCompositeLargeMenuItemWSOpen;
        private QCompositeLargeMenuItem qCompositeLargeMenuItemWSSave;

        private MainForm2 mainWindow
        {
            get
            {
                return ParentItem.ParentControl.Parent as MainForm2;
            }
        }
        private QRibbonSubMenuWindow qRibbonSubMenuWindowSolution;
        private QCompositeLargeMenuItem qCompositeLargeMenuItemSolutionOpen;
        private QCompositeLargeMenuItem qCompositeLargeMenuItemSolutionClose;
        private QRibbonSubMenuWindow qRibbonSubMenuWindowGettingStarted;
        private QCompositeButton qCompositeButtonSettings;
        private QCompositeButton qCompositeButtonExit;

        public QrmwMainMenuWindow()
        {
            InitializeComponent();
            CheckUpdate();
        }

        #region Clean Up Any Resources Being Used

        /// <summary>
        /// Cleans up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
        private QCompositeMenuItem qCompositeMenuItemUpdate;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QrmwMainMenuWindow));
            this.qrsmwMainMenuWorkSpace = new Qios.DevSuite.Components.Ribbon.QRibbonSubMenuWindow();
            this.qCompositeLargeMenuItemWSOpen = new Qios.DevSuite.Components.QCompositeLargeMenuItem();
            this.qCompositeLargeMenuItemWSSave = new Qios.DevSuite.Components.QCompositeLargeMenuItem();
            this.qCompositeMenuItemWorkSpace = new Qios.DevSuite.Components.QCompositeMenuItem();
            this.qCompositeMenuItemSolution = new Qios.DevSuite.Components.QCompositeMenuItem();
            this.qRibbonSubMenuWindowSolution = new Qios.DevSuite.Components.Ribbon.QRibbonSubMenuWindow();
            this.qCompositeLargeMenuItemSolutionOpen = new Qios.DevSuite.Components.QCompositeLargeMenuItem();
            this.qCompositeLargeMenuItemSolutionClose = new Qios.DevSuite.Components.QCompositeLargeMenuItem();
            this.qRibbonSubMenuWindowGettingStarted = new Qios.DevSuite.Components.Ribbon.QRibbonSubMenuWindow();
            this.qCompositeSeparator1 = new Qios.DevSuite.Components.QCompositeSeparator();
            this.qCompositeMenuItemLicense = new Qios.DevSuite.Components.QCompositeMenuItem();
            this.qCompositeSeparator2 = new Qios.DevSuite.Components.QCompositeSeparator();
            this.qCompositeMenuItemHelp = new Qios.DevSuite.Components.QCompositeMenuItem();
            this.qCompositeButtonSettings = new Qios.DevSuite.Components.QCompositeButton();
            this.qCompositeButtonExit = new Qios.DevSuite.Components.QCompositeButton();
            this.qCompositeMenuItemUpdate = new Qios.DevSuite.Components.QCompositeMenuItem();
            this.SuspendLayout();
            // 
            // qrsmwMainMenuWorkSpace
            // 
            resources.ApplyResources(this.qrsmwMainMenuWorkSpace, "qrsmwMainMenuWorkSpace");
            this.qrsmwMainMenuWorkSpace.Items.Add(this.qCompositeLargeMenuItemWSOpen);
            this.qrsmwMainMenuWorkSpace.Items.Add(this.qCompositeLargeMenuItemWSSave);
            this.qrsmwMainMenuWorkSpace.Name = "qrsmwMainMenuSaveAs";
            // 
            // qCompositeLargeMenuItemWSOpen
            // 
            resources.ApplyResources(this.qCompositeLargeMenuItemWSOpen, "qCompositeLargeMenuItemWSOpen");
            this.qCompositeLargeMenuItemWSOpen.Icon = ((System.Drawing.Icon)(resources.GetObject("qCompositeLargeMenuItemWSOpen.Icon")));
            this.qCompositeLargeMenuItemWSOpen.ItemActivated += new Qios.DevSuite.Components.QCompositeEventHandler(this.qCompositeLargeMenuItemWSOpen_ItemActivated);
            // 
            // qCompositeLargeMenuItemWSSave
            // 
            resources.ApplyResources(this.qCompositeLargeMenuItemWSSave, "qCompositeLargeMenuItemWSSave");
            this.qCompositeLargeMenuItemWSSave.Icon = ((System.Drawing.Icon)(resources.GetObject("qCompositeLargeMenuItemWSSave.Icon")));
            this.qCompositeLargeMenuItemWSSave.ItemActivated += new Qios.DevSuite.Components.QCompositeEventHandler(this.qCompositeLargeMenuItemWSSave_ItemActivated);
            // 
            // qCompositeMenuItemWorkSpace
            // 
            this.qCompositeMenuItemWorkSpace.Configuration.IconConfiguration.IconSize = new System.Drawing.Size(32, 32);
            this.qCompositeMenuItemWorkSpace.CustomChildWindow = this.qrsmwMainMenuWorkSpace;
            this.qCompositeMenuItemWorkSpace.Icon = ((System.Drawing.Icon)(resources.GetObject("qCompositeMenuItemWorkSpace.Icon")));
            resources.ApplyResources(this.qCompositeMenuItemWorkSpace, "qCompositeMenuItemWorkSpace");
            // 
            // qCompositeMenuItemSolution
            // 
            this.qCompositeMenuItemSolution.Configuration.IconConfiguration.IconSize = new System.Drawing.Size(32, 32);
            this.qCompositeMenuItemSolution.CustomChildWindow = this.qRibbonSubMenuWindowSolution;
            this.qCompositeMenuItemSolution.Icon = ((System.Drawing.Icon)(resources.GetObject("qCompositeMenuItemSolution.Icon")));
            resources.ApplyResources(this.qCompositeMenuItemSolution, "qCompositeMenuItemSolution");
            // 
            // qRibbonSubMenuWindowSolution
            // 
            resources.ApplyResources(this.qRibbonSubMenuWindowSolution, "qRibbonSubMenuWindowSolution");
            this.qRibbonSubMenuWindowSolution.Items.Add(this.qCompositeLargeMenuItemSolutionOpen);
            this.qRibbonSubMenuWindowSolution.Items.Add(this.qCompositeLargeMenuItemSolutionClose);
            this.qRibbonSubMenuWindowSolution.Name = "qrsmwMainMenuSaveAs";
            // 
            // qCompositeLargeMenuItemSolutionOpen
            // 
            resources.ApplyResources(this.qCompositeLargeMenuItemSolutionOpen, "qCompositeLargeMenuItemSolutionOpen");
            this.qCompositeLargeMenuItemSolutionOpen.Icon = ((System.Drawing.Icon)(resources.GetObject("qCompositeLargeMenuItemSolutionOpen.Icon")));
            this.qCompositeLargeMenuItemSolutionOpen.ItemActivated += new Qios.DevSuite.Components.QCompositeEventHandler(this.qCompositeLargeMenuItemSolutionOpen_ItemActivated);
            // 
            // qCompositeLargeMenuItemSolutionClose
            // 
            resources.ApplyResources(this.qCompositeLargeMenuItemSolutionClose, "qCompositeLargeMenuItemSolutionClose");
            this.qCompositeLargeMenuItemSolutionClose.Icon = ((System.Drawing.Icon)(resources.GetObject("qCompositeLargeMenuItemSolutionClose.Icon")));
            this.qCompositeLargeMenuItemSolutionClose.ItemActivated += new Qios.DevSuite.Components.QCompositeEventHandler(this.qCompositeLargeMenuItemSolutionClose_ItemActivated);
            // 
            // qRibbonSubMenuWindowGettingStarted
            // 
            resources.ApplyResources(this.qRibbonSubMenuWindowGettingStarted, "qRibbonSubMenuWindowGettingStarted");
            this.qRibbonSubMenuWindowGettingStarted.Name = "qrsmwMainMenuSaveAs";
            // 
            // qCompositeMenuItemLicense
            // 
            this.qCompositeMenuItemLicense.Configuration.IconConfiguration.IconSize = new System.Drawing.Size(32, 32);
            this.qCompositeMenuItemLicense.Icon = ((System.Drawing.Icon)(resources.GetObject("qCompositeMenuItemLicense.Icon")));
            resources.ApplyResources(this.qCompositeMenuItemLicense, "qCompositeMenuItemLicense");
            this.qCompositeMenuItemLicense.ItemActivated += new Qios.DevSuite.Components.QCompositeEventHandler(this.qCompositeMenuItemLicense_ItemActivated);
            // 
            // qCompositeMenuItemHelp
            // 
            this.qCompositeMenuItemHelp.Configuration.IconConfiguration.IconSize = new System.Drawing.Size(32, 32);
            this.qCompositeMenuItemHelp.Icon = ((System.Drawing.Icon)(resources.GetObject("qCompositeMenuItemHelp.Icon")));
            resources.ApplyResources(this.qCompositeMenuItemHelp, "qCompositeMenuItemHelp");
            this.qCompositeMenuItemHelp.ItemActivated += new Qios.DevSuite.Components.QCompositeEventHandler(this.qCompositeMenuItemHelp_ItemActivated);
            // 
            // qCompositeButtonSettings
            // 
            this.qCompositeButtonSettings.Configuration.AlignmentHorizontal = Qios.DevSuite.Components.QPartAlignment.Far;
            this.qCompositeButtonSettings.Icon = ((System.Drawing.Icon)(resources.GetObject("qCompositeButtonSettings.Icon")));
            resources.ApplyResources(this.qCompositeButtonSettings, "qCompositeButtonSettings");
            this.qCompositeButtonSettings.ItemActivated += new Qios.DevSuite.Components.QCompositeEventHandler(this.qCompositeButtonSettings_ItemActivated);
            // 
            // qCompositeButtonExit
            // 
            this.qCompositeButtonExit.Configuration.AlignmentHorizontal = Qios.DevSuite.Components.QPartAlignment.Far;
            this.qCompositeButtonExit.Icon = ((System.Drawing.Icon)(resources.GetObject("qCompositeButtonExit.Icon")));
            resources.ApplyResources(this.qCompositeButtonExit, "qCompositeButtonExit");
            this.qCompositeButtonExit.ItemActivated += new Qios.DevSuite.Components.QCompositeEventHandler(this.qCompositeButtonExit_ItemActivated);
            // 
            // qCompositeMenuItemUpdate
            // 
            this.qCompositeMenuItemUpdate.ColorScheme.CompositeItemBackground1.SetColor("LunaBlue", System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128))))), false);
            this.qCompositeMenuItemUpdate.Configuration.IconConfiguration.IconSize = new System.Drawing.Size(32, 32);
            this.qCompositeMenuItemUpdate.Icon = ((System.Drawing.Icon)(resources.GetObject("qCompositeMenuItemUpdate.Icon")));
            resources.ApplyResources(this.qCompositeMenuItemUpdate, "qCompositeMenuItemUpdate");
            this.qCompositeMenuItemUpdate.ItemActivated += new Qios.DevSuite.Components.QCompositeEventHandler(this.qCompositeMenuItemUpdate_ItemActivated);
            // 
            // Main Menu Window
            // 
            this.CompositeConfiguration.ContentConfiguration.DocumentAreaConfiguration.Visible = Qios.DevSuite.Components.QTristateBool.True;
            this.FooterItems.Add(this.qCompositeButtonSettings);
            this.FooterItems.Add(this.qCompositeButtonExit);
            this.Items.Add(this.qCompositeMenuItemWorkSpace);
            this.Items.Add(this.qCompositeMenuItemSolution);
            this.Items.Add(this.qCompositeSeparator1);
            this.Items.Add(this.qCompositeMenuItemLicense);
            this.Items.Add(this.qCompositeSeparator2);
            this.Items.Add(this.qCompositeMenuItemUpdate);
            this.Items.Add(this.qCompositeMenuItemHelp);
            this.Name = "QrmwMainMenuWindow";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);

        }

        #endregion

        private void qCompositeMenuItemHelp_ItemActivated(object sender, QCompositeEventArgs e)
        {
            mainWindow.qRibbonItemHelpHelp_ItemActivated(sender, e);
        }

        private void qCompositeButtonExit_ItemActivated(object sender, QCompositeEventArgs e)
        {
            bool canClose = mainWindow.closeApplication();
            if (canClose)
            {
                this.mainWindow.FormClosing -= new System.Windows.Forms.FormClosingEventHandler(this.mainWindow.MainForm_FormClosing);
                System.Environment.Exit(0);
            }
        }
        
        private void qCompositeButtonSettings_ItemActivated(object sender, QCompositeEventArgs e)
        {
            mainWindow.qRibbonItemSettingsGeneral_ItemActivated(sender, e);
        }

        private void qCompositeMenuItemLicense_ItemActivated(object sender, QCompositeEventArgs e)
        {
            mainWindow.qRibbonItemLicense_ItemActivated(sender, e);
        }

        private void qCompositeLargeMenuItemSolutionOpen_ItemActivated(object sender, QCompositeEventArgs e)
        {
            string strSolutionName = string.Empty;

            using (DlgSolution dlg = new DlgSolution(false))
            {
                if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    strSolutionName = dlg.NewSolutionName;
                }
            }

            if (!string.IsNullOrEmpty(strSolutionName))
            {
                WorkSpaceManager.Instance.SetActiveSolution(strSolutionName);
            }
        }

        private void qCompositeLargeMenuItemSolutionClose_ItemActivated(object sender, QCompositeEventArgs e)
        {
            WorkSpaceManager.Instance.CloseCurrentSolution();
        }

        private void qCompositeLargeMenuItemWSOpen_ItemActivated(object sender, QCompositeEventArgs e)
        {
            mainWindow.qRibbonItemWSOpen_ItemActivated(sender, e);
        }

        private void qCompositeLargeMenuItemWSSave_ItemActivated(object sender, QCompositeEventArgs e)
        {
            mainWindow.qRibbonItemWSSave_ItemActivated(sender, e);
        }

        string _updateUrl = "http://www.vendor.example/";
        private bool _updateChecked = false;
        private bool _needsUpdate = false;
        
        private void qCompositeMenuItemUpdate_ItemActivated(object sender, QCompositeEventArgs e)
        {
            mainWindow.showSiteInBrowser("DalsaLio - Application Update", _updateUrl);
        }

        private async void CheckUpdate()
        {

            try
            {
                await new System.Threading.Tasks.TaskFactory().StartNew(() =>
                {
                    if (!_updateChecked && !String.IsNullOrEmpty(LicenseManager.Instance.LicenseSerialNumber))
                    {
                        var actualVersion = LicenseManager.Instance.GetActualVersion();
                        var latestVersion = BigBrother.GetLatestAvailableVersion();
                        var actualVer = new System.Version(actualVersion);

                        if (!string.IsNullOrEmpty(latestVersion))
                        {
                            var latestVer = new System.Version(latestVersion);
                            if (latestVer.CompareTo(actualVer) > 0)
                            {
                                _needsUpdate = true;
                                var newUrl = BigBrother.GetLatestAvailableVersionUrl();
                                if (!string.IsNullOrEmpty(newUrl))
                                {
                                    _updateUrl = newUrl;
                                }
                            }
                            else
                            {
                                _needsUpdate = false;
                            }
                        }
                        _updateChecked = true;
                    }
                    return _needsUpdate;
                });
            }
            catch (Exception ex)
            {
                Common.Logging.LogManager.GetLogger(typeof(QrmwMainMenuWindow)).Error("Error during Check update", ex);
            }

            this.qCompositeMenuItemUpdate.Visible = _needsUpdate;
            
            if (_needsUpdate)
            {
                mainWindow.qRibbonApplicationButtonMain.ForegroundImage = global::MOHID.UI.Studio.Properties.Resources.softwareupdateavailable;
            }
            else
            {
                mainWindow.qRibbonApplicationButtonMain.ForegroundImage = MOHID.UI.Studio.Properties.Resources.DalsaLio401;
            }
        }
    }    
}
