/*
 * Carries one vessel's risk values at one tracked position for drawing on a map. The constructor
 * taking an instant and an offset loads every VesselRisk record in the window from instant minus
 * offset to instant plus offset and groups the records by vehicle. For each vehicle,
 * nearetsInstantPosition picks the record closest to the instant, and that record is rebuilt as a
 * fully populated view in VesselRiskViews. Latitude, Longitude, Position, Geometry and
 * SharpGeometry all read through VehiclePosition, so they need it set.
 */
using CalviNor.Utils;
using CalviNor.VehicleTracking.DAL;
using CalviNor.VehicleTracking.Domain;
using Garsaza.DAL;
using Garsaza.Domain;
using CalviNor.Generic.Interfaces;
using GeoAPI.Geometries;
using GisSharpBlog.NetTopologySuite.Geometries;
using System;
using System.Linq;
using System.Collections.Generic;
using PT.FrameworkIntegration.DAL;

namespace Garsaza.Business
{
    /// <summary>
    /// Used in client animation
    /// </summary>
    public class VesselRiskView : IDrawableBusinessObject
    {

        /// <summary>
        /// Latitude
        /// </summary>
        public double Latitude
        {
            get
            {
                // Reading this when VehiclePosition is null throws NullReferenceException, as do
                // the other position-derived properties.
                return this.VehiclePosition.Latitude;
            }
        }

        /// <summary>
        /// Longitude
        /// </summary>
        public double Longitude
        {
            get
            {
                return this.VehiclePosition.Longitude;
            }
        }

        /// <summary>
        /// Position as GeoAPI point
        /// </summary>
        public IPoint Position
        {
            get
            {
                // Point takes X then Y, so longitude goes first: latitude 38.7 and longitude -9.1
                // give Point(-9.1, 38.7). A new point is built on every read.
                return new Point(this.Longitude, this.Latitude);
            }
        }

        public VehiclePosition VehiclePosition { get; set; }

        /// <summary>
        /// Set only by the full constructor; the lighter constructors leave it null.
        /// </summary>
        public Vehicle Vehicle { get; set; }

        /// <summary>
        /// Trajectory vessel tag
        /// </summary>
        public string MMSI { get; private set; }

        /// <summary>
        /// Name of Vessel
        /// </summary>
        public string VesselName { get; private set; }

        /// <summary>
        /// DateTime of Vessel Risk
        /// </summary>
        public DateTime DateTimeOfRisk { get; set; }

        /// <summary>
        /// Risk value
        /// </summary>
        public double RiskValue { get; set; }


        /// <summary>
        /// Vehicle Position Status Type
        /// </summary>
        public VehiclePosition.VehicleStatusTypes VehiclePositionStatusType { get; set; }

        /// <summary>
        /// RiskValueCollisionShipToShip
        /// </summary>
        public double RiskValueCollisionShipToShip { get; set; }

        /// <summary>
        /// RiskValuePortCollision
        /// </summary>
        public double RiskValuePortCollision { get; set; }

        /// <summary>
        /// RiskValueGrounding
        /// </summary>
        public double RiskValueGrounding { get; set; }

        /// <summary>
        /// RiskValueFoundering
        /// </summary>
        public double RiskValueFoundering { get; set; }

        /// <summary>
        /// RiskValueDriftGrounding
        /// </summary>
        public double RiskValueDriftGrounding { get; set; }

        /// <summary>
        /// RiskValueGroundingDuringNavigation
        /// </summary>
        public double RiskValueGroundingDuringNavigation { get; set; }

        /// <summary>
        /// FrequencyIndexCollisionShipToShip
        /// </summary>
        public double FrequencyIndexCollisionShipToShip { get; set; }

        public string LabelProperty { get; set; }

        public bool IsSelected { get; set; }

        public IGeometry Geometry
        {
            get { return new Point(this.Longitude, this.Latitude); }
        }
        public IList<VesselRisk> VesselRisks = new List<VesselRisk>();
        /// <summary>
        /// Filled only by the time-window constructor, with one entry per vehicle that has a record
        /// in the window.
        /// </summary>
        public IList<VesselRiskView> VesselRiskViews = new List<VesselRiskView>();

        public IList<VehiclePosition> VesselRisksVehiclePositions = new List<VehiclePosition>();

        /// <summary>
        /// Lightweight form used while searching for the nearest record; vessel identity and
        /// per-category risks keep their defaults.
        /// </summary>
        public VesselRiskView(DateTime dateTime, double riskValue, VehiclePosition vehiclePosition, VehiclePosition.VehicleStatusTypes vesselStatusType)
        {
            this.DateTimeOfRisk = dateTime;
            this.RiskValue = riskValue;
            this.VehiclePosition = vehiclePosition;
            this.VehiclePositionStatusType = vesselStatusType;
        }

        /// <summary>
        /// The vessel must be non-null because its MMSI and Name are read here; it is also stored
        /// as Vehicle.
        /// </summary>
        public VesselRiskView(DateTime dateTime, double riskValue,
            VehiclePosition vehiclePosition, VehiclePosition.VehicleStatusTypes vesselStatusType,
            Vessel vessel, 
            double riskValueCollisionShipToShip, double riskValueDriftGrounding,
            double riskValueFoundering, double riskValueGrounding,
            double riskValueGroundingDuringNavigation, double riskValuePortCollision)
        {
            this.DateTimeOfRisk = dateTime;
            this.RiskValue = riskValue;
            this.VehiclePosition = vehiclePosition;
            this.VehiclePositionStatusType = vesselStatusType;
            this.RiskValueCollisionShipToShip = riskValueCollisionShipToShip;
            this.RiskValueDriftGrounding = riskValueDriftGrounding;
            this.RiskValueFoundering = riskValueFoundering;
            this.RiskValueGrounding = riskValueGrounding;
            this.RiskValueGroundingDuringNavigation = riskValueGroundingDuringNavigation;
            this.RiskValuePortCollision = riskValuePortCollision;

            this.Vehicle = vessel;
            this.MMSI = vessel.MMSI;
            this.VesselName = vessel.Name;
        }


