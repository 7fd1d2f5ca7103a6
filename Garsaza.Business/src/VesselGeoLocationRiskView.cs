/*
 * Loads vessel risk records from a time window around a given instant and keeps, for each pair of
 * vessel identifier and geo location, the one record whose time lies nearest that instant. The
 * window constructor builds that result in VesselGeoLocationRisks: each record read through the
 * DAL is matched against the entries already kept, and it either adds a new entry or replaces the
 * old one when it is closer in time. The other constructor holds a single record's values, and the
 * map members expose that record's location geometry and name so it can be drawn, labelled and
 * sorted.
 */
using System;
using System.Collections.Generic;
using GeoAPI.Geometries;
using SharpGeometry = SharpMap.Geometries;
using CalviNor.Generic.Interfaces;
using CalviNor.Utils;
using PT.FrameworkIntegration.DAL;
using Garsaza.DAL;
using CalviNor.VehicleTracking.Domain;
using Garsaza.Domain;

namespace Garsaza.Business
{
    public class VesselGeoLocationRiskView : IDrawableBusinessObject, IComparable
    {
        #region Properties

        public IList<DynamicBusinessObject<VesselGeoLocationRisk>> VesselGeoLocationRisk { get; set; }
        public virtual DateTime DateTimeOfRisk { get; set; }
        public GeoLocation GeoLocation { get; set; }
        public double GeoRiskCollisionShipToShip { get; set; }
        public double GeoRiskPortCollision { get; set; }
        public double GeoRiskGrounding { get; set; }
        public double GeoRiskFoundering { get; set; }
        public double GeoRiskDriftGrounding { get; set; }
        public double GeoRiskGroundingDuringNavigation { get; set; }
        public double GeoRisk { get; set; }
        public double Fcd { get; set; }
        public VehiclePosition VehiclePosition { get; set; }
        public string MMSI { get; set; }
        /// <summary>
        /// Latitude and Longitude read through VehiclePosition, so they need a view built with a
        /// non-null position.
        /// </summary>
        public double Latitude { get { return this.VehiclePosition.Latitude; } }
        public double Longitude { get { return this.VehiclePosition.Longitude; } }

        #endregion

        #region Constructors

        /// <summary>
        /// Copies one record's values and position into a single view. The window constructor
        /// builds every kept entry through this constructor.
        /// </summary>
        public VesselGeoLocationRiskView(GeoLocation geoLocation, double geoRiskCollisionShipToShip, double geoRiskPortCollision,
            double geoRiskGrounding, double geoRiskDriftGrounding, double geoRiskFoundering, 
            double geoRiskDuringNavigation, double geoRisk, double fcd, VehiclePosition vehiclePosition, DateTime dateTime, string mmsi)
        {
            this.GeoLocation = geoLocation;
            this.GeoRiskCollisionShipToShip = geoRiskCollisionShipToShip;
            this.GeoRiskPortCollision = geoRiskPortCollision;
            this.GeoRiskGrounding = geoRiskGrounding;
            this.GeoRiskDriftGrounding = geoRiskDriftGrounding;
            this.GeoRiskFoundering = geoRiskFoundering;
            this.GeoRiskGroundingDuringNavigation = geoRiskDuringNavigation;
            this.GeoRisk = geoRisk;
            this.Fcd = fcd;
            this.VehiclePosition = vehiclePosition;
            this.DateTimeOfRisk = dateTime;
            this.MMSI = mmsi;
        }

