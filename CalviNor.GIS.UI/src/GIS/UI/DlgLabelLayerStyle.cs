/*
 * A dialog that edits a label layer style. A BindingSource links the name, X and Y offsets, font
 * size and color controls to the style's properties. The two alignment combo boxes have no
 * binding: the Load handler fills them from the style, and FormClosing writes them back together
 * with the color. The style passed to the constructor is the object read on Load and changed on
 * closing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using SharpMap.Styles;

namespace CalviNor.GIS.UI
{
    /// <summary>
    /// Summary description for CalviNor.GIS.UI.DlgLabelLayerStyle.
    /// </summary>
    public class DlgLabelLayerStyle : CalviNor.Generic.UI.Controls.GenericDetailForm
    {
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel4;
        private System.Windows.Forms.TextBox nameTextBox;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelAux;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox kryptonComboBoxHorizontal;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox maxValueKryptonTextBox;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelMax;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelMin;
        private ComponentFactory.Krypton.Toolkit.KryptonColorButton kryptonColorButton3;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox kryptonComboBoxVertical;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBox2;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBox1;
        private System.Windows.Forms.BindingSource labelLayerStyleBindingSource;
        /// <summary>
        /// The style being edited. The constructor sets it, the Load handler binds it to the
        /// controls, the closing handler writes to it, and LayerStyle exposes it.
        /// </summary>
        private CalviNor.GIS.LayerManager.Style.LabelLayerStyle layerStyle;

        /// <summary>
        /// Disposing the components container also disposes the binding source created inside it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgLabelLayerStyle));
            this.kryptonHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonTextBox2 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelLayerStyleBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.kryptonTextBox1 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonComboBoxVertical = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonColorButton3 = new ComponentFactory.Krypton.Toolkit.KryptonColorButton();
            this.maxValueKryptonTextBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabelMax = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabelMin = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabelAux = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonComboBoxHorizontal = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.nameTextBox = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTitleLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).BeginInit();
            this.kryptonHeaderGroup1.Panel.SuspendLayout();
            this.kryptonHeaderGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.labelLayerStyleBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxVertical)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxHorizontal)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.kryptonHeaderGroup1);
            this.panel1.Size = new System.Drawing.Size(409, 243);
            // 
            // pictureBoxTitleLogo
            // 
            this.pictureBoxTitleLogo.Image = global::CalviNor.GIS.UI.Properties.Resources.LayerStyle;
            // 
            // kryptonHeaderGroup1
            // 
            this.kryptonHeaderGroup1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonHeaderGroup1.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroup1.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup1.Location = new System.Drawing.Point(0, 0);
            this.kryptonHeaderGroup1.Name = "kryptonHeaderGroup1";
            // 
            // kryptonHeaderGroup1.Panel
            // 
            this.kryptonHeaderGroup1.Panel.AutoScroll = true;
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel3);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonTextBox2);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonTextBox1);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel2);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonComboBoxVertical);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel1);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonColorButton3);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.maxValueKryptonTextBox);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabelMax);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabelMin);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabelAux);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonComboBoxHorizontal);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel4);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.nameTextBox);
            this.kryptonHeaderGroup1.Size = new System.Drawing.Size(409, 243);
            this.kryptonHeaderGroup1.TabIndex = 8;
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = "Properties";
            this.kryptonHeaderGroup1.ValuesPrimary.Image = null;
            // 
            // kryptonLabel3
            // 
            this.kryptonLabel3.Location = new System.Drawing.Point(39, 118);
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Size = new System.Drawing.Size(56, 20);
            this.kryptonLabel3.TabIndex = 48;
            this.kryptonLabel3.Values.Text = "Offset Y:";
            // 
            // kryptonTextBox2
            // 
            this.kryptonTextBox2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.labelLayerStyleBindingSource, "FontSize", true));
            this.kryptonTextBox2.Location = new System.Drawing.Point(172, 144);
            this.kryptonTextBox2.Name = "kryptonTextBox2";
            this.kryptonTextBox2.Size = new System.Drawing.Size(88, 20);
            this.kryptonTextBox2.TabIndex = 47;
            this.kryptonTextBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelLayerStyleBindingSource
            // 
            this.labelLayerStyleBindingSource.DataSource = typeof(CalviNor.GIS.LayerManager.Style.LabelLayerStyle);
            // 
            // kryptonTextBox1
            // 
            this.kryptonTextBox1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.labelLayerStyleBindingSource, "OffSetY", true));
            this.kryptonTextBox1.Location = new System.Drawing.Point(172, 118);
            this.kryptonTextBox1.Name = "kryptonTextBox1";
            this.kryptonTextBox1.Size = new System.Drawing.Size(88, 20);
            this.kryptonTextBox1.TabIndex = 46;
            this.kryptonTextBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.Location = new System.Drawing.Point(39, 144);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Size = new System.Drawing.Size(63, 20);
            this.kryptonLabel2.TabIndex = 45;
            this.kryptonLabel2.Values.Text = "Font Size:";
            // 
            // kryptonComboBoxVertical
            // 
            this.kryptonComboBoxVertical.DropDownWidth = 128;
            this.kryptonComboBoxVertical.Items.AddRange(new object[] {
            "Bottom",
            "Middle",
            "Top"});
            this.kryptonComboBoxVertical.Location = new System.Drawing.Point(172, 66);
            this.kryptonComboBoxVertical.Name = "kryptonComboBoxVertical";
            this.kryptonComboBoxVertical.Size = new System.Drawing.Size(199, 21);
            this.kryptonComboBoxVertical.TabIndex = 44;
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Location = new System.Drawing.Point(39, 170);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new System.Drawing.Size(43, 20);
            this.kryptonLabel1.TabIndex = 43;
            this.kryptonLabel1.Values.Text = "Color:";
            // 
            // kryptonColorButton3
            // 
            this.kryptonColorButton3.DataBindings.Add(new System.Windows.Forms.Binding("SelectedColor", this.labelLayerStyleBindingSource, "Color", true));
            this.kryptonColorButton3.Location = new System.Drawing.Point(172, 170);
            this.kryptonColorButton3.Name = "kryptonColorButton3";
            this.kryptonColorButton3.Size = new System.Drawing.Size(90, 25);
            this.kryptonColorButton3.TabIndex = 42;
            this.kryptonColorButton3.Values.Image = ((System.Drawing.Image)(resources.GetObject("kryptonColorButton3.Values.Image")));
            // 
            // maxValueKryptonTextBox
            // 
            this.maxValueKryptonTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.labelLayerStyleBindingSource, "OffSetX", true));
            this.maxValueKryptonTextBox.Location = new System.Drawing.Point(172, 92);
            this.maxValueKryptonTextBox.Name = "maxValueKryptonTextBox";
            this.maxValueKryptonTextBox.Size = new System.Drawing.Size(88, 20);
            this.maxValueKryptonTextBox.TabIndex = 30;
            this.maxValueKryptonTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // kryptonLabelMax
            // 
            this.kryptonLabelMax.Location = new System.Drawing.Point(39, 92);
            this.kryptonLabelMax.Name = "kryptonLabelMax";
            this.kryptonLabelMax.Size = new System.Drawing.Size(57, 20);
            this.kryptonLabelMax.TabIndex = 31;
            this.kryptonLabelMax.Values.Text = "Offset X:";
            // 
            // kryptonLabelMin
            // 
            this.kryptonLabelMin.Location = new System.Drawing.Point(36, 66);
            this.kryptonLabelMin.Name = "kryptonLabelMin";
            this.kryptonLabelMin.Size = new System.Drawing.Size(114, 20);
            this.kryptonLabelMin.TabIndex = 32;
            this.kryptonLabelMin.Values.Text = "Vertical Alignment:";
            // 
            // kryptonLabelAux
            // 
            this.kryptonLabelAux.Location = new System.Drawing.Point(36, 39);
            this.kryptonLabelAux.Name = "kryptonLabelAux";
            this.kryptonLabelAux.Size = new System.Drawing.Size(130, 20);
            this.kryptonLabelAux.TabIndex = 24;
            this.kryptonLabelAux.Values.Text = "Horizontal Alignment:";
            // 
            // kryptonComboBoxHorizontal
            // 
            this.kryptonComboBoxHorizontal.DropDownWidth = 128;
            this.kryptonComboBoxHorizontal.Items.AddRange(new object[] {
            "Center",
            "Left",
            "Right"});
            this.kryptonComboBoxHorizontal.Location = new System.Drawing.Point(172, 38);
            this.kryptonComboBoxHorizontal.Name = "kryptonComboBoxHorizontal";
            this.kryptonComboBoxHorizontal.Size = new System.Drawing.Size(199, 21);
            this.kryptonComboBoxHorizontal.TabIndex = 23;
            // 
            // kryptonLabel4
            // 
            this.kryptonLabel4.Location = new System.Drawing.Point(36, 12);
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Size = new System.Drawing.Size(46, 20);
            this.kryptonLabel4.TabIndex = 2;
            this.kryptonLabel4.Values.Text = "Name:";
            // 
            // nameTextBox
            // 
            this.nameTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.labelLayerStyleBindingSource, "Name", true));
            this.nameTextBox.Location = new System.Drawing.Point(172, 12);
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Size = new System.Drawing.Size(199, 20);
            this.nameTextBox.TabIndex = 1;
            // 
            // DlgLabelLayerStyle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(409, 313);
            this.HeaderText = "Label Layer Style";
            this.KeyPreview = true;
            this.Name = "DlgLabelLayerStyle";
            this.Text = "Layer Style";
            this.Load += new System.EventHandler(this.DlgGradientLayerStyle_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DlgLabelLayerStyle_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTitleLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).EndInit();
            this.kryptonHeaderGroup1.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).EndInit();
            this.kryptonHeaderGroup1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.labelLayerStyleBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxVertical)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxHorizontal)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// InitializeComponent fills this container, and Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public CalviNor.GIS.LayerManager.Style.LabelLayerStyle LayerStyle
        {
            get { return layerStyle; }
            set { layerStyle = value; }
        }

        public DlgLabelLayerStyle(CalviNor.GIS.LayerManager.Style.LabelLayerStyle layerStyle)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // The style must be stored after InitializeComponent, because the Load handler reads
            // it later.
            this.CreateScope = false;
            this.layerStyle = layerStyle;
            this.ShowBtnOkCancel = false;
        }
        /// <summary>
        /// This handler is wired to this form's Load event. Each combo index is set straight from
        /// the enum's integer value, so the item order must follow the enum numbering: a value of 1
        /// selects the second item. Replacing the type placeholder with the real instance makes the
        /// bound boxes show its values.
        /// </summary>
        private void DlgGradientLayerStyle_Load(object sender, System.EventArgs e)
        {
            if (!DesignMode)
            {
                kryptonComboBoxHorizontal.SelectedIndex = (int)layerStyle.HorizontalAlignment;
                kryptonComboBoxVertical.SelectedIndex = (int)layerStyle.VerticalAlignment;
                labelLayerStyleBindingSource.DataSource = layerStyle;
            }
        }
        protected override void btnOK_Click(object sender, EventArgs e)
        {
            base.btnOK_Click(sender, e);
            
        }
        
        /// <summary>
        /// Nothing here checks DialogResult, so these values are written on every close. If a combo
        /// has no selection, its index of -1 is cast directly into the enum.
        /// </summary>
        private void DlgLabelLayerStyle_FormClosing(object sender, FormClosingEventArgs e)
        {
                layerStyle.Color = kryptonColorButton3.SelectedColor;
                layerStyle.VerticalAlignment = (LabelStyle.VerticalAlignmentEnum)(short)kryptonComboBoxVertical.SelectedIndex;
                layerStyle.HorizontalAlignment = (LabelStyle.HorizontalAlignmentEnum)(short)kryptonComboBoxHorizontal.SelectedIndex;
        }
    }
}
