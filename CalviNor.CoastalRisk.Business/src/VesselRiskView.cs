/*
 * Describes a vessel's evaluated risk at one position and timestamp, optionally with six
 * per-hazard values and the vessel's identity. The first two constructors fill an instance
 * directly. The third loads vessel risk records in a window around an instant and groups them by
 * vehicle. It uses nearetsInstantPosition to pick each vehicle's record closest to the instant,
 * looks that record up again in the full list, and adds a detailed view of it to VesselRiskViews.
 * Drawing uses the position's point geometry, with the vessel name as label.
 */
using CalviNor.CoastalRisk.DAL;
using CalviNor.CoastalRisk.Domain;
using CalviNor.Generic.Interfaces;
using CalviNor.VehicleTracking.Domain;
using GeoAPI.Geometries;
using NetTopologySuite.Geometries;
using PT.FrameworkIntegration.DAL;
using System;
using System.Collections.Generic;
using System.Linq;
using CalviNor.Utils;

namespace CalviNor.CoastalRisk.Business
{
    /// <summary>
    /// VM utilsado das telas de admin
    /// </summary>
    public class VesselRiskView: IDrawableBusinessObject
    {
        /// <summary>
        /// Set only by the detailed constructor, from the risk record's ID; zero otherwise.
        /// </summary>
        public long VesselRiskId { get; set; }

        #region GPS Properties
        /// <summary>
        /// Latitude -90 to +90, positive is North
        /// </summary>
        public double Latitude => VehiclePosition.Latitude;

        /// <summary>
        /// Longitude -180 to +180, positive is east
        /// </summary>
        public double Longitude => VehiclePosition.Longitude;

        /// <summary>
        /// Builds a new point on every read, with longitude as X and latitude as Y.
        /// </summary>
        public IPoint Position => new Point(Longitude, Latitude);
        #endregion GPS Properties

        /// <summary>
        /// provides status, position etc
        /// </summary>
        public VehiclePosition VehiclePosition { get; set; }

        /// <summary>
        /// provides basic info, change this to some "view" of Vehicle
        /// </summary>
        public Vehicle Vehicle { get; set; }

        /// <summary>
        /// Vehicle identifier
        /// </summary>
        public string MMSI { get; private set; }

        /// <summary>
        /// Vehicle identifier
        /// </summary>
        public string VesselName { get; private set; }

        /// <summary>
        /// entity builds its own list of those
        /// </summary>
        public IList<VesselRisk> VesselRisks = new List<VesselRisk>();

        /// <summary>
        /// The timestamp of the evaluation
        /// </summary>
        public DateTime DateTimeOfRisk { get; set; }

        /// <summary>
        /// Integrated risk for a given position in the map
        /// </summary>
        public double RiskValue { get; set; }

        /// <summary>
        /// Status of the vehicle/AIS message
        /// </summary>
        public VehiclePosition.VehicleStatusTypes VehiclePositionStatusType { get; set; }

        /// <summary>
        /// Inteded in change this to a VesselRiskDetailView
        /// </summary>
        public IList<VesselRiskView> VesselRiskViews = new List<VesselRiskView>();

        /// <summary>
        /// These six are set only by the detailed constructor and stay zero otherwise.
        /// </summary>
        public double RiskValueCollisionShipToShip { get; set; }
        public double RiskValuePortCollision { get; set; }
        public double RiskValueGrounding { get; set; }
        public double RiskValueFoundering { get; set; }
        public double RiskValueDriftGrounding { get; set; }
        public double RiskValueGroundingDuringNavigation { get; set; }
        /// <summary>
        /// Starts empty and is not filled in this class.
        /// </summary>
        public IList<VehiclePosition> VesselRisksVehiclePositions = new List<VehiclePosition>();
        /// <summary>
        /// No constructor here assigns it.
        /// </summary>
        public double FrequencyIndexCollisionShipToShip { get; set; }
        #region constructors

        /// <summary>
        /// Leaves Vehicle, MMSI and VesselName null, so LabelProperty is null for views built this
        /// way.
        /// </summary>
        public VesselRiskView(DateTime dateTime
                            , double riskValue
                            , VehiclePosition vehiclePosition
                            , VehiclePosition.VehicleStatusTypes vesselStatusType)
        {
            this.DateTimeOfRisk = dateTime;
            this.RiskValue = riskValue;
            this.VehiclePosition = vehiclePosition;
            this.VehiclePositionStatusType = vesselStatusType;
        }
        /// <summary>
        /// The hazard arguments come in the order collision, drift grounding, foundering,
        /// grounding, during navigation, port collision, which differs from the property order
        /// above.
        /// </summary>
        public VesselRiskView(DateTime dateTime
                            , double riskValue
                            , VehiclePosition vehiclePosition
                            , VehiclePosition.VehicleStatusTypes vesselStatusType
                            , Vessel vessel
                            , double riskValueCollisionShipToShip
                            , double riskValueDriftGrounding
                            , double riskValueFoundering
                            , double riskValueGrounding
                            , double riskValueGroundingDuringNavigation
                            , double riskValuePortCollision
                            , long vesselRiskId)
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
            // vessel must be non-null here. MMSI and name are read from it once, so later changes
            // to the vessel do not show in this view.
            this.MMSI = vessel.MMSI;
            this.VesselName = vessel.Name;
            this.VesselRiskId = vesselRiskId;
        }

