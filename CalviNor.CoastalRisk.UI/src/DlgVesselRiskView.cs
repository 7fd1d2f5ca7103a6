/*
 * Dialog that lists vessel risks in a read-only, sortable grid with one column per listed
 * property, including each accident type's risk value. The header carries the layer name given to
 * the constructor. Rows are bound only when the form loads, and a null list gives an empty grid.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CalviNor.CoastalRisk.Business;
using CalviNor.CoastalRisk.UI.Properties;
using CalviNor.Generic.UI.Controls;
using CalviNor.Utils;
using ComponentFactory.Krypton.Toolkit;

namespace CalviNor.CoastalRisk.UI
{
    /// <summary>
    /// The vessel risks a layer's query found, with each accident type's value.
    /// </summary>
    public class DlgVesselRiskView : GenericForm
    {
        private readonly IList<VesselRiskView> vesselRiskViews;
        private KryptonDataGridView kryptonDataGridViewVesselRisks;
        private BindingSource vesselRiskViewBindingSource;

        public DlgVesselRiskView(IList<VesselRiskView> list, string layerName)
        {
            InitializeComponent();
            vesselRiskViews = list;
            HeaderText = "Vessel Risk (" + layerName + ")";
            Text = HeaderText;
        }

        private void DlgVesselRiskView_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
                vesselRiskViewBindingSource.DataSource = new SortableBindingList<VesselRiskView>(vesselRiskViews ?? new List<VesselRiskView>());
        }

        /// <summary>
        /// Each column uses the property name as its header and binds to the VesselRiskView
        /// property of that name.
        /// </summary>
        private void InitializeComponent()
        {
            this.vesselRiskViewBindingSource = new BindingSource();
            this.vesselRiskViewBindingSource.DataSource = typeof(VesselRiskView);
            this.kryptonDataGridViewVesselRisks = new KryptonDataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonDataGridViewVesselRisks)).BeginInit();
            this.SuspendLayout();
            this.kryptonDataGridViewVesselRisks.AllowUserToAddRows = false;
            this.kryptonDataGridViewVesselRisks.AllowUserToDeleteRows = false;
            this.kryptonDataGridViewVesselRisks.AutoGenerateColumns = false;
            foreach (string property in new[] { "DateTimeOfRisk", "MMSI", "VesselName", "Latitude", "Longitude", "RiskValue", "RiskValueCollisionShipToShip",
                "RiskValuePortCollision", "RiskValueGrounding", "RiskValueFoundering", "RiskValueDriftGrounding", "RiskValueGroundingDuringNavigation" })
                this.kryptonDataGridViewVesselRisks.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = property, HeaderText = property, Name = property, ReadOnly = true });
            this.kryptonDataGridViewVesselRisks.DataSource = this.vesselRiskViewBindingSource;
            this.kryptonDataGridViewVesselRisks.Dock = DockStyle.Fill;
            this.kryptonDataGridViewVesselRisks.Name = "kryptonDataGridViewVesselRisks";
            this.kryptonDataGridViewVesselRisks.ReadOnly = true;
            this.kryptonDataGridViewVesselRisks.RowHeadersVisible = false;
            this.kryptonDataGridViewVesselRisks.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.panel1.Controls.Add(this.kryptonDataGridViewVesselRisks);
            this.panel1.Size = new System.Drawing.Size(810, 343);
            this.pictureBoxTitleLogo.Image = Resources.VesselRisk20;
            this.ClientSize = new System.Drawing.Size(810, 413);
            this.Name = "DlgVesselRiskView";
            this.Load += new EventHandler(this.DlgVesselRiskView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonDataGridViewVesselRisks)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
