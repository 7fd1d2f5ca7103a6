namespace CalviNor.GIS.UI
{
    partial class DlgLayerStyleProperties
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgLayerStyleProperties));
            this.kryptonHeaderGroup2 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonButtonAddStyleLib = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.layerStyleKryptonComboBox = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.layerStyleBindingSourceAll = new System.Windows.Forms.BindingSource(this.components);
            this.kryptonComboBoxStyleTypes = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.kryptonPanel4 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonButton3 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.layerStyleBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.fastGridDataLayerBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ucLayerProperties1 = new CalviNor.GIS.UI.UCPresistableLayer();
            this.kryptonPanel2 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2.Panel)).BeginInit();
            this.kryptonHeaderGroup2.Panel.SuspendLayout();
            this.kryptonHeaderGroup2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layerStyleKryptonComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layerStyleBindingSourceAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxStyleTypes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel4)).BeginInit();
            this.kryptonPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layerStyleBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fastGridDataLayerBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).BeginInit();
            this.kryptonPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.kryptonPanel2);
            this.panel1.Controls.Add(this.kryptonHeaderGroup2);
            this.panel1.Controls.Add(this.ucLayerProperties1);
            resources.ApplyResources(this.panel1, "panel1");
            // 
            // kryptonHeaderGroup2
            // 
            this.kryptonHeaderGroup2.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroup2.HeaderVisibleSecondary = false;
            resources.ApplyResources(this.kryptonHeaderGroup2, "kryptonHeaderGroup2");
            this.kryptonHeaderGroup2.Name = "kryptonHeaderGroup2";
            // 
            // kryptonHeaderGroup2.Panel
            // 
            resources.ApplyResources(this.kryptonHeaderGroup2.Panel, "kryptonHeaderGroup2.Panel");
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonButtonAddStyleLib);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.layerStyleKryptonComboBox);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonComboBoxStyleTypes);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonPanel4);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonLabel2);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonButton3);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonLabel3);
            this.kryptonHeaderGroup2.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup2.ValuesPrimary.Heading");
            this.kryptonHeaderGroup2.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup2.ValuesPrimary.Image")));
            // 
            // kryptonButtonAddStyleLib
            // 
            resources.ApplyResources(this.kryptonButtonAddStyleLib, "kryptonButtonAddStyleLib");
            this.kryptonButtonAddStyleLib.Name = "kryptonButtonAddStyleLib";
            this.kryptonButtonAddStyleLib.Values.Image = global::CalviNor.GIS.UI.Properties.Resources.Add;
            this.kryptonButtonAddStyleLib.Values.Text = resources.GetString("kryptonButtonAddStyleLib.Values.Text");
            this.kryptonButtonAddStyleLib.Click += new System.EventHandler(this.kryptonButtonAddStyleLib_Click);
            // 
            // layerStyleKryptonComboBox
            // 
            this.layerStyleKryptonComboBox.DataSource = this.layerStyleBindingSourceAll;
            this.layerStyleKryptonComboBox.DisplayMember = "Name";
            this.layerStyleKryptonComboBox.DropDownWidth = 250;
            resources.ApplyResources(this.layerStyleKryptonComboBox, "layerStyleKryptonComboBox");
            this.layerStyleKryptonComboBox.Name = "layerStyleKryptonComboBox";
            this.layerStyleKryptonComboBox.ValueMember = "Name";
            // 
            // layerStyleBindingSourceAll
            // 
            this.layerStyleBindingSourceAll.DataSource = typeof(CalviNor.GIS.LayerManager.Style.LayerStyle);
            // 
            // kryptonComboBoxStyleTypes
            // 
            this.kryptonComboBoxStyleTypes.DropDownWidth = 227;
            this.kryptonComboBoxStyleTypes.Items.AddRange(new object[] {
            resources.GetString("kryptonComboBoxStyleTypes.Items"),
            resources.GetString("kryptonComboBoxStyleTypes.Items1"),
            resources.GetString("kryptonComboBoxStyleTypes.Items2"),
            resources.GetString("kryptonComboBoxStyleTypes.Items3")});
            resources.ApplyResources(this.kryptonComboBoxStyleTypes, "kryptonComboBoxStyleTypes");
            this.kryptonComboBoxStyleTypes.Name = "kryptonComboBoxStyleTypes";
            // 
            // kryptonPanel4
            // 
            this.kryptonPanel4.Controls.Add(this.kryptonLabel4);
            resources.ApplyResources(this.kryptonPanel4, "kryptonPanel4");
            this.kryptonPanel4.Name = "kryptonPanel4";
            this.kryptonPanel4.StateNormal.Color1 = System.Drawing.Color.White;
            // 
            // kryptonLabel4
            // 
            this.kryptonLabel4.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldPanel;
            resources.ApplyResources(this.kryptonLabel4, "kryptonLabel4");
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Values.Text = resources.GetString("kryptonLabel4.Values.Text");
            // 
            // kryptonLabel2
            // 
            resources.ApplyResources(this.kryptonLabel2, "kryptonLabel2");
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Values.Text = resources.GetString("kryptonLabel2.Values.Text");
            // 
            // kryptonButton3
            // 
            resources.ApplyResources(this.kryptonButton3, "kryptonButton3");
            this.kryptonButton3.Name = "kryptonButton3";
            this.kryptonButton3.Values.Image = global::CalviNor.GIS.UI.Properties.Resources.Repalce;
            this.kryptonButton3.Values.Text = resources.GetString("kryptonButton3.Values.Text");
            this.kryptonButton3.Click += new System.EventHandler(this.kryptonButton3_Click);
            // 
            // kryptonLabel3
            // 
            resources.ApplyResources(this.kryptonLabel3, "kryptonLabel3");
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Values.Text = resources.GetString("kryptonLabel3.Values.Text");
            // 
            // layerStyleBindingSource
            // 
            this.layerStyleBindingSource.DataSource = typeof(CalviNor.GIS.LayerManager.Style.LayerStyle);
            // 
            // fastGridDataLayerBindingSource
            // 
            this.fastGridDataLayerBindingSource.DataSource = typeof(SharpMap.Layers.FastGridDataLayer);
            // 
            // ucLayerProperties1
            // 
            this.ucLayerProperties1.Layer = null;
            resources.ApplyResources(this.ucLayerProperties1, "ucLayerProperties1");
            this.ucLayerProperties1.Name = "ucLayerProperties1";
            // 
            // kryptonPanel2
            // 
            this.kryptonPanel2.Controls.Add(this.kryptonLabel1);
            resources.ApplyResources(this.kryptonPanel2, "kryptonPanel2");
            this.kryptonPanel2.Name = "kryptonPanel2";
            this.kryptonPanel2.StateNormal.Color1 = System.Drawing.Color.White;
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldPanel;
            resources.ApplyResources(this.kryptonLabel1, "kryptonLabel1");
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Values.Text = resources.GetString("kryptonLabel1.Values.Text");
            // 
            // DlgLayerStyleProperties
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.KeyPreview = true;
            this.Name = "DlgLayerStyleProperties";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DlgLayerStyleProperties_FormClosed);
            this.Load += new System.EventHandler(this.DlgFastGridDataProperties_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2.Panel)).EndInit();
            this.kryptonHeaderGroup2.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup2.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2)).EndInit();
            this.kryptonHeaderGroup2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layerStyleKryptonComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layerStyleBindingSourceAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxStyleTypes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel4)).EndInit();
            this.kryptonPanel4.ResumeLayout(false);
            this.kryptonPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layerStyleBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fastGridDataLayerBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).EndInit();
            this.kryptonPanel2.ResumeLayout(false);
            this.kryptonPanel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonComboBox layerStyleKryptonComboBox;
        private UCPresistableLayer ucLayerProperties1;
        private System.Windows.Forms.BindingSource layerStyleBindingSource;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton3;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup2;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel2;
        private System.Windows.Forms.BindingSource layerStyleBindingSourceAll;
        private System.Windows.Forms.BindingSource fastGridDataLayerBindingSource;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel4;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox kryptonComboBoxStyleTypes;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonAddStyleLib;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel4;
    }
}
