namespace CalviNor.GIS.UI
{
    partial class DockableMapWindow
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DockableMapWindow));
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.mOHIDLayerBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.mapControl1 = new MapControl();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this.mOHIDLayerBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // folderBrowserDialog1
            // 
            resources.ApplyResources(this.folderBrowserDialog1, "folderBrowserDialog1");
            // 
            // mOHIDLayerBindingSource
            // 
            this.mOHIDLayerBindingSource.DataSource = typeof(CalviNor.GIS.LayerManager.PresistableLayer);
            // 
            // mapControl1
            // 
            this.mapControl1.Description = "Mapa de Portugal";
            resources.ApplyResources(this.mapControl1, "mapControl1");
            this.mapControl1.LayerManager = null;
            this.mapControl1.Name = "mapControl1";
            this.mapControl1.PanToolContextMenuStrip = null;
            this.mapControl1.ShowLegendWindow = false;
            // 
            // progressBar1
            // 
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Name = "progressBar1";
            // 
            // DockableMapWindow
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CloseButton = false;
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.mapControl1);
            this.DoubleBuffered = true;
            this.Name = "DockableMapWindow";
            this.TabText = "Mapa";
            this.Load += new System.EventHandler(this.MapWindow_Load);
            ((System.ComponentModel.ISupportInitialize)(this.mOHIDLayerBindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.BindingSource mOHIDLayerBindingSource;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        public MapControl mapControl1;
        private System.Windows.Forms.ProgressBar progressBar1;
    }
}
