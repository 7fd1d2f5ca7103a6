namespace MOHID.Studio.UI.Tools
{
	partial class GenericMapToolWindowHelp
	{
		private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup1;
		private ComponentFactory.Krypton.Toolkit.KryptonRichTextBox kryptonRichTextBoxHelp;
		private System.Windows.Forms.PictureBox pictureBoxHelpIcon;
		protected ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabelToolTitle;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GenericMapToolWindowHelp));
			this.kryptonHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
			this.pictureBoxHelpIcon = new System.Windows.Forms.PictureBox();
			this.kryptonLabelToolTitle = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.kryptonRichTextBoxHelp = new ComponentFactory.Krypton.Toolkit.KryptonRichTextBox();
			((System.ComponentModel.ISupportInitialize)(this.kryptonPanelMain)).BeginInit();
			this.kryptonPanelMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).BeginInit();
			this.kryptonHeaderGroup1.Panel.SuspendLayout();
			this.kryptonHeaderGroup1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxHelpIcon)).BeginInit();
			this.SuspendLayout();
			// 
			// kryptonPanelMain
			// 
			this.kryptonPanelMain.Controls.Add(this.kryptonHeaderGroup1);
			resources.ApplyResources(this.kryptonPanelMain, "kryptonPanelMain");
			// 
			// kryptonHeaderGroup1
			// 
			resources.ApplyResources(this.kryptonHeaderGroup1, "kryptonHeaderGroup1");
			this.kryptonHeaderGroup1.HeaderVisiblePrimary = false;
			this.kryptonHeaderGroup1.HeaderVisibleSecondary = false;
			this.kryptonHeaderGroup1.Name = "kryptonHeaderGroup1";
			// 
			// kryptonHeaderGroup1.Panel
			// 
			this.kryptonHeaderGroup1.Panel.Controls.Add(this.pictureBoxHelpIcon);
			this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabelToolTitle);
			this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonRichTextBoxHelp);
			resources.ApplyResources(this.kryptonHeaderGroup1.Panel, "kryptonHeaderGroup1.Panel");
			// 
			// pictureBoxHelpIcon
			// 
			this.pictureBoxHelpIcon.BackColor = System.Drawing.Color.Transparent;
			this.pictureBoxHelpIcon.Image = global::CalviNor.GIS.UI.Properties.Resources.Hammer32;
			resources.ApplyResources(this.pictureBoxHelpIcon, "pictureBoxHelpIcon");
			this.pictureBoxHelpIcon.Name = "pictureBoxHelpIcon";
			this.pictureBoxHelpIcon.TabStop = false;
			// 
			// kryptonLabelToolTitle
			// 
			this.kryptonLabelToolTitle.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
			resources.ApplyResources(this.kryptonLabelToolTitle, "kryptonLabelToolTitle");
			this.kryptonLabelToolTitle.Name = "kryptonLabelToolTitle";
			this.kryptonLabelToolTitle.Values.Text = resources.GetString("kryptonLabelToolTitle.Values.Text");
			// 
			// kryptonRichTextBoxHelp
			// 
			resources.ApplyResources(this.kryptonRichTextBoxHelp, "kryptonRichTextBoxHelp");
			this.kryptonRichTextBoxHelp.Name = "kryptonRichTextBoxHelp";
			this.kryptonRichTextBoxHelp.ReadOnly = true;
			// 
			// GenericMapToolWindowHelp
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Name = "GenericMapToolWindowHelp";
			this.Load += new System.EventHandler(this.GenericMapToolWindowHelp_Load);
			((System.ComponentModel.ISupportInitialize)(this.kryptonPanelMain)).EndInit();
			this.kryptonPanelMain.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).EndInit();
			this.kryptonHeaderGroup1.Panel.ResumeLayout(false);
			this.kryptonHeaderGroup1.Panel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).EndInit();
			this.kryptonHeaderGroup1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxHelpIcon)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
