/*
 * Edits the display settings of one grid-data layer from a dialog: the layer's common properties,
 * its current style name with an editor, a list of grid-data style templates that can replace it,
 * and two drawing options plus a color. The constructor stores the layer and style manager. Load
 * fills the template list and binds the checkboxes to the layer. The Edit and Apply buttons change
 * the layer's style at once, and closing reapplies the style and writes the chosen color back.
 */
namespace CalviNor.GIS.UI {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using ComponentFactory.Krypton.Toolkit;
    using SharpMap.Layers;
    using CalviNor.Generic.UI.Controls;
    using CalviNor.GIS.LayerManager.Style;
    using CalviNor.GIS.LayerManager;

    public class DlgFastGridDataProperties : GenericForm {
        /// <summary>
        /// The layer being edited, shared by Load, both button handlers and the closing handler.
        /// </summary>
        private PresistableLayer layer;
        private StyleManager styleManager;
        private LayerManager layerManager;
        private UCPresistableLayer ucLayerProperties1;
        private KryptonHeaderGroup kryptonHeaderGroup1;
        private KryptonButton kryptonButton1;
        private KryptonComboBox layerStyleKryptonComboBox;
        private BindingSource layerStyleBindingSource;
        private KryptonLabel kryptonLabel4;
        private KryptonButton kryptonButton3;
        private TextBox nameTextBox;
        private KryptonLabel kryptonLabel3;
        private KryptonHeaderGroup kryptonHeaderGroup2;
        private KryptonLabel kryptonLabel1;
        private KryptonCheckBox interpolateColorKryptonCheckBox;
        private KryptonCheckBox drawNonComputePointsKryptonCheckBox;
        private KryptonColorButton kryptonColorButton1;
        private KryptonLabel kryptonLabel5;
        private KryptonLabel kryptonLabel2;
        private BindingSource iGridDataLayerBindingSource;
        private IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both binding sources start out typed to LayerStyle and IGridDataLayer so the combo and
        /// checkbox bindings can resolve their members; Load later swaps in the real template list
        /// and layer.
        /// </summary>
        private void InitializeComponent() {
            this.components = new Container();
            this.ucLayerProperties1 = new UCPresistableLayer();
            this.kryptonHeaderGroup1 = new KryptonHeaderGroup();
            this.kryptonButton3 = new KryptonButton();
            this.nameTextBox = new TextBox();
            this.kryptonLabel4 = new KryptonLabel();
            this.kryptonButton1 = new KryptonButton();
            this.kryptonLabel3 = new KryptonLabel();
            this.layerStyleKryptonComboBox = new KryptonComboBox();
            this.layerStyleBindingSource = new BindingSource(this.components);
            this.kryptonHeaderGroup2 = new KryptonHeaderGroup();
            this.kryptonLabel2 = new KryptonLabel();
            this.kryptonColorButton1 = new KryptonColorButton();
            this.drawNonComputePointsKryptonCheckBox = new KryptonCheckBox();
            this.kryptonLabel5 = new KryptonLabel();
            this.kryptonLabel1 = new KryptonLabel();
            this.interpolateColorKryptonCheckBox = new KryptonCheckBox();
            this.iGridDataLayerBindingSource = new BindingSource(this.components);
            ((ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.pictureBoxTitleLogo)).BeginInit();
            ((ISupportInitialize)(this.kryptonHeaderGroup1)).BeginInit();
            ((ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).BeginInit();
            this.kryptonHeaderGroup1.Panel.SuspendLayout();
            this.kryptonHeaderGroup1.SuspendLayout();
            ((ISupportInitialize)(this.layerStyleKryptonComboBox)).BeginInit();
            ((ISupportInitialize)(this.layerStyleBindingSource)).BeginInit();
            ((ISupportInitialize)(this.kryptonHeaderGroup2)).BeginInit();
            ((ISupportInitialize)(this.kryptonHeaderGroup2.Panel)).BeginInit();
            this.kryptonHeaderGroup2.Panel.SuspendLayout();
            this.kryptonHeaderGroup2.SuspendLayout();
            ((ISupportInitialize)(this.iGridDataLayerBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.kryptonHeaderGroup2);
            this.panel1.Controls.Add(this.ucLayerProperties1);
            this.panel1.Controls.Add(this.kryptonHeaderGroup1);
            this.panel1.Size = new Size(368, 439);
            // 
            // pictureBoxTitleLogo
            // 
            this.pictureBoxTitleLogo.Image = Properties.Resources.LayerStyle;
            // 
            // ucLayerProperties1
            // 
            this.ucLayerProperties1.Layer = null;
            this.ucLayerProperties1.Location = new Point(3, 3);
            this.ucLayerProperties1.Name = "ucLayerProperties1";
            this.ucLayerProperties1.Size = new Size(361, 210);
            this.ucLayerProperties1.TabIndex = 3;
            // 
            // kryptonHeaderGroup1
            // 
            this.kryptonHeaderGroup1.HeaderStylePrimary = HeaderStyle.Secondary;
            this.kryptonHeaderGroup1.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup1.Location = new Point(3, 219);
            this.kryptonHeaderGroup1.Name = "kryptonHeaderGroup1";
            // 
            // kryptonHeaderGroup1.Panel
            // 
            this.kryptonHeaderGroup1.Panel.AutoScroll = true;
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonButton3);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.nameTextBox);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel4);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonButton1);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel3);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.layerStyleKryptonComboBox);
            this.kryptonHeaderGroup1.Size = new Size(362, 96);
            this.kryptonHeaderGroup1.TabIndex = 6;
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = "Style";
            this.kryptonHeaderGroup1.ValuesPrimary.Image = null;
            // 
            // kryptonButton3
            // 
            this.kryptonButton3.Location = new Point(260, 37);
            this.kryptonButton3.Name = "kryptonButton3";
            this.kryptonButton3.Size = new Size(90, 25);
            this.kryptonButton3.TabIndex = 7;
            this.kryptonButton3.Values.Image = Properties.Resources.btn_apply;
            this.kryptonButton3.Values.Text = "Apply";
            this.kryptonButton3.Click += new EventHandler(this.kryptonButton3_Click);
            // 
            // nameTextBox
            // 
            this.nameTextBox.Location = new Point(93, 11);
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.ReadOnly = true;
            this.nameTextBox.Size = new Size(158, 20);
            this.nameTextBox.TabIndex = 6;
            // 
            // kryptonLabel4
            // 
            this.kryptonLabel4.Location = new Point(6, 9);
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Size = new Size(54, 20);
            this.kryptonLabel4.TabIndex = 4;
            this.kryptonLabel4.Values.Text = "Current:";
            // 
            // kryptonButton1
            // 
            this.kryptonButton1.Location = new Point(260, 6);
            this.kryptonButton1.Name = "kryptonButton1";
            this.kryptonButton1.Size = new Size(90, 25);
            this.kryptonButton1.TabIndex = 2;
            this.kryptonButton1.Values.Image = Properties.Resources.btn_edit;
            this.kryptonButton1.Values.Text = "Edit";
            this.kryptonButton1.Click += new EventHandler(this.kryptonButton1_Click);
            // 
            // kryptonLabel3
            // 
            this.kryptonLabel3.Location = new Point(8, 42);
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Size = new Size(69, 20);
            this.kryptonLabel3.TabIndex = 1;
            this.kryptonLabel3.Values.Text = "Templates:";
            // 
            // layerStyleKryptonComboBox
            // 
            this.layerStyleKryptonComboBox.DataSource = this.layerStyleBindingSource;
            this.layerStyleKryptonComboBox.DisplayMember = "Name";
            this.layerStyleKryptonComboBox.DropDownWidth = 250;
            this.layerStyleKryptonComboBox.Location = new Point(93, 41);
            this.layerStyleKryptonComboBox.Name = "layerStyleKryptonComboBox";
            this.layerStyleKryptonComboBox.Size = new Size(158, 21);
            this.layerStyleKryptonComboBox.TabIndex = 0;
            this.layerStyleKryptonComboBox.ValueMember = "Name";
            // 
            // layerStyleBindingSource
            // 
            this.layerStyleBindingSource.DataSource = typeof(LayerStyle);
            // 
            // kryptonHeaderGroup2
            // 
            this.kryptonHeaderGroup2.HeaderStylePrimary = HeaderStyle.Secondary;
            this.kryptonHeaderGroup2.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup2.Location = new Point(3, 321);
            this.kryptonHeaderGroup2.Name = "kryptonHeaderGroup2";
            // 
            // kryptonHeaderGroup2.Panel
            // 
            this.kryptonHeaderGroup2.Panel.AutoScroll = true;
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonLabel2);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonColorButton1);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.drawNonComputePointsKryptonCheckBox);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonLabel5);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.kryptonLabel1);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.interpolateColorKryptonCheckBox);
            this.kryptonHeaderGroup2.Size = new Size(361, 113);
            this.kryptonHeaderGroup2.TabIndex = 7;
            this.kryptonHeaderGroup2.ValuesPrimary.Heading = "Advanced";
            this.kryptonHeaderGroup2.ValuesPrimary.Image = null;
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.Location = new Point(8, 62);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Size = new Size(123, 20);
            this.kryptonLabel2.TabIndex = 8;
            this.kryptonLabel2.Values.Text = "Non Compute Color:";
            // 
            // kryptonColorButton1
            // 
            this.kryptonColorButton1.Location = new Point(173, 57);
            this.kryptonColorButton1.Name = "kryptonColorButton1";
            this.kryptonColorButton1.Size = new Size(90, 25);
            this.kryptonColorButton1.TabIndex = 7;
            this.kryptonColorButton1.Values.Text = "";
            // 
            // drawNonComputePointsKryptonCheckBox
            // 
            this.drawNonComputePointsKryptonCheckBox.DataBindings.Add(new Binding("CheckState", this.iGridDataLayerBindingSource, "DrawNonComputePoints", true));
            this.drawNonComputePointsKryptonCheckBox.Location = new Point(173, 38);
            this.drawNonComputePointsKryptonCheckBox.Name = "drawNonComputePointsKryptonCheckBox";
            this.drawNonComputePointsKryptonCheckBox.Size = new Size(19, 13);
            this.drawNonComputePointsKryptonCheckBox.TabIndex = 5;
            this.drawNonComputePointsKryptonCheckBox.Values.Text = "";
            // 
            // kryptonLabel5
            // 
            this.kryptonLabel5.Location = new Point(8, 35);
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.Size = new Size(161, 20);
            this.kryptonLabel5.TabIndex = 6;
            this.kryptonLabel5.Values.Text = "Show Non Compute Points:";
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Location = new Point(8, 9);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new Size(109, 20);
            this.kryptonLabel1.TabIndex = 3;
            this.kryptonLabel1.Values.Text = "Smooth Polygons:";
            // 
            // interpolateColorKryptonCheckBox
            // 
            this.interpolateColorKryptonCheckBox.DataBindings.Add(new Binding("CheckState", this.iGridDataLayerBindingSource, "InterpolateColor", true));
            this.interpolateColorKryptonCheckBox.Location = new Point(173, 14);
            this.interpolateColorKryptonCheckBox.Name = "interpolateColorKryptonCheckBox";
            this.interpolateColorKryptonCheckBox.Size = new Size(19, 13);
            this.interpolateColorKryptonCheckBox.TabIndex = 1;
            this.interpolateColorKryptonCheckBox.Values.Text = "";
            // 
            // iGridDataLayerBindingSource
            // 
            this.iGridDataLayerBindingSource.DataSource = typeof(IGridDataLayer);
            // 
            // DlgFastGridDataProperties
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(368, 509);
            this.HeaderText = "Layer Style Properties";
            this.KeyPreview = true;
            this.Name = "DlgFastGridDataProperties";
            this.Text = "Layer Style";
            this.Load += new EventHandler(this.DlgFastGridDataProperties_Load);
            this.FormClosing += new FormClosingEventHandler(this.DlgGridDataStyle_FormClosing);
            ((ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            ((ISupportInitialize)(this.pictureBoxTitleLogo)).EndInit();
            ((ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).EndInit();
            this.kryptonHeaderGroup1.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup1.Panel.PerformLayout();
            ((ISupportInitialize)(this.kryptonHeaderGroup1)).EndInit();
            this.kryptonHeaderGroup1.ResumeLayout(false);
            ((ISupportInitialize)(this.layerStyleKryptonComboBox)).EndInit();
            ((ISupportInitialize)(this.layerStyleBindingSource)).EndInit();
            ((ISupportInitialize)(this.kryptonHeaderGroup2.Panel)).EndInit();
            this.kryptonHeaderGroup2.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup2.Panel.PerformLayout();
            ((ISupportInitialize)(this.kryptonHeaderGroup2)).EndInit();
            this.kryptonHeaderGroup2.ResumeLayout(false);
            ((ISupportInitialize)(this.iGridDataLayerBindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// pl.LayerStyle must not be null, because its name is shown at once.
        /// </summary>
        public DlgFastGridDataProperties(StyleManager styleManager,LayerManager lm, PresistableLayer pl) {
            // Must run first: the controls set below are created here.
            InitializeComponent();
            this.styleManager = styleManager;
            this.layerManager = lm;
            this.layer = pl;
            this.ucLayerProperties1.Layer = pl;
            this.CreateScope = false;
            this.ShowBtnOkCancel = false;
            this.nameTextBox.Text = pl.LayerStyle.Name;
        }

        private void DlgFastGridDataProperties_Load(object sender, EventArgs e) {
            // Only grid-data templates are listed.
            layerStyleBindingSource.DataSource = this.styleManager.GetByStyleType(StyleManager.LayerStyleTypes.GridData);
            // The checkboxes are bound straight to the layer, so toggling them changes the layer
            // with no OK step.
            iGridDataLayerBindingSource.DataSource = layer.Layer as IGridDataLayer;
            // Assumes the layer wraps an IGridDataLayer; otherwise the as cast yields null and
            // reading the color throws, while the binding above would simply receive null.
            kryptonColorButton1.SelectedColor = (layer.Layer as IGridDataLayer).NonComputePointsColor;
        }

        /// <summary>
        /// The color reaches the layer only here, unlike the checkbox values, which the bindings
        /// write as they change.
        /// </summary>
        private void DlgGridDataStyle_FormClosing(object sender, FormClosingEventArgs e) {
            // Assigning the style to itself runs the LayerStyle setter again, since the edit
            // dialogs change the style object in place.
            layer.LayerStyle = layer.LayerStyle;
            (layer.Layer as IGridDataLayer).NonComputePointsColor = kryptonColorButton1.SelectedColor;
        }

        /// <summary>
        /// The Edit button opens the editor matching the runtime type of the layer's current style.
        /// </summary>
        private void kryptonButton1_Click(object sender, EventArgs e) {
            // Only these three style types open an editor; any other type does nothing.
            if (layer.LayerStyle is GradientLayerStyle) {
                using (DlgGradientLayerStyle dlg = new DlgGradientLayerStyle(layer.LayerStyle as GradientLayerStyle)) {
                    // On OK only the shown name needs refreshing; on Cancel the text box is left
                    // unchanged.
                    if (dlg.ShowDialog() == DialogResult.OK) {
                        nameTextBox.Text = layer.LayerStyle.Name;
                    }
                }
            }
            else if (layer.LayerStyle is TransparencyLayerStyle) {
                // This editor receives its style through a property rather than the constructor.
                using (DlgTransparencyLayerStyle dlg = new DlgTransparencyLayerStyle()) {
                    dlg.LayerStyle = layer.LayerStyle as TransparencyLayerStyle;
                    if (dlg.ShowDialog() == DialogResult.OK) {
                        nameTextBox.Text = layer.LayerStyle.Name;
                    }
                }
            }
            else if (layer.LayerStyle is ClassifiedLayerStyle) {
                using (DlgClassifiedLayerStyle dlg = new DlgClassifiedLayerStyle(layer.LayerStyle as ClassifiedLayerStyle)) {
                    if (dlg.ShowDialog() == DialogResult.OK) {
                        nameTextBox.Text = layer.LayerStyle.Name;
                    }
                }
            }
        }

        private void kryptonButton3_Click(object sender, EventArgs e) {
            // The combo is bound to this source, so Current follows the selected template; it is
            // null when the list is empty, and then nothing happens.
            LayerStyle ls = layerStyleBindingSource.Current as LayerStyle;
            if (ls == null) {
                return;
            }

            // Only Yes applies the template; No and Cancel both leave the layer as it was.
            if (MessageBox.Show("Change Layer Style to\n\r" + ls.Name + "?", "Layer Style", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes) {
                // The layer gets a clone, so later edits to the layer's style leave the template
                // in the list unchanged.
                LayerStyle lp = ls.Clone();
                // The template's column index is set on the clone explicitly.
                lp.ColumnIndex = ls.ColumnIndex;
                // Going through the LayerStyle setter rather than changing the old style lets the
                // layer take up the new style.
                layer.LayerStyle = lp;
                // Keeps the read-only name box in step with the newly applied clone.
                nameTextBox.Text = layer.LayerStyle.Name;
            }
        }
    }
}