        /// <summary>
        /// Fills VesselGeoLocationRisks with one view per vessel and location, picked from the
        /// records between instant minus maxOffSet and instant plus maxOffSet. The per-record
        /// values of this instance itself are left unset.
        /// </summary>
        public VesselGeoLocationRiskView(DateTime instant, TimeSpan maxOffSet)
        {
            VesselGeoLocationRisk = new List<DynamicBusinessObject<Domain.VesselGeoLocationRisk>>();
            VesselGeoLocationRisks = new List<VesselGeoLocationRiskView>();
            // With instant 12:00 and maxOffSet 30 minutes, the window runs from 11:30 to 12:30.
            DateTime startTime = instant.Add(maxOffSet.Negate());
            DateTime endTime = instant.Add(maxOffSet);

            // The session scope is disposed when the using block ends, after all records have been
            // read and grouped.
            using (ISessionScope sessionScope = BDManagerBaseClass.Instance.NewISessionScope(false))
            {
                IVesselGeoLocationRiskDAL vesselGeoLocationRiskDAL = new VesselGeoLocationRiskDAL(sessionScope);
                IList<Garsaza.Domain.VesselGeoLocationRisk> vesselGeoLocationRisk = vesselGeoLocationRiskDAL.GetByTimeWindow(startTime, endTime);
                VesselGeoLocationRiskView geoLocationRisk = null;
                TimeSpan offSet = new TimeSpan(0);
                TimeSpan tempOffSet;
                foreach (Garsaza.Domain.VesselGeoLocationRisk vesselGeoLocationRiskTemp in vesselGeoLocationRisk)
                {
                    // Duration makes the offset absolute, so a record 10 minutes before the
                    // instant counts the same as one 10 minutes after it.
                    tempOffSet = (vesselGeoLocationRiskTemp.DateTimeOfRisk - instant).Duration();
                    string mmsi = vesselGeoLocationRiskTemp.VehiclePosition.Vehicle.UniqueIdentification;
                    int index = -1;
                    // A linear search over the kept entries finds one with the same identifier and
                    // an equal GeoLocation. Grouping therefore costs time that grows with both the
                    // record count and the entry count.
                    for (int i = 0; i < VesselGeoLocationRisks.Count; i++)
                    {
                        if (VesselGeoLocationRisks[i].MMSI == mmsi && VesselGeoLocationRisks[i].GeoLocation.Equals(vesselGeoLocationRiskTemp.GeoLocation))
                        {
                            index = i;
                            break;
                        }
                    }
                    geoLocationRisk = index < 0 ? null : VesselGeoLocationRisks[index];
                    if (geoLocationRisk != null)
                        offSet = (geoLocationRisk.DateTimeOfRisk - instant).Duration();
                    if (geoLocationRisk == null)
                    {
                        geoLocationRisk = new VesselGeoLocationRiskView(vesselGeoLocationRiskTemp.GeoLocation, 
                            vesselGeoLocationRiskTemp.GeoRiskCollisionShipToShip, vesselGeoLocationRiskTemp.GeoRiskPortCollision,
                            vesselGeoLocationRiskTemp.GeoRiskGrounding, vesselGeoLocationRiskTemp.GeoRiskDriftGrounding, 
                            vesselGeoLocationRiskTemp.GeoRiskFoundering, vesselGeoLocationRiskTemp.GeoRiskGroundingDuringNavigation, 
                            vesselGeoLocationRiskTemp.GeoRisk, vesselGeoLocationRiskTemp.Fcd, 
                            vesselGeoLocationRiskTemp.VehiclePosition, vesselGeoLocationRiskTemp.DateTimeOfRisk, 
                            vesselGeoLocationRiskTemp.VehiclePosition.Vehicle.UniqueIdentification);
                        offSet = tempOffSet;
                    }
                    else
                    {
                        // Strict less-than keeps the entry read first on a tie. Example: for one
                        // vessel and location, a record at 11:40 gives offset 20 minutes and is
                        // kept; a later record at 12:10 gives 10 minutes and replaces it.
                        if ((vesselGeoLocationRiskTemp.DateTimeOfRisk - instant).Duration() < offSet)
                        {
                            geoLocationRisk = new VesselGeoLocationRiskView(vesselGeoLocationRiskTemp.GeoLocation,
                            vesselGeoLocationRiskTemp.GeoRiskCollisionShipToShip, vesselGeoLocationRiskTemp.GeoRiskPortCollision,
                            vesselGeoLocationRiskTemp.GeoRiskGrounding, vesselGeoLocationRiskTemp.GeoRiskDriftGrounding,
                            vesselGeoLocationRiskTemp.GeoRiskFoundering, vesselGeoLocationRiskTemp.GeoRiskGroundingDuringNavigation,
                            vesselGeoLocationRiskTemp.GeoRisk, vesselGeoLocationRiskTemp.Fcd,
                            vesselGeoLocationRiskTemp.VehiclePosition, vesselGeoLocationRiskTemp.DateTimeOfRisk,
                            vesselGeoLocationRiskTemp.VehiclePosition.Vehicle.UniqueIdentification);
                            offSet = tempOffSet;
                        }
                    }
                    // A new pair is appended. A known pair is written back at its index, which
                    // stores either the same entry or its closer replacement.
                    if (index < 0)
                        VesselGeoLocationRisks.Add(geoLocationRisk);
                    else
                        VesselGeoLocationRisks[index] = geoLocationRisk;
                }
            }
        }

        #endregion

        #region Methods
        /// <summary>
        /// Holds the nearest-in-time entry for each vessel and location pair, in the order each
        /// pair was first read. It is set at declaration and set again at the start of the window
        /// constructor.
        /// </summary>
        public IList<VesselGeoLocationRiskView> VesselGeoLocationRisks = new List<VesselGeoLocationRiskView>();
        #endregion

        #region IDrawableObject Members

        /// <summary>
        /// Geometry, LabelProperty and SharpGeometry all read GeoLocation, so they need a view
        /// built from a record.
        /// </summary>
        public IGeometry Geometry
        {
            get { return this.GeoLocation.Geometry; }
        }

        public string LabelProperty
        {
            get { return this.GeoLocation.Name; }
        }

        public bool IsSelected { get; set; }

        public SharpGeometry.Geometry SharpGeometry
        {
            // Converts the GeoAPI geometry to the SharpMap geometry type on each read, with no
            // caching.
            get { return CalviNor.Utils.ConvertSharpMapGeoAPI.GeoAPIToSharpMap(GeoLocation.Geometry); }
        }

        #endregion

        #region IComparable Members

        /// <summary>
        /// Orders views by location name only, so two views at the same location compare equal. An
        /// argument of another type makes the cast throw InvalidCastException.
        /// </summary>
        public int CompareTo(object obj)
        {
            return GeoLocation.Name.CompareTo(((VesselGeoLocationRiskView)obj).GeoLocation.Name);
        }

        #endregion
    }
}
