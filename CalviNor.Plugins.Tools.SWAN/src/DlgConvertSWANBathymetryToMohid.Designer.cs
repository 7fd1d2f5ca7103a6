#region

using CalviNor.Generic.UI.Controls;

#endregion

namespace CalviNor.Plugins.Tools.SWAN
{
    partial class DlgConvertSWANBathymetryToMohid
    {
        /// <summary>
        ///   Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///   Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"> true if managed resources should be disposed; otherwise, false. </param>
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
        ///   Required method for Designer support - do not modify
        ///   the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.kryptonHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonButtonOpen2 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonTextBox3 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonButtonConvert = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonLabel5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonButtonSave = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButtonOpen = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonTextBox2 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonTextBox1 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog2 = new System.Windows.Forms.OpenFileDialog();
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
            this.panel1.Size = new System.Drawing.Size(536, 194);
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
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonButtonOpen2);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonTextBox3);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel2);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel1);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonButtonConvert);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel5);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonButtonSave);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonButtonOpen);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonTextBox2);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonTextBox1);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel3);
            this.kryptonHeaderGroup1.Panel.Padding = new System.Windows.Forms.Padding(3);
            this.kryptonHeaderGroup1.Size = new System.Drawing.Size(536, 194);
            this.kryptonHeaderGroup1.TabIndex = 3;
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = "Convert file";
            this.kryptonHeaderGroup1.ValuesPrimary.Image = null;
            // 
            // kryptonButtonOpen2
            // 
            this.kryptonButtonOpen2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.kryptonButtonOpen2.Location = new System.Drawing.Point(490, 40);
            this.kryptonButtonOpen2.Name = "kryptonButtonOpen2";
            this.kryptonButtonOpen2.Size = new System.Drawing.Size(22, 22);
            this.kryptonButtonOpen2.TabIndex = 50;
            this.kryptonButtonOpen2.Values.Image = global::CalviNor.Plugins.Tools.SWAN.Properties.Resources.Folder_Open_16;
            this.kryptonButtonOpen2.Values.Text = "";
            this.kryptonButtonOpen2.Click += new System.EventHandler(this.kryptonButtonOpenSwanFile_Click);
            // 
            // kryptonTextBox3
            // 
            this.kryptonTextBox3.Location = new System.Drawing.Point(120, 37);
            this.kryptonTextBox3.Name = "kryptonTextBox3";
            this.kryptonTextBox3.Size = new System.Drawing.Size(364, 23);
            this.kryptonTextBox3.TabIndex = 44;
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.Location = new System.Drawing.Point(6, 40);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Size = new System.Drawing.Size(103, 20);
            this.kryptonLabel2.TabIndex = 43;
            this.kryptonLabel2.Values.Text = "SWAN Input File:";
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Location = new System.Drawing.Point(355, 125);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new System.Drawing.Size(114, 20);
            this.kryptonLabel1.TabIndex = 10;
            this.kryptonLabel1.Values.Text = "Press to convert ->";
            // 
            // kryptonButtonConvert
            // 
            this.kryptonButtonConvert.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.kryptonButtonConvert.Location = new System.Drawing.Point(490, 123);
            this.kryptonButtonConvert.Name = "kryptonButtonConvert";
            this.kryptonButtonConvert.Size = new System.Drawing.Size(22, 22);
            this.kryptonButtonConvert.TabIndex = 6;
            this.kryptonButtonConvert.Values.Image = global::CalviNor.Plugins.Tools.SWAN.Properties.Resources.Execute;
            this.kryptonButtonConvert.Values.Text = "";
            this.kryptonButtonConvert.Click += new System.EventHandler(this.kryptonButtonConvert_Click);
            // 
            // kryptonLabel5
            // 
            this.kryptonLabel5.Location = new System.Drawing.Point(6, 80);
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.Size = new System.Drawing.Size(95, 20);
            this.kryptonLabel5.TabIndex = 9;
            this.kryptonLabel5.Values.Text = "Destination file:";
            // 
            // kryptonButtonSave
            // 
            this.kryptonButtonSave.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.kryptonButtonSave.Location = new System.Drawing.Point(490, 78);
            this.kryptonButtonSave.Name = "kryptonButtonSave";
            this.kryptonButtonSave.Size = new System.Drawing.Size(22, 22);
            this.kryptonButtonSave.TabIndex = 8;
            this.kryptonButtonSave.Values.Image = global::CalviNor.Plugins.Tools.SWAN.Properties.Resources.Folder_Open_16;
            this.kryptonButtonSave.Values.Text = "";
            this.kryptonButtonSave.Click += new System.EventHandler(this.kryptonButtonSave_Click);
            // 
            // kryptonButtonOpen
            // 
            this.kryptonButtonOpen.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.kryptonButtonOpen.Location = new System.Drawing.Point(490, 6);
            this.kryptonButtonOpen.Name = "kryptonButtonOpen";
            this.kryptonButtonOpen.Size = new System.Drawing.Size(22, 22);
            this.kryptonButtonOpen.TabIndex = 9;
            this.kryptonButtonOpen.Values.Image = global::CalviNor.Plugins.Tools.SWAN.Properties.Resources.Folder_Open_16;
            this.kryptonButtonOpen.Values.Text = "";
            this.kryptonButtonOpen.Click += new System.EventHandler(this.kryptonButtonOpen_Click);
            // 
            // kryptonTextBox2
            // 
            this.kryptonTextBox2.Location = new System.Drawing.Point(120, 80);
            this.kryptonTextBox2.Name = "kryptonTextBox2";
            this.kryptonTextBox2.Size = new System.Drawing.Size(364, 23);
            this.kryptonTextBox2.TabIndex = 7;
            // 
            // kryptonTextBox1
            // 
            this.kryptonTextBox1.Location = new System.Drawing.Point(120, 8);
            this.kryptonTextBox1.Name = "kryptonTextBox1";
            this.kryptonTextBox1.Size = new System.Drawing.Size(364, 23);
            this.kryptonTextBox1.TabIndex = 8;
            // 
            // kryptonLabel3
            // 
            this.kryptonLabel3.Location = new System.Drawing.Point(6, 8);
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Size = new System.Drawing.Size(114, 20);
            this.kryptonLabel3.TabIndex = 4;
            this.kryptonLabel3.Values.Text = "SWAN Bathymetry:";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "XML Geometry Files|*.xml|All Files|*.*";
            this.saveFileDialog1.Title = "Select XML Geometry";
            // 
            // DlgConvertSWANBathymetryToMohid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(536, 264);
            this.KeyPreview = true;
            this.Name = "DlgConvertSWANBathymetryToMohid";
            this.Text = "Convert Mohid Bathymetry To SWAN";
            this.Load += new System.EventHandler(this.DlgConvertSWANBathymetryToMohid_Load);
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

        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonConvert;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel5;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonSave;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonOpen;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBox2;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBox1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBox3;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonOpen2;
        private System.Windows.Forms.OpenFileDialog openFileDialog2;
    }
}
