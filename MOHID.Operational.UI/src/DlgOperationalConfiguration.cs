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
            // The grid edits a copy: only OK puts the edit in the configuration in use.
            configurationPropertyGrid.SelectedObject = Copy(Configuration.Configuration.CurrentConfiguration, new Configuration.Configuration());
        }

        protected override void btnOK_Click(object sender, EventArgs e)
        {
            Copy((Configuration.Configuration)configurationPropertyGrid.SelectedObject, Configuration.Configuration.CurrentConfiguration).Save();
            base.btnOK_Click(sender, e);
        }

        private static Configuration.Configuration Copy(Configuration.Configuration from, Configuration.Configuration to)
        {
            foreach (System.ComponentModel.PropertyDescriptor property in System.ComponentModel.TypeDescriptor.GetProperties(from))
                property.SetValue(to, property.GetValue(from));
            return to;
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
