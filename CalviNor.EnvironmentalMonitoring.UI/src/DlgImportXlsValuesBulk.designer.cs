using CalviNor.EnvironmentalMonitoring.Business.Views;
using CalviNor.EnvironmentalMonitoring.UI.Properties;
using CalviNor.Generic.UI.Controls;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace CalviNor.EnvironmentalMonitoring.UI
{
    public partial class DlgImportXlsValuesBulk
    {
        private IContainer components;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonBrowse;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBoxFileToImport;
        private OpenFileDialog openFileDialog1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonImport;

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
            this.kryptonHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonButtonImport = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonButtonBrowse = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonTextBoxFileToImport = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).BeginInit();
            this.kryptonHeaderGroup1.Panel.SuspendLayout();
            this.kryptonHeaderGroup1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.kryptonHeaderGroup1);
            this.panel1.Size = new System.Drawing.Size(736, 173);
            // 
            // kryptonHeaderGroup1
            // 
            this.kryptonHeaderGroup1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonHeaderGroup1.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroup1.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup1.Location = new System.Drawing.Point(0, 0);
            this.kryptonHeaderGroup1.Name = "kryptonHeaderGroup1";
            // 
            // kryptonHeaderGroup1.Panel
            // 
            this.kryptonHeaderGroup1.Panel.AutoScroll = true;
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonButtonImport);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel3);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonButtonBrowse);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonTextBoxFileToImport);
            this.kryptonHeaderGroup1.Size = new System.Drawing.Size(736, 173);
            this.kryptonHeaderGroup1.TabIndex = 1;
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = "Select File with Data";
            this.kryptonHeaderGroup1.ValuesPrimary.Image = null;
            // 
            // kryptonButtonImport
            // 
            this.kryptonButtonImport.Enabled = false;
            this.kryptonButtonImport.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.kryptonButtonImport.Location = new System.Drawing.Point(633, 110);
            this.kryptonButtonImport.Name = "kryptonButtonImport";
            this.kryptonButtonImport.Size = new System.Drawing.Size(90, 25);
            this.kryptonButtonImport.TabIndex = 9;
            this.kryptonButtonImport.Values.Image = global::CalviNor.EnvironmentalMonitoring.UI.Properties.Resources.Import;
            this.kryptonButtonImport.Values.Text = "Import";
            this.kryptonButtonImport.Click += new System.EventHandler(this.kryptonButtonImport_Click);
            // 
            // kryptonLabel3
            // 
            this.kryptonLabel3.Location = new System.Drawing.Point(36, 65);
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Size = new System.Drawing.Size(70, 20);
            this.kryptonLabel3.TabIndex = 7;
            this.kryptonLabel3.Values.Text = "Source file:";
            // 
            // kryptonButtonBrowse
            // 
            this.kryptonButtonBrowse.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.kryptonButtonBrowse.Location = new System.Drawing.Point(633, 66);
            this.kryptonButtonBrowse.Name = "kryptonButtonBrowse";
            this.kryptonButtonBrowse.Size = new System.Drawing.Size(90, 25);
            this.kryptonButtonBrowse.TabIndex = 6;
            this.kryptonButtonBrowse.Values.Image = global::CalviNor.EnvironmentalMonitoring.UI.Properties.Resources.Folder;
            this.kryptonButtonBrowse.Values.Text = "Browse";
            this.kryptonButtonBrowse.Click += new System.EventHandler(this.kryptonButtonBrowse_Click);
            // 
            // kryptonTextBoxFileToImport
            // 
            this.kryptonTextBoxFileToImport.Location = new System.Drawing.Point(158, 66);
            this.kryptonTextBoxFileToImport.Name = "kryptonTextBoxFileToImport";
            this.kryptonTextBoxFileToImport.ReadOnly = true;
            this.kryptonTextBoxFileToImport.Size = new System.Drawing.Size(469, 23);
            this.kryptonTextBoxFileToImport.TabIndex = 8;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "Excel Files|*.xlsx";
            this.openFileDialog1.Title = "File to import";
            // 
            // DlgImportXlsValuesBulk
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(736, 243);
            this.KeyPreview = true;
            this.Name = "DlgImportXlsValuesBulk";
            this.Text = "Import from Xls";
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).EndInit();
            this.kryptonHeaderGroup1.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).EndInit();
            this.kryptonHeaderGroup1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