        /// <summary>
        /// The instance itself keeps default values; results go only into VesselRiskViews, one per
        /// vehicle found in the window.
        /// </summary>
        public VesselRiskView(DateTime instant, TimeSpan maxOffSet)
        {
            using(var sessionScope = BDManagerBaseClass.Instance.NewISessionScope(readOnly: false)) {

                // With instant 12:00 and maxOffSet 15 minutes, the window requested runs from
                // 11:45 to 12:15.
                var riskFullList = new CoastalRiskDAL(sessionScope).VesselRisk.GetByTimeWindow(instant.Add(maxOffSet.Negate()), instant.Add(maxOffSet));

                // Records are grouped by their position's Vehicle, so each distinct vehicle key
                // yields at most one result.
                foreach(var vesselRiskGroup in riskFullList.GroupBy(vr => vr.VehiclePosition.Vehicle)) {

                    VesselRiskView nearestPosition = nearetsInstantPosition(instant, vesselRiskGroup);

                    // The nearest view keeps only the timestamp and position, so the full record
                    // is found again by both. SingleOrDefault throws if two records share that
                    // timestamp and position ID.
                    var nearVesselRisk = riskFullList.Where(vr => vr.DateTimeOfRisk == nearestPosition.DateTimeOfRisk && vr.VehiclePosition.ID == nearestPosition.VehiclePosition.ID).SingleOrDefault();

                    // Groups whose record is not found again are skipped.
                    if(nearVesselRisk != null) {

                        // Every value passed is non-modelled. The vehicle is cast with as, so a
                        // vehicle that is not a Vessel arrives as null and the constructor throws
                        // on it.
                        VesselRiskViews.Add(new VesselRiskView(
                            nearVesselRisk.DateTimeOfRisk,
                            nearVesselRisk.IntegratedRiskValueNonModelled,
                            nearVesselRisk.VehiclePosition,
                            nearVesselRisk.VehiclePosition.VehicleStatusType,
                            nearestPosition.VehiclePosition.Vehicle as Vessel,
                            nearVesselRisk.RiskValueCollisionShipToShipNonModelled,
                            nearVesselRisk.RiskValueDriftGroundingNonModelled,
                            nearVesselRisk.RiskValueFounderingNonModelled,
                            nearVesselRisk.RiskValueGroundingNonModelled,
                            nearVesselRisk.RiskValueGroundingDuringNavigationNonModelled,
                            nearVesselRisk.RiskValuePortCollisionNonModelled,
                            nearVesselRisk.ID)
                            );
                    }
                }
            }
        }

        /// <summary>
        /// Returns the group's entry closest in time to instant as a basic view. It would return
        /// null only for an empty group, which GroupBy never produces.
        /// </summary>
        private VesselRiskView nearetsInstantPosition(DateTime instant, IGrouping<Vehicle, VesselRisk> list)
        {
            VesselRiskView nearestPosition = null;
            // Its zero start is never compared, because the first record overwrites it.
            var minutesDifference = new TimeSpan();

            foreach(var pos in list) {
                // The difference is kept signed and compared by absolute ticks. For instant 12:00,
                // a record at 12:20 is replaced by one at 11:55. When two records are equally
                // distant, the one visited first stays.
                TimeSpan currentMinutesDifference = pos.DateTimeOfRisk - instant;
                if(nearestPosition == null) {
                    nearestPosition = new VesselRiskView(pos.DateTimeOfRisk, pos.IntegratedRiskValueNonModelled, pos.VehiclePosition, pos.VehiclePosition.VehicleStatusType);
                    minutesDifference = currentMinutesDifference;
                }
                else
                if(Math.Abs(currentMinutesDifference.Ticks) < Math.Abs(minutesDifference.Ticks)) {
                    nearestPosition = new VesselRiskView(pos.DateTimeOfRisk, pos.IntegratedRiskValueNonModelled, pos.VehiclePosition, pos.VehiclePosition.VehicleStatusType);
                    minutesDifference = currentMinutesDifference;
                }
            }
            return nearestPosition;
        }
        #endregion constructors

        #region interface implementation (IDrawableBusinessObject)
        public IGeometry Geometry
        {
            // Reads the position's point. The setter casts to IPoint, so assigning any other
            // geometry type throws InvalidCastException, and it writes to the VehiclePosition
            // object itself.
            get => VehiclePosition.GeoPosition;
            set => VehiclePosition.GeoPosition = (IPoint)value;
        }

        /// <summary>
        /// Label
        /// Should be defined if the object is to be drawn, as it also defines the labeling
        /// </summary>
        public string LabelProperty => this.VesselName;

        /// <summary>
        /// Exteerno ao objeto, náo persistente
        /// Should only be true on contained objects in a list
        /// Should be used to indicate selected features
        /// </summary>
        public virtual bool IsSelected { get; set; }
        #endregion
    }
}
