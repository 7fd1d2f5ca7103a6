using CalviNor.GIS.UI.Properties;
namespace CalviNor.GIS.UI
{
    partial class DlgMapProperties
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgMapProperties));
            this.kryptonHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonTextBoxMapRotation = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonColorButton1 = new ComponentFactory.Krypton.Toolkit.KryptonColorButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.kryptonComboBoxScaleLegend = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.kryptonCheckBoxScaleLegend = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonComboBoxNorthArrowAnchor = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.kryptonCheckBoxNorthArrow = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonHeaderGroup2 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonRadioButton2 = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.kryptonRadioButton1 = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.kryptonHeaderGroup3 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonLabelScaleColor2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonColorButtonScale2 = new ComponentFactory.Krypton.Toolkit.KryptonColorButton();
            this.kryptonLabelScaleColor1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonColorButtonScale1 = new ComponentFactory.Krypton.Toolkit.KryptonColorButton();
            this.kryptonComboBoxScaleBarStyle = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.kryptonComboBoxScaleBarLabelText = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.kryptonComboBoxScaleBarUnits = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.ucProjection1 = new CalviNor.GIS.UI.UCProjection();
            this.kryptonCheckBoxDecimalDegree = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).BeginInit();
            this.kryptonHeaderGroup1.Panel.SuspendLayout();
            this.kryptonHeaderGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxScaleLegend)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxNorthArrowAnchor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2.Panel)).BeginInit();
            this.kryptonHeaderGroup2.Panel.SuspendLayout();
            this.kryptonHeaderGroup2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3.Panel)).BeginInit();
            this.kryptonHeaderGroup3.Panel.SuspendLayout();
            this.kryptonHeaderGroup3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxScaleBarStyle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxScaleBarLabelText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxScaleBarUnits)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.kryptonHeaderGroup3);
            this.panel1.Controls.Add(this.kryptonHeaderGroup2);
            this.panel1.Controls.Add(this.kryptonHeaderGroup1);
            this.panel1.Controls.Add(this.ucProjection1);
            resources.ApplyResources(this.panel1, "panel1");
            // 
            // kryptonHeaderGroup1
            // 
            this.kryptonHeaderGroup1.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroup1.HeaderVisibleSecondary = false;
            resources.ApplyResources(this.kryptonHeaderGroup1, "kryptonHeaderGroup1");
            this.kryptonHeaderGroup1.Name = "kryptonHeaderGroup1";
            // 
            // kryptonHeaderGroup1.Panel
            // 
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonCheckBoxDecimalDegree);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonTextBoxMapRotation);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel1);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel2);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonColorButton1);
            resources.ApplyResources(this.kryptonHeaderGroup1.Panel, "kryptonHeaderGroup1.Panel");
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup1.ValuesPrimary.Heading");
            this.kryptonHeaderGroup1.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup1.ValuesPrimary.Image")));
            // 
            // kryptonTextBoxMapRotation
            // 
            resources.ApplyResources(this.kryptonTextBoxMapRotation, "kryptonTextBoxMapRotation");
            this.kryptonTextBoxMapRotation.Name = "kryptonTextBoxMapRotation";
            // 
            // kryptonLabel1
            // 
            resources.ApplyResources(this.kryptonLabel1, "kryptonLabel1");
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Values.Text = resources.GetString("kryptonLabel1.Values.Text");
            // 
            // kryptonLabel2
            // 
            resources.ApplyResources(this.kryptonLabel2, "kryptonLabel2");
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Values.Text = resources.GetString("kryptonLabel2.Values.Text");
            // 
            // kryptonColorButton1
            // 
            resources.ApplyResources(this.kryptonColorButton1, "kryptonColorButton1");
            this.kryptonColorButton1.Name = "kryptonColorButton1";
            this.kryptonColorButton1.Values.Text = resources.GetString("kryptonColorButton1.Values.Text");
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBox1.Image = global::CalviNor.GIS.UI.Properties.Resources.NorthArrow_2;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // kryptonComboBoxScaleLegend
            // 
            this.kryptonComboBoxScaleLegend.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kryptonComboBoxScaleLegend.DropDownWidth = 121;
            resources.ApplyResources(this.kryptonComboBoxScaleLegend, "kryptonComboBoxScaleLegend");
            this.kryptonComboBoxScaleLegend.Name = "kryptonComboBoxScaleLegend";
            // 
            // kryptonCheckBoxScaleLegend
            // 
            this.kryptonCheckBoxScaleLegend.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            resources.ApplyResources(this.kryptonCheckBoxScaleLegend, "kryptonCheckBoxScaleLegend");
            this.kryptonCheckBoxScaleLegend.Name = "kryptonCheckBoxScaleLegend";
            this.kryptonCheckBoxScaleLegend.Values.Text = resources.GetString("kryptonCheckBoxScaleLegend.Values.Text");
            // 
            // kryptonComboBoxNorthArrowAnchor
            // 
            this.kryptonComboBoxNorthArrowAnchor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kryptonComboBoxNorthArrowAnchor.DropDownWidth = 121;
            resources.ApplyResources(this.kryptonComboBoxNorthArrowAnchor, "kryptonComboBoxNorthArrowAnchor");
            this.kryptonComboBoxNorthArrowAnchor.Name = "kryptonComboBoxNorthArrowAnchor";
            // 
            // kryptonCheckBoxNorthArrow
            // 
            this.kryptonCheckBoxNorthArrow.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            resources.ApplyResources(this.kryptonCheckBoxNorthArrow, "kryptonCheckBoxNorthArrow");
            this.kryptonCheckBoxNorthArrow.Name = "kryptonCheckBoxNorthArrow";
            this.kryptonCheckBoxNorthArrow.Values.Text = resources.GetString("kryptonCheckBoxNorthArrow.Values.Text");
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
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonRadioButton2);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonRadioButton1);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonCheckBoxNorthArrow);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.pictureBox1);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonComboBoxNorthArrowAnchor);
            this.kryptonHeaderGroup2.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup2.ValuesPrimary.Heading");
            this.kryptonHeaderGroup2.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup2.ValuesPrimary.Image")));
            // 
            // kryptonRadioButton2
            // 
            resources.ApplyResources(this.kryptonRadioButton2, "kryptonRadioButton2");
            this.kryptonRadioButton2.Name = "kryptonRadioButton2";
            this.kryptonRadioButton2.Values.Text = resources.GetString("kryptonRadioButton2.Values.Text");
            // 
            // kryptonRadioButton1
            // 
            this.kryptonRadioButton1.Checked = true;
            resources.ApplyResources(this.kryptonRadioButton1, "kryptonRadioButton1");
            this.kryptonRadioButton1.Name = "kryptonRadioButton1";
            this.kryptonRadioButton1.Values.Text = resources.GetString("kryptonRadioButton1.Values.Text");
            this.kryptonRadioButton1.CheckedChanged += new System.EventHandler(this.kryptonRadioButton1_CheckedChanged);
            // 
            // kryptonHeaderGroup3
            // 
            this.kryptonHeaderGroup3.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroup3.HeaderVisibleSecondary = false;
            resources.ApplyResources(this.kryptonHeaderGroup3, "kryptonHeaderGroup3");
            this.kryptonHeaderGroup3.Name = "kryptonHeaderGroup3";
            // 
            // kryptonHeaderGroup3.Panel
            // 
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonLabelScaleColor2);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonColorButtonScale2);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonLabelScaleColor1);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonColorButtonScale1);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonComboBoxScaleBarStyle);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonComboBoxScaleBarLabelText);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonComboBoxScaleBarUnits);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonCheckBoxScaleLegend);
            this.kryptonHeaderGroup3.Panel.Controls.Add(this.kryptonComboBoxScaleLegend);
            this.kryptonHeaderGroup3.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup3.ValuesPrimary.Heading");
            this.kryptonHeaderGroup3.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup3.ValuesPrimary.Image")));
            // 
            // kryptonLabelScaleColor2
            // 
            resources.ApplyResources(this.kryptonLabelScaleColor2, "kryptonLabelScaleColor2");
            this.kryptonLabelScaleColor2.Name = "kryptonLabelScaleColor2";
            this.kryptonLabelScaleColor2.Values.Text = resources.GetString("kryptonLabelScaleColor2.Values.Text");
            // 
            // kryptonColorButtonScale2
            // 
            resources.ApplyResources(this.kryptonColorButtonScale2, "kryptonColorButtonScale2");
            this.kryptonColorButtonScale2.Name = "kryptonColorButtonScale2";
            this.kryptonColorButtonScale2.Values.Text = resources.GetString("kryptonColorButtonScale2.Values.Text");
            // 
            // kryptonLabelScaleColor1
            // 
            resources.ApplyResources(this.kryptonLabelScaleColor1, "kryptonLabelScaleColor1");
            this.kryptonLabelScaleColor1.Name = "kryptonLabelScaleColor1";
            this.kryptonLabelScaleColor1.Values.Text = resources.GetString("kryptonLabelScaleColor1.Values.Text");
            // 
            // kryptonColorButtonScale1
            // 
            resources.ApplyResources(this.kryptonColorButtonScale1, "kryptonColorButtonScale1");
            this.kryptonColorButtonScale1.Name = "kryptonColorButtonScale1";
            this.kryptonColorButtonScale1.Values.Text = resources.GetString("kryptonColorButtonScale1.Values.Text");
            // 
            // kryptonComboBoxScaleBarStyle
            // 
            this.kryptonComboBoxScaleBarStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kryptonComboBoxScaleBarStyle.DropDownWidth = 121;
            resources.ApplyResources(this.kryptonComboBoxScaleBarStyle, "kryptonComboBoxScaleBarStyle");
            this.kryptonComboBoxScaleBarStyle.Name = "kryptonComboBoxScaleBarStyle";
            // 
            // kryptonComboBoxScaleBarLabelText
            // 
            this.kryptonComboBoxScaleBarLabelText.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kryptonComboBoxScaleBarLabelText.DropDownWidth = 121;
            resources.ApplyResources(this.kryptonComboBoxScaleBarLabelText, "kryptonComboBoxScaleBarLabelText");
            this.kryptonComboBoxScaleBarLabelText.Name = "kryptonComboBoxScaleBarLabelText";
            // 
            // kryptonComboBoxScaleBarUnits
            // 
            this.kryptonComboBoxScaleBarUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kryptonComboBoxScaleBarUnits.DropDownWidth = 121;
            resources.ApplyResources(this.kryptonComboBoxScaleBarUnits, "kryptonComboBoxScaleBarUnits");
            this.kryptonComboBoxScaleBarUnits.Name = "kryptonComboBoxScaleBarUnits";
            // 
            // ucProjection1
            // 
            resources.ApplyResources(this.ucProjection1, "ucProjection1");
            this.ucProjection1.Name = "ucProjection1";
            this.ucProjection1.SelectedCoordinateSystem = null;
            // 
            // kryptonCheckBoxDecimalDegree
            // 
            this.kryptonCheckBoxDecimalDegree.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            resources.ApplyResources(this.kryptonCheckBoxDecimalDegree, "kryptonCheckBoxDecimalDegree");
            this.kryptonCheckBoxDecimalDegree.Name = "kryptonCheckBoxDecimalDegree";
            this.kryptonCheckBoxDecimalDegree.Values.Text = resources.GetString("kryptonCheckBox1.Values.Text");
            // 
            // DlgMapProperties
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.KeyPreview = true;
            this.Name = "DlgMapProperties";
            this.Load += new System.EventHandler(this.DlgMapProperties_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).EndInit();
            this.kryptonHeaderGroup1.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).EndInit();
            this.kryptonHeaderGroup1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxScaleLegend)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxNorthArrowAnchor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2.Panel)).EndInit();
            this.kryptonHeaderGroup2.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup2.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2)).EndInit();
            this.kryptonHeaderGroup2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3.Panel)).EndInit();
            this.kryptonHeaderGroup3.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup3.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup3)).EndInit();
            this.kryptonHeaderGroup3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxScaleBarStyle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxScaleBarLabelText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxScaleBarUnits)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private UCProjection ucProjection1;

        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup1;

        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;

        private ComponentFactory.Krypton.Toolkit.KryptonColorButton kryptonColorButton1;

        private ComponentFactory.Krypton.Toolkit.KryptonComboBox kryptonComboBoxNorthArrowAnchor;

        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox kryptonCheckBoxNorthArrow;

        private ComponentFactory.Krypton.Toolkit.KryptonComboBox kryptonComboBoxScaleLegend;

        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox kryptonCheckBoxScaleLegend;

        private System.Windows.Forms.PictureBox pictureBox1;


        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup3;

        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup2;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox kryptonComboBoxScaleBarUnits;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton kryptonRadioButton2;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton kryptonRadioButton1;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox kryptonComboBoxScaleBarStyle;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox kryptonComboBoxScaleBarLabelText;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxMapRotation;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelScaleColor2;
        private ComponentFactory.Krypton.Toolkit.KryptonColorButton kryptonColorButtonScale2;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelScaleColor1;
        private ComponentFactory.Krypton.Toolkit.KryptonColorButton kryptonColorButtonScale1;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox kryptonCheckBoxDecimalDegree;
    }
}
