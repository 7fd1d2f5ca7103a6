namespace CalviNor.Plugins.Tools.ActionServer
{
    partial class DlgPublishOnlineDemo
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
            this.kryptonHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonLabelServer = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonComboBoxActionServer = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.kryptonLabelFileUri = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonTextBoxFileUri = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabelImageUri = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonTextBoxImageUri = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabelDescription = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonTextBoxDescription = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabelFileType = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonComboBoxFileType = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.kryptonLabelFileSubType = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonComboBoxFileSubType = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).BeginInit();
            this.kryptonHeaderGroup1.Panel.SuspendLayout();
            this.kryptonHeaderGroup1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.kryptonHeaderGroup1);
            // 
            // kryptonHeaderGroup1
            // 
            this.kryptonHeaderGroup1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonHeaderGroup1.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroup1.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup1.Name = "kryptonHeaderGroup1";
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = "Demo File";
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabelServer);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonComboBoxActionServer);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabelFileUri);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonTextBoxFileUri);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabelImageUri);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonTextBoxImageUri);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabelDescription);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonTextBoxDescription);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabelFileType);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonComboBoxFileType);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabelFileSubType);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonComboBoxFileSubType);
            // 
            // labels and inputs, one row each
            // 
            this.kryptonLabelServer.Name = "kryptonLabelServer";
            this.kryptonLabelServer.Location = new System.Drawing.Point(10, 10);
            this.kryptonLabelServer.Size = new System.Drawing.Size(110, 20);
            this.kryptonLabelServer.Values.Text = "Action server";
            this.kryptonComboBoxActionServer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kryptonComboBoxActionServer.Name = "kryptonComboBoxActionServer";
            this.kryptonComboBoxActionServer.Location = new System.Drawing.Point(124, 8);
            this.kryptonComboBoxActionServer.Size = new System.Drawing.Size(360, 22);
            this.kryptonLabelFileUri.Name = "kryptonLabelFileUri";
            this.kryptonLabelFileUri.Location = new System.Drawing.Point(10, 38);
            this.kryptonLabelFileUri.Size = new System.Drawing.Size(110, 20);
            this.kryptonLabelFileUri.Values.Text = "File address";
            this.kryptonTextBoxFileUri.Name = "kryptonTextBoxFileUri";
            this.kryptonTextBoxFileUri.Location = new System.Drawing.Point(124, 36);
            this.kryptonTextBoxFileUri.Size = new System.Drawing.Size(360, 22);
            this.kryptonLabelImageUri.Name = "kryptonLabelImageUri";
            this.kryptonLabelImageUri.Location = new System.Drawing.Point(10, 66);
            this.kryptonLabelImageUri.Size = new System.Drawing.Size(110, 20);
            this.kryptonLabelImageUri.Values.Text = "Image address";
            this.kryptonTextBoxImageUri.Name = "kryptonTextBoxImageUri";
            this.kryptonTextBoxImageUri.Location = new System.Drawing.Point(124, 64);
            this.kryptonTextBoxImageUri.Size = new System.Drawing.Size(360, 22);
            this.kryptonLabelDescription.Name = "kryptonLabelDescription";
            this.kryptonLabelDescription.Location = new System.Drawing.Point(10, 94);
            this.kryptonLabelDescription.Size = new System.Drawing.Size(110, 20);
            this.kryptonLabelDescription.Values.Text = "Description";
            this.kryptonTextBoxDescription.Name = "kryptonTextBoxDescription";
            this.kryptonTextBoxDescription.Location = new System.Drawing.Point(124, 92);
            this.kryptonTextBoxDescription.Multiline = true;
            this.kryptonTextBoxDescription.Size = new System.Drawing.Size(360, 60);
            this.kryptonLabelFileType.Name = "kryptonLabelFileType";
            this.kryptonLabelFileType.Location = new System.Drawing.Point(10, 162);
            this.kryptonLabelFileType.Size = new System.Drawing.Size(110, 20);
            this.kryptonLabelFileType.Values.Text = "File type";
            this.kryptonComboBoxFileType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kryptonComboBoxFileType.Name = "kryptonComboBoxFileType";
            this.kryptonComboBoxFileType.Location = new System.Drawing.Point(124, 160);
            this.kryptonComboBoxFileType.Size = new System.Drawing.Size(200, 22);
            this.kryptonLabelFileSubType.Name = "kryptonLabelFileSubType";
            this.kryptonLabelFileSubType.Location = new System.Drawing.Point(10, 190);
            this.kryptonLabelFileSubType.Size = new System.Drawing.Size(110, 20);
            this.kryptonLabelFileSubType.Values.Text = "File sub type";
            this.kryptonComboBoxFileSubType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kryptonComboBoxFileSubType.Name = "kryptonComboBoxFileSubType";
            this.kryptonComboBoxFileSubType.Location = new System.Drawing.Point(124, 188);
            this.kryptonComboBoxFileSubType.Size = new System.Drawing.Size(200, 22);
            // 
            // DlgPublishOnlineDemo
            // 
            this.ClientSize = new System.Drawing.Size(500, 340);
            this.Name = "DlgPublishOnlineDemo";
            this.Text = "Upload Demo File";
            this.Load += new System.EventHandler(this.DlgPublishOnlineDemo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.kryptonHeaderGroup1.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).EndInit();
            this.kryptonHeaderGroup1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelServer;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox kryptonComboBoxActionServer;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelFileUri;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxFileUri;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelImageUri;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxImageUri;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelDescription;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxDescription;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelFileType;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox kryptonComboBoxFileType;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelFileSubType;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox kryptonComboBoxFileSubType;
    }
}
