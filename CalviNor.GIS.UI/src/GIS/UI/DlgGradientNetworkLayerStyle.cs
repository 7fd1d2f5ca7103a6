/*
 * Shows a dialog for editing a network layer style's gradient, value range, colours, transparency,
 * width and width option in place. Designer code binds each control by property name to a binding
 * source whose data source is only the style type. The Load handler then fills the gradient and
 * width-option lists and attaches the real style object last. Choosing a gradient writes its key
 * back into the style. OK copies the two colour buttons into the style and resets its style
 * dictionary before the base form's OK handling.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CalviNor.GIS.LayerManager.Style;
using CalviNor.Generic.UI.Controls;

namespace CalviNor.GIS.UI
{
    /// <summary>
    /// Every cast in this class turns the edited NetworkLayerStyle into a GradientLayerStyle, so
    /// the object passed in must be one, or an InvalidCastException follows.
    /// </summary>
    public class DlgGradientNetworkLayerStyle : GenericDetailForm
    {
        #region Fields

        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel4;
        private TextBox nameTextBox;
        private BindingSource gradientsBindingSource;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelAux;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox kryptonComboBoxGradient;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox maxValueKryptonTextBox;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelMax;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelMin;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox minValueKryptonTextBox;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel5;
        private TextBox transparencyTextBox;
        private ComponentFactory.Krypton.Toolkit.KryptonColorButton kryptonColorButton2;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox logaritmicScaleKryptonCheckBox;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox showBelowMinKryptonCheckBox;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox showAboveMaxKryptonCheckBox;
        private ComponentFactory.Krypton.Toolkit.KryptonColorButton kryptonColorButton3;
        private BindingSource networkLayerStyleBindingSource;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel6;
        private TextBox textBox1;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox kryptonComboBox1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel8;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel7;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox kryptonCheckBox1;
        private BindingSource bindingSourceWithOptions;
        /// <summary>
        /// The object the dialog edits directly rather than a copy, so changes stay in it even if
        /// the dialog is later cancelled.
        /// </summary>
        private NetworkLayerStyle layerStyle = null;
        /// <summary>
        /// Owns the three binding sources, so they are disposed along with it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Private methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Bindings name style properties as strings, so renaming a property there breaks the
        /// binding only at run time.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgGradientNetworkLayerStyle));
            this.kryptonHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonLabel6 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.networkLayerStyleBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonColorButton3 = new ComponentFactory.Krypton.Toolkit.KryptonColorButton();
            this.kryptonLabel5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.transparencyTextBox = new System.Windows.Forms.TextBox();
            this.kryptonColorButton2 = new ComponentFactory.Krypton.Toolkit.KryptonColorButton();
            this.logaritmicScaleKryptonCheckBox = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.showBelowMinKryptonCheckBox = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.showAboveMaxKryptonCheckBox = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.maxValueKryptonTextBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabelMax = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabelMin = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.minValueKryptonTextBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabelAux = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonComboBoxGradient = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.gradientsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.kryptonLabel7 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonCheckBox1 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonLabel8 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonComboBox1 = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.bindingSourceWithOptions = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTitleLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).BeginInit();
            this.kryptonHeaderGroup1.Panel.SuspendLayout();
            this.kryptonHeaderGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.networkLayerStyleBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxGradient)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gradientsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceWithOptions)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.kryptonHeaderGroup1);
            this.panel1.Size = new System.Drawing.Size(389, 344);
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
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonComboBox1);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel8);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel7);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonCheckBox1);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel6);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.textBox1);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel3);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel2);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel1);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonColorButton3);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel5);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.transparencyTextBox);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonColorButton2);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.logaritmicScaleKryptonCheckBox);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.showBelowMinKryptonCheckBox);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.showAboveMaxKryptonCheckBox);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.maxValueKryptonTextBox);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabelMax);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabelMin);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.minValueKryptonTextBox);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabelAux);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonComboBoxGradient);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel4);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.nameTextBox);
            this.kryptonHeaderGroup1.Size = new System.Drawing.Size(389, 344);
            this.kryptonHeaderGroup1.TabIndex = 8;
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = "Gradient Layer Style";
            this.kryptonHeaderGroup1.ValuesPrimary.Image = null;
            // 
            // kryptonLabel6
            // 
            this.kryptonLabel6.Location = new System.Drawing.Point(26, 260);
            this.kryptonLabel6.Name = "kryptonLabel6";
            this.kryptonLabel6.Size = new System.Drawing.Size(46, 20);
            this.kryptonLabel6.TabIndex = 47;
            this.kryptonLabel6.Values.Text = "Width:";
            // 
            // textBox1
            // 
            this.textBox1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.networkLayerStyleBindingSource, "BaseLineWidth", true));
            this.textBox1.Location = new System.Drawing.Point(132, 260);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(142, 20);
            this.textBox1.TabIndex = 46;
            // 
            // networkLayerStyleBindingSource
            // 
            this.networkLayerStyleBindingSource.DataSource = typeof(CalviNor.GIS.LayerManager.Style.NetworkLayerStyle);
            // 
            // kryptonLabel3
            // 
            this.kryptonLabel3.Location = new System.Drawing.Point(26, 156);
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Size = new System.Drawing.Size(77, 20);
            this.kryptonLabel3.TabIndex = 45;
            this.kryptonLabel3.Values.Text = "Above Max.:";
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.Location = new System.Drawing.Point(26, 125);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Size = new System.Drawing.Size(73, 20);
            this.kryptonLabel2.TabIndex = 44;
            this.kryptonLabel2.Values.Text = "Below Min.:";
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Location = new System.Drawing.Point(26, 208);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new System.Drawing.Size(78, 20);
            this.kryptonLabel1.TabIndex = 43;
            this.kryptonLabel1.Values.Text = "Logarithmic:";
            // 
            // kryptonColorButton3
            // 
            this.kryptonColorButton3.DataBindings.Add(new System.Windows.Forms.Binding("SelectedColor", this.networkLayerStyleBindingSource, "BelowMinColor", true));
            this.kryptonColorButton3.Location = new System.Drawing.Point(162, 120);
            this.kryptonColorButton3.Name = "kryptonColorButton3";
            this.kryptonColorButton3.Size = new System.Drawing.Size(113, 25);
            this.kryptonColorButton3.TabIndex = 42;
            this.kryptonColorButton3.Values.Image = ((System.Drawing.Image)(resources.GetObject("kryptonColorButton3.Values.Image")));
            // 
            // kryptonLabel5
            // 
            this.kryptonLabel5.Location = new System.Drawing.Point(26, 182);
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.Size = new System.Drawing.Size(85, 20);
            this.kryptonLabel5.TabIndex = 41;
            this.kryptonLabel5.Values.Text = "Transparency:";
            // 
            // transparencyTextBox
            // 
            this.transparencyTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.networkLayerStyleBindingSource, "Transparency", true));
            this.transparencyTextBox.Location = new System.Drawing.Point(133, 182);
            this.transparencyTextBox.Name = "transparencyTextBox";
            this.transparencyTextBox.Size = new System.Drawing.Size(142, 20);
            this.transparencyTextBox.TabIndex = 40;
            // 
            // kryptonColorButton2
            // 
            this.kryptonColorButton2.DataBindings.Add(new System.Windows.Forms.Binding("SelectedColor", this.networkLayerStyleBindingSource, "AboveMaxColor", true));
            this.kryptonColorButton2.Location = new System.Drawing.Point(162, 151);
            this.kryptonColorButton2.Name = "kryptonColorButton2";
            this.kryptonColorButton2.Size = new System.Drawing.Size(113, 25);
            this.kryptonColorButton2.TabIndex = 39;
            this.kryptonColorButton2.Values.Image = ((System.Drawing.Image)(resources.GetObject("kryptonColorButton2.Values.Image")));
            // 
            // logaritmicScaleKryptonCheckBox
            // 
            this.logaritmicScaleKryptonCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.networkLayerStyleBindingSource, "LogaritmicScale", true));
            this.logaritmicScaleKryptonCheckBox.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.logaritmicScaleKryptonCheckBox.Location = new System.Drawing.Point(133, 208);
            this.logaritmicScaleKryptonCheckBox.Name = "logaritmicScaleKryptonCheckBox";
            this.logaritmicScaleKryptonCheckBox.Size = new System.Drawing.Size(23, 20);
            this.logaritmicScaleKryptonCheckBox.TabIndex = 37;
            this.logaritmicScaleKryptonCheckBox.Text = "     ";
            this.logaritmicScaleKryptonCheckBox.Values.Text = "     ";
            // 
            // showBelowMinKryptonCheckBox
            // 
            this.showBelowMinKryptonCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.networkLayerStyleBindingSource, "ShowBelowMin", true));
            this.showBelowMinKryptonCheckBox.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.showBelowMinKryptonCheckBox.Location = new System.Drawing.Point(133, 125);
            this.showBelowMinKryptonCheckBox.Name = "showBelowMinKryptonCheckBox";
            this.showBelowMinKryptonCheckBox.Size = new System.Drawing.Size(23, 20);
            this.showBelowMinKryptonCheckBox.TabIndex = 36;
            this.showBelowMinKryptonCheckBox.Text = "    ";
            this.showBelowMinKryptonCheckBox.Values.Text = "    ";
            // 
            // showAboveMaxKryptonCheckBox
            // 
            this.showAboveMaxKryptonCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.networkLayerStyleBindingSource, "ShowAboveMax", true));
            this.showAboveMaxKryptonCheckBox.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.showAboveMaxKryptonCheckBox.Location = new System.Drawing.Point(133, 156);
            this.showAboveMaxKryptonCheckBox.Name = "showAboveMaxKryptonCheckBox";
            this.showAboveMaxKryptonCheckBox.Size = new System.Drawing.Size(23, 20);
            this.showAboveMaxKryptonCheckBox.TabIndex = 35;
            this.showAboveMaxKryptonCheckBox.Text = "      ";
            this.showAboveMaxKryptonCheckBox.Values.Text = "      ";
            // 
            // maxValueKryptonTextBox
            // 
            this.maxValueKryptonTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.networkLayerStyleBindingSource, "MaxValue", true));
            this.maxValueKryptonTextBox.Location = new System.Drawing.Point(133, 94);
            this.maxValueKryptonTextBox.Name = "maxValueKryptonTextBox";
            this.maxValueKryptonTextBox.Size = new System.Drawing.Size(88, 20);
            this.maxValueKryptonTextBox.TabIndex = 30;
            this.maxValueKryptonTextBox.Text = "0";
            this.maxValueKryptonTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // kryptonLabelMax
            // 
            this.kryptonLabelMax.Location = new System.Drawing.Point(26, 94);
            this.kryptonLabelMax.Name = "kryptonLabelMax";
            this.kryptonLabelMax.Size = new System.Drawing.Size(73, 20);
            this.kryptonLabelMax.TabIndex = 31;
            this.kryptonLabelMax.Values.Text = "Max. Value:";
            // 
            // kryptonLabelMin
            // 
            this.kryptonLabelMin.Location = new System.Drawing.Point(26, 68);
            this.kryptonLabelMin.Name = "kryptonLabelMin";
            this.kryptonLabelMin.Size = new System.Drawing.Size(71, 20);
            this.kryptonLabelMin.TabIndex = 32;
            this.kryptonLabelMin.Values.Text = "Min. Value:";
            // 
            // minValueKryptonTextBox
            // 
            this.minValueKryptonTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.networkLayerStyleBindingSource, "MinValue", true));
            this.minValueKryptonTextBox.Location = new System.Drawing.Point(133, 67);
            this.minValueKryptonTextBox.Name = "minValueKryptonTextBox";
            this.minValueKryptonTextBox.Size = new System.Drawing.Size(88, 20);
            this.minValueKryptonTextBox.TabIndex = 33;
            this.minValueKryptonTextBox.Text = "0";
            this.minValueKryptonTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // kryptonLabelAux
            // 
            this.kryptonLabelAux.Location = new System.Drawing.Point(26, 41);
            this.kryptonLabelAux.Name = "kryptonLabelAux";
            this.kryptonLabelAux.Size = new System.Drawing.Size(60, 20);
            this.kryptonLabelAux.TabIndex = 24;
            this.kryptonLabelAux.Values.Text = "Gradient:";
            // 
            // kryptonComboBoxGradient
            // 
            this.kryptonComboBoxGradient.DataSource = this.gradientsBindingSource;
            this.kryptonComboBoxGradient.DropDownWidth = 128;
            this.kryptonComboBoxGradient.Location = new System.Drawing.Point(133, 40);
            this.kryptonComboBoxGradient.Name = "kryptonComboBoxGradient";
            this.kryptonComboBoxGradient.Size = new System.Drawing.Size(238, 21);
            this.kryptonComboBoxGradient.TabIndex = 23;
            // 
            // gradientsBindingSource
            // 
            this.gradientsBindingSource.DataSource = typeof(CalviNor.GIS.LayerManager.Style.GradientLayerStyle.ColorBlends);
            // 
            // kryptonLabel4
            // 
            this.kryptonLabel4.Location = new System.Drawing.Point(26, 14);
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Size = new System.Drawing.Size(46, 20);
            this.kryptonLabel4.TabIndex = 2;
            this.kryptonLabel4.Values.Text = "Name:";
            // 
            // nameTextBox
            // 
            this.nameTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.networkLayerStyleBindingSource, "Name", true));
            this.nameTextBox.Location = new System.Drawing.Point(133, 14);
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Size = new System.Drawing.Size(238, 20);
            this.nameTextBox.TabIndex = 1;
            // 
            // kryptonLabel7
            // 
            this.kryptonLabel7.Location = new System.Drawing.Point(26, 234);
            this.kryptonLabel7.Name = "kryptonLabel7";
            this.kryptonLabel7.Size = new System.Drawing.Size(103, 20);
            this.kryptonLabel7.TabIndex = 49;
            this.kryptonLabel7.Values.Text = "Inactive Reaches:";
            // 
            // kryptonCheckBox1
            // 
            this.kryptonCheckBox1.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.networkLayerStyleBindingSource, "RenderInactiveReaches", true));
            this.kryptonCheckBox1.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.kryptonCheckBox1.Location = new System.Drawing.Point(133, 234);
            this.kryptonCheckBox1.Name = "kryptonCheckBox1";
            this.kryptonCheckBox1.Size = new System.Drawing.Size(23, 20);
            this.kryptonCheckBox1.TabIndex = 48;
            this.kryptonCheckBox1.Text = "     ";
            this.kryptonCheckBox1.Values.Text = "     ";
            // 
            // kryptonLabel8
            // 
            this.kryptonLabel8.Location = new System.Drawing.Point(26, 287);
            this.kryptonLabel8.Name = "kryptonLabel8";
            this.kryptonLabel8.Size = new System.Drawing.Size(88, 20);
            this.kryptonLabel8.TabIndex = 50;
            this.kryptonLabel8.Values.Text = "Width Option:";
            // 
            // kryptonComboBox1
            // 
            this.kryptonComboBox1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.networkLayerStyleBindingSource, "WidthRenderOption", true));
            this.kryptonComboBox1.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this.networkLayerStyleBindingSource, "WidthRenderOption", true));
            this.kryptonComboBox1.DataSource = this.bindingSourceWithOptions;
            this.kryptonComboBox1.DropDownWidth = 128;
            this.kryptonComboBox1.Location = new System.Drawing.Point(132, 287);
            this.kryptonComboBox1.Name = "kryptonComboBox1";
            this.kryptonComboBox1.Size = new System.Drawing.Size(238, 21);
            this.kryptonComboBox1.TabIndex = 51;
            // 
            // bindingSourceWithOptions
            // 
            this.bindingSourceWithOptions.DataSource = this.gradientsBindingSource;
            // 
            // DlgGradientNetworkLayerStyle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(389, 414);
            this.HeaderText = "Layer Style";
            this.Name = "DlgGradientNetworkLayerStyle";
            this.Text = "Gradient Network Layer Style";
            this.Load += new System.EventHandler(this.DlgGradientLayerStyle_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTitleLogo)).EndInit();
            this.kryptonHeaderGroup1.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).EndInit();
            this.kryptonHeaderGroup1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.networkLayerStyleBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBoxGradient)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gradientsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceWithOptions)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region Public properties
        /// <summary>
        /// Assigning a new value after Load does not rebind the controls; they stay bound to the
        /// object given at Load.
        /// </summary>
        public NetworkLayerStyle LayerStyle
        {
            get { return layerStyle; }
            set { layerStyle = value; }
        }

        #endregion

        #region Constructors
        public DlgGradientNetworkLayerStyle(NetworkLayerStyle layerStyle)
        {
            // The controls must exist before the style is stored and Load runs.
            InitializeComponent();
            CreateScope = false;
            this.layerStyle = layerStyle;
        }

        #endregion

        #region Eventos

        
        private void DlgGradientLayerStyle_Load(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                // Subscribed before the list is filled, so the position changes below reach the
                // handler.
                gradientsBindingSource.CurrentChanged += gridDataStyleProvider_ColorBlendsBindingSource_CurrentChanged;
                gradientsBindingSource.DataSource = GradientLayerStyle.GetColorBlends();
                kryptonComboBoxGradient.DisplayMember = "Value";
                // Position is the enum's integer value, so a blend of value 2 selects the third
                // list entry; this holds only if GetColorBlends lists blends in enum order.
                gradientsBindingSource.Position = (int)((GradientLayerStyle)layerStyle).ColorBlendType;
                // Replaces the designer placeholder source with the WidthRenderOptions enum
                // values.
                this.bindingSourceWithOptions.DataSource = Enum.GetValues(typeof(NetworkLayerStyle.WidthRenderOptions));
                // Set last, so while the gradient position changes above, the handler finds no
                // current style and writes nothing.
                networkLayerStyleBindingSource.DataSource = this.layerStyle;
 
            }
        }

        void gridDataStyleProvider_ColorBlendsBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            // Current is null until a style is attached, which skips the write.
            if (networkLayerStyleBindingSource.Current != null)
            {
                NetworkLayerStyle ls = (NetworkLayerStyle)networkLayerStyleBindingSource.Current;                
                // Each list entry is a blend key paired with its display text, shown through
                // DisplayMember "Value".
                KeyValuePair<GradientLayerStyle.ColorBlends, string> colorBlend = (KeyValuePair<GradientLayerStyle.ColorBlends, string>)gradientsBindingSource.Current;
                ((GradientLayerStyle)ls).ColorBlendType = colorBlend.Key;
            }
        }

        #endregion

        /// <summary>
        /// Colours are read straight from the buttons, and the dictionary is reset before base
        /// handling so the style is complete when the dialog closes.
        /// </summary>
        protected override void btnOK_Click(object sender, EventArgs e)
        {
            ((GradientLayerStyle)this.layerStyle).BelowMinColor = kryptonColorButton3.SelectedColor;
            ((GradientLayerStyle)this.layerStyle).AboveMaxColor = kryptonColorButton2.SelectedColor;

            ((GradientLayerStyle)this.layerStyle).ResetStyleDictionary();
            base.btnOK_Click(sender, e);
        }

    }
}
