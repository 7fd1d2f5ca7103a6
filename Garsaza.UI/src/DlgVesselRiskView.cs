/*
 * Shows vessel risk records in a read-only sortable grid. The caller may pass in the records and a
 * layer name. The constructor adds the layer name to the header, and the Load handler uses that
 * header to decide whether to hide a column. If no records were passed in, Load reads every vessel
 * risk from the data layer, wraps each one with its position, status, vessel and risk values per
 * type, and binds the result.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using CalviNor.Generic.UI.Controls;
using Garsaza.DAL;
using Garsaza.Business;

using CalviNor.VehicleTracking.DAL;
using CalviNor.Utils;


namespace Garsaza.UI
{
    public partial class DlgVesselRiskView : GenericForm
    {
        private IList<VesselRiskView> vesselRiskViews;
        /// <summary>
        /// Used only to build the header text in the constructor.
        /// </summary>
        private String vesselRiskLayerName;
        private bool boolTest = false;

        public DlgVesselRiskView()
        {
            InitializeComponent();
        }

        #region Public members

       public DlgVesselRiskView(IList<VesselRiskView>  list, String layerName)
        {
            InitializeComponent();
            this.vesselRiskViews = list;
            this.vesselRiskLayerName = layerName;
            
            // The header set by InitializeComponent is "Vessel Risk", so a layer named North gives
            // "Vessel Risk (North)".
            this.HeaderText = this.HeaderText + " (" + layerName + ")";
            // Sets the width in place of the 885-pixel client size from the designer.
            this.Width = 810;
        }
        #endregion
        #region Form events

        /// <summary>
        /// Form Load action - populate dataGridView
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DlgVesselRiskView_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                if (vesselRiskViews == null)
                {
                    vesselRiskViews = new List<VesselRiskView>();
                   
                    IGarsazaDAL target = new GarsazaDAL(scope);
                    IVehicleDAL vesselDAL = new VehicleDAL(scope);
                    IList<Garsaza.Domain.VesselRisk> vesselRisks = target.VesselRisk.GetAllVesselRisks();

                    foreach (Garsaza.Domain.VesselRisk vesselRisk in vesselRisks)
                    {
                       
                        // The vehicle on each position is cast to Vessel, so a vehicle of any
                        // other type throws InvalidCastException here.
                        vesselRiskViews.Add(new VesselRiskView(vesselRisk.DateTimeOfRisk, vesselRisk.VesselRiskValue,
                            vesselRisk.VehiclePosition, vesselRisk.VehiclePosition.VehicleStatusType, (CalviNor.VehicleTracking.Domain.Vessel)vesselRisk.VehiclePosition.Vehicle,
                            vesselRisk.RiskValueCollisionShipToShip, vesselRisk.RiskValueDriftGrounding, vesselRisk.RiskValueFoundering, vesselRisk.RiskValueGrounding,
                            vesselRisk.RiskValueGroundingDuringNavigation, vesselRisk.RiskValuePortCollision));


                    }
                }
                // populate BindingSource
                vesselRiskViewBindingSource.DataSource =
                     new SortableBindingList<VesselRiskView>(vesselRiskViews);
                // The header changes only through the layer constructor, so here column 5
                // (VehiclePositionStatusType in the designer's column order) is hidden. Even a
                // null layer name gives "Vessel Risk ()", so the column is hidden then as well.
                if(this.HeaderText!="Vessel Risk")
                {
                    this.kryptonDataGridView1.Columns[5].Visible=false;
                }
            }
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's components container only when Dispose is called from code
            // and the container exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
