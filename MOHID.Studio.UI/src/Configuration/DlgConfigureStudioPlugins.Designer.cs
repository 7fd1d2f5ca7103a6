namespace MOHID.Studio.UI.Configuration
{
    using System.Drawing;
    using System.Windows.Forms;

    partial class DlgConfigureStudioPlugins
    {
        private System.ComponentModel.IContainer components;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup1;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView kryptonDataGridView1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
        private BindingSource pluginBindingSource;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonUncheck;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButtonCheck;
        private DataGridViewTextBoxColumn pluginNameDataGridViewTextBoxColumn;
        private DataGridViewCheckBoxColumn InstalledPlugin;
        private DataGridViewCheckBoxColumn licensedPluginDataGridViewCheckBoxColumn;
        private DataGridViewCheckBoxColumn loadPluginDataGridViewCheckBoxColumn;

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
            this.components = new System.ComponentModel.Container();
            this.kryptonHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonButtonUncheck = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButtonCheck = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonDataGridView1 = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.InstalledPlugin = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.pluginNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.licensedPluginDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.loadPluginDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.pluginBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).BeginInit();
            this.kryptonHeaderGroup1.Panel.SuspendLayout();
            this.kryptonHeaderGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonDataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pluginBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonHeaderGroup1
            // 
            this.panel1.Controls.Add(this.kryptonHeaderGroup1);
            this.kryptonHeaderGroup1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonHeaderGroup1.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.kryptonHeaderGroup1.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup1.Location = new System.Drawing.Point(0, 0);
            this.kryptonHeaderGroup1.Name = "kryptonHeaderGroup1";
            // 
            // 
            // 
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonButtonUncheck);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonButtonCheck);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonDataGridView1);
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kryptonLabel3);
            this.kryptonHeaderGroup1.Panel.Padding = new System.Windows.Forms.Padding(3);
            this.kryptonHeaderGroup1.Size = new System.Drawing.Size(736, 336);
            this.kryptonHeaderGroup1.TabIndex = 1;
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = "Studio Plugins";
            this.kryptonHeaderGroup1.ValuesPrimary.Image = null;
            // 
            // kryptonButtonUncheck
            // 
            this.kryptonButtonUncheck.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.kryptonButtonUncheck.Location = new System.Drawing.Point(596, 271);
            this.kryptonButtonUncheck.Name = "kryptonButtonUncheck";
            this.kryptonButtonUncheck.Size = new System.Drawing.Size(127, 25);
            this.kryptonButtonUncheck.TabIndex = 31;
            this.kryptonButtonUncheck.Values.Image = Properties.Resources.Uncheck;
            this.kryptonButtonUncheck.Values.Text = "Uncheck All";
            this.kryptonButtonUncheck.Click += new System.EventHandler(this.kryptonButtonUncheck_Click);
            // 
            // kryptonButtonCheck
            // 
            this.kryptonButtonCheck.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.kryptonButtonCheck.Location = new System.Drawing.Point(444, 271);
            this.kryptonButtonCheck.Name = "kryptonButtonCheck";
            this.kryptonButtonCheck.Size = new System.Drawing.Size(134, 25);
            this.kryptonButtonCheck.TabIndex = 30;
            this.kryptonButtonCheck.Values.Image = Properties.Resources.Check;
            this.kryptonButtonCheck.Values.Text = "Check All";
            this.kryptonButtonCheck.Click += new System.EventHandler(this.kryptonButtonCheck_Click);
            // 
            // kryptonDataGridView1
            // 
            this.kryptonDataGridView1.AllowUserToAddRows = false;
            this.kryptonDataGridView1.AllowUserToDeleteRows = false;
            this.kryptonDataGridView1.AllowUserToResizeRows = false;
            this.kryptonDataGridView1.AutoGenerateColumns = false;
            this.kryptonDataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.pluginNameDataGridViewTextBoxColumn,
            this.InstalledPlugin,
            this.licensedPluginDataGridViewCheckBoxColumn,
            this.loadPluginDataGridViewCheckBoxColumn});
            this.kryptonDataGridView1.DataSource = this.pluginBindingSource;
            this.kryptonDataGridView1.Location = new System.Drawing.Point(117, 6);
            this.kryptonDataGridView1.MultiSelect = false;
            this.kryptonDataGridView1.Name = "kryptonDataGridView1";
            this.kryptonDataGridView1.RowHeadersVisible = false;
            this.kryptonDataGridView1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.kryptonDataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.kryptonDataGridView1.Size = new System.Drawing.Size(608, 259);
            this.kryptonDataGridView1.TabIndex = 7;
            // 
            // kryptonLabel3
            // 
            this.kryptonLabel3.Location = new System.Drawing.Point(6, 6);
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Size = new System.Drawing.Size(105, 20);
            this.kryptonLabel3.TabIndex = 2;
            this.kryptonLabel3.Values.Text = "Plugins Available:";
            // 
            // InstalledPlugin
            // 
            this.InstalledPlugin.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.InstalledPlugin.DataPropertyName = "InstalledPlugin";
            this.InstalledPlugin.HeaderText = "Installed Plugin";
            this.InstalledPlugin.Name = "InstalledPlugin";
            this.InstalledPlugin.ReadOnly = true;
            // 
            // pluginNameDataGridViewTextBoxColumn
            // 
            this.pluginNameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.pluginNameDataGridViewTextBoxColumn.DataPropertyName = "PluginName";
            this.pluginNameDataGridViewTextBoxColumn.HeaderText = "Name";
            this.pluginNameDataGridViewTextBoxColumn.Name = "pluginNameDataGridViewTextBoxColumn";
            this.pluginNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.pluginNameDataGridViewTextBoxColumn.Width = 68;
            // 
            // licensedPluginDataGridViewCheckBoxColumn
            // 
            this.licensedPluginDataGridViewCheckBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.licensedPluginDataGridViewCheckBoxColumn.DataPropertyName = "LicensedPlugin";
            this.licensedPluginDataGridViewCheckBoxColumn.HeaderText = "Licensed Plugin";
            this.licensedPluginDataGridViewCheckBoxColumn.Name = "licensedPluginDataGridViewCheckBoxColumn";
            this.licensedPluginDataGridViewCheckBoxColumn.ReadOnly = true;
            // 
            // loadPluginDataGridViewCheckBoxColumn
            // 
            this.loadPluginDataGridViewCheckBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.loadPluginDataGridViewCheckBoxColumn.DataPropertyName = "LoadPlugin";
            this.loadPluginDataGridViewCheckBoxColumn.HeaderText = "Load Plugin?";
            this.loadPluginDataGridViewCheckBoxColumn.Name = "loadPluginDataGridViewCheckBoxColumn";
            // 
            // pluginBindingSource
            // 
            this.pluginBindingSource.DataSource = typeof(CalviNor.LicenseManager.StudioPlugin);
            // 
            // DlgConfigureStudioPlugins
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(736, 406);
            this.HeaderText = "Configure Licensed Studio Plugins Load";
            this.KeyPreview = true;
            this.Name = "DlgConfigureStudioPlugins";
            this.Text = "Settings";
            this.Load += new System.EventHandler(this.DlgConfigureStudioPlugins_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).EndInit();
            this.kryptonHeaderGroup1.Panel.ResumeLayout(false);
            this.kryptonHeaderGroup1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).EndInit();
            this.kryptonHeaderGroup1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonDataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pluginBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
