#pragma warning disable 1591

namespace PT.FrameworkIntegration.UI.Forms
{
    using System.Drawing;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Security.Permissions;
    using System.Windows.Forms;

    partial class GenericDockableToolWindow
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

        private void InitializeComponent()
        {
            var componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(GenericDockableToolWindow));
            this.qcgCaption = new Qios.DevSuite.Components.QCompositeGroup();
            this.qcgHeader = new Qios.DevSuite.Components.QCompositeGroup();
            this.qctCaption = new Qios.DevSuite.Components.QCompositeText();
            this.qciDevSuiteLogo = new Qios.DevSuite.Components.QCompositeImage();
            this.qcsCaptionSeparator = new Qios.DevSuite.Components.QCompositeSeparator();
            this.qctDescription = new Qios.DevSuite.Components.QCompositeText();
            this.kryptonPanelMain = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanelMain)).BeginInit();
            this.SuspendLayout();

            this.qcgCaption.ColorScheme.CompositeGroupBackground1.ColorReference = "@RibbonPanelBackground1";
            this.qcgCaption.ColorScheme.CompositeGroupBorder.ColorReference = "@CompositeButtonBorder";
            this.qcgCaption.Configuration.Appearance.BackgroundStyle = Qios.DevSuite.Components.QColorStyle.Solid;
            this.qcgCaption.Configuration.Direction = Qios.DevSuite.Components.QPartDirection.Bottom;
            this.qcgCaption.Configuration.Margin = new Qios.DevSuite.Components.QMargin(0, 0, 3, 0);
            this.qcgCaption.Configuration.Padding = new Qios.DevSuite.Components.QPadding(3, 3, 3, 3);
            this.qcgCaption.Configuration.ShrinkHorizontal = true;
            this.qcgCaption.Configuration.StretchHorizontal = true;
            this.qcgCaption.Items.Add(this.qcgHeader);
            this.qcgCaption.Items.Add(this.qcsCaptionSeparator);
            this.qcgCaption.Items.Add(this.qctDescription);
            this.qcgHeader.Configuration.ShrinkHorizontal = true;
            this.qcgHeader.Configuration.StretchHorizontal = true;
            this.qcgHeader.Items.Add(this.qctCaption);
            this.qcgHeader.Items.Add(this.qciDevSuiteLogo);
            this.qctCaption.Configuration.AlignmentVertical = Qios.DevSuite.Components.QPartAlignment.Center;
            this.qctCaption.Configuration.DrawTextOptions = Qios.DevSuite.Components.QDrawTextOptions.NoPrefix;
            this.qctCaption.Configuration.FontDefinition = new Qios.DevSuite.Components.QFontDefinition(null, true, false, false, false, 10F);
            this.qctCaption.Configuration.ShrinkHorizontal = true;
            this.qctCaption.Configuration.StretchHorizontal = true;
            this.qctCaption.Configuration.WrapText = true;
            this.qctCaption.Title = "Welcome to Qios.DevSuite.DemoZone";
            this.qciDevSuiteLogo.Image = ((Image)(componentResourceManager.GetObject("qciDevSuiteLogo.Image")));
            this.qctDescription.Configuration.FontDefinition = new Qios.DevSuite.Components.QFontDefinition(null, false, false, false, false, 9F);
            this.qctDescription.Configuration.ShrinkHorizontal = true;
            this.qctDescription.Configuration.StretchHorizontal = true;
            this.qctDescription.Configuration.WrapText = true;
            this.qctDescription.Title = "This application will demonstrate the possibilities of Qios.DevSuite.Components" +
                " 3.0. There are several forms && samples available. Just pick one below and the" +
                " selected sample will launch.";
            this.kryptonPanelMain.Dock = DockStyle.Fill;
            this.kryptonPanelMain.Location = new Point(0, 0);
            this.kryptonPanelMain.Name = "kryptonPanelMain";
            this.kryptonPanelMain.Size = new Size(282, 425);
            this.kryptonPanelMain.StateNormal.Color1 = Color.DarkGray;
            this.kryptonPanelMain.StateNormal.Color2 = Color.LightGray;
            this.kryptonPanelMain.StateNormal.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.BreadCrumbInactive;
            this.kryptonPanelMain.TabIndex = 0;
            this.ClientSize = new Size(282, 425);
            this.Controls.Add(this.kryptonPanelMain);
            this.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "GenericDockableToolWindow";
            this.ShowHint = WeifenLuo.WinFormsUI.Docking.DockState.DockLeft;
            this.Text = "Generic Dockable Tool Window";
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanelMain)).EndInit();
            this.ResumeLayout(false);
        }

        private Qios.DevSuite.Components.QCompositeGroup qcgCaption;
        private Qios.DevSuite.Components.QCompositeGroup qcgHeader;
        private Qios.DevSuite.Components.QCompositeText qctCaption;
        private Qios.DevSuite.Components.QCompositeImage qciDevSuiteLogo;
        private Qios.DevSuite.Components.QCompositeSeparator qcsCaptionSeparator;
        private Qios.DevSuite.Components.QCompositeText qctDescription;
        protected ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanelMain;
    }
}

#pragma warning restore 1591
