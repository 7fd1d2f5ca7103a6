namespace MOHID.UI.Studio
{
    partial class WebSiteInBrowser
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.WebBrowser webBrowser1;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup1;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup buttonSpecHeaderGroupBackward;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup buttonSpecHeaderGroupForward;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup buttonSpecHeaderGroupHome;
        private System.Windows.Forms.Panel panel1;


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WebSiteInBrowser));
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.kryptonHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.buttonSpecHeaderGroupForward = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.buttonSpecHeaderGroupHome = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.buttonSpecHeaderGroupBackward = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).BeginInit();
            this.kryptonHeaderGroup1.Panel.SuspendLayout();
            this.kryptonHeaderGroup1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // webBrowser1
            // 
            resources.ApplyResources(this.webBrowser1, "webBrowser1");
            this.webBrowser1.Name = "webBrowser1";
            // 
            // kryptonHeaderGroup1
            // 
            this.kryptonHeaderGroup1.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.buttonSpecHeaderGroupForward,
            this.buttonSpecHeaderGroupHome,
            this.buttonSpecHeaderGroupBackward});
            resources.ApplyResources(this.kryptonHeaderGroup1, "kryptonHeaderGroup1");
            this.kryptonHeaderGroup1.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup1.Name = "kryptonHeaderGroup1";
            // 
            // kryptonHeaderGroup1.Panel
            // 
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.webBrowser1);
            this.kryptonHeaderGroup1.ValuesPrimary.Description = resources.GetString("kryptonHeaderGroup1.ValuesPrimary.Description");
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup1.ValuesPrimary.Heading");
            this.kryptonHeaderGroup1.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup1.ValuesPrimary.Image")));
            // 
            // buttonSpecHeaderGroupForward
            // 
            resources.ApplyResources(this.buttonSpecHeaderGroupForward, "buttonSpecHeaderGroupForward");
            this.buttonSpecHeaderGroupForward.Image = global::MOHID.UI.Studio.Properties.Resources.Right;
            this.buttonSpecHeaderGroupForward.UniqueName = "C8E5944837354371F1A84B8D30A263BD";
            this.buttonSpecHeaderGroupForward.Click += new System.EventHandler(this.buttonSpecHeaderGroup2_Click);
            // 
            // buttonSpecHeaderGroupHome
            // 
            resources.ApplyResources(this.buttonSpecHeaderGroupHome, "buttonSpecHeaderGroupHome");
            this.buttonSpecHeaderGroupHome.Image = global::MOHID.UI.Studio.Properties.Resources.Home;
            this.buttonSpecHeaderGroupHome.UniqueName = "3888E54717A245C35FA43FB445AA9CFE";
            this.buttonSpecHeaderGroupHome.Click += new System.EventHandler(this.buttonSpecHeaderGroup3_Click);
            // 
            // buttonSpecHeaderGroupBackward
            // 
            resources.ApplyResources(this.buttonSpecHeaderGroupBackward, "buttonSpecHeaderGroupBackward");
            this.buttonSpecHeaderGroupBackward.Image = global::MOHID.UI.Studio.Properties.Resources.Left;
            this.buttonSpecHeaderGroupBackward.UniqueName = "90DAFF33D01A4A944FAB5075E0B865F4";
            this.buttonSpecHeaderGroupBackward.Click += new System.EventHandler(this.buttonSpecHeaderGroup1_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.kryptonHeaderGroup1);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // WebSiteInBrowser
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.panel1);
            this.Name = "WebSiteInBrowser";
            this.Load += new System.EventHandler(this.WebSiteInBrowser_Load);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).EndInit();
            this.kryptonHeaderGroup1.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).EndInit();
            this.kryptonHeaderGroup1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion


    }
}
