/*
 * A read-only grid of vessels with fixed columns named after vessel properties. The list given to
 * the constructor is shown as it is. With no list, Load fetches every vessel through the
 * vehicle-tracking DAL on the form's scope. The grid is bound through a BindingSource to a
 * SortableBindingList wrapping that list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CalviNor.Generic.UI.Controls;
using CalviNor.Utils;
using CalviNor.VehicleTracking.DAL;
using CalviNor.VehicleTracking.Domain;
using ComponentFactory.Krypton.Toolkit;

namespace CalviNor.VehicleTracking.UI
{
    /// <summary>
    /// The vessels' particulars (opened by 045 MainForm, its only
    /// caller): the vessels given, or every vessel in the database when none are given.
    /// </summary>
    public class DlgVessel : GenericForm
    {
        private IList<Vessel> vessels;
        private KryptonDataGridView kryptonDataGridViewVessels;
        private BindingSource vesselBindingSource;

        public DlgVessel()
        {
            InitializeComponent();
        }

        public DlgVessel(IList<Vessel> vessels)
            : this()
        {
            this.vessels = vessels;
        }

        private void DlgVessel_Load(object sender, EventArgs e)
        {
            // No query runs at design time.
            if (!DesignMode)
            {
                // Only the parameterless constructor leaves vessels null, and that is the case
                // that reads the whole table.
                if (vessels == null)
                    vessels = new VehicleTrackingDAL(scope).Vessel.GetAll();
                vesselBindingSource.DataSource = new SortableBindingList<Vessel>(vessels);
            }
        }

        private void InitializeComponent()
        {
            this.vesselBindingSource = new BindingSource();
            this.vesselBindingSource.DataSource = typeof(Vessel);
            this.kryptonDataGridViewVessels = new KryptonDataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonDataGridViewVessels)).BeginInit();
            this.SuspendLayout();
            this.kryptonDataGridViewVessels.AllowUserToAddRows = false;
            this.kryptonDataGridViewVessels.AllowUserToDeleteRows = false;
            this.kryptonDataGridViewVessels.AutoGenerateColumns = false;
            this.kryptonDataGridViewVessels.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            foreach (string property in new[] { "Name", "MMSI", "IMO", "Flag", "VesselType", "DeadWeight", "Length", "Breadth", "Year" })
                this.kryptonDataGridViewVessels.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = property, HeaderText = property, Name = property, ReadOnly = true });
            this.kryptonDataGridViewVessels.DataSource = this.vesselBindingSource;
            this.kryptonDataGridViewVessels.Dock = DockStyle.Fill;
            this.kryptonDataGridViewVessels.Name = "kryptonDataGridViewVessels";
            this.kryptonDataGridViewVessels.ReadOnly = true;
            this.kryptonDataGridViewVessels.RowHeadersVisible = false;
            this.kryptonDataGridViewVessels.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.panel1.Controls.Add(this.kryptonDataGridViewVessels);
            this.panel1.Size = new System.Drawing.Size(785, 343);
            this.pictureBoxTitleLogo.Image = Garsaza.UI.Properties.Resources.Vessel;
            this.ClientSize = new System.Drawing.Size(785, 413);
            this.HeaderText = "Vessels";
            this.Name = "DlgVessel";
            this.Text = "Vessels";
            this.Load += new EventHandler(this.DlgVessel_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonDataGridViewVessels)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
