/*
 * A settings panel that edits a MainTitleContent's Title and SubTitle through two text boxes bound
 * to a BindingSource. The binding source is typed at design time and pointed at the supplied
 * object on Load. After that, each change to the current item makes the presenter window redraw
 * its image.
 */
using ComponentFactory.Krypton.Toolkit;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CalviNor.Utils.Presenter.UI
{
    public class UcMainTitleContent : UserControl
    {
        private MainTitleContent _mainTitleContent;
        private PresenterLayoutWindow _presenterLayoutWindow;

        private KryptonHeaderGroup kryptonHeaderGroup1;
        private KryptonTextBox kryptonTextBox1;
        private KryptonLabel kryptonLabel2;
        private KryptonTextBox kryptonTextBox2;
        private BindingSource mainTitleContentBindingSource;
        private KryptonLabel kryptonLabel3;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Both arguments are stored as given. The presenter window is used by the change handler
        /// once the control has loaded.
        /// </summary>
        public UcMainTitleContent(MainTitleContent mainTitleContent, PresenterLayoutWindow presenterLayoutWindow) {
            InitializeComponent();
            _mainTitleContent = mainTitleContent;
            _presenterLayoutWindow = presenterLayoutWindow;
        }

        /// <summary>
        /// The handler is attached after the real data source is set, so later edits to the object
        /// trigger redraws.
        /// </summary>
        private void UCStaticImageContent_Load(object sender, EventArgs e) {
            mainTitleContentBindingSource.DataSource = _mainTitleContent;
            mainTitleContentBindingSource.CurrentItemChanged += staticImageContentBindingSource_CurrentItemChanged;
        }

        /// <summary>
        /// Both text boxes use the default binding update mode, so a redraw follows when a box
        /// validates rather than on every keystroke.
        /// </summary>
        void staticImageContentBindingSource_CurrentItemChanged(object sender, EventArgs e) {
            _presenterLayoutWindow.UpdatePresenterImage();
        }

        /// <summary>
        /// The binding source was created inside the components container, so it is disposed along
        /// with the container here.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.kryptonHeaderGroup1 = new KryptonHeaderGroup();
            this.kryptonTextBox1 = new KryptonTextBox();
            this.kryptonLabel2 = new KryptonLabel();
            this.mainTitleContentBindingSource = new BindingSource(this.components);
            this.kryptonLabel3 = new KryptonLabel();
            this.kryptonTextBox2 = new KryptonTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).BeginInit();
            this.kryptonHeaderGroup1.Panel.SuspendLayout();
            this.kryptonHeaderGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainTitleContentBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonHeaderGroup1
            // 
            this.kryptonHeaderGroup1.Dock = DockStyle.Fill;
            this.kryptonHeaderGroup1.HeaderStylePrimary = HeaderStyle.Secondary;
            this.kryptonHeaderGroup1.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup1.Location = new Point(0, 0);
            this.kryptonHeaderGroup1.Name = "kryptonHeaderGroup1";
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonTextBox2);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel3);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonTextBox1);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel2);
            this.kryptonHeaderGroup1.Panel.Padding = new Padding(3);
            this.kryptonHeaderGroup1.Size = new Size(250, 150);
            this.kryptonHeaderGroup1.TabIndex = 0;
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = "Main Title";
            this.kryptonHeaderGroup1.ValuesPrimary.Image = null;
            // 
            // kryptonTextBox1
            // 
            this.kryptonTextBox1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.kryptonTextBox1.DataBindings.Add(new Binding("Text", this.mainTitleContentBindingSource, "Title", true));
            this.kryptonTextBox1.Location = new Point(64, 6);
            this.kryptonTextBox1.Name = "kryptonTextBox1";
            this.kryptonTextBox1.Size = new Size(178, 20);
            this.kryptonTextBox1.TabIndex = 4;
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.Location = new Point(6, 6);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Size = new Size(34, 20);
            this.kryptonLabel2.TabIndex = 1;
            this.kryptonLabel2.Values.Text = "Title";
            // 
            // mainTitleContentBindingSource
            // 
            this.mainTitleContentBindingSource.DataSource = typeof(MainTitleContent);
            // 
            // kryptonLabel3
            // 
            this.kryptonLabel3.Location = new Point(6, 32);
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Size = new Size(52, 20);
            this.kryptonLabel3.TabIndex = 5;
            this.kryptonLabel3.Values.Text = "Subtitle";
            // 
            // kryptonTextBox2
            // 
            this.kryptonTextBox2.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.kryptonTextBox2.DataBindings.Add(new Binding("Text", this.mainTitleContentBindingSource, "SubTitle", true));
            this.kryptonTextBox2.Location = new Point(64, 32);
            this.kryptonTextBox2.Name = "kryptonTextBox2";
            this.kryptonTextBox2.Size = new Size(178, 20);
            this.kryptonTextBox2.TabIndex = 6;
            // 
            // UcMainTitleContent
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.kryptonHeaderGroup1);
            this.Name = "UcMainTitleContent";
            this.Size = new Size(250, 150);
            this.Load += new EventHandler(this.UCStaticImageContent_Load);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).EndInit();
            this.kryptonHeaderGroup1.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).EndInit();
            this.kryptonHeaderGroup1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mainTitleContentBindingSource)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
