#pragma warning disable 1591

namespace PT.FrameworkIntegration.UI.Forms
{
    using System;
    using System.Drawing;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Security.Permissions;
    using System.Windows.Forms;

    partial class GenericFullDockContent
    {
        private System.ComponentModel.IContainer components = null;

        public string HeaderText
        {
            get { return this.kryptonLabelTitleLeft.Text; }
            set { this.kryptonLabelTitleLeft.Text = value; }
        }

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
            var componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(GenericFullDockContent));
            this.kryptonPanelHeader = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.pictureBoxTitleLogo = new PictureBox();
            this.kryptonLabelTitleRight = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabelTitleLeft = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonPanelBody = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanelHeader)).BeginInit();
            this.kryptonPanelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTitleLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanelBody)).BeginInit();
            this.SuspendLayout();

            this.kryptonPanelHeader.Controls.Add(this.kryptonLabelTitleLeft);
            this.kryptonPanelHeader.Controls.Add(this.kryptonLabelTitleRight);
            this.kryptonPanelHeader.Controls.Add(this.pictureBoxTitleLogo);
            componentResourceManager.ApplyResources(this.kryptonPanelHeader, "kryptonPanelHeader");
            this.kryptonPanelHeader.Name = "kryptonPanelHeader";
            this.kryptonPanelHeader.StateNormal.Color1 = Color.FromArgb(64, 64, 64);
            this.kryptonPanelHeader.StateNormal.Color2 = Color.Silver;
            this.kryptonPanelHeader.StateNormal.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.OneNote;

            this.kryptonLabelTitleLeft.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            componentResourceManager.ApplyResources(this.kryptonLabelTitleLeft, "kryptonLabelTitleLeft");
            this.kryptonLabelTitleLeft.Name = "kryptonLabelTitleLeft";
            this.kryptonLabelTitleLeft.StateNormal.ShortText.Color1 = Color.Silver;
            this.kryptonLabelTitleLeft.Values.Text = componentResourceManager.GetString("kryptonLabelTitleLeft.Values.Text");

            componentResourceManager.ApplyResources(this.kryptonLabelTitleRight, "kryptonLabelTitleRight");
            this.kryptonLabelTitleRight.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ContextTitle;
            this.kryptonLabelTitleRight.Name = "kryptonLabelTitleRight";
            this.kryptonLabelTitleRight.StateNormal.ShortText.Color1 = Color.Silver;
            this.kryptonLabelTitleRight.Values.Text = componentResourceManager.GetString("kryptonLabelTitleRight.Values.Text");

            this.pictureBoxTitleLogo.BackColor = Color.Transparent;
            this.pictureBoxTitleLogo.Image = PT.FrameworkIntegration.UI.Properties.Resources.ledorange;
            componentResourceManager.ApplyResources(this.pictureBoxTitleLogo, "pictureBoxTitleLogo");
            this.pictureBoxTitleLogo.Name = "pictureBoxTitleLogo";
            this.pictureBoxTitleLogo.TabStop = false;

            this.kryptonPanelBody.BackColor = SystemColors.ControlDark;
            componentResourceManager.ApplyResources(this.kryptonPanelBody, "kryptonPanelBody");
            this.kryptonPanelBody.Name = "kryptonPanelBody";
            componentResourceManager.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.kryptonPanelBody);
            this.Controls.Add(this.kryptonPanelHeader);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GenericFullDockContent";
            this.ShowInTaskbar = false;
            this.Load += new EventHandler(this.GenericForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanelHeader)).EndInit();
            this.kryptonPanelHeader.ResumeLayout(false);
            this.kryptonPanelHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTitleLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanelBody)).EndInit();
            this.ResumeLayout(false);
        }

        public ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanelHeader;
        public ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanelBody;
        public PictureBox pictureBoxTitleLogo;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelTitleLeft;
        public ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelTitleRight;
    }
}

#pragma warning restore 1591
