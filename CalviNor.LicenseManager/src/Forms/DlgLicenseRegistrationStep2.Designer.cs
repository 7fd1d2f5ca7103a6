using System;
using System.ComponentModel;
using ComponentFactory.Krypton.Toolkit;
using System.Windows.Forms;
using System.Drawing;

namespace CalviNor.LicenseManager.Forms
{
	partial class DlgLicenseRegistrationStep2
	{
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}


		private IContainer components = null;

		[global::System.Diagnostics.DebuggerStepThrough]
		private void InitializeComponent()
		{
			global::System.ComponentModel.ComponentResourceManager componentResourceManager = new global::System.ComponentModel.ComponentResourceManager(typeof(global::CalviNor.LicenseManager.Forms.DlgLicenseRegistrationStep2));
			this.kryptonHeaderGroup1 = new global::ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
			this.kryptonButton1 = new global::ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.kryptonLabel1 = new global::ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.kryptonWrapLabel2 = new global::ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
			this.kryptonRichTextBox1 = new global::ComponentFactory.Krypton.Toolkit.KryptonRichTextBox();
			((global::System.ComponentModel.ISupportInitialize)this.panel1).BeginInit();
			this.panel1.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)this.pictureBoxTitleLogo).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)this.kryptonHeaderGroup1).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)this.kryptonHeaderGroup1.Panel).BeginInit();
			this.kryptonHeaderGroup1.Panel.SuspendLayout();
			this.kryptonHeaderGroup1.SuspendLayout();
			base.SuspendLayout();
			this.panel1.Controls.Add(this.kryptonHeaderGroup1);
			componentResourceManager.ApplyResources(this.panel1, "panel1");
			componentResourceManager.ApplyResources(this.pictureBoxTitleLogo, "pictureBoxTitleLogo");
			componentResourceManager.ApplyResources(this.kryptonHeaderGroup1, "kryptonHeaderGroup1");
			this.kryptonHeaderGroup1.HeaderStylePrimary = global::ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
			this.kryptonHeaderGroup1.HeaderVisibleSecondary = false;
			this.kryptonHeaderGroup1.Name = "kryptonHeaderGroup1";
			this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonButton1);
			this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel1);
			this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonWrapLabel2);
			this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonRichTextBox1);
			this.kryptonHeaderGroup1.ValuesPrimary.Heading = componentResourceManager.GetString("kryptonHeaderGroup1.ValuesPrimary.Heading");
			this.kryptonHeaderGroup1.ValuesPrimary.Image = (global::System.Drawing.Image)componentResourceManager.GetObject("kryptonHeaderGroup1.ValuesPrimary.Image");
			componentResourceManager.ApplyResources(this.kryptonButton1, "kryptonButton1");
			this.kryptonButton1.Name = "kryptonButton1";
			this.kryptonButton1.Values.Image = (global::System.Drawing.Image)componentResourceManager.GetObject("kryptonButton1.Values.Image");
			this.kryptonButton1.Values.Text = componentResourceManager.GetString("kryptonButton1.Values.Text");
			this.kryptonButton1.Click += new global::System.EventHandler(this.kryptonButtonClipBoard_Click);
			componentResourceManager.ApplyResources(this.kryptonLabel1, "kryptonLabel1");
			this.kryptonLabel1.Name = "kryptonLabel1";
			this.kryptonLabel1.Values.Text = componentResourceManager.GetString("kryptonLabel1.Values.Text");
			componentResourceManager.ApplyResources(this.kryptonWrapLabel2, "kryptonWrapLabel2");
			this.kryptonWrapLabel2.ForeColor = global::System.Drawing.Color.FromArgb(30, 57, 91);
			this.kryptonWrapLabel2.Name = "kryptonWrapLabel2";
			componentResourceManager.ApplyResources(this.kryptonRichTextBox1, "kryptonRichTextBox1");
			this.kryptonRichTextBox1.Name = "kryptonRichTextBox1";
			componentResourceManager.ApplyResources(this, "$this");
			base.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			base.KeyPreview = true;
			base.Name = "DlgLicenseRegistrationStep2";
			this.Load += new global::System.EventHandler(this.DlgLicenseRegistration_Load);
			((global::System.ComponentModel.ISupportInitialize)this.panel1).EndInit();
			this.panel1.ResumeLayout(false);
			((global::System.ComponentModel.ISupportInitialize)this.pictureBoxTitleLogo).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.kryptonHeaderGroup1.Panel).EndInit();
			this.kryptonHeaderGroup1.Panel.ResumeLayout(false);
			this.kryptonHeaderGroup1.Panel.PerformLayout();
			((global::System.ComponentModel.ISupportInitialize)this.kryptonHeaderGroup1).EndInit();
			this.kryptonHeaderGroup1.ResumeLayout(false);
			base.ResumeLayout(false);
		}
	}
}
