using System;
using System.Windows.Forms;

namespace MOHID.Operational.UI
{
    /// <summary>
    /// The general settings of the operational models (MOHID.Operational.Configuration: root folder,
    /// folder watcher schedule, the MOHID Water/Land, ConvertToHDF5 and wgrib2 programs) in a property
    /// grid; OK saves them to the configuration file.
    /// </summary>
    public class DlgOperationalConfiguration : CalviNor.Generic.UI.Controls.GenericDetailForm
    {
        private PropertyGrid configurationPropertyGrid;

        public DlgOperationalConfiguration()
        {
            InitializeComponent();
            CreateScope = false;
        }

        private void DlgOperationalConfiguration_Load(object sender, EventArgs e)
        {
            configurationPropertyGrid.SelectedObject = Configuration.Configuration.CurrentConfiguration;
        }

        protected override void btnOK_Click(object sender, EventArgs e)
        {
            ((Configuration.Configuration)configurationPropertyGrid.SelectedObject).Save();
            base.btnOK_Click(sender, e);
        }

        private void InitializeComponent()
        {
            this.configurationPropertyGrid = new PropertyGrid();
            this.SuspendLayout();
            this.configurationPropertyGrid.Dock = DockStyle.Fill;
            this.configurationPropertyGrid.Name = "configurationPropertyGrid";
            this.configurationPropertyGrid.ToolbarVisible = false;
            this.panel1.Controls.Add(this.configurationPropertyGrid);
            this.pictureBoxTitleLogo.Image = Properties.Resources.GeneralConfigMohid;
            this.ClientSize = new System.Drawing.Size(560, 400);
            this.HeaderText = "Operational Configuration";
            this.Text = "Operational Configuration";
            this.Name = "DlgOperationalConfiguration";
            this.Load += new EventHandler(this.DlgOperationalConfiguration_Load);
            this.ResumeLayout(false);
        }
    }
}
