namespace CalviNor.Plugins.Modules.OperationalModelling
{
    partial class OperationalModuleV2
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OperationalModuleV2));
            this.qRibbonCaption1 = new Qios.DevSuite.Components.Ribbon.QRibbonCaption();
            this.qRibbon1 = new Qios.DevSuite.Components.Ribbon.QRibbon();
            this.qRibbonPage1 = new Qios.DevSuite.Components.Ribbon.QRibbonPage();
            this.qRibbonPanelModelResults = new Qios.DevSuite.Components.Ribbon.QRibbonPanel();
            this.qRibbonItemModelDomain = new Qios.DevSuite.Components.Ribbon.QRibbonItem();
            this.qRibbonItem1 = new Qios.DevSuite.Components.Ribbon.QRibbonItem();
            this.qRibbonItemDataSets = new Qios.DevSuite.Components.Ribbon.QRibbonItem();
            this.qRibbonPanelHdfFiles = new Qios.DevSuite.Components.Ribbon.QRibbonPanel();
            this.qRibbonItemHdfFilesImportDatabase = new Qios.DevSuite.Components.Ribbon.QRibbonItem();
            this.HdfFilesImportDatabase = new Qios.DevSuite.Components.Ribbon.QRibbonItem();
            this.qRibbonItemExtractTimeSeries = new Qios.DevSuite.Components.Ribbon.QRibbonItem();
            this.qRibbonPanelDataImport = new Qios.DevSuite.Components.Ribbon.QRibbonPanel();
            this.qRibbonItemTSWatcher = new Qios.DevSuite.Components.Ribbon.QRibbonItem();
            this.qRibbonItemHDFWatcher = new Qios.DevSuite.Components.Ribbon.QRibbonItem();
            this.qRibbonPanelNumericalModels = new Qios.DevSuite.Components.Ribbon.QRibbonPanel();
            this.qRibbonItemLocalModels = new Qios.DevSuite.Components.Ribbon.QRibbonItem();
            this.qRibbonItemGeneral = new Qios.DevSuite.Components.Ribbon.QRibbonItem();
            this.qRibbonPanel1 = new Qios.DevSuite.Components.Ribbon.QRibbonPanel();
            this.qRibbonItemPolygonLayer = new Qios.DevSuite.Components.Ribbon.QRibbonItem();
            this.qRibbonItemVector = new Qios.DevSuite.Components.Ribbon.QRibbonItem();
            ((System.ComponentModel.ISupportInitialize)(this.qRibbonCaption1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.qRibbon1)).BeginInit();
            this.qRibbon1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.qRibbonPage1)).BeginInit();
            this.SuspendLayout();
            // 
            // qRibbonCaption1
            // 
            resources.ApplyResources(this.qRibbonCaption1, "qRibbonCaption1");
            this.qRibbonCaption1.Name = "qRibbonCaption1";
            // 
            // qRibbon1
            // 
            this.qRibbon1.ActiveTabPage = this.qRibbonPage1;
            this.qRibbon1.Controls.Add(this.qRibbonPage1);
            resources.ApplyResources(this.qRibbon1, "qRibbon1");
            this.qRibbon1.Name = "qRibbon1";
            this.qRibbon1.PersistGuid = new System.Guid("d4bec060-2ce3-4f43-893b-ad16de3d9100");
            // 
            // qRibbonPage1
            // 
            this.qRibbonPage1.ButtonOrder = 0;
            this.qRibbonPage1.Items.Add(this.qRibbonPanelModelResults);
            this.qRibbonPage1.Items.Add(this.qRibbonPanelHdfFiles);
            this.qRibbonPage1.Items.Add(this.qRibbonPanelDataImport);
            this.qRibbonPage1.Items.Add(this.qRibbonPanelNumericalModels);
            this.qRibbonPage1.Items.Add(this.qRibbonPanel1);
            resources.ApplyResources(this.qRibbonPage1, "qRibbonPage1");
            this.qRibbonPage1.Name = "qRibbonPage1";
            this.qRibbonPage1.PersistGuid = new System.Guid("f685f389-2533-4c0e-8592-ecb14fbdb451");
            // 
            // qRibbonPanelModelResults
            // 
            this.qRibbonPanelModelResults.Configuration.CaptionConfiguration.ShowDialogConfiguration.Visible = Qios.DevSuite.Components.QTristateBool.True;
			this.qRibbonPanelModelResults.Icon = ((System.Drawing.Icon)(resources.GetObject("qRibbonPanelModelResults.Icon")));
            this.qRibbonPanelModelResults.Items.Add(this.qRibbonItemModelDomain);
            this.qRibbonPanelModelResults.Items.Add(this.qRibbonItem1);
            this.qRibbonPanelModelResults.Items.Add(this.qRibbonItemDataSets);
            resources.ApplyResources(this.qRibbonPanelModelResults, "qRibbonPanelModelResults");
            // 
            // qRibbonItemModelDomain
            // 
            this.qRibbonItemModelDomain.Configuration.Direction = Qios.DevSuite.Components.QPartDirection.Vertical;
            this.qRibbonItemModelDomain.Configuration.IconConfiguration.IconSize = new System.Drawing.Size(32, 32);
            this.qRibbonItemModelDomain.Configuration.StretchVertical = true;
            this.qRibbonItemModelDomain.Configuration.TitleConfiguration.ContentAlignmentHorizontal = Qios.DevSuite.Components.QPartAlignment.Center;
            this.qRibbonItemModelDomain.Configuration.TitleConfiguration.MaximumSize = new System.Drawing.Size(50, 0);
            this.qRibbonItemModelDomain.Configuration.TitleConfiguration.StretchVertical = true;
            this.qRibbonItemModelDomain.Icon = ((System.Drawing.Icon)(resources.GetObject("qRibbonItemModelDomain.Icon")));
            resources.ApplyResources(this.qRibbonItemModelDomain, "qRibbonItemModelDomain");
            this.qRibbonItemModelDomain.ItemActivated += new Qios.DevSuite.Components.QCompositeEventHandler(this.qRibbonItemModelDomain_ItemActivated);
            // 
            // qRibbonItem1
            // 
            this.qRibbonItem1.Configuration.Direction = Qios.DevSuite.Components.QPartDirection.Vertical;
            this.qRibbonItem1.Configuration.IconConfiguration.IconSize = new System.Drawing.Size(32, 32);
            this.qRibbonItem1.Configuration.StretchVertical = true;
            this.qRibbonItem1.Configuration.TitleConfiguration.ContentAlignmentHorizontal = Qios.DevSuite.Components.QPartAlignment.Center;
            this.qRibbonItem1.Configuration.TitleConfiguration.MaximumSize = new System.Drawing.Size(50, 0);
            this.qRibbonItem1.Configuration.TitleConfiguration.StretchVertical = true;
            this.qRibbonItem1.Icon = ((System.Drawing.Icon)(resources.GetObject("qRibbonItem1.Icon")));
            resources.ApplyResources(this.qRibbonItem1, "qRibbonItem1");
            this.qRibbonItem1.ItemActivated += new Qios.DevSuite.Components.QCompositeEventHandler(this.qRibbonItem1_ItemActivated);
            // 
            // qRibbonItemDataSets
            // 
            this.qRibbonItemDataSets.Configuration.Direction = Qios.DevSuite.Components.QPartDirection.Vertical;
            this.qRibbonItemDataSets.Configuration.IconConfiguration.IconSize = new System.Drawing.Size(32, 32);
            this.qRibbonItemDataSets.Configuration.StretchVertical = true;
            this.qRibbonItemDataSets.Configuration.TitleConfiguration.ContentAlignmentHorizontal = Qios.DevSuite.Components.QPartAlignment.Center;
            this.qRibbonItemDataSets.Configuration.TitleConfiguration.StretchVertical = true;
            this.qRibbonItemDataSets.Icon = ((System.Drawing.Icon)(resources.GetObject("qRibbonItemDataSets.Icon")));
            resources.ApplyResources(this.qRibbonItemDataSets, "qRibbonItemDataSets");
            this.qRibbonItemDataSets.ItemActivated += new Qios.DevSuite.Components.QCompositeEventHandler(this.qRibbonItemDataSets_ItemActivated);
            // 
            // qRibbonPanelHdfFiles
            // 
            this.qRibbonPanelHdfFiles.Configuration.CaptionConfiguration.ShowDialogConfiguration.Visible = Qios.DevSuite.Components.QTristateBool.True;
			this.qRibbonPanelHdfFiles.Icon = ((System.Drawing.Icon)(resources.GetObject("qRibbonPanelHdfFiles.Icon")));
            this.qRibbonPanelHdfFiles.Items.Add(this.qRibbonItemHdfFilesImportDatabase);
            this.qRibbonPanelHdfFiles.Items.Add(this.HdfFilesImportDatabase);
            this.qRibbonPanelHdfFiles.Items.Add(this.qRibbonItemExtractTimeSeries);
            resources.ApplyResources(this.qRibbonPanelHdfFiles, "qRibbonPanelHdfFiles");
            // 
            // qRibbonItemHdfFilesImportDatabase
            // 
            this.qRibbonItemHdfFilesImportDatabase.Configuration.Direction = Qios.DevSuite.Components.QPartDirection.Vertical;
            this.qRibbonItemHdfFilesImportDatabase.Configuration.IconConfiguration.IconSize = new System.Drawing.Size(32, 32);
            this.qRibbonItemHdfFilesImportDatabase.Configuration.StretchVertical = true;
            this.qRibbonItemHdfFilesImportDatabase.Configuration.TitleConfiguration.ContentAlignmentHorizontal = Qios.DevSuite.Components.QPartAlignment.Center;
            this.qRibbonItemHdfFilesImportDatabase.Configuration.TitleConfiguration.MaximumSize = new System.Drawing.Size(50, 0);
            this.qRibbonItemHdfFilesImportDatabase.Configuration.TitleConfiguration.StretchVertical = true;
            this.qRibbonItemHdfFilesImportDatabase.Icon = ((System.Drawing.Icon)(resources.GetObject("qRibbonItemHdfFilesImportDatabase.Icon")));
            resources.ApplyResources(this.qRibbonItemHdfFilesImportDatabase, "qRibbonItemHdfFilesImportDatabase");
            this.qRibbonItemHdfFilesImportDatabase.ItemActivated += new Qios.DevSuite.Components.QCompositeEventHandler(this.qRibbonItemHdfFilesImportDatabase_ItemActivated);
            // 
            // HdfFilesImportDatabase
            // 
            this.HdfFilesImportDatabase.Configuration.Direction = Qios.DevSuite.Components.QPartDirection.Vertical;
            this.HdfFilesImportDatabase.Configuration.IconConfiguration.IconSize = new System.Drawing.Size(32, 32);
            this.HdfFilesImportDatabase.Configuration.StretchVertical = true;
            this.HdfFilesImportDatabase.Configuration.TitleConfiguration.ContentAlignmentHorizontal = Qios.DevSuite.Components.QPartAlignment.Center;
            this.HdfFilesImportDatabase.Configuration.TitleConfiguration.MaximumSize = new System.Drawing.Size(50, 0);
            this.HdfFilesImportDatabase.Configuration.TitleConfiguration.StretchVertical = true;
            this.HdfFilesImportDatabase.Icon = ((System.Drawing.Icon)(resources.GetObject("HdfFilesImportDatabase.Icon")));
            resources.ApplyResources(this.HdfFilesImportDatabase, "HdfFilesImportDatabase");
            this.HdfFilesImportDatabase.ItemActivated += new Qios.DevSuite.Components.QCompositeEventHandler(this.HdfFilesImportDatabase_ItemActivated);
            // 
            // qRibbonItemExtractTimeSeries
            // 
            this.qRibbonItemExtractTimeSeries.Configuration.Direction = Qios.DevSuite.Components.QPartDirection.Vertical;
            this.qRibbonItemExtractTimeSeries.Configuration.IconConfiguration.IconSize = new System.Drawing.Size(32, 32);
            this.qRibbonItemExtractTimeSeries.Configuration.StretchVertical = true;
            this.qRibbonItemExtractTimeSeries.Configuration.TitleConfiguration.ContentAlignmentHorizontal = Qios.DevSuite.Components.QPartAlignment.Center;
            this.qRibbonItemExtractTimeSeries.Configuration.TitleConfiguration.MaximumSize = new System.Drawing.Size(70, 0);
            this.qRibbonItemExtractTimeSeries.Configuration.TitleConfiguration.StretchVertical = true;
            this.qRibbonItemExtractTimeSeries.Icon = ((System.Drawing.Icon)(resources.GetObject("qRibbonItemExtractTimeSeries.Icon")));
            resources.ApplyResources(this.qRibbonItemExtractTimeSeries, "qRibbonItemExtractTimeSeries");
            this.qRibbonItemExtractTimeSeries.ItemActivated += new Qios.DevSuite.Components.QCompositeEventHandler(this.qRibbonItemExtractTimeSeries_ItemActivated);
            // 
            // qRibbonPanelDataImport
            // 
            this.qRibbonPanelDataImport.Configuration.CaptionConfiguration.ShowDialogConfiguration.Visible = Qios.DevSuite.Components.QTristateBool.True;
            this.qRibbonPanelDataImport.Configuration.ItemAreaConfiguration.Visible = Qios.DevSuite.Components.QTristateBool.False;
			this.qRibbonPanelDataImport.Icon = ((System.Drawing.Icon)(resources.GetObject("qRibbonPanelDataImport.Icon")));
            this.qRibbonPanelDataImport.Items.Add(this.qRibbonItemTSWatcher);
            this.qRibbonPanelDataImport.Items.Add(this.qRibbonItemHDFWatcher);
            resources.ApplyResources(this.qRibbonPanelDataImport, "qRibbonPanelDataImport");
            // 
            // qRibbonItemTSWatcher
            // 
            this.qRibbonItemTSWatcher.Configuration.Direction = Qios.DevSuite.Components.QPartDirection.Vertical;
            this.qRibbonItemTSWatcher.Configuration.IconConfiguration.IconSize = new System.Drawing.Size(32, 32);
            this.qRibbonItemTSWatcher.Configuration.StretchVertical = true;
            this.qRibbonItemTSWatcher.Configuration.TitleConfiguration.ContentAlignmentHorizontal = Qios.DevSuite.Components.QPartAlignment.Center;
            this.qRibbonItemTSWatcher.Configuration.TitleConfiguration.MaximumSize = new System.Drawing.Size(65, 35);
            this.qRibbonItemTSWatcher.Configuration.TitleConfiguration.WrapText = true;
            this.qRibbonItemTSWatcher.Icon = ((System.Drawing.Icon)(resources.GetObject("qRibbonItemTSWatcher.Icon")));
            resources.ApplyResources(this.qRibbonItemTSWatcher, "qRibbonItemTSWatcher");
            this.qRibbonItemTSWatcher.ItemActivated += new Qios.DevSuite.Components.QCompositeEventHandler(this.qRibbonItemTSWatcher_ItemActivated);
            // 
            // qRibbonItemHDFWatcher
            // 
            this.qRibbonItemHDFWatcher.Configuration.Direction = Qios.DevSuite.Components.QPartDirection.Vertical;
            this.qRibbonItemHDFWatcher.Configuration.IconConfiguration.IconSize = new System.Drawing.Size(32, 32);
            this.qRibbonItemHDFWatcher.Configuration.StretchVertical = true;
            this.qRibbonItemHDFWatcher.Configuration.TitleConfiguration.ContentAlignmentHorizontal = Qios.DevSuite.Components.QPartAlignment.Center;
            this.qRibbonItemHDFWatcher.Configuration.TitleConfiguration.MaximumSize = new System.Drawing.Size(55, 45);
            this.qRibbonItemHDFWatcher.Configuration.TitleConfiguration.WrapText = true;
            this.qRibbonItemHDFWatcher.Icon = ((System.Drawing.Icon)(resources.GetObject("qRibbonItemHDFWatcher.Icon")));
            resources.ApplyResources(this.qRibbonItemHDFWatcher, "qRibbonItemHDFWatcher");
            this.qRibbonItemHDFWatcher.ItemActivated += new Qios.DevSuite.Components.QCompositeEventHandler(this.qRibbonItemHDFWatcher_ItemActivated);
            // 
            // qRibbonPanelNumericalModels
            // 
            this.qRibbonPanelNumericalModels.Configuration.CaptionConfiguration.ShowDialogConfiguration.Visible = Qios.DevSuite.Components.QTristateBool.True;
            this.qRibbonPanelNumericalModels.Configuration.ItemAreaConfiguration.Visible = Qios.DevSuite.Components.QTristateBool.False;
			this.qRibbonPanelNumericalModels.Icon = ((System.Drawing.Icon)(resources.GetObject("qRibbonPanelNumericalModels.Icon")));
            this.qRibbonPanelNumericalModels.Items.Add(this.qRibbonItemLocalModels);
            this.qRibbonPanelNumericalModels.Items.Add(this.qRibbonItemGeneral);
            resources.ApplyResources(this.qRibbonPanelNumericalModels, "qRibbonPanelNumericalModels");
            // 
            // qRibbonItemLocalModels
            // 
            this.qRibbonItemLocalModels.Configuration.Direction = Qios.DevSuite.Components.QPartDirection.Vertical;
            this.qRibbonItemLocalModels.Configuration.IconConfiguration.IconSize = new System.Drawing.Size(32, 32);
            this.qRibbonItemLocalModels.Configuration.StretchVertical = true;
            this.qRibbonItemLocalModels.Configuration.TitleConfiguration.MaximumSize = new System.Drawing.Size(85, 35);
            this.qRibbonItemLocalModels.Icon = ((System.Drawing.Icon)(resources.GetObject("qRibbonItemLocalModels.Icon")));
            resources.ApplyResources(this.qRibbonItemLocalModels, "qRibbonItemLocalModels");
            this.qRibbonItemLocalModels.ItemActivated += new Qios.DevSuite.Components.QCompositeEventHandler(this.qRibbonItemLocalDomains_ItemActivated);
            // 
            // qRibbonItemGeneral
            // 
            this.qRibbonItemGeneral.Configuration.Direction = Qios.DevSuite.Components.QPartDirection.Vertical;
            this.qRibbonItemGeneral.Configuration.IconConfiguration.IconSize = new System.Drawing.Size(32, 32);
            this.qRibbonItemGeneral.Configuration.StretchVertical = true;
            this.qRibbonItemGeneral.Icon = ((System.Drawing.Icon)(resources.GetObject("qRibbonItemGeneral.Icon")));
            resources.ApplyResources(this.qRibbonItemGeneral, "qRibbonItemGeneral");
            this.qRibbonItemGeneral.ItemActivated += new Qios.DevSuite.Components.QCompositeEventHandler(this.qRibbonItemGeneral_ItemActivated);
            // 
            // qRibbonPanel1
            // 
            this.qRibbonPanel1.Configuration.CaptionConfiguration.ShowDialogConfiguration.Visible = Qios.DevSuite.Components.QTristateBool.True;
            this.qRibbonPanel1.Configuration.ItemAreaConfiguration.Visible = Qios.DevSuite.Components.QTristateBool.False;
			this.qRibbonPanel1.Icon = ((System.Drawing.Icon)(resources.GetObject("qRibbonPanel1.Icon")));
            this.qRibbonPanel1.Items.Add(this.qRibbonItemPolygonLayer);
            this.qRibbonPanel1.Items.Add(this.qRibbonItemVector);
            resources.ApplyResources(this.qRibbonPanel1, "qRibbonPanel1");
            // 
            // qRibbonItemPolygonLayer
            // 
            this.qRibbonItemPolygonLayer.Configuration.Direction = Qios.DevSuite.Components.QPartDirection.Vertical;
            this.qRibbonItemPolygonLayer.Configuration.IconConfiguration.IconSize = new System.Drawing.Size(32, 32);
            this.qRibbonItemPolygonLayer.Configuration.StretchVertical = true;
            this.qRibbonItemPolygonLayer.Configuration.TitleConfiguration.ContentAlignmentHorizontal = Qios.DevSuite.Components.QPartAlignment.Center;
            this.qRibbonItemPolygonLayer.Configuration.TitleConfiguration.MaximumSize = new System.Drawing.Size(65, 35);
            this.qRibbonItemPolygonLayer.Configuration.TitleConfiguration.WrapText = true;
            this.qRibbonItemPolygonLayer.Icon = ((System.Drawing.Icon)(resources.GetObject("qRibbonItemPolygonLayer.Icon")));
            resources.ApplyResources(this.qRibbonItemPolygonLayer, "qRibbonItemPolygonLayer");
            this.qRibbonItemPolygonLayer.ItemActivated += new Qios.DevSuite.Components.QCompositeEventHandler(this.qRibbonItemPolygonLayer_ItemActivated);
            // 
            // qRibbonItemVector
            // 
            this.qRibbonItemVector.Configuration.Direction = Qios.DevSuite.Components.QPartDirection.Vertical;
            this.qRibbonItemVector.Configuration.IconConfiguration.IconSize = new System.Drawing.Size(32, 32);
            this.qRibbonItemVector.Configuration.StretchVertical = true;
            this.qRibbonItemVector.Configuration.TitleConfiguration.ContentAlignmentHorizontal = Qios.DevSuite.Components.QPartAlignment.Center;
            this.qRibbonItemVector.Configuration.TitleConfiguration.MaximumSize = new System.Drawing.Size(55, 45);
            this.qRibbonItemVector.Configuration.TitleConfiguration.WrapText = true;
            this.qRibbonItemVector.Icon = ((System.Drawing.Icon)(resources.GetObject("qRibbonItemVector.Icon")));
            resources.ApplyResources(this.qRibbonItemVector, "qRibbonItemVector");
            this.qRibbonItemVector.ItemActivated += new Qios.DevSuite.Components.QCompositeEventHandler(this.qRibbonItemVector_ItemActivated);
            // 
            // OperationalModuleV2
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.qRibbon1);
            this.Controls.Add(this.qRibbonCaption1);
            this.Name = "OperationalModuleV2";
            ((System.ComponentModel.ISupportInitialize)(this.qRibbonCaption1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.qRibbon1)).EndInit();
            this.qRibbon1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.qRibbonPage1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Qios.DevSuite.Components.Ribbon.QRibbonCaption qRibbonCaption1;
        private Qios.DevSuite.Components.Ribbon.QRibbon qRibbon1;
        private Qios.DevSuite.Components.Ribbon.QRibbonPage qRibbonPage1;
        private Qios.DevSuite.Components.Ribbon.QRibbonPanel qRibbonPanelNumericalModels;
        private Qios.DevSuite.Components.Ribbon.QRibbonItem qRibbonItemLocalModels;
        private Qios.DevSuite.Components.Ribbon.QRibbonItem qRibbonItemGeneral;
        private Qios.DevSuite.Components.Ribbon.QRibbonPanel qRibbonPanelDataImport;
        private Qios.DevSuite.Components.Ribbon.QRibbonItem qRibbonItemTSWatcher;
        private Qios.DevSuite.Components.Ribbon.QRibbonItem qRibbonItemHDFWatcher;
        private Qios.DevSuite.Components.Ribbon.QRibbonPanel qRibbonPanelModelResults;
        private Qios.DevSuite.Components.Ribbon.QRibbonItem qRibbonItemModelDomain;
        private Qios.DevSuite.Components.Ribbon.QRibbonItem qRibbonItem1;
        private Qios.DevSuite.Components.Ribbon.QRibbonItem qRibbonItemDataSets;
        private Qios.DevSuite.Components.Ribbon.QRibbonPanel qRibbonPanelHdfFiles;
        private Qios.DevSuite.Components.Ribbon.QRibbonItem qRibbonItemHdfFilesImportDatabase;
        private Qios.DevSuite.Components.Ribbon.QRibbonItem HdfFilesImportDatabase;
        private Qios.DevSuite.Components.Ribbon.QRibbonItem qRibbonItemExtractTimeSeries;
        private Qios.DevSuite.Components.Ribbon.QRibbonPanel qRibbonPanel1;
        private Qios.DevSuite.Components.Ribbon.QRibbonItem qRibbonItemPolygonLayer;
        private Qios.DevSuite.Components.Ribbon.QRibbonItem qRibbonItemVector;
    }
}
