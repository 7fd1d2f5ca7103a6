/*
 * Lists every stored geo location risk in a read-only grid inside the generic form's panel.
 * InitializeComponent builds one read-only text column per risk property, binds the grid through a
 * binding source, and hooks the load and formatting handlers. On load, outside design mode, the
 * rows are fetched through the data layer and wrapped in a sortable list. Cell formatting then
 * swaps the location object for its name.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CalviNor.Generic.UI.Controls;
using CalviNor.Utils;
using ComponentFactory.Krypton.Toolkit;
using Garsaza.DAL;
using Garsaza.Domain;
using Garsaza.UI.Properties;

namespace Garsaza.UI
{
    /// <summary>
    /// The stored coast-zone risks (opened by 045's "Geo Location"
    /// ribbon button, its only caller): one row per GeoLocationRisk, with its integrated value and the
    /// value of each accident type.
    /// </summary>
    public class DlgGeoLocationRisk : GenericForm
    {
        private KryptonDataGridView kryptonDataGridViewGeoLocationRisk;
        private BindingSource geoLocationRiskBindingSource;

        public DlgGeoLocationRisk()
        {
            InitializeComponent();
        }

        private void DlgGeoLocationRisk_Load(object sender, EventArgs e)
        {
            // Skipping this in design mode keeps the designer from running the data layer query.
            if (!DesignMode)
            {
                IGarsazaDAL target = new GarsazaDAL(scope);
                geoLocationRiskBindingSource.DataSource = new SortableBindingList<GeoLocationRisk>(target.GeoLocationRisk.GetAll());
            }
        }

        /// <summary>The location column shows the name of the risk's GeoLocation.</summary>
        private void kryptonDataGridViewGeoLocationRisk_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Matching by Name works because InitializeComponent gives each column the same Name
            // as its bound property.
            if (kryptonDataGridViewGeoLocationRisk.Columns[e.ColumnIndex].Name == "GeoLocation")
            {
                GeoLocationRisk risk = kryptonDataGridViewGeoLocationRisk.Rows[e.RowIndex].DataBoundItem as GeoLocationRisk;
                // A row with no bound risk, or a risk without a GeoLocation, shows an empty cell.
                e.Value = risk != null && risk.GeoLocation != null ? risk.GeoLocation.Name : null;
                // Marking formatting as applied stops the grid from converting the value any
                // further.
                e.FormattingApplied = true;
            }
        }

        private void InitializeComponent()
        {
            this.geoLocationRiskBindingSource = new BindingSource();
            this.geoLocationRiskBindingSource.DataSource = typeof(GeoLocationRisk);
            this.kryptonDataGridViewGeoLocationRisk = new KryptonDataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonDataGridViewGeoLocationRisk)).BeginInit();
            this.SuspendLayout();
            this.kryptonDataGridViewGeoLocationRisk.AllowUserToAddRows = false;
            this.kryptonDataGridViewGeoLocationRisk.AllowUserToDeleteRows = false;
            this.kryptonDataGridViewGeoLocationRisk.AutoGenerateColumns = false;
            foreach (string property in new[] { "DateTime", "GeoLocation", "RiskValue", "RiskValueCollisionShipToShip", "RiskValuePortCollision",
                "RiskValueGrounding", "RiskValueFoundering", "RiskValueDriftGrounding", "RiskValueGroundingDuringNavigation" })
                this.kryptonDataGridViewGeoLocationRisk.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = property, HeaderText = property, Name = property, ReadOnly = true });
            this.kryptonDataGridViewGeoLocationRisk.DataSource = this.geoLocationRiskBindingSource;
            this.kryptonDataGridViewGeoLocationRisk.Dock = DockStyle.Fill;
            this.kryptonDataGridViewGeoLocationRisk.Name = "kryptonDataGridViewGeoLocationRisk";
            this.kryptonDataGridViewGeoLocationRisk.ReadOnly = true;
            this.kryptonDataGridViewGeoLocationRisk.RowHeadersVisible = false;
            this.kryptonDataGridViewGeoLocationRisk.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.kryptonDataGridViewGeoLocationRisk.CellFormatting += new DataGridViewCellFormattingEventHandler(this.kryptonDataGridViewGeoLocationRisk_CellFormatting);
            this.panel1.Controls.Add(this.kryptonDataGridViewGeoLocationRisk);
            this.panel1.Size = new System.Drawing.Size(885, 343);
            this.pictureBoxTitleLogo.Image = Resources.AreaAtRisk;
            this.ClientSize = new System.Drawing.Size(885, 413);
            this.HeaderText = "Geo Location Risk";
            this.Name = "DlgGeoLocationRisk";
            this.Text = "Geo Location Risk";
            this.Load += new EventHandler(this.DlgGeoLocationRisk_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonDataGridViewGeoLocationRisk)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
