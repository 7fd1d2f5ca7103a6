namespace CalviNor.GeographicFeatures.UI
{
    partial class DlgGeoReferenceBaseProviderInfoAddOrEdit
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgGeoReferenceBaseProviderInfoAddOrEdit));
            this.kryptonHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.featureColumnKryptonComboBox = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.featureColumnBindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.kryptonLabel8 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel7 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel6 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.geoReferenceBase_GeoReferenceBaseTypesKryptonComboBox = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.geoReferenceBase_GeoReferenceBaseTypesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.providerTypeKryptonComboBox = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.browseKryptonButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.fileNameKryptonTextBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.geoReferenceBaseProviderInfoBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.cacheObjectsKryptonCheckBox = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.sRIDKryptonTextBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTitleLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).BeginInit();
            this.kryptonHeaderGroup1.Panel.SuspendLayout();
            this.kryptonHeaderGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.featureColumnKryptonComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.featureColumnBindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.geoReferenceBase_GeoReferenceBaseTypesKryptonComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.geoReferenceBase_GeoReferenceBaseTypesBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.providerTypeKryptonComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.geoReferenceBaseProviderInfoBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.kryptonHeaderGroup1);
            resources.ApplyResources(this.panel1, "panel1");
            // 
            // pictureBoxTitleLogo
            // 
            this.pictureBoxTitleLogo.Image = global::CalviNor.GeographicFeatures.UI.Properties.Resources.AreaGeoProvider;
            // 
            // kryptonHeaderGroup1
            // 
            resources.ApplyResources(this.kryptonHeaderGroup1, "kryptonHeaderGroup1");
            this.kryptonHeaderGroup1.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroup1.HeaderStyleSecondary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Primary;
            this.kryptonHeaderGroup1.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup1.Name = "kryptonHeaderGroup1";
            // 
            // kryptonHeaderGroup1.Panel
            // 
            resources.ApplyResources(this.kryptonHeaderGroup1.Panel, "kryptonHeaderGroup1.Panel");
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.featureColumnKryptonComboBox);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel8);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel7);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel6);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel5);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel4);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel3);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.geoReferenceBase_GeoReferenceBaseTypesKryptonComboBox);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.providerTypeKryptonComboBox);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.browseKryptonButton);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.fileNameKryptonTextBox);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.cacheObjectsKryptonCheckBox);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.sRIDKryptonTextBox);
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup1.ValuesPrimary.Heading");
            this.kryptonHeaderGroup1.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup1.ValuesPrimary.Image")));
            // 
            // featureColumnKryptonComboBox
            // 
            this.featureColumnKryptonComboBox.DataSource = this.featureColumnBindingSource1;
            this.featureColumnKryptonComboBox.DisplayMember = "Name";
            this.featureColumnKryptonComboBox.DropDownWidth = 300;
            resources.ApplyResources(this.featureColumnKryptonComboBox, "featureColumnKryptonComboBox");
            this.featureColumnKryptonComboBox.Name = "featureColumnKryptonComboBox";
            this.featureColumnKryptonComboBox.ValueMember = "DistinctStringValues";
            // 
            // featureColumnBindingSource1
            // 
            this.featureColumnBindingSource1.DataSource = typeof(CalviNor.GIS.LayerManager.Style.FeatureColumn);
            // 
            // kryptonLabel8
            // 
            resources.ApplyResources(this.kryptonLabel8, "kryptonLabel8");
            this.kryptonLabel8.Name = "kryptonLabel8";
            this.kryptonLabel8.Values.Text = resources.GetString("kryptonLabel8.Values.Text");
            // 
            // kryptonLabel7
            // 
            resources.ApplyResources(this.kryptonLabel7, "kryptonLabel7");
            this.kryptonLabel7.Name = "kryptonLabel7";
            this.kryptonLabel7.Values.Text = resources.GetString("kryptonLabel7.Values.Text");
            // 
            // kryptonLabel6
            // 
            resources.ApplyResources(this.kryptonLabel6, "kryptonLabel6");
            this.kryptonLabel6.Name = "kryptonLabel6";
            this.kryptonLabel6.Values.Text = resources.GetString("kryptonLabel6.Values.Text");
            // 
            // kryptonLabel5
            // 
            resources.ApplyResources(this.kryptonLabel5, "kryptonLabel5");
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.Values.Text = resources.GetString("kryptonLabel5.Values.Text");
            // 
            // kryptonLabel4
            // 
            resources.ApplyResources(this.kryptonLabel4, "kryptonLabel4");
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Values.Text = resources.GetString("kryptonLabel4.Values.Text");
            // 
            // kryptonLabel3
            // 
            resources.ApplyResources(this.kryptonLabel3, "kryptonLabel3");
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Values.Text = resources.GetString("kryptonLabel3.Values.Text");
            // 
            // geoReferenceBase_GeoReferenceBaseTypesKryptonComboBox
            // 
            this.geoReferenceBase_GeoReferenceBaseTypesKryptonComboBox.DataSource = this.geoReferenceBase_GeoReferenceBaseTypesBindingSource;
            this.geoReferenceBase_GeoReferenceBaseTypesKryptonComboBox.DropDownWidth = 300;
            resources.ApplyResources(this.geoReferenceBase_GeoReferenceBaseTypesKryptonComboBox, "geoReferenceBase_GeoReferenceBaseTypesKryptonComboBox");
            this.geoReferenceBase_GeoReferenceBaseTypesKryptonComboBox.Name = "geoReferenceBase_GeoReferenceBaseTypesKryptonComboBox";
            // 
            // geoReferenceBase_GeoReferenceBaseTypesBindingSource
            // 
            this.geoReferenceBase_GeoReferenceBaseTypesBindingSource.DataSource = typeof(CalviNor.GeographicFeatures.Domain.GeoReferenceBase.GeoReferenceBaseTypes);
            // 
            // providerTypeKryptonComboBox
            // 
            this.providerTypeKryptonComboBox.DropDownWidth = 300;
            resources.ApplyResources(this.providerTypeKryptonComboBox, "providerTypeKryptonComboBox");
            this.providerTypeKryptonComboBox.Name = "providerTypeKryptonComboBox";
            // 
            // browseKryptonButton
            // 
            resources.ApplyResources(this.browseKryptonButton, "browseKryptonButton");
            this.browseKryptonButton.Name = "browseKryptonButton";
            this.browseKryptonButton.Values.Image = global::CalviNor.GeographicFeatures.UI.Properties.Resources.btn_browse;
            this.browseKryptonButton.Values.Text = resources.GetString("browseKryptonButton.Values.Text");
            this.browseKryptonButton.Click += new System.EventHandler(this.browseKryptonButton_Click);
            // 
            // fileNameKryptonTextBox
            // 
            this.fileNameKryptonTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.geoReferenceBaseProviderInfoBindingSource, "FileName", true));
            resources.ApplyResources(this.fileNameKryptonTextBox, "fileNameKryptonTextBox");
            this.fileNameKryptonTextBox.Name = "fileNameKryptonTextBox";
            this.fileNameKryptonTextBox.TextChanged += new System.EventHandler(this.fileNameKryptonTextBox_TextChanged);
            // 
            // geoReferenceBaseProviderInfoBindingSource
            // 
            this.geoReferenceBaseProviderInfoBindingSource.DataSource = typeof(CalviNor.GeographicFeatures.Domain.GeoReferenceBaseProviderInfo);
            // 
            // cacheObjectsKryptonCheckBox
            // 
            this.cacheObjectsKryptonCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.geoReferenceBaseProviderInfoBindingSource, "CacheObjects", true));
            this.cacheObjectsKryptonCheckBox.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            resources.ApplyResources(this.cacheObjectsKryptonCheckBox, "cacheObjectsKryptonCheckBox");
            this.cacheObjectsKryptonCheckBox.Name = "cacheObjectsKryptonCheckBox";
            this.cacheObjectsKryptonCheckBox.Values.Text = resources.GetString("cacheObjectsKryptonCheckBox.Values.Text");
            // 
            // sRIDKryptonTextBox
            // 
            this.sRIDKryptonTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.geoReferenceBaseProviderInfoBindingSource, "SRID", true));
            resources.ApplyResources(this.sRIDKryptonTextBox, "sRIDKryptonTextBox");
            this.sRIDKryptonTextBox.Name = "sRIDKryptonTextBox";
            // 
            // openFileDialog1
            // 
            resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
            this.openFileDialog1.InitialDirectory = "c:\\";
            // 
            // DlgGeoReferenceBaseProviderInfoAddOrEdit
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.KeyPreview = true;
            this.Name = "DlgGeoReferenceBaseProviderInfoAddOrEdit";
            this.Load += new System.EventHandler(this.DlgGeoReferenceBaseProviderInfoAddOrEdit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTitleLogo)).EndInit();
            this.kryptonHeaderGroup1.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).EndInit();
            this.kryptonHeaderGroup1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.featureColumnKryptonComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.featureColumnBindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.geoReferenceBase_GeoReferenceBaseTypesKryptonComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.geoReferenceBase_GeoReferenceBaseTypesBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.providerTypeKryptonComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.geoReferenceBaseProviderInfoBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup1;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox fileNameKryptonTextBox;
        private System.Windows.Forms.BindingSource geoReferenceBaseProviderInfoBindingSource;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox cacheObjectsKryptonCheckBox;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox sRIDKryptonTextBox;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton browseKryptonButton;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox providerTypeKryptonComboBox;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox geoReferenceBase_GeoReferenceBaseTypesKryptonComboBox;
        private System.Windows.Forms.BindingSource geoReferenceBase_GeoReferenceBaseTypesBindingSource;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel8;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel7;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel6;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel5;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel4;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox featureColumnKryptonComboBox;
        private System.Windows.Forms.BindingSource featureColumnBindingSource1;
    }
}
