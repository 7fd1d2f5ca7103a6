#pragma warning disable 1591

namespace PT.FrameworkIntegration.UI.Forms
{
    using System;
    using System.Drawing;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Security.Permissions;
    using PT.FrameworkIntegration.UI.Properties;

    partial class GenericDialog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(GenericDialog));
            this.btnCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnOK = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonPanelFooter = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.kryptonPanelHeader = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonLabelTitleLeft = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabelTitleRight = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.pictureBoxTitleLogo = new System.Windows.Forms.PictureBox();
            this.kryptonPanelBody = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.qRibbonCaptionMain = new Qios.DevSuite.Components.Ribbon.QRibbonCaption();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanelFooter)).BeginInit();
            this.kryptonPanelFooter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanelHeader)).BeginInit();
            this.kryptonPanelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTitleLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanelBody)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.qRibbonCaptionMain)).BeginInit();
            this.SuspendLayout();

            componentResourceManager.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Values.Image = Resources.button_cancel1;
            this.btnCancel.Values.Text = componentResourceManager.GetString("btnCancel.Values.Text");
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);

            componentResourceManager.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Name = "btnOK";
            this.btnOK.Values.Image = Resources.button_ok;
            this.btnOK.Values.Text = componentResourceManager.GetString("btnOK.Values.Text");
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);

            this.kryptonPanelFooter.Controls.Add(this.progressBar1);
            this.kryptonPanelFooter.Controls.Add(this.btnOK);
            this.kryptonPanelFooter.Controls.Add(this.btnCancel);
            componentResourceManager.ApplyResources(this.kryptonPanelFooter, "kryptonPanelFooter");
            this.kryptonPanelFooter.Name = "kryptonPanelFooter";
            this.kryptonPanelFooter.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelOffice2007Ribbon;
            this.kryptonPanelFooter.StateNormal.Color1 = Color.Gray;
            this.kryptonPanelFooter.StateNormal.Color2 = Color.Silver;
            this.kryptonPanelFooter.StateNormal.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Linear;

            componentResourceManager.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Name = "progressBar1";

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
            this.qRibbonCaptionMain.Configuration.IconConfiguration.Visible = Qios.DevSuite.Components.QTristateBool.True;
            componentResourceManager.ApplyResources(this.qRibbonCaptionMain, "qRibbonCaptionMain");
            this.qRibbonCaptionMain.Name = "qRibbonCaptionMain";
            this.AcceptButton = this.btnOK;
            componentResourceManager.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.kryptonPanelBody);
            this.Controls.Add(this.kryptonPanelHeader);
            this.Controls.Add(this.kryptonPanelFooter);
            this.Controls.Add(this.qRibbonCaptionMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GenericForm";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GenericForm_FormClosing);
            this.Load += new System.EventHandler(this.GenericForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GenericForm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanelFooter)).EndInit();
            this.kryptonPanelFooter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanelHeader)).EndInit();
            this.kryptonPanelHeader.ResumeLayout(false);
            this.kryptonPanelHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTitleLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanelBody)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.qRibbonCaptionMain)).EndInit();
            this.ResumeLayout(false);
        }

        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanelHeader;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelTitleLeft;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelTitleRight;
        public ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanelBody;
        public System.Windows.Forms.PictureBox pictureBoxTitleLogo;
        public Qios.DevSuite.Components.Ribbon.QRibbonCaption qRibbonCaptionMain;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnCancel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnOK;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanelFooter;
        public System.Windows.Forms.ProgressBar progressBar1;
    }
}

#pragma warning restore 1591
