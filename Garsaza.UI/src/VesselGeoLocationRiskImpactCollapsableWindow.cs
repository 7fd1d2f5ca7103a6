/*
 * Shows vessel/geo-location risk rows in a read-only, docked grid and works out which map items to
 * highlight. Each public method asks RiskHandler for risk views, gathers distinct vessel positions
 * or geo-locations from them, rebinds the grid to those same views and returns the distinct items
 * to the caller. The grid's columns bind by property name, so each view must expose the properties
 * the columns name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Garsaza.DAL;
using Garsaza.Domain;
using PT.FrameworkIntegration.DAL;
using CalviNor.VehicleTracking.DAL;
using CalviNor.VehicleTracking.Domain;
using CalviNor.Utils;
using WeifenLuo.WinFormsUI.Docking;
using Garsaza.Business;

namespace Garsaza.UI
{
	public partial class VesselGeoLocationRiskImpactCollapsableWindow : DockContent
	{
		public VesselGeoLocationRiskImpactCollapsableWindow()
		{
			InitializeComponent();
		}

        private void VesselGeoLocationRiskImpactCollapsableWindow_Load(object sender, EventArgs e)
		{
			// The Load handler does no other work, in the designer or at run time.
			if (DesignMode)
				return;
		}

        public IList<VehiclePosition> GetVesselsToHighlight(IList<GeoLocationView> geoLocations, IList<VehiclePosition> positionsOnTheMap)
        {
            IList<VehiclePosition> positions = new List<VehiclePosition>();
            // Risk views pair each vessel position with a geo-location, for the given
            // geo-locations and the positions now on the map.
            IList<VesselGeoLocationRiskView> views = RiskHandler.DetermineCoastPollutionNonModelledRisk(geoLocations, positionsOnTheMap);

            foreach (VesselGeoLocationRiskView view in views)
            {
                // One position can carry risks for several geo-locations; for views on positions
                // A, A, B the result is [A, B] under VehiclePosition's equality.
                bool exists = positions.Contains(view.VehiclePosition);
                if (!exists)
                    positions.Add(view.VehiclePosition);
            }
            // Assigning the list directly replaces the designer's BindingSource as the grid's
            // source.
            kryptonDataGridViewVesselGeoLocationRisks.DataSource = new SortableBindingList<VesselGeoLocationRiskView>(views);
            return positions;
        }

        public IList<GeoLocationView> GetGeoLocationsToHighlight(IList<VehiclePosition> positions)
        {
            IList<GeoLocationView> geoLocations = new List<GeoLocationView>();
            IList<VesselGeoLocationRiskView> views = RiskHandler.DetermineCoastPollutionNonModelledRisk(positions);
            // A null result is treated as empty, so the grid is cleared and an empty list is
            // returned.
            if (views == null)
                views = new List<VesselGeoLocationRiskView>();
            foreach (VesselGeoLocationRiskView view in views)
            {
                GeoLocationView location = new GeoLocationView(view.Geometry, 0, "", view.GeoLocation.ID);
                // Each location is a new instance, so this skips repeats only if GeoLocationView
                // equality compares their values.
                bool exists = geoLocations.Contains(location);
                if (!exists)
                    geoLocations.Add(location);
            }
            kryptonDataGridViewVesselGeoLocationRisks.DataSource = new SortableBindingList<VesselGeoLocationRiskView>(views);
            return geoLocations;
        }

        /// <summary>
        /// Builds one view for each stored risk whose time lies between startDate and endDate, all
        /// read through the given session scope.
        /// </summary>
        private IList<VesselGeoLocationRiskView> updateVesselGeoLocationRiskView(ISessionScope scope, DateTime startDate, DateTime endDate, IList<GeoLocationView> geoLocations, IList<VehiclePosition> positions)
        {
            IList<VesselGeoLocationRiskView> views = new List<VesselGeoLocationRiskView>();
            IGarsazaDAL garsazaDAL = new GarsazaDAL(scope);
            IVehicleTrackingDAL vehicleTrackingDAL = new VehicleTrackingDAL(scope);
            IList<VesselGeoLocationRisk> vesselGeoLocationRisks = garsazaDAL.VesselGeoLocationRisk.GetByTimeWindow(startDate, endDate);
            foreach (VesselGeoLocationRisk vesselGeoLocationRisk in vesselGeoLocationRisks)
            {
                VehiclePosition position = vehicleTrackingDAL.VehiclePosition.GetByID(vesselGeoLocationRisk.VehiclePosition.ID);
                Vehicle vessel = vehicleTrackingDAL.Vehicle.GetByID(vesselGeoLocationRisk.VehiclePosition.Vehicle.ID);
                scope.Reconnect(vessel);
                views.Add(new VesselGeoLocationRiskView(vesselGeoLocationRisk.GeoLocation, vesselGeoLocationRisk.GeoRiskCollisionShipToShip, vesselGeoLocationRisk.GeoRiskPortCollision,
                        vesselGeoLocationRisk.GeoRiskGrounding, vesselGeoLocationRisk.GeoRiskDriftGrounding, vesselGeoLocationRisk.GeoRiskFoundering,
                        vesselGeoLocationRisk.GeoRiskGroundingDuringNavigation, vesselGeoLocationRisk.GeoRisk, vesselGeoLocationRisk.Fcd, vesselGeoLocationRisk.VehiclePosition, vesselGeoLocationRisk.DateTimeOfRisk, ""));
            }

            return views;
        }
	}
}
