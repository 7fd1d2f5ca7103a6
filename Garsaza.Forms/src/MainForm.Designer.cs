namespace Garsaza.Forms
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            WeifenLuo.WinFormsUI.Docking.DockPanelSkin dockPanelSkin1 = new WeifenLuo.WinFormsUI.Docking.DockPanelSkin();
            WeifenLuo.WinFormsUI.Docking.AutoHideStripSkin autoHideStripSkin1 = new WeifenLuo.WinFormsUI.Docking.AutoHideStripSkin();
            WeifenLuo.WinFormsUI.Docking.DockPanelGradient dockPanelGradient1 = new WeifenLuo.WinFormsUI.Docking.DockPanelGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient1 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPaneStripSkin dockPaneStripSkin1 = new WeifenLuo.WinFormsUI.Docking.DockPaneStripSkin();
            WeifenLuo.WinFormsUI.Docking.DockPaneStripGradient dockPaneStripGradient1 = new WeifenLuo.WinFormsUI.Docking.DockPaneStripGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient2 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPanelGradient dockPanelGradient2 = new WeifenLuo.WinFormsUI.Docking.DockPanelGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient3 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPaneStripToolWindowGradient dockPaneStripToolWindowGradient1 = new WeifenLuo.WinFormsUI.Docking.DockPaneStripToolWindowGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient4 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient5 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPanelGradient dockPanelGradient3 = new WeifenLuo.WinFormsUI.Docking.DockPanelGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient6 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient7 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.ribbon1 = new DotSpatial.Controls.RibbonControls.Ribbon();
            this.ribbonTab1 = new DotSpatial.Controls.RibbonControls.RibbonTab();
            this.ribbonPanelVessels = new DotSpatial.Controls.RibbonControls.RibbonPanel();
            this.ribbonButton1 = new DotSpatial.Controls.RibbonControls.RibbonButton();
            this.ribbonPanelRisks = new DotSpatial.Controls.RibbonControls.RibbonPanel();
            this.ribbonButtonAmbientalRisk = new DotSpatial.Controls.RibbonControls.RibbonButton();
            this.ribbonButtonRiskSocioEconomic = new DotSpatial.Controls.RibbonControls.RibbonButton();
            this.ribbonButtonGeoLocationRisk = new DotSpatial.Controls.RibbonControls.RibbonButton();
            this.ribbonButtonVesselRisk = new DotSpatial.Controls.RibbonControls.RibbonButton();
            this.ribbonPanelImportData = new DotSpatial.Controls.RibbonControls.RibbonPanel();
            this.ribbonButtonModelDomain = new DotSpatial.Controls.RibbonControls.RibbonButton();
            this.ribbonButtonTimeSeriesWatcher = new DotSpatial.Controls.RibbonControls.RibbonButton();
            this.ribbonButtonHDFWatcher = new DotSpatial.Controls.RibbonControls.RibbonButton();
            this.ribbonPanelAnalyze = new DotSpatial.Controls.RibbonControls.RibbonPanel();
            this.ribbonButtonAnalyzeGeoLocations = new DotSpatial.Controls.RibbonControls.RibbonButton();
            this.ribbonButtonAnalyzeVessels = new DotSpatial.Controls.RibbonControls.RibbonButton();
            this.ribbonPanelOil = new DotSpatial.Controls.RibbonControls.RibbonPanel();
            this.ribbonButton3 = new DotSpatial.Controls.RibbonControls.RibbonButton();
            this.dockPanel1 = new WeifenLuo.WinFormsUI.Docking.DockPanel();
            this.SuspendLayout();
            // 
            // ribbon1
            // 
            this.ribbon1.BorderMode = DotSpatial.Controls.RibbonControls.RibbonWindowMode.NonClientAreaGlass;
            this.ribbon1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ribbon1.Location = new System.Drawing.Point(0, 0);
            this.ribbon1.Minimized = false;
            this.ribbon1.Name = "ribbon1";
            // 
            // 
            // 
            this.ribbon1.OrbDropDown.BorderRoundness = 8;
            this.ribbon1.OrbDropDown.Location = new System.Drawing.Point(0, 0);
            this.ribbon1.OrbDropDown.Name = "";
            this.ribbon1.OrbDropDown.Size = new System.Drawing.Size(527, 72);
            this.ribbon1.OrbDropDown.TabIndex = 0;
            this.ribbon1.OrbImage = null;
            this.ribbon1.OrbVisible = false;
            this.ribbon1.QuickAcessToolbar.AltKey = null;
            this.ribbon1.QuickAcessToolbar.Image = null;
            this.ribbon1.QuickAcessToolbar.Tag = null;
            this.ribbon1.QuickAcessToolbar.Text = null;
            this.ribbon1.QuickAcessToolbar.ToolTip = null;
            this.ribbon1.QuickAcessToolbar.ToolTipImage = null;
            this.ribbon1.QuickAcessToolbar.ToolTipTitle = null;
            this.ribbon1.QuickAcessToolbar.Value = null;
            this.ribbon1.QuickAcessToolbar.Visible = false;
            this.ribbon1.Size = new System.Drawing.Size(915, 147);
            this.ribbon1.TabIndex = 12;
            this.ribbon1.Tabs.Add(this.ribbonTab1);
            this.ribbon1.TabsMargin = new System.Windows.Forms.Padding(12, 26, 20, 0);
            this.ribbon1.TabSpacing = 6;
            this.ribbon1.Text = "ribbon1";
            // 
            // ribbonTab1
            // 
            this.ribbonTab1.Panels.Add(this.ribbonPanelVessels);
            this.ribbonTab1.Panels.Add(this.ribbonPanelRisks);
            this.ribbonTab1.Panels.Add(this.ribbonPanelImportData);
            this.ribbonTab1.Panels.Add(this.ribbonPanelAnalyze);
            this.ribbonTab1.Panels.Add(this.ribbonPanelOil);
            this.ribbonTab1.Tag = null;
            this.ribbonTab1.Text = "Vessels Risk";
            // 
            // ribbonPanelVessels
            // 
            this.ribbonPanelVessels.Image = global::Garsaza.Forms.Properties.Resources.Vessel;
            this.ribbonPanelVessels.Items.Add(this.ribbonButton1);
            this.ribbonPanelVessels.Tag = null;
            this.ribbonPanelVessels.Text = "Vessels";
            // 
            // ribbonButton1
            // 
            this.ribbonButton1.AltKey = null;
            this.ribbonButton1.DropDownArrowDirection = DotSpatial.Controls.RibbonControls.RibbonArrowDirection.Down;
            this.ribbonButton1.DropDownArrowSize = new System.Drawing.Size(5, 3);
            this.ribbonButton1.Image = global::Garsaza.Forms.Properties.Resources.Vessel;
            this.ribbonButton1.SmallImage = global::Garsaza.Forms.Properties.Resources.Vessel16;
            this.ribbonButton1.Style = DotSpatial.Controls.RibbonControls.RibbonButtonStyle.Normal;
            this.ribbonButton1.Tag = null;
            this.ribbonButton1.Text = "Vessels";
            this.ribbonButton1.ToolTip = null;
            this.ribbonButton1.ToolTipImage = null;
            this.ribbonButton1.ToolTipTitle = null;
            this.ribbonButton1.Value = null;
            this.ribbonButton1.Click += new System.EventHandler(this.ribbonButton1_Click);
            // 
            // ribbonPanelRisks
            // 
            this.ribbonPanelRisks.Image = global::Garsaza.Forms.Properties.Resources.AreaAtRisk;
            this.ribbonPanelRisks.Items.Add(this.ribbonButtonAmbientalRisk);
            this.ribbonPanelRisks.Items.Add(this.ribbonButtonRiskSocioEconomic);
            this.ribbonPanelRisks.Items.Add(this.ribbonButtonGeoLocationRisk);
            this.ribbonPanelRisks.Items.Add(this.ribbonButtonVesselRisk);
            this.ribbonPanelRisks.Tag = null;
            this.ribbonPanelRisks.Text = "Risks";
            // 
            // ribbonButtonAmbientalRisk
            // 
            this.ribbonButtonAmbientalRisk.AltKey = null;
            this.ribbonButtonAmbientalRisk.DropDownArrowDirection = DotSpatial.Controls.RibbonControls.RibbonArrowDirection.Down;
            this.ribbonButtonAmbientalRisk.DropDownArrowSize = new System.Drawing.Size(5, 3);
            this.ribbonButtonAmbientalRisk.Image = global::Garsaza.Forms.Properties.Resources.AmbientakRisk;
            this.ribbonButtonAmbientalRisk.SmallImage = global::Garsaza.Forms.Properties.Resources.AmbientakRisk16;
            this.ribbonButtonAmbientalRisk.Style = DotSpatial.Controls.RibbonControls.RibbonButtonStyle.Normal;
            this.ribbonButtonAmbientalRisk.Tag = null;
            this.ribbonButtonAmbientalRisk.Text = "Ambiental";
            this.ribbonButtonAmbientalRisk.ToolTip = null;
            this.ribbonButtonAmbientalRisk.ToolTipImage = null;
            this.ribbonButtonAmbientalRisk.ToolTipTitle = null;
            this.ribbonButtonAmbientalRisk.Value = null;
            this.ribbonButtonAmbientalRisk.Click += new System.EventHandler(this.ribbonButtonAmbientalRisk_Click);
            // 
            // ribbonButtonRiskSocioEconomic
            // 
            this.ribbonButtonRiskSocioEconomic.AltKey = null;
            this.ribbonButtonRiskSocioEconomic.DropDownArrowDirection = DotSpatial.Controls.RibbonControls.RibbonArrowDirection.Down;
            this.ribbonButtonRiskSocioEconomic.DropDownArrowSize = new System.Drawing.Size(5, 3);
            this.ribbonButtonRiskSocioEconomic.Image = global::Garsaza.Forms.Properties.Resources.SocioEconomicRisk;
            this.ribbonButtonRiskSocioEconomic.SmallImage = global::Garsaza.Forms.Properties.Resources.SocioEconomicRisk16;
            this.ribbonButtonRiskSocioEconomic.Style = DotSpatial.Controls.RibbonControls.RibbonButtonStyle.Normal;
            this.ribbonButtonRiskSocioEconomic.Tag = null;
            this.ribbonButtonRiskSocioEconomic.Text = "Socio-Economic";
            this.ribbonButtonRiskSocioEconomic.ToolTip = null;
            this.ribbonButtonRiskSocioEconomic.ToolTipImage = null;
            this.ribbonButtonRiskSocioEconomic.ToolTipTitle = null;
            this.ribbonButtonRiskSocioEconomic.Value = null;
            this.ribbonButtonRiskSocioEconomic.Click += new System.EventHandler(this.ribbonButtonRiskSocioEconomic_Click);
            // 
            // ribbonButtonGeoLocationRisk
            // 
            this.ribbonButtonGeoLocationRisk.AltKey = null;
            this.ribbonButtonGeoLocationRisk.DropDownArrowDirection = DotSpatial.Controls.RibbonControls.RibbonArrowDirection.Down;
            this.ribbonButtonGeoLocationRisk.DropDownArrowSize = new System.Drawing.Size(5, 3);
            this.ribbonButtonGeoLocationRisk.Image = global::Garsaza.Forms.Properties.Resources.AreaAtRisk;
            this.ribbonButtonGeoLocationRisk.SmallImage = global::Garsaza.Forms.Properties.Resources.AreaAtRisk16;
            this.ribbonButtonGeoLocationRisk.Style = DotSpatial.Controls.RibbonControls.RibbonButtonStyle.Normal;
            this.ribbonButtonGeoLocationRisk.Tag = null;
            this.ribbonButtonGeoLocationRisk.Text = "Geo Location";
            this.ribbonButtonGeoLocationRisk.ToolTip = null;
            this.ribbonButtonGeoLocationRisk.ToolTipImage = null;
            this.ribbonButtonGeoLocationRisk.ToolTipTitle = null;
            this.ribbonButtonGeoLocationRisk.Value = null;
            this.ribbonButtonGeoLocationRisk.Click += new System.EventHandler(this.ribbonButtonGeoLocationRisk_Click);
            // 
            // ribbonButtonVesselRisk
            // 
            this.ribbonButtonVesselRisk.AltKey = null;
            this.ribbonButtonVesselRisk.DropDownArrowDirection = DotSpatial.Controls.RibbonControls.RibbonArrowDirection.Down;
            this.ribbonButtonVesselRisk.DropDownArrowSize = new System.Drawing.Size(5, 3);
            this.ribbonButtonVesselRisk.Image = global::Garsaza.Forms.Properties.Resources.VesselRisk;
            this.ribbonButtonVesselRisk.SmallImage = global::Garsaza.Forms.Properties.Resources.VesselRisk16;
            this.ribbonButtonVesselRisk.Style = DotSpatial.Controls.RibbonControls.RibbonButtonStyle.Normal;
            this.ribbonButtonVesselRisk.Tag = null;
            this.ribbonButtonVesselRisk.Text = "Vessel";
            this.ribbonButtonVesselRisk.ToolTip = null;
            this.ribbonButtonVesselRisk.ToolTipImage = null;
            this.ribbonButtonVesselRisk.ToolTipTitle = null;
            this.ribbonButtonVesselRisk.Value = null;
            this.ribbonButtonVesselRisk.Click += new System.EventHandler(this.ribbonButtonVesselRisk_Click);
            // 
            // ribbonPanelImportData
            // 
            this.ribbonPanelImportData.Image = global::Garsaza.Forms.Properties.Resources.Model;
            this.ribbonPanelImportData.Items.Add(this.ribbonButtonModelDomain);
            this.ribbonPanelImportData.Items.Add(this.ribbonButtonTimeSeriesWatcher);
            this.ribbonPanelImportData.Items.Add(this.ribbonButtonHDFWatcher);
            this.ribbonPanelImportData.Tag = null;
            this.ribbonPanelImportData.Text = "Import Data";
            // 
            // ribbonButtonModelDomain
            // 
            this.ribbonButtonModelDomain.AltKey = null;
            this.ribbonButtonModelDomain.DropDownArrowDirection = DotSpatial.Controls.RibbonControls.RibbonArrowDirection.Down;
            this.ribbonButtonModelDomain.DropDownArrowSize = new System.Drawing.Size(5, 3);
            this.ribbonButtonModelDomain.Image = global::Garsaza.Forms.Properties.Resources.Model;
            this.ribbonButtonModelDomain.SmallImage = global::Garsaza.Forms.Properties.Resources.Model16;
            this.ribbonButtonModelDomain.Style = DotSpatial.Controls.RibbonControls.RibbonButtonStyle.Normal;
            this.ribbonButtonModelDomain.Tag = null;
            this.ribbonButtonModelDomain.Text = "Model Domain";
            this.ribbonButtonModelDomain.ToolTip = null;
            this.ribbonButtonModelDomain.ToolTipImage = null;
            this.ribbonButtonModelDomain.ToolTipTitle = null;
            this.ribbonButtonModelDomain.Value = null;
            this.ribbonButtonModelDomain.Click += new System.EventHandler(this.ribbonButtonModelDomain_Click);
            // 
            // ribbonButtonTimeSeriesWatcher
            // 
            this.ribbonButtonTimeSeriesWatcher.AltKey = null;
            this.ribbonButtonTimeSeriesWatcher.DropDownArrowDirection = DotSpatial.Controls.RibbonControls.RibbonArrowDirection.Down;
            this.ribbonButtonTimeSeriesWatcher.DropDownArrowSize = new System.Drawing.Size(5, 3);
            this.ribbonButtonTimeSeriesWatcher.Image = global::Garsaza.Forms.Properties.Resources.ImportFileAutoTS;
            this.ribbonButtonTimeSeriesWatcher.SmallImage = global::Garsaza.Forms.Properties.Resources.ImportFileAutoTS16;
            this.ribbonButtonTimeSeriesWatcher.Style = DotSpatial.Controls.RibbonControls.RibbonButtonStyle.Normal;
            this.ribbonButtonTimeSeriesWatcher.Tag = null;
            this.ribbonButtonTimeSeriesWatcher.Text = "TimeSeries Watcher";
            this.ribbonButtonTimeSeriesWatcher.ToolTip = null;
            this.ribbonButtonTimeSeriesWatcher.ToolTipImage = null;
            this.ribbonButtonTimeSeriesWatcher.ToolTipTitle = null;
            this.ribbonButtonTimeSeriesWatcher.Value = null;
            this.ribbonButtonTimeSeriesWatcher.Click += new System.EventHandler(this.ribbonButtonTimeSeriesWatcher_Click);
            // 
            // ribbonButtonHDFWatcher
            // 
            this.ribbonButtonHDFWatcher.AltKey = null;
            this.ribbonButtonHDFWatcher.DropDownArrowDirection = DotSpatial.Controls.RibbonControls.RibbonArrowDirection.Down;
            this.ribbonButtonHDFWatcher.DropDownArrowSize = new System.Drawing.Size(5, 3);
            this.ribbonButtonHDFWatcher.Image = global::Garsaza.Forms.Properties.Resources.ImportFileAutoHDF;
            this.ribbonButtonHDFWatcher.SmallImage = global::Garsaza.Forms.Properties.Resources.ImportFileAutoHDF16;
            this.ribbonButtonHDFWatcher.Style = DotSpatial.Controls.RibbonControls.RibbonButtonStyle.Normal;
            this.ribbonButtonHDFWatcher.Tag = null;
            this.ribbonButtonHDFWatcher.Text = "Model Watcher";
            this.ribbonButtonHDFWatcher.ToolTip = null;
            this.ribbonButtonHDFWatcher.ToolTipImage = null;
            this.ribbonButtonHDFWatcher.ToolTipTitle = null;
            this.ribbonButtonHDFWatcher.Value = null;
            this.ribbonButtonHDFWatcher.Click += new System.EventHandler(this.ribbonButtonHDFWatcher_Click);
            // 
            // ribbonPanelAnalyze
            // 
            this.ribbonPanelAnalyze.Image = global::Garsaza.Forms.Properties.Resources.ImpactOfVesselsOnGeoLocations;
            this.ribbonPanelAnalyze.Items.Add(this.ribbonButtonAnalyzeGeoLocations);
            this.ribbonPanelAnalyze.Items.Add(this.ribbonButtonAnalyzeVessels);
            this.ribbonPanelAnalyze.Tag = null;
            this.ribbonPanelAnalyze.Text = "Analyze";
            // 
            // ribbonButtonAnalyzeGeoLocations
            // 
            this.ribbonButtonAnalyzeGeoLocations.AltKey = null;
            this.ribbonButtonAnalyzeGeoLocations.CheckOnClick = true;
            this.ribbonButtonAnalyzeGeoLocations.DropDownArrowDirection = DotSpatial.Controls.RibbonControls.RibbonArrowDirection.Down;
            this.ribbonButtonAnalyzeGeoLocations.DropDownArrowSize = new System.Drawing.Size(5, 3);
            this.ribbonButtonAnalyzeGeoLocations.Image = global::Garsaza.Forms.Properties.Resources.ImpactOnGeoLocationsFromVessels;
            this.ribbonButtonAnalyzeGeoLocations.SmallImage = global::Garsaza.Forms.Properties.Resources.ImpactOnGeoLocationsFromVessels16;
            this.ribbonButtonAnalyzeGeoLocations.Style = DotSpatial.Controls.RibbonControls.RibbonButtonStyle.Normal;
            this.ribbonButtonAnalyzeGeoLocations.Tag = null;
            this.ribbonButtonAnalyzeGeoLocations.Text = "GeoLocations";
            this.ribbonButtonAnalyzeGeoLocations.ToolTip = null;
            this.ribbonButtonAnalyzeGeoLocations.ToolTipImage = null;
            this.ribbonButtonAnalyzeGeoLocations.ToolTipTitle = null;
            this.ribbonButtonAnalyzeGeoLocations.Value = null;
            this.ribbonButtonAnalyzeGeoLocations.Click += new System.EventHandler(this.ribbonButtonAnalyzeGeoLocations_Click);
            // 
            // ribbonButtonAnalyzeVessels
            // 
            this.ribbonButtonAnalyzeVessels.AltKey = null;
            this.ribbonButtonAnalyzeVessels.CheckOnClick = true;
            this.ribbonButtonAnalyzeVessels.DropDownArrowDirection = DotSpatial.Controls.RibbonControls.RibbonArrowDirection.Down;
            this.ribbonButtonAnalyzeVessels.DropDownArrowSize = new System.Drawing.Size(5, 3);
            this.ribbonButtonAnalyzeVessels.Image = global::Garsaza.Forms.Properties.Resources.ImpactOfVesselsOnGeoLocations;
            this.ribbonButtonAnalyzeVessels.SmallImage = global::Garsaza.Forms.Properties.Resources.ImpactOfVesselsOnGeoLocations16;
            this.ribbonButtonAnalyzeVessels.Style = DotSpatial.Controls.RibbonControls.RibbonButtonStyle.Normal;
            this.ribbonButtonAnalyzeVessels.Tag = null;
            this.ribbonButtonAnalyzeVessels.Text = "Vessels";
            this.ribbonButtonAnalyzeVessels.ToolTip = null;
            this.ribbonButtonAnalyzeVessels.ToolTipImage = null;
            this.ribbonButtonAnalyzeVessels.ToolTipTitle = null;
            this.ribbonButtonAnalyzeVessels.Value = null;
            this.ribbonButtonAnalyzeVessels.Click += new System.EventHandler(this.ribbonButtonAnalyzeVessels_Click);
            // 
            // ribbonPanelOil
            // 
            this.ribbonPanelOil.Image = global::Garsaza.Forms.Properties.Resources.OilSpills;
            this.ribbonPanelOil.Items.Add(this.ribbonButton3);
            this.ribbonPanelOil.Tag = null;
            this.ribbonPanelOil.Text = "Oil Spill";
            // 
            // ribbonButton3
            // 
            this.ribbonButton3.AltKey = null;
            this.ribbonButton3.DropDownArrowDirection = DotSpatial.Controls.RibbonControls.RibbonArrowDirection.Down;
            this.ribbonButton3.DropDownArrowSize = new System.Drawing.Size(5, 3);
            this.ribbonButton3.Image = global::Garsaza.Forms.Properties.Resources.OilSpills;
            this.ribbonButton3.SmallImage = global::Garsaza.Forms.Properties.Resources.OilSpills16;
            this.ribbonButton3.Style = DotSpatial.Controls.RibbonControls.RibbonButtonStyle.Normal;
            this.ribbonButton3.Tag = null;
            this.ribbonButton3.Text = "Oil Spils";
            this.ribbonButton3.ToolTip = null;
            this.ribbonButton3.ToolTipImage = null;
            this.ribbonButton3.ToolTipTitle = null;
            this.ribbonButton3.Value = null;
            this.ribbonButton3.Click += new System.EventHandler(this.ribbonButton3_Click);
            // 
            // dockPanel1
            // 
            this.dockPanel1.ActiveAutoHideContent = null;
            this.dockPanel1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.dockPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dockPanel1.DockBackColor = System.Drawing.SystemColors.ButtonFace;
            this.dockPanel1.DocumentStyle = WeifenLuo.WinFormsUI.Docking.DocumentStyle.DockingWindow;
            this.dockPanel1.Location = new System.Drawing.Point(0, 147);
            this.dockPanel1.Name = "dockPanel1";
            this.dockPanel1.Size = new System.Drawing.Size(915, 300);
            dockPanelGradient1.EndColor = System.Drawing.SystemColors.ControlLight;
            dockPanelGradient1.StartColor = System.Drawing.SystemColors.ControlLight;
            autoHideStripSkin1.DockStripGradient = dockPanelGradient1;
            tabGradient1.EndColor = System.Drawing.SystemColors.Control;
            tabGradient1.StartColor = System.Drawing.SystemColors.Control;
            tabGradient1.TextColor = System.Drawing.SystemColors.ControlDarkDark;
            autoHideStripSkin1.TabGradient = tabGradient1;
            autoHideStripSkin1.TextFont = new System.Drawing.Font("Segoe UI", 9F);
            dockPanelSkin1.AutoHideStripSkin = autoHideStripSkin1;
            tabGradient2.EndColor = System.Drawing.SystemColors.ControlLightLight;
            tabGradient2.StartColor = System.Drawing.SystemColors.ControlLightLight;
            tabGradient2.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripGradient1.ActiveTabGradient = tabGradient2;
            dockPanelGradient2.EndColor = System.Drawing.SystemColors.Control;
            dockPanelGradient2.StartColor = System.Drawing.SystemColors.Control;
            dockPaneStripGradient1.DockStripGradient = dockPanelGradient2;
            tabGradient3.EndColor = System.Drawing.SystemColors.ControlLight;
            tabGradient3.StartColor = System.Drawing.SystemColors.ControlLight;
            tabGradient3.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripGradient1.InactiveTabGradient = tabGradient3;
            dockPaneStripSkin1.DocumentGradient = dockPaneStripGradient1;
            dockPaneStripSkin1.TextFont = new System.Drawing.Font("Segoe UI", 9F);
            tabGradient4.EndColor = System.Drawing.SystemColors.ActiveCaption;
            tabGradient4.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            tabGradient4.StartColor = System.Drawing.SystemColors.GradientActiveCaption;
            tabGradient4.TextColor = System.Drawing.SystemColors.ActiveCaptionText;
            dockPaneStripToolWindowGradient1.ActiveCaptionGradient = tabGradient4;
            tabGradient5.EndColor = System.Drawing.SystemColors.Control;
            tabGradient5.StartColor = System.Drawing.SystemColors.Control;
            tabGradient5.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripToolWindowGradient1.ActiveTabGradient = tabGradient5;
            dockPanelGradient3.EndColor = System.Drawing.SystemColors.ControlLight;
            dockPanelGradient3.StartColor = System.Drawing.SystemColors.ControlLight;
            dockPaneStripToolWindowGradient1.DockStripGradient = dockPanelGradient3;
            tabGradient6.EndColor = System.Drawing.SystemColors.GradientInactiveCaption;
            tabGradient6.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            tabGradient6.StartColor = System.Drawing.SystemColors.GradientInactiveCaption;
            tabGradient6.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripToolWindowGradient1.InactiveCaptionGradient = tabGradient6;
            tabGradient7.EndColor = System.Drawing.Color.Transparent;
            tabGradient7.StartColor = System.Drawing.Color.Transparent;
            tabGradient7.TextColor = System.Drawing.SystemColors.ControlDarkDark;
            dockPaneStripToolWindowGradient1.InactiveTabGradient = tabGradient7;
            dockPaneStripSkin1.ToolWindowGradient = dockPaneStripToolWindowGradient1;
            dockPanelSkin1.DockPaneStripSkin = dockPaneStripSkin1;
            // dockPanel1.Skin = dockPanelSkin1 dropped: Skin is read-only in DockPanelSuite 3.x; the theme below gives the look.
            this.dockPanel1.TabIndex = 13;
            this.dockPanel1.Theme = new WeifenLuo.WinFormsUI.Docking.VS2005Theme();
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.ClientSize = new System.Drawing.Size(915, 447);
            this.Controls.Add(this.dockPanel1);
            this.Controls.Add(this.ribbon1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.Text = "Garsaza";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private DotSpatial.Controls.RibbonControls.Ribbon ribbon1;
        private DotSpatial.Controls.RibbonControls.RibbonTab ribbonTab1;
        private DotSpatial.Controls.RibbonControls.RibbonPanel ribbonPanelVessels;
        private DotSpatial.Controls.RibbonControls.RibbonButton ribbonButton1;
        private WeifenLuo.WinFormsUI.Docking.DockPanel dockPanel1;
        private DotSpatial.Controls.RibbonControls.RibbonPanel ribbonPanelRisks;
        private DotSpatial.Controls.RibbonControls.RibbonButton ribbonButtonAmbientalRisk;
        private DotSpatial.Controls.RibbonControls.RibbonButton ribbonButtonRiskSocioEconomic;
        private DotSpatial.Controls.RibbonControls.RibbonButton ribbonButtonGeoLocationRisk;
        private DotSpatial.Controls.RibbonControls.RibbonButton ribbonButtonVesselRisk;
        private DotSpatial.Controls.RibbonControls.RibbonPanel ribbonPanelImportData;
        private DotSpatial.Controls.RibbonControls.RibbonButton ribbonButtonTimeSeriesWatcher;
        private DotSpatial.Controls.RibbonControls.RibbonButton ribbonButtonHDFWatcher;
        private DotSpatial.Controls.RibbonControls.RibbonButton ribbonButtonModelDomain;
        private DotSpatial.Controls.RibbonControls.RibbonPanel ribbonPanelOil;
        private DotSpatial.Controls.RibbonControls.RibbonButton ribbonButton3;
        private DotSpatial.Controls.RibbonControls.RibbonPanel ribbonPanelAnalyze;
        private DotSpatial.Controls.RibbonControls.RibbonButton ribbonButtonAnalyzeGeoLocations;
        private DotSpatial.Controls.RibbonControls.RibbonButton ribbonButtonAnalyzeVessels;
    }
}