        /// <summary>
        /// The instance built here acts only as a container: its own VehiclePosition stays null,
        /// and the results live in VesselRiskViews.
        /// </summary>
        public VesselRiskView(DateTime instant, TimeSpan maxOffSet)
        {
            using (ISessionScope scope = BDManagerBaseClass.Instance.NewISessionScope(false))
            {
                
                IGarsazaDAL garsazaDal = new GarsazaDAL(scope);
                IVehicleTrackingDAL vehicleTrackingDAL = new VehicleTrackingDAL(scope);
                
                //get all vesselRisk in the intervalLimit
                var vesselRisks = garsazaDal.VesselRisk.GetByTimeWindow(instant.Add(maxOffSet.Negate()), instant.Add(maxOffSet));                
                //get instant vessel Positions
                var vessels = vehicleTrackingDAL.Vessel.GetAll();
                // Grouping yields one group per vehicle that has at least one record, so each
                // group handed to the search below is non-empty.
                var grouped = vesselRisks.GroupBy(vr => vr.VehiclePosition.Vehicle);
                foreach (var list in grouped)
                {
                    // Returns a lightweight view, so the matching full record is looked up again
                    // next to get the per-category values and the vessel.
                    VesselRiskView nearestPosition = nearetsInstantPosition(instant, list);

                    if (nearestPosition.VehiclePosition.VesselInThreeMileZone)
                    {
                        // The record is matched on timestamp and position ID, and SingleOrDefault
                        // throws if two records share both. The vehicle must be a Vessel, because
                        // the cast otherwise yields null and the constructor reads its MMSI.
                        VesselRisk vrisk = vesselRisks.Where(vr => vr.DateTimeOfRisk == nearestPosition.DateTimeOfRisk && vr.VehiclePosition.ID == nearestPosition.VehiclePosition.ID).SingleOrDefault();
                        VesselRiskViews.Add(new VesselRiskView(vrisk.DateTimeOfRisk, vrisk.VesselRiskValue, vrisk.VehiclePosition, vrisk.VehiclePosition.VehicleStatusType, nearestPosition.VehiclePosition.Vehicle as Vessel, vrisk.RiskValueCollisionShipToShip, vrisk.RiskValueDriftGrounding, vrisk.RiskValueFoundering, vrisk.RiskValueGrounding, vrisk.RiskValueGroundingDuringNavigation, vrisk.RiskValuePortCollision));
                    }
                    else
                    {
                        VesselRisk vrisk = vesselRisks.Where(vr => vr.DateTimeOfRisk == nearestPosition.DateTimeOfRisk && vr.VehiclePosition.ID == nearestPosition.VehiclePosition.ID).SingleOrDefault();
                        VesselRiskViews.Add(new VesselRiskView(vrisk.DateTimeOfRisk, vrisk.VesselRiskValue, vrisk.VehiclePosition, vrisk.VehiclePosition.VehicleStatusType, nearestPosition.VehiclePosition.Vehicle as Vessel, vrisk.RiskValueCollisionShipToShip, vrisk.RiskValueDriftGrounding, vrisk.RiskValueFoundering, vrisk.RiskValueGrounding, vrisk.RiskValueGroundingDuringNavigation, vrisk.RiskValuePortCollision));
                    }
                }
            }
        }

        /// <summary>
        /// Scans the group once, keeping the record with the smallest absolute tick distance from
        /// the instant. For example, with an instant of 12:00, records at 11:58 and 12:01 give
        /// distances of two and one minutes, so 12:01 wins. Ties keep the earlier-seen record
        /// because the comparison is strict.
        /// </summary>
        private VesselRiskView nearetsInstantPosition(DateTime instant, IGrouping<Vehicle, VesselRisk> list)
        {
            VesselRiskView result = null;
            // The starting value never matters, because the first record always replaces it.
            TimeSpan currentDif = new TimeSpan(0);
            foreach (VesselRisk view in list)
            {
                
                TimeSpan dif = view.DateTimeOfRisk - instant;  
                if (result == null)
                {
                    result = new VesselRiskView(view.DateTimeOfRisk, view.VesselRiskValue,
                                                          view.VehiclePosition, view.VehiclePosition.VehicleStatusType);
                    currentDif = dif;
                }
                else
                {
                    // Absolute ticks make records before and after the instant compete equally.
                    if (Math.Abs(dif.Ticks) < Math.Abs(currentDif.Ticks))
                    {
                        result = new VesselRiskView(view.DateTimeOfRisk, view.VesselRiskValue,
                                                          view.VehiclePosition, view.VehiclePosition.VehicleStatusType);
                        currentDif = dif;
                    }
                }
            }
            // Null only for an empty sequence, which the grouping in the caller never supplies.
            return result;
        }

      

      

        /// <summary>
        /// Converts the GeoAPI point to SharpMap's geometry type through ConvertSharpMapGeoAPI, for
        /// map layers that use SharpMap.
        /// </summary>
        public SharpMap.Geometries.Geometry SharpGeometry
        {
            get 
            {
                if (this.Position != null)
                    return ConvertSharpMapGeoAPI.GeoAPIToSharpMap(this.Position);
                else return null;
            }
          
        }
    }
}
