/*
 * A settings panel that edits a DynamicImageContent through a BindingSource. A checkbox is bound
 * to ShowLegend and a text box to ContainerLegend. InitializeComponent points the binding source
 * only at the type. On Load it is pointed at the supplied object, and from then on each
 * current-item change makes the presenter window redraw its image.
 */
using ComponentFactory.Krypton.Toolkit;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CalviNor.Utils.Presenter.UI
{
    public class UcDynamicImageContent : UserControl
    {
        private DynamicImageContent _dynamicImageContent;
        private PresenterLayoutWindow _presenterLayoutWindow;

        private KryptonHeaderGroup kryptonHeaderGroup1;
        private KryptonTextBox kryptonTextBox1;
        private KryptonCheckBox kryptonCheckBox2;
        private KryptonLabel kryptonLabel2;
        private BindingSource dynamicImageContentBindingSource;
        private System.ComponentModel.IContainer components = null;

        public UcDynamicImageContent(DynamicImageContent dynamicImageContent,
            PresenterLayoutWindow presenterLayoutWindow)
        {
            InitializeComponent();
            _dynamicImageContent = dynamicImageContent;
            _presenterLayoutWindow = presenterLayoutWindow;
        }

        /// <summary>
        /// The real object is bound only here, so edits reach it only after the control has loaded.
        /// </summary>
        private void UCStaticImageContent_Load(object sender, EventArgs e)
        {
            dynamicImageContentBindingSource.DataSource = _dynamicImageContent;
            dynamicImageContentBindingSource.CurrentItemChanged += staticImageContentBindingSource_CurrentItemChanged;
        }

        /// <summary>
        /// The checkbox binding uses OnPropertyChanged, so a toggle triggers a redraw at once. The
        /// text box keeps the default update mode, so its text is pushed when it validates, usually
        /// on leaving the box.
        /// </summary>
        void staticImageContentBindingSource_CurrentItemChanged(object sender, EventArgs e)
        {
            _presenterLayoutWindow.UpdatePresenterImage();
        }

        /// <summary>
        /// The components container owns the binding source, so disposing the container disposes
        /// the binding source too.
        /// </summary>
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
            this.components = new System.ComponentModel.Container();
            this.kryptonHeaderGroup1 = new KryptonHeaderGroup();
            this.kryptonTextBox1 = new KryptonTextBox();
            this.dynamicImageContentBindingSource = new BindingSource(this.components);
            this.kryptonCheckBox2 = new KryptonCheckBox();
            this.kryptonLabel2 = new KryptonLabel();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).BeginInit();
            this.kryptonHeaderGroup1.Panel.SuspendLayout();
            this.kryptonHeaderGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dynamicImageContentBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonHeaderGroup1
            // 
            this.kryptonHeaderGroup1.Dock = DockStyle.Fill;
            this.kryptonHeaderGroup1.HeaderStylePrimary = HeaderStyle.Secondary;
            this.kryptonHeaderGroup1.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup1.Location = new Point(0, 0);
            this.kryptonHeaderGroup1.Name = "kryptonHeaderGroup1";
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonTextBox1);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonCheckBox2);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel2);
            this.kryptonHeaderGroup1.Panel.Padding = new Padding(3);
            this.kryptonHeaderGroup1.Size = new Size(250, 150);
            this.kryptonHeaderGroup1.TabIndex = 0;
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = "Animation";
            this.kryptonHeaderGroup1.ValuesPrimary.Image = null;
            // 
            // kryptonTextBox1
            // 
            this.kryptonTextBox1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.kryptonTextBox1.DataBindings.Add(new Binding("Text", this.dynamicImageContentBindingSource, "ContainerLegend", true));
            this.kryptonTextBox1.Location = new Point(77, 27);
            this.kryptonTextBox1.Name = "kryptonTextBox1";
            this.kryptonTextBox1.Size = new Size(165, 20);
            this.kryptonTextBox1.TabIndex = 4;
            // 
            // dynamicImageContentBindingSource
            // 
            this.dynamicImageContentBindingSource.DataSource = typeof(DynamicImageContent);
            // 
            // kryptonCheckBox2
            // 
            this.kryptonCheckBox2.DataBindings.Add(new Binding("CheckState", this.dynamicImageContentBindingSource, "ShowLegend", true, DataSourceUpdateMode.OnPropertyChanged));
            this.kryptonCheckBox2.LabelStyle = LabelStyle.NormalControl;
            this.kryptonCheckBox2.Location = new Point(77, 8);
            this.kryptonCheckBox2.Name = "kryptonCheckBox2";
            this.kryptonCheckBox2.Size = new Size(19, 13);
            this.kryptonCheckBox2.TabIndex = 3;
            this.kryptonCheckBox2.Values.Text = "";
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.Location = new Point(6, 6);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Size = new Size(51, 20);
            this.kryptonLabel2.TabIndex = 1;
            this.kryptonLabel2.Values.Text = "Legend";
            // 
            // UcDynamicImageContent
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.kryptonHeaderGroup1);
            this.Name = "UcDynamicImageContent";
            this.Size = new Size(250, 150);
            this.Load += new EventHandler(this.UCStaticImageContent_Load);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).EndInit();
            this.kryptonHeaderGroup1.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).EndInit();
            this.kryptonHeaderGroup1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dynamicImageContentBindingSource)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
