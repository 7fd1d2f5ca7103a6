namespace CalviNor.Generic.UI.Controls
{
    partial class GenericForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GenericForm));
            this.btnCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnOK = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonLabelGenericFormBar1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.kryptonPanel3 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonLabelTitleLeft = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabelTitleRight = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.panel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel3)).BeginInit();
            this.kryptonPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Values.Image = global::CalviNor.Generic.UI.Controls.Properties.Resources.Cancel3;
            this.btnCancel.Values.Text = resources.GetString("btnCancel.Values.Text");
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Name = "btnOK";
            this.btnOK.Values.Image = global::CalviNor.Generic.UI.Controls.Properties.Resources.Ticket;
            this.btnOK.Values.Text = resources.GetString("btnOK.Values.Text");
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.kryptonLabelGenericFormBar1);
            this.kryptonPanel1.Controls.Add(this.progressBar1);
            this.kryptonPanel1.Controls.Add(this.btnOK);
            this.kryptonPanel1.Controls.Add(this.btnCancel);
            resources.ApplyResources(this.kryptonPanel1, "kryptonPanel1");
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.HeaderPrimary;
            this.kryptonPanel1.StateNormal.Color1 = System.Drawing.Color.Gray;
            this.kryptonPanel1.StateNormal.Color2 = System.Drawing.Color.Silver;
            this.kryptonPanel1.StateNormal.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Switch33;
            // 
            // kryptonLabelGenericFormBar1
            // 
            resources.ApplyResources(this.kryptonLabelGenericFormBar1, "kryptonLabelGenericFormBar1");
            this.kryptonLabelGenericFormBar1.Name = "kryptonLabelGenericFormBar1";
            this.kryptonLabelGenericFormBar1.Values.Text = resources.GetString("kryptonLabelGenericFormBar1.Values.Text");
            // 
            // progressBar1
            // 
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Name = "progressBar1";
            // 
            // kryptonPanel3
            // 
            this.kryptonPanel3.Controls.Add(this.kryptonLabelTitleLeft);
            this.kryptonPanel3.Controls.Add(this.kryptonLabelTitleRight);
            resources.ApplyResources(this.kryptonPanel3, "kryptonPanel3");
            this.kryptonPanel3.Name = "kryptonPanel3";
            this.kryptonPanel3.StateNormal.Color2 = System.Drawing.Color.FromArgb(16, 6, 67);
            this.kryptonPanel3.StateNormal.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Switch25;
            // 
            // kryptonLabelTitleLeft
            // 
            this.kryptonLabelTitleLeft.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
            resources.ApplyResources(this.kryptonLabelTitleLeft, "kryptonLabelTitleLeft");
            this.kryptonLabelTitleLeft.Name = "kryptonLabelTitleLeft";
            this.kryptonLabelTitleLeft.Values.Text = resources.GetString("kryptonLabelTitleLeft.Values.Text");
            // 
            // kryptonLabelTitleRight
            // 
            resources.ApplyResources(this.kryptonLabelTitleRight, "kryptonLabelTitleRight");
            this.kryptonLabelTitleRight.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.SuperTip;
            this.kryptonLabelTitleRight.Name = "kryptonLabelTitleRight";
            this.kryptonLabelTitleRight.Values.Text = resources.GetString("kryptonLabelTitleRight.Values.Text");
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ControlDark;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // GenericForm
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.kryptonPanel3);
            this.Controls.Add(this.kryptonPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GenericForm";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GenericForm_FormClosing);
            this.Load += new System.EventHandler(this.GenericForm_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.GenericForm_HelpRequested);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GenericForm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel3)).EndInit();
            this.kryptonPanel3.ResumeLayout(false);
            this.kryptonPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonButton btnCancel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnOK;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
        public System.Windows.Forms.ProgressBar progressBar1;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel3;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelTitleRight;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelTitleLeft;
        public ComponentFactory.Krypton.Toolkit.KryptonPanel panel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelGenericFormBar1;
    }
}
