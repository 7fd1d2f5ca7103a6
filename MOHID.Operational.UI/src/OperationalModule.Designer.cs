namespace MOHID.Operational.UI
{
    partial class OperationalModule
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OperationalModule));
            this.ribbon1 = new DotSpatial.Controls.RibbonControls.Ribbon();
            this.ribbonTab1 = new DotSpatial.Controls.RibbonControls.RibbonTab();
            this.ribbonPanelConfiguration = new DotSpatial.Controls.RibbonControls.RibbonPanel();
            this.ribbonButtonMeteo = new DotSpatial.Controls.RibbonControls.RibbonButton();
            this.ribbonButtonHydrological = new DotSpatial.Controls.RibbonControls.RibbonButton();
            this.ribbonButtonHydrodynamic = new DotSpatial.Controls.RibbonControls.RibbonButton();
            this.ribbonSeparator1 = new DotSpatial.Controls.RibbonControls.RibbonSeparator();
            this.ribbonButtonGeneralModelConfig = new DotSpatial.Controls.RibbonControls.RibbonButton();
            this.ribbonPanelDataImport = new DotSpatial.Controls.RibbonControls.RibbonPanel();
            this.ribbonButtonImportResults = new DotSpatial.Controls.RibbonControls.RibbonButton();
            this.ribbonButtonInitialConditions = new DotSpatial.Controls.RibbonControls.RibbonButton();
            this.ribbonSeparator2 = new DotSpatial.Controls.RibbonControls.RibbonSeparator();
            this.ribbonButtonAddFileWatcherTS = new DotSpatial.Controls.RibbonControls.RibbonButton();
            this.ribbonButtonAddFileWatcherHDF = new DotSpatial.Controls.RibbonControls.RibbonButton();
            this.ribbonPanelModelResults = new DotSpatial.Controls.RibbonControls.RibbonPanel();
            this.ribbonButtonModelRuns = new DotSpatial.Controls.RibbonControls.RibbonButton();
            this.ribbonButtonRestartFiles = new DotSpatial.Controls.RibbonControls.RibbonButton();
            this.ribbonButtonResultFiles = new DotSpatial.Controls.RibbonControls.RibbonButton();
            this.ribbonButtonResultDatasets = new DotSpatial.Controls.RibbonControls.RibbonButton();
            this.SuspendLayout();
            // 
            // ribbon1
            // 
            this.ribbon1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ribbon1.Location = new System.Drawing.Point(0, 0);
            this.ribbon1.Minimized = false;
            this.ribbon1.Name = "ribbon1";
            this.ribbon1.OrbDropDown.BorderRoundness = 8;
            this.ribbon1.OrbDropDown.Location = new System.Drawing.Point(0, 0);
            this.ribbon1.OrbDropDown.Name = "";
            this.ribbon1.OrbDropDown.Size = new System.Drawing.Size(527, 447);
            this.ribbon1.OrbDropDown.TabIndex = 0;
            this.ribbon1.OrbImage = null;
            this.ribbon1.QuickAcessToolbar.AltKey = null;
            this.ribbon1.QuickAcessToolbar.Image = null;
            this.ribbon1.QuickAcessToolbar.Tag = null;
            this.ribbon1.QuickAcessToolbar.Text = null;
            this.ribbon1.QuickAcessToolbar.ToolTip = null;
            this.ribbon1.QuickAcessToolbar.ToolTipImage = null;
            this.ribbon1.QuickAcessToolbar.ToolTipTitle = null;
            this.ribbon1.Size = new System.Drawing.Size(1216, 138);
            this.ribbon1.TabIndex = 0;
            this.ribbon1.Tabs.Add(this.ribbonTab1);
            this.ribbon1.TabSpacing = 6;
            this.ribbon1.Text = "ribbon1";
            // 
            // ribbonTab1
            // 
            this.ribbonTab1.Panels.Add(this.ribbonPanelConfiguration);
            this.ribbonTab1.Panels.Add(this.ribbonPanelDataImport);
            this.ribbonTab1.Panels.Add(this.ribbonPanelModelResults);
            this.ribbonTab1.Tag = null;
            this.ribbonTab1.Text = "Numerical Models";
            // 
            // ribbonPanelConfiguration
            // 
            this.ribbonPanelConfiguration.Items.Add(this.ribbonButtonMeteo);
            this.ribbonPanelConfiguration.Items.Add(this.ribbonButtonHydrological);
            this.ribbonPanelConfiguration.Items.Add(this.ribbonButtonHydrodynamic);
            this.ribbonPanelConfiguration.Items.Add(this.ribbonSeparator1);
            this.ribbonPanelConfiguration.Items.Add(this.ribbonButtonGeneralModelConfig);
            this.ribbonPanelConfiguration.Tag = null;
            this.ribbonPanelConfiguration.Text = "Configuration";
            // 
            // ribbonButtonMeteo
            // 
            this.ribbonButtonMeteo.AltKey = null;
            this.ribbonButtonMeteo.DropDownArrowDirection = DotSpatial.Controls.RibbonControls.RibbonArrowDirection.Down;
            this.ribbonButtonMeteo.DropDownArrowSize = new System.Drawing.Size(5, 3);
            this.ribbonButtonMeteo.Image = global::MOHID.Operational.UI.Properties.Resources.MeteoConfig;
            this.ribbonButtonMeteo.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonMeteo.SmallImage")));
            this.ribbonButtonMeteo.Style = DotSpatial.Controls.RibbonControls.RibbonButtonStyle.Normal;
            this.ribbonButtonMeteo.Tag = null;
            this.ribbonButtonMeteo.Text = "Meteorological";
            this.ribbonButtonMeteo.ToolTip = null;
            this.ribbonButtonMeteo.ToolTipImage = null;
            this.ribbonButtonMeteo.ToolTipTitle = null;
            this.ribbonButtonMeteo.Click += new System.EventHandler(this.ribbonButtonConfigureMeteoModel_Click);
            // 
            // ribbonButtonHydrological
            // 
            this.ribbonButtonHydrological.AltKey = null;
            this.ribbonButtonHydrological.DropDownArrowDirection = DotSpatial.Controls.RibbonControls.RibbonArrowDirection.Down;
            this.ribbonButtonHydrological.DropDownArrowSize = new System.Drawing.Size(5, 3);
            this.ribbonButtonHydrological.Image = global::MOHID.Operational.UI.Properties.Resources.HidroConfig;
            this.ribbonButtonHydrological.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonHydrological.SmallImage")));
            this.ribbonButtonHydrological.Style = DotSpatial.Controls.RibbonControls.RibbonButtonStyle.Normal;
            this.ribbonButtonHydrological.Tag = null;
            this.ribbonButtonHydrological.Text = "Hydrological";
            this.ribbonButtonHydrological.ToolTip = null;
            this.ribbonButtonHydrological.ToolTipImage = null;
            this.ribbonButtonHydrological.ToolTipTitle = null;
            this.ribbonButtonHydrological.Click += new System.EventHandler(this.ribbonButtonConfigHydroModels_Click);
            // 
            // ribbonButtonHydrodynamic
            // 
            this.ribbonButtonHydrodynamic.AltKey = null;
            this.ribbonButtonHydrodynamic.DropDownArrowDirection = DotSpatial.Controls.RibbonControls.RibbonArrowDirection.Down;
            this.ribbonButtonHydrodynamic.DropDownArrowSize = new System.Drawing.Size(5, 3);
            this.ribbonButtonHydrodynamic.Image = global::MOHID.Operational.UI.Properties.Resources.HidroConfig;
            this.ribbonButtonHydrodynamic.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonHydrodynamic.SmallImage")));
            this.ribbonButtonHydrodynamic.Style = DotSpatial.Controls.RibbonControls.RibbonButtonStyle.Normal;
            this.ribbonButtonHydrodynamic.Tag = null;
            this.ribbonButtonHydrodynamic.Text = "Hydrodynamic";
            this.ribbonButtonHydrodynamic.ToolTip = null;
            this.ribbonButtonHydrodynamic.ToolTipImage = null;
            this.ribbonButtonHydrodynamic.ToolTipTitle = null;
            this.ribbonButtonHydrodynamic.Click += new System.EventHandler(this.ribbonButtonHydrodynamic_Click);
            // 
            // ribbonSeparator1
            // 
            this.ribbonSeparator1.AltKey = null;
            this.ribbonSeparator1.Image = null;
            this.ribbonSeparator1.Tag = null;
            this.ribbonSeparator1.Text = null;
            this.ribbonSeparator1.ToolTip = null;
            this.ribbonSeparator1.ToolTipImage = null;
            this.ribbonSeparator1.ToolTipTitle = null;
            // 
            // ribbonButtonGeneralModelConfig
            // 
            this.ribbonButtonGeneralModelConfig.AltKey = null;
            this.ribbonButtonGeneralModelConfig.DropDownArrowDirection = DotSpatial.Controls.RibbonControls.RibbonArrowDirection.Down;
            this.ribbonButtonGeneralModelConfig.DropDownArrowSize = new System.Drawing.Size(5, 3);
            this.ribbonButtonGeneralModelConfig.Image = global::MOHID.Operational.UI.Properties.Resources.GeneralConfigMohid;
            this.ribbonButtonGeneralModelConfig.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonGeneralModelConfig.SmallImage")));
            this.ribbonButtonGeneralModelConfig.Style = DotSpatial.Controls.RibbonControls.RibbonButtonStyle.Normal;
            this.ribbonButtonGeneralModelConfig.Tag = null;
            this.ribbonButtonGeneralModelConfig.Text = "General";
            this.ribbonButtonGeneralModelConfig.ToolTip = null;
            this.ribbonButtonGeneralModelConfig.ToolTipImage = null;
            this.ribbonButtonGeneralModelConfig.ToolTipTitle = null;
            this.ribbonButtonGeneralModelConfig.Click += new System.EventHandler(this.ribbonButtonOperationalConfig_Click);
            // 
            // ribbonPanelDataImport
            // 
            this.ribbonPanelDataImport.Items.Add(this.ribbonButtonImportResults);
            this.ribbonPanelDataImport.Items.Add(this.ribbonButtonInitialConditions);
            this.ribbonPanelDataImport.Items.Add(this.ribbonSeparator2);
            this.ribbonPanelDataImport.Items.Add(this.ribbonButtonAddFileWatcherTS);
            this.ribbonPanelDataImport.Items.Add(this.ribbonButtonAddFileWatcherHDF);
            this.ribbonPanelDataImport.Tag = null;
            this.ribbonPanelDataImport.Text = "Data Import";
            // 
            // ribbonButtonImportResults
            // 
            this.ribbonButtonImportResults.AltKey = null;
            this.ribbonButtonImportResults.DropDownArrowDirection = DotSpatial.Controls.RibbonControls.RibbonArrowDirection.Down;
            this.ribbonButtonImportResults.DropDownArrowSize = new System.Drawing.Size(5, 3);
            this.ribbonButtonImportResults.Image = global::MOHID.Operational.UI.Properties.Resources.ImportResults;
            this.ribbonButtonImportResults.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonImportResults.SmallImage")));
            this.ribbonButtonImportResults.Style = DotSpatial.Controls.RibbonControls.RibbonButtonStyle.Normal;
            this.ribbonButtonImportResults.Tag = null;
            this.ribbonButtonImportResults.Text = "Import Results";
            this.ribbonButtonImportResults.ToolTip = null;
            this.ribbonButtonImportResults.ToolTipImage = null;
            this.ribbonButtonImportResults.ToolTipTitle = null;
            this.ribbonButtonImportResults.Click += new System.EventHandler(this.ribbonButtonImportResults_Click);
            // 
            // ribbonButtonInitialConditions
            // 
            this.ribbonButtonInitialConditions.AltKey = null;
            this.ribbonButtonInitialConditions.DropDownArrowDirection = DotSpatial.Controls.RibbonControls.RibbonArrowDirection.Down;
            this.ribbonButtonInitialConditions.DropDownArrowSize = new System.Drawing.Size(5, 3);
            this.ribbonButtonInitialConditions.Image = global::MOHID.Operational.UI.Properties.Resources.InitialConditions;
            this.ribbonButtonInitialConditions.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonInitialConditions.SmallImage")));
            this.ribbonButtonInitialConditions.Style = DotSpatial.Controls.RibbonControls.RibbonButtonStyle.Normal;
            this.ribbonButtonInitialConditions.Tag = null;
            this.ribbonButtonInitialConditions.Text = "Initial Conditions";
            this.ribbonButtonInitialConditions.ToolTip = null;
            this.ribbonButtonInitialConditions.ToolTipImage = null;
            this.ribbonButtonInitialConditions.ToolTipTitle = null;
            this.ribbonButtonInitialConditions.Click += new System.EventHandler(this.ribbonButtonInitialConditions_Click);
            // 
            // ribbonSeparator2
            // 
            this.ribbonSeparator2.AltKey = null;
            this.ribbonSeparator2.Image = null;
            this.ribbonSeparator2.Tag = null;
            this.ribbonSeparator2.Text = null;
            this.ribbonSeparator2.ToolTip = null;
            this.ribbonSeparator2.ToolTipImage = null;
            this.ribbonSeparator2.ToolTipTitle = null;
            // 
            // ribbonButtonAddFileWatcherTS
            // 
            this.ribbonButtonAddFileWatcherTS.AltKey = null;
            this.ribbonButtonAddFileWatcherTS.DropDownArrowDirection = DotSpatial.Controls.RibbonControls.RibbonArrowDirection.Down;
            this.ribbonButtonAddFileWatcherTS.DropDownArrowSize = new System.Drawing.Size(5, 3);
            this.ribbonButtonAddFileWatcherTS.Image = global::MOHID.Operational.UI.Properties.Resources.ImportFileAutoTS;
            this.ribbonButtonAddFileWatcherTS.SmallImage = global::MOHID.Operational.UI.Properties.Resources.ImportFileAutoTS16;
            this.ribbonButtonAddFileWatcherTS.Style = DotSpatial.Controls.RibbonControls.RibbonButtonStyle.Normal;
            this.ribbonButtonAddFileWatcherTS.Tag = null;
            this.ribbonButtonAddFileWatcherTS.Text = "TimeSeries Watcher";
            this.ribbonButtonAddFileWatcherTS.ToolTip = null;
            this.ribbonButtonAddFileWatcherTS.ToolTipImage = null;
            this.ribbonButtonAddFileWatcherTS.ToolTipTitle = null;
            this.ribbonButtonAddFileWatcherTS.Click += new System.EventHandler(this.ribbonButtonAddFileWatcherTS_Click);
            // 
            // ribbonButtonAddFileWatcherHDF
            // 
            this.ribbonButtonAddFileWatcherHDF.AltKey = null;
            this.ribbonButtonAddFileWatcherHDF.DropDownArrowDirection = DotSpatial.Controls.RibbonControls.RibbonArrowDirection.Down;
            this.ribbonButtonAddFileWatcherHDF.DropDownArrowSize = new System.Drawing.Size(5, 3);
            this.ribbonButtonAddFileWatcherHDF.Image = global::MOHID.Operational.UI.Properties.Resources.ImportFileAutoHDF;
            this.ribbonButtonAddFileWatcherHDF.SmallImage = global::MOHID.Operational.UI.Properties.Resources.ImportFileAutoHDF16;
            this.ribbonButtonAddFileWatcherHDF.Style = DotSpatial.Controls.RibbonControls.RibbonButtonStyle.Normal;
            this.ribbonButtonAddFileWatcherHDF.Tag = null;
            this.ribbonButtonAddFileWatcherHDF.Text = "HDF Watcher";
            this.ribbonButtonAddFileWatcherHDF.ToolTip = null;
            this.ribbonButtonAddFileWatcherHDF.ToolTipImage = null;
            this.ribbonButtonAddFileWatcherHDF.ToolTipTitle = null;
            this.ribbonButtonAddFileWatcherHDF.Click += new System.EventHandler(this.ribbonButtonAddFileWatcherHDF_Click);
            // 
            // ribbonPanelModelResults
            // 
            this.ribbonPanelModelResults.Items.Add(this.ribbonButtonModelRuns);
            this.ribbonPanelModelResults.Items.Add(this.ribbonButtonRestartFiles);
            this.ribbonPanelModelResults.Items.Add(this.ribbonButtonResultFiles);
            this.ribbonPanelModelResults.Items.Add(this.ribbonButtonResultDatasets);
            this.ribbonPanelModelResults.Tag = null;
            this.ribbonPanelModelResults.Text = "Model Results";
            // 
            // ribbonButtonModelRuns
            // 
            this.ribbonButtonModelRuns.AltKey = null;
            this.ribbonButtonModelRuns.DropDownArrowDirection = DotSpatial.Controls.RibbonControls.RibbonArrowDirection.Down;
            this.ribbonButtonModelRuns.DropDownArrowSize = new System.Drawing.Size(5, 3);
            this.ribbonButtonModelRuns.Image = global::MOHID.Operational.UI.Properties.Resources.Model;
            this.ribbonButtonModelRuns.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonModelRuns.SmallImage")));
            this.ribbonButtonModelRuns.Style = DotSpatial.Controls.RibbonControls.RibbonButtonStyle.Normal;
            this.ribbonButtonModelRuns.Tag = null;
            this.ribbonButtonModelRuns.Text = "Model Runs";
            this.ribbonButtonModelRuns.ToolTip = null;
            this.ribbonButtonModelRuns.ToolTipImage = null;
            this.ribbonButtonModelRuns.ToolTipTitle = null;
            this.ribbonButtonModelRuns.Click += new System.EventHandler(this.ribbonButtonModelRuns_Click);
            // 
            // ribbonButtonRestartFiles
            // 
            this.ribbonButtonRestartFiles.AltKey = null;
            this.ribbonButtonRestartFiles.DropDownArrowDirection = DotSpatial.Controls.RibbonControls.RibbonArrowDirection.Down;
            this.ribbonButtonRestartFiles.DropDownArrowSize = new System.Drawing.Size(5, 3);
            this.ribbonButtonRestartFiles.Image = global::MOHID.Operational.UI.Properties.Resources.RestartFiles;
            this.ribbonButtonRestartFiles.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonRestartFiles.SmallImage")));
            this.ribbonButtonRestartFiles.Style = DotSpatial.Controls.RibbonControls.RibbonButtonStyle.Normal;
            this.ribbonButtonRestartFiles.Tag = null;
            this.ribbonButtonRestartFiles.Text = "Restart Files";
            this.ribbonButtonRestartFiles.ToolTip = null;
            this.ribbonButtonRestartFiles.ToolTipImage = null;
            this.ribbonButtonRestartFiles.ToolTipTitle = null;
            this.ribbonButtonRestartFiles.Click += new System.EventHandler(this.ribbonButtonRestartFiles_Click);
            // 
            // ribbonButtonResultFiles
            // 
            this.ribbonButtonResultFiles.AltKey = null;
            this.ribbonButtonResultFiles.DropDownArrowDirection = DotSpatial.Controls.RibbonControls.RibbonArrowDirection.Down;
            this.ribbonButtonResultFiles.DropDownArrowSize = new System.Drawing.Size(5, 3);
            this.ribbonButtonResultFiles.Image = global::MOHID.Operational.UI.Properties.Resources.ResultFiles;
            this.ribbonButtonResultFiles.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonResultFiles.SmallImage")));
            this.ribbonButtonResultFiles.Style = DotSpatial.Controls.RibbonControls.RibbonButtonStyle.Normal;
            this.ribbonButtonResultFiles.Tag = null;
            this.ribbonButtonResultFiles.Text = "Result Files";
            this.ribbonButtonResultFiles.ToolTip = null;
            this.ribbonButtonResultFiles.ToolTipImage = null;
            this.ribbonButtonResultFiles.ToolTipTitle = null;
            this.ribbonButtonResultFiles.Click += new System.EventHandler(this.ribbonButtonHDFFiles_Click);
            // 
            // ribbonButtonResultDatasets
            // 
            this.ribbonButtonResultDatasets.AltKey = null;
            this.ribbonButtonResultDatasets.DropDownArrowDirection = DotSpatial.Controls.RibbonControls.RibbonArrowDirection.Down;
            this.ribbonButtonResultDatasets.DropDownArrowSize = new System.Drawing.Size(5, 3);
            this.ribbonButtonResultDatasets.Image = global::MOHID.Operational.UI.Properties.Resources.ResultDataSets;
            this.ribbonButtonResultDatasets.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonResultDatasets.SmallImage")));
            this.ribbonButtonResultDatasets.Style = DotSpatial.Controls.RibbonControls.RibbonButtonStyle.Normal;
            this.ribbonButtonResultDatasets.Tag = null;
            this.ribbonButtonResultDatasets.Text = "Result Datasets";
            this.ribbonButtonResultDatasets.ToolTip = null;
            this.ribbonButtonResultDatasets.ToolTipImage = null;
            this.ribbonButtonResultDatasets.ToolTipTitle = null;
            this.ribbonButtonResultDatasets.Click += new System.EventHandler(this.ribbonButtonResultDataSets_Click);
            // 
            // OperationalModule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1216, 442);
            this.Controls.Add(this.ribbon1);
            this.Name = "OperationalModule";
            this.Text = "OperationalModule";
            this.ResumeLayout(false);
        }

        private DotSpatial.Controls.RibbonControls.Ribbon ribbon1;
        private DotSpatial.Controls.RibbonControls.RibbonTab ribbonTab1;
        private DotSpatial.Controls.RibbonControls.RibbonPanel ribbonPanelConfiguration;
        private DotSpatial.Controls.RibbonControls.RibbonPanel ribbonPanelDataImport;
        private DotSpatial.Controls.RibbonControls.RibbonPanel ribbonPanelModelResults;
        private DotSpatial.Controls.RibbonControls.RibbonButton ribbonButtonMeteo;
        private DotSpatial.Controls.RibbonControls.RibbonButton ribbonButtonHydrological;
        private DotSpatial.Controls.RibbonControls.RibbonButton ribbonButtonHydrodynamic;
        private DotSpatial.Controls.RibbonControls.RibbonButton ribbonButtonImportResults;
        private DotSpatial.Controls.RibbonControls.RibbonButton ribbonButtonInitialConditions;
        private DotSpatial.Controls.RibbonControls.RibbonButton ribbonButtonModelRuns;
        private DotSpatial.Controls.RibbonControls.RibbonButton ribbonButtonRestartFiles;
        private DotSpatial.Controls.RibbonControls.RibbonButton ribbonButtonResultFiles;
        private DotSpatial.Controls.RibbonControls.RibbonButton ribbonButtonResultDatasets;
        private DotSpatial.Controls.RibbonControls.RibbonSeparator ribbonSeparator1;
        private DotSpatial.Controls.RibbonControls.RibbonButton ribbonButtonGeneralModelConfig;
        private DotSpatial.Controls.RibbonControls.RibbonSeparator ribbonSeparator2;
        private DotSpatial.Controls.RibbonControls.RibbonButton ribbonButtonAddFileWatcherTS;
        private DotSpatial.Controls.RibbonControls.RibbonButton ribbonButtonAddFileWatcherHDF;
    }
}
