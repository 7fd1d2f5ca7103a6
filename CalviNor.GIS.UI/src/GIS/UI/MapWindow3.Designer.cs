namespace CalviNor.GIS.UI
{
    partial class MapWindow3
    {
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MapWindow3));
            this.kryptonSplitContainer1 = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.kryptonHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.buttonSpecHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.ucDisplayDateTimeController1 = new UCDisplayDateTimeController();
            this.kryptonDataGridView1 = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.Visible = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.layerNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemMoveUp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemMoveDown = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemRemoveLayer = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.zoomToSelectedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zoomToCheckedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.propertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.createLabelLayerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setActiveQueryLayerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemSetTimer = new System.Windows.Forms.ToolStripMenuItem();
            this.mOHIDLayerBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ucCurrentDateTimeController1 = new CalviNor.Generic.UI.Controls.UCCurrentDateTimeController();
            this.kryptonHeaderGroup2 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.buttonSpecHeaderGroup2 = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.mapControl1 = new MapControl();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1)).BeginInit();
            this.kryptonSplitContainer1.Panel1.SuspendLayout();
            this.kryptonSplitContainer1.Panel2.SuspendLayout();
            this.kryptonSplitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).BeginInit();
            this.kryptonHeaderGroup1.Panel.SuspendLayout();
            this.kryptonHeaderGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonDataGridView1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mOHIDLayerBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2)).BeginInit();
            this.kryptonHeaderGroup2.Panel.SuspendLayout();
            this.kryptonHeaderGroup2.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonSplitContainer1
            // 
            this.kryptonSplitContainer1.Cursor = System.Windows.Forms.Cursors.Default;
            this.kryptonSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonSplitContainer1.Location = new System.Drawing.Point(0, 0);
            this.kryptonSplitContainer1.Name = "kryptonSplitContainer1";
            // 
            // kryptonSplitContainer1.Panel1
            // 
            this.kryptonSplitContainer1.Panel1.Controls.Add(this.kryptonHeaderGroup1);
            this.kryptonSplitContainer1.Panel1.Padding = new System.Windows.Forms.Padding(3);
            // 
            // kryptonSplitContainer1.Panel2
            // 
            this.kryptonSplitContainer1.Panel2.Controls.Add(this.kryptonHeaderGroup2);
            this.kryptonSplitContainer1.Panel2.Padding = new System.Windows.Forms.Padding(3);
            this.kryptonSplitContainer1.SeparatorStyle = ComponentFactory.Krypton.Toolkit.SeparatorStyle.HighProfile;
            this.kryptonSplitContainer1.Size = new System.Drawing.Size(813, 488);
            this.kryptonSplitContainer1.SplitterDistance = 231;
            this.kryptonSplitContainer1.TabIndex = 1;
            // 
            // kryptonHeaderGroup1
            // 
            this.kryptonHeaderGroup1.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.buttonSpecHeaderGroup1});
            this.kryptonHeaderGroup1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonHeaderGroup1.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup1.Location = new System.Drawing.Point(3, 3);
            this.kryptonHeaderGroup1.Name = "kryptonHeaderGroup1";
            // 
            // kryptonHeaderGroup1.Panel
            // 
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.ucDisplayDateTimeController1);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonDataGridView1);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.ucCurrentDateTimeController1);
            this.kryptonHeaderGroup1.Panel.Padding = new System.Windows.Forms.Padding(6);
            this.kryptonHeaderGroup1.Size = new System.Drawing.Size(225, 482);
            this.kryptonHeaderGroup1.TabIndex = 0;
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = "Layers";
            this.kryptonHeaderGroup1.ValuesPrimary.Image = global::CalviNor.GIS.UI.Properties.Resources.Layers161;
            // 
            // buttonSpecHeaderGroup1
            // 
            this.buttonSpecHeaderGroup1.Type = ComponentFactory.Krypton.Toolkit.PaletteButtonSpecStyle.ArrowLeft;
            this.buttonSpecHeaderGroup1.UniqueName = "51767A3668494B6A51767A3668494B6A";
            this.buttonSpecHeaderGroup1.Click += new System.EventHandler(this.buttonSpecHeaderGroup1_Click);
            // 
            // ucDisplayDateTimeController1
            // 
            this.ucDisplayDateTimeController1.CollapseDirection = CalviNor.Generic.UI.Controls.UCCollapsingPanel.CollapseDirections.Up;
            this.ucDisplayDateTimeController1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucDisplayDateTimeController1.Enabled = false;
            this.ucDisplayDateTimeController1.Location = new System.Drawing.Point(6, 164);
            this.ucDisplayDateTimeController1.MapWindow = null;
            this.ucDisplayDateTimeController1.Name = "ucDisplayDateTimeController1";
            this.ucDisplayDateTimeController1.Size = new System.Drawing.Size(211, 140);
            this.ucDisplayDateTimeController1.TabIndex = 3;
            this.ucDisplayDateTimeController1.UncollapsedHeight = 140;
            // 
            // kryptonDataGridView1
            // 
            this.kryptonDataGridView1.AllowUserToAddRows = false;
            this.kryptonDataGridView1.AllowUserToDeleteRows = false;
            this.kryptonDataGridView1.AllowUserToResizeRows = false;
            this.kryptonDataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonDataGridView1.AutoGenerateColumns = false;
            this.kryptonDataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Visible,
            this.layerNameDataGridViewTextBoxColumn});
            this.kryptonDataGridView1.ContextMenuStrip = this.contextMenuStrip1;
            this.kryptonDataGridView1.DataSource = this.mOHIDLayerBindingSource;
            this.kryptonDataGridView1.Location = new System.Drawing.Point(6, 6);
            this.kryptonDataGridView1.Name = "kryptonDataGridView1";
            this.kryptonDataGridView1.RowHeadersVisible = false;
            this.kryptonDataGridView1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.kryptonDataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.kryptonDataGridView1.Size = new System.Drawing.Size(211, 292);
            this.kryptonDataGridView1.TabIndex = 0;
            this.kryptonDataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.kryptonDataGridView1_CellDoubleClick);
            this.kryptonDataGridView1.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.kryptonDataGridView1_CellFormatting);
            this.kryptonDataGridView1.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.kryptonDataGridView1_CellValueChanged);
            this.kryptonDataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.kryptonDataGridView1_CellContentClick);
            this.kryptonDataGridView1.CurrentCellDirtyStateChanged += new System.EventHandler(this.kryptonDataGridView1_CurrentCellDirtyStateChanged);
            // 
            // Visible
            // 
            this.Visible.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Visible.DataPropertyName = "Visible";
            this.Visible.HeaderText = "Visible";
            this.Visible.Name = "Visible";
            this.Visible.Width = 43;
            // 
            // layerNameDataGridViewTextBoxColumn
            // 
            this.layerNameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.layerNameDataGridViewTextBoxColumn.DataPropertyName = "LayerDisplayName";
            this.layerNameDataGridViewTextBoxColumn.HeaderText = "Name";
            this.layerNameDataGridViewTextBoxColumn.Name = "layerNameDataGridViewTextBoxColumn";
            this.layerNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemMoveUp,
            this.toolStripMenuItemMoveDown,
            this.toolStripMenuItemRemoveLayer,
            this.toolStripSeparator1,
            this.zoomToSelectedToolStripMenuItem,
            this.zoomToCheckedToolStripMenuItem,
            this.toolStripSeparator2,
            this.propertiesToolStripMenuItem,
            this.toolStripSeparator3,
            this.createLabelLayerToolStripMenuItem,
            this.setActiveQueryLayerToolStripMenuItem,
            this.toolStripSeparator4,
            this.toolStripMenuItemSetTimer});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(235, 226);
            // 
            // toolStripMenuItemMoveUp
            // 
            this.toolStripMenuItemMoveUp.Enabled = false;
            this.toolStripMenuItemMoveUp.Image = global::CalviNor.GIS.UI.Properties.Resources.LayerMoveUp16;
            this.toolStripMenuItemMoveUp.Name = "toolStripMenuItemMoveUp";
            this.toolStripMenuItemMoveUp.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Up)));
            this.toolStripMenuItemMoveUp.Size = new System.Drawing.Size(234, 22);
            this.toolStripMenuItemMoveUp.Text = "Layer Move Up";
            this.toolStripMenuItemMoveUp.Click += new System.EventHandler(this.toolStripMenuItemMoveUp_Click);
            // 
            // toolStripMenuItemMoveDown
            // 
            this.toolStripMenuItemMoveDown.Enabled = false;
            this.toolStripMenuItemMoveDown.Image = global::CalviNor.GIS.UI.Properties.Resources.LayerMoveDown16;
            this.toolStripMenuItemMoveDown.Name = "toolStripMenuItemMoveDown";
            this.toolStripMenuItemMoveDown.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Down)));
            this.toolStripMenuItemMoveDown.Size = new System.Drawing.Size(234, 22);
            this.toolStripMenuItemMoveDown.Text = "Layer Move Down";
            this.toolStripMenuItemMoveDown.Click += new System.EventHandler(this.toolStripMenuItemMoveDown_Click);
            // 
            // toolStripMenuItemRemoveLayer
            // 
            this.toolStripMenuItemRemoveLayer.Enabled = false;
            this.toolStripMenuItemRemoveLayer.Image = global::CalviNor.GIS.UI.Properties.Resources.LayerRemove16;
            this.toolStripMenuItemRemoveLayer.Name = "toolStripMenuItemRemoveLayer";
            this.toolStripMenuItemRemoveLayer.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.toolStripMenuItemRemoveLayer.Size = new System.Drawing.Size(234, 22);
            this.toolStripMenuItemRemoveLayer.Text = "Remove Layer";
            this.toolStripMenuItemRemoveLayer.Click += new System.EventHandler(this.removeLayerToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(231, 6);
            // 
            // zoomToSelectedToolStripMenuItem
            // 
            this.zoomToSelectedToolStripMenuItem.Enabled = false;
            this.zoomToSelectedToolStripMenuItem.Name = "zoomToSelectedToolStripMenuItem";
            this.zoomToSelectedToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.zoomToSelectedToolStripMenuItem.Text = "Zoom to selected";
            this.zoomToSelectedToolStripMenuItem.Click += new System.EventHandler(this.zoomToSelectedToolStripMenuItem_Click);
            // 
            // zoomToCheckedToolStripMenuItem
            // 
            this.zoomToCheckedToolStripMenuItem.Enabled = false;
            this.zoomToCheckedToolStripMenuItem.Name = "zoomToCheckedToolStripMenuItem";
            this.zoomToCheckedToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.zoomToCheckedToolStripMenuItem.Text = "Zoom to checked";
            this.zoomToCheckedToolStripMenuItem.Click += new System.EventHandler(this.zoomToCheckedToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(231, 6);
            // 
            // propertiesToolStripMenuItem
            // 
            this.propertiesToolStripMenuItem.Enabled = false;
            this.propertiesToolStripMenuItem.Image = global::CalviNor.GIS.UI.Properties.Resources.Properties;
            this.propertiesToolStripMenuItem.Name = "propertiesToolStripMenuItem";
            this.propertiesToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F4;
            this.propertiesToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.propertiesToolStripMenuItem.Text = "Properties...";
            this.propertiesToolStripMenuItem.Click += new System.EventHandler(this.propertiesToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(231, 6);
            // 
            // createLabelLayerToolStripMenuItem
            // 
            this.createLabelLayerToolStripMenuItem.Name = "createLabelLayerToolStripMenuItem";
            this.createLabelLayerToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.createLabelLayerToolStripMenuItem.Text = "Create Label Layer...";
            this.createLabelLayerToolStripMenuItem.Click += new System.EventHandler(this.createLabelLayerToolStripMenuItem_Click);
            // 
            // setActiveQueryLayerToolStripMenuItem
            // 
            this.setActiveQueryLayerToolStripMenuItem.Name = "setActiveQueryLayerToolStripMenuItem";
            this.setActiveQueryLayerToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.setActiveQueryLayerToolStripMenuItem.Text = "Set As Active Query Layer";
            this.setActiveQueryLayerToolStripMenuItem.Click += new System.EventHandler(this.setActiveQueryLayerToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(231, 6);
            // 
            // toolStripMenuItemSetTimer
            // 
            this.toolStripMenuItemSetTimer.Name = "toolStripMenuItemSetTimer";
            this.toolStripMenuItemSetTimer.Size = new System.Drawing.Size(234, 22);
            this.toolStripMenuItemSetTimer.Text = "Set Timer to selected";
            this.toolStripMenuItemSetTimer.Click += new System.EventHandler(this.toolStripMenuItemSetTimer_Click);
            // 
            // mOHIDLayerBindingSource
            // 
            this.mOHIDLayerBindingSource.DataSource = typeof(CalviNor.GIS.LayerManager.PresistableLayer);
            // 
            // ucCurrentDateTimeController1
            // 
            this.ucCurrentDateTimeController1.CollapseDirection = CalviNor.Generic.UI.Controls.UCCollapsingPanel.CollapseDirections.Up;
            this.ucCurrentDateTimeController1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucCurrentDateTimeController1.Location = new System.Drawing.Point(6, 304);
            this.ucCurrentDateTimeController1.Name = "ucCurrentDateTimeController1";
            this.ucCurrentDateTimeController1.Size = new System.Drawing.Size(211, 140);
            this.ucCurrentDateTimeController1.TabIndex = 4;
            this.ucCurrentDateTimeController1.UncollapsedHeight = 140;
            // 
            // kryptonHeaderGroup2
            // 
            this.kryptonHeaderGroup2.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.buttonSpecHeaderGroup2});
            this.kryptonHeaderGroup2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonHeaderGroup2.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup2.Location = new System.Drawing.Point(3, 3);
            this.kryptonHeaderGroup2.Name = "kryptonHeaderGroup2";
            // 
            // kryptonHeaderGroup2.Panel
            // 
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.mapControl1);
            this.kryptonHeaderGroup2.Panel.Padding = new System.Windows.Forms.Padding(6);
            this.kryptonHeaderGroup2.Size = new System.Drawing.Size(571, 482);
            this.kryptonHeaderGroup2.TabIndex = 0;
            this.kryptonHeaderGroup2.ValuesPrimary.Heading = "Map";
            this.kryptonHeaderGroup2.ValuesPrimary.Image = global::CalviNor.GIS.UI.Properties.Resources.ModelGradient161;
            this.kryptonHeaderGroup2.SizeChanged += new System.EventHandler(this.kryptonHeaderGroup2_SizeChanged);
            // 
            // buttonSpecHeaderGroup2
            // 
            this.buttonSpecHeaderGroup2.Image = global::CalviNor.GIS.UI.Properties.Resources.btn_generate;
            this.buttonSpecHeaderGroup2.ToolTipTitle = "Map Settings";
            this.buttonSpecHeaderGroup2.UniqueName = "72EE11A62D1B40843587BD788A6026F0";
            this.buttonSpecHeaderGroup2.Click += new System.EventHandler(this.buttonSpecHeaderGroup2_Click);
            // 
            // mapControl1
            // 
            this.mapControl1.Description = "0.976600";
            this.mapControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mapControl1.LayerManager = null;
            this.mapControl1.Location = new System.Drawing.Point(6, 6);
            this.mapControl1.Name = "mapControl1";
            this.mapControl1.ShowLegendWindow = false;
            this.mapControl1.Size = new System.Drawing.Size(557, 438);
            this.mapControl1.TabIndex = 0;
            // 
            // MapWindow3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(813, 488);
            this.CloseButton = false;
            this.CloseButtonVisible = false;
            this.Controls.Add(this.kryptonSplitContainer1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MapWindow3";
            this.TabText = "Map";
            this.Text = "Map";
            this.Load += new System.EventHandler(this.MapWindow_Load);
            this.kryptonSplitContainer1.Panel1.ResumeLayout(false);
            this.kryptonSplitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1)).EndInit();
            this.kryptonSplitContainer1.ResumeLayout(false);
            this.kryptonHeaderGroup1.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).EndInit();
            this.kryptonHeaderGroup1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonDataGridView1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mOHIDLayerBindingSource)).EndInit();
            this.kryptonHeaderGroup2.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2)).EndInit();
            this.kryptonHeaderGroup2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer kryptonSplitContainer1;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup1;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup buttonSpecHeaderGroup1;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView kryptonDataGridView1;
        private System.Windows.Forms.BindingSource mOHIDLayerBindingSource;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup2;
        private MapControl mapControl1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn visibleColumn;
        private UCDisplayDateTimeController ucDisplayDateTimeController1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem propertiesToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItemRemoveLayer;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItemMoveUp;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItemMoveDown;
        private System.Windows.Forms.ToolStripMenuItem createLabelLayerToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem setActiveQueryLayerToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem zoomToSelectedToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem zoomToCheckedToolStripMenuItem;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup buttonSpecHeaderGroup2;
        private CalviNor.Generic.UI.Controls.UCCurrentDateTimeController ucCurrentDateTimeController1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSetTimer;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Visible;
        private System.Windows.Forms.DataGridViewTextBoxColumn layerNameDataGridViewTextBoxColumn;
    }
}
