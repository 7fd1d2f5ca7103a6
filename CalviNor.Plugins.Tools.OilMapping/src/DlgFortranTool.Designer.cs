namespace CalviNor.Plugins.Tools.OilMapping
{
    partial class DlgFortranTool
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
            this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
            this.kryptonPanelRun = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonButtonRun = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonLabelStatus = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonTextBoxOutput = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanelRun)).BeginInit();
            this.kryptonPanelRun.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.propertyGrid1);
            this.panel1.Controls.Add(this.kryptonPanelRun);
            this.panel1.Controls.Add(this.kryptonTextBoxOutput);
            // 
            // propertyGrid1
            // 
            this.propertyGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGrid1.Name = "propertyGrid1";
            this.propertyGrid1.ToolbarVisible = false;
            // 
            // kryptonPanelRun
            // 
            this.kryptonPanelRun.Controls.Add(this.kryptonButtonRun);
            this.kryptonPanelRun.Controls.Add(this.kryptonLabelStatus);
            this.kryptonPanelRun.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.kryptonPanelRun.Name = "kryptonPanelRun";
            this.kryptonPanelRun.Size = new System.Drawing.Size(560, 40);
            // 
            // kryptonButtonRun
            // 
            this.kryptonButtonRun.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.kryptonButtonRun.Location = new System.Drawing.Point(462, 7);
            this.kryptonButtonRun.Name = "kryptonButtonRun";
            this.kryptonButtonRun.Size = new System.Drawing.Size(90, 26);
            this.kryptonButtonRun.Values.Image = global::CalviNor.Plugins.Tools.OilMapping.Properties.Resources.Execute;
            this.kryptonButtonRun.Values.Text = "Run";
            this.kryptonButtonRun.Click += new System.EventHandler(this.kryptonButtonRun_Click);
            // 
            // kryptonLabelStatus
            // 
            this.kryptonLabelStatus.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.kryptonLabelStatus.Location = new System.Drawing.Point(8, 11);
            this.kryptonLabelStatus.Name = "kryptonLabelStatus";
            this.kryptonLabelStatus.Size = new System.Drawing.Size(446, 20);
            this.kryptonLabelStatus.Values.Text = "";
            // 
            // kryptonTextBoxOutput
            // 
            this.kryptonTextBoxOutput.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.kryptonTextBoxOutput.Multiline = true;
            this.kryptonTextBoxOutput.Name = "kryptonTextBoxOutput";
            this.kryptonTextBoxOutput.ReadOnly = true;
            this.kryptonTextBoxOutput.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.kryptonTextBoxOutput.Size = new System.Drawing.Size(560, 120);
            // 
            // DlgFortranTool
            // 
            this.ClientSize = new System.Drawing.Size(560, 600);
            this.Name = "DlgFortranTool";
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanelRun)).EndInit();
            this.kryptonPanelRun.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.PropertyGrid propertyGrid1;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanelRun;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonRun;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelStatus;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxOutput;
    }
}
