namespace CalviNor.Plugins.Modules.EnvironmentalMonitoring.SNIRH
{
    partial class EnvironmentModuleV2 : Qios.DevSuite.Components.Ribbon.QRibbonForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EnvironmentModuleV2));
            this.qRibbonCaption1 = new Qios.DevSuite.Components.Ribbon.QRibbonCaption();
            this.qRibbon1 = new Qios.DevSuite.Components.Ribbon.QRibbon();
            this.qRibbonPage1 = new Qios.DevSuite.Components.Ribbon.QRibbonPage();
            this.qRibbonPanelSNIRH = new Qios.DevSuite.Components.Ribbon.QRibbonPanel();
            this.qRibbonItemCYVOLORParameter = new Qios.DevSuite.Components.Ribbon.QRibbonItem();
            this.qRibbonItemCYVOLORStation = new Qios.DevSuite.Components.Ribbon.QRibbonItem();
            this.qRibbonItemFlowConverter = new Qios.DevSuite.Components.Ribbon.QRibbonItem();
            this.qRibbonItemDownloader = new Qios.DevSuite.Components.Ribbon.QRibbonItem();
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
            this.qRibbonPage1.Items.Add(this.qRibbonPanelSNIRH);
            resources.ApplyResources(this.qRibbonPage1, "qRibbonPage1");
            this.qRibbonPage1.Name = "qRibbonPage1";
            this.qRibbonPage1.PersistGuid = new System.Guid("f685f389-2533-4c0e-8592-ecb14fbdb451");
            // 
            // qRibbonPanelSNIRH
            // 
            this.qRibbonPanelSNIRH.Configuration.CaptionConfiguration.ShowDialogConfiguration.Visible = Qios.DevSuite.Components.QTristateBool.True;
            this.qRibbonPanelSNIRH.Configuration.ItemAreaConfiguration.Visible = Qios.DevSuite.Components.QTristateBool.False;
            this.qRibbonPanelSNIRH.Icon = ((System.Drawing.Icon)(resources.GetObject("qRibbonPanelSNIRH.Icon")));
            this.qRibbonPanelSNIRH.Items.Add(this.qRibbonItemCYVOLORParameter);
            this.qRibbonPanelSNIRH.Items.Add(this.qRibbonItemCYVOLORStation);
            this.qRibbonPanelSNIRH.Items.Add(this.qRibbonItemFlowConverter);
            this.qRibbonPanelSNIRH.Items.Add(this.qRibbonItemDownloader);
            resources.ApplyResources(this.qRibbonPanelSNIRH, "qRibbonPanelSNIRH");
            // 
            // qRibbonItemCYVOLORParameter
            // 
            this.qRibbonItemCYVOLORParameter.Configuration.Direction = Qios.DevSuite.Components.QPartDirection.Vertical;
            this.qRibbonItemCYVOLORParameter.Configuration.IconConfiguration.IconSize = new System.Drawing.Size(32, 32);
            this.qRibbonItemCYVOLORParameter.Configuration.StretchVertical = true;
            this.qRibbonItemCYVOLORParameter.Icon = ((System.Drawing.Icon)(resources.GetObject("qRibbonItemCYVOLORParameter.Icon")));
            resources.ApplyResources(this.qRibbonItemCYVOLORParameter, "qRibbonItemCYVOLORParameter");
            this.qRibbonItemCYVOLORParameter.ItemActivated += new Qios.DevSuite.Components.QCompositeEventHandler(this.qRibbonItemCYVOLORParameter_ItemActivated);
            // 
            // qRibbonItemCYVOLORStation
            // 
            this.qRibbonItemCYVOLORStation.Configuration.Direction = Qios.DevSuite.Components.QPartDirection.Vertical;
            this.qRibbonItemCYVOLORStation.Configuration.IconConfiguration.IconSize = new System.Drawing.Size(32, 32);
            this.qRibbonItemCYVOLORStation.Configuration.StretchVertical = true;
            this.qRibbonItemCYVOLORStation.Configuration.TitleConfiguration.ContentAlignmentHorizontal = Qios.DevSuite.Components.QPartAlignment.Centered;
            this.qRibbonItemCYVOLORStation.Configuration.TitleConfiguration.MaximumSize = new System.Drawing.Size(50, 35);
            this.qRibbonItemCYVOLORStation.Configuration.TitleConfiguration.WrapText = true;
            this.qRibbonItemCYVOLORStation.Icon = ((System.Drawing.Icon)(resources.GetObject("qRibbonItemCYVOLORStation.Icon")));
            resources.ApplyResources(this.qRibbonItemCYVOLORStation, "qRibbonItemCYVOLORStation");
            this.qRibbonItemCYVOLORStation.ItemActivated += new Qios.DevSuite.Components.QCompositeEventHandler(this.qRibbonItemCYVOLORStation_ItemActivated);
            // 
            // qRibbonItemFlowConverter
            // 
            this.qRibbonItemFlowConverter.Configuration.Direction = Qios.DevSuite.Components.QPartDirection.Vertical;
            this.qRibbonItemFlowConverter.Configuration.IconConfiguration.IconSize = new System.Drawing.Size(32, 32);
            this.qRibbonItemFlowConverter.Configuration.StretchVertical = true;
            this.qRibbonItemFlowConverter.Configuration.TitleConfiguration.ContentAlignmentHorizontal = Qios.DevSuite.Components.QPartAlignment.Centered;
            this.qRibbonItemFlowConverter.Configuration.TitleConfiguration.MaximumSize = new System.Drawing.Size(65, 35);
            this.qRibbonItemFlowConverter.Configuration.TitleConfiguration.WrapText = true;
            this.qRibbonItemFlowConverter.Icon = ((System.Drawing.Icon)(resources.GetObject("qRibbonItemFlowConverter.Icon")));
            resources.ApplyResources(this.qRibbonItemFlowConverter, "qRibbonItemFlowConverter");
            this.qRibbonItemFlowConverter.ItemActivated += new Qios.DevSuite.Components.QCompositeEventHandler(this.qRibbonItemFlowConverter_ItemActivated);
            // 
            // qRibbonItemDownloader
            // 
            this.qRibbonItemDownloader.Configuration.Direction = Qios.DevSuite.Components.QPartDirection.Vertical;
            this.qRibbonItemDownloader.Configuration.IconConfiguration.IconSize = new System.Drawing.Size(32, 32);
            this.qRibbonItemDownloader.Configuration.StretchVertical = true;
            this.qRibbonItemDownloader.Configuration.TitleConfiguration.ContentAlignmentHorizontal = Qios.DevSuite.Components.QPartAlignment.Centered;
            this.qRibbonItemDownloader.Configuration.TitleConfiguration.MaximumSize = new System.Drawing.Size(65, 35);
            this.qRibbonItemDownloader.Configuration.TitleConfiguration.WrapText = true;
            this.qRibbonItemDownloader.Icon = ((System.Drawing.Icon)(resources.GetObject("qRibbonItemDownloader.Icon")));
            resources.ApplyResources(this.qRibbonItemDownloader, "qRibbonItemDownloader");
            this.qRibbonItemDownloader.ItemActivated += new Qios.DevSuite.Components.QCompositeEventHandler(this.qRibbonItemDownloader_ItemActivated);
            // 
            // EnvironmentModuleV2
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.qRibbon1);
            this.Controls.Add(this.qRibbonCaption1);
            this.Name = "EnvironmentModuleV2";
            ((System.ComponentModel.ISupportInitialize)(this.qRibbonCaption1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.qRibbon1)).EndInit();
            this.qRibbon1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.qRibbonPage1)).EndInit();
            this.ResumeLayout(false);

        }

        string PT.FrameworkIntegration.UI.Interfaces.IPlugInModule.Name
        {
            get { return this.Name; }
            set { this.Name = value; }
        }
    }
}
