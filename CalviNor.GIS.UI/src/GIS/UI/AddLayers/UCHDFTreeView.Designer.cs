namespace CalviNor.GIS.UI.AddLayers
{
    using ComponentFactory.Krypton.Toolkit;
    using System.Drawing;
    using System.Windows.Forms;

    partial class UCHDFTreeView
    {
        private KryptonHeaderGroup kryptonHeaderGroup1;
        private KryptonTreeView kryptonTreeView1;
        private System.Windows.Forms.ImageList imageList1;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCHDFTreeView));
            this.kryptonHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonTreeView1 = new ComponentFactory.Krypton.Toolkit.KryptonTreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).BeginInit();
            this.kryptonHeaderGroup1.Panel.SuspendLayout();
            this.kryptonHeaderGroup1.SuspendLayout();
            this.SuspendLayout();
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
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonTreeView1);
            this.kryptonHeaderGroup1.Panel.Padding = new System.Windows.Forms.Padding(3);
            this.kryptonHeaderGroup1.Size = new System.Drawing.Size(241, 399);
            this.kryptonHeaderGroup1.TabIndex = 0;
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = "HDF Tree";
            this.kryptonHeaderGroup1.ValuesPrimary.Image = null;
            // 
            // kryptonTreeView1
            // 
            this.kryptonTreeView1.BackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridLarge;
            this.kryptonTreeView1.BorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.GridLarge;
            this.kryptonTreeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonTreeView1.ImageIndex = 0;
            this.kryptonTreeView1.ImageList = this.imageList1;
            this.kryptonTreeView1.ItemHeight = 21;
            this.kryptonTreeView1.ItemStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.InputControl;
            this.kryptonTreeView1.Location = new System.Drawing.Point(3, 3);
            this.kryptonTreeView1.Name = "kryptonTreeView1";
            this.kryptonTreeView1.SelectedImageIndex = 0;
            this.kryptonTreeView1.Size = new System.Drawing.Size(233, 370);
            this.kryptonTreeView1.TabIndex = 0;
            this.kryptonTreeView1.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.kryptonTreeView1_ItemDrag);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "folder_tar.png");
            this.imageList1.Images.SetKeyName(1, "folder_yellow.png");
            this.imageList1.Images.SetKeyName(2, "folder_yellow_open.png");
            this.imageList1.Images.SetKeyName(3, "package.png");
            // 
            // UCHDFTreeView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.kryptonHeaderGroup1);
            this.Name = "UCHDFTreeView";
            this.Size = new System.Drawing.Size(241, 399);
            this.Load += new System.EventHandler(this.UCHDFTreeView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).EndInit();
            this.kryptonHeaderGroup1.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).EndInit();
            this.kryptonHeaderGroup1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
