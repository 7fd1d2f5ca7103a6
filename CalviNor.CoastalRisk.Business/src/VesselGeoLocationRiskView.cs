/*
 * Joins one vessel position, with its identifier, timestamp, vessel risk and Fcd, to the risk
 * figures of a GeoLocation. Those figures are kept as non-modelled and modelled sets. The single
 * constructor assigns everything except the two sum properties and the two lists, which keep their
 * defaults until a caller sets them. The GeoLocation supplies geometry, label and sort key, while
 * the VehiclePosition supplies latitude and longitude.
 */
using CalviNor.CoastalRisk.Domain;
using CalviNor.Generic.Interfaces;
using CalviNor.Utils;
using CalviNor.VehicleTracking.Domain;
using GeoAPI.Geometries;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace CalviNor.CoastalRisk.Business
{
    /// <summary>
    /// agregate of vessel geo location risk  <see cref="VesselGeoLocationRisk"/> for a given vehicle position
    /// </summary>
    public class VesselGeoLocationRiskView : IDrawableBusinessObject, IComparable
    {
        #region Properties
        /// <summary>
        /// generic class  see <see cref="VesselGeoLocationRisk"/>
        /// </summary>
        public IList<DynamicBusinessObject<VesselGeoLocationRisk>> VesselGeoLocationRisk { get; set; }
        /// <summary>
        /// Set from the constructor's dateTime argument.
        /// </summary>
        public virtual DateTime DateTimeOfRisk { get; set; }
        /// <summary>
        /// Must be non-null, because Geometry, LabelProperty and CompareTo all dereference it.
        /// </summary>
        public GeoLocation GeoLocation { get; set; }
        /// <summary>
        /// Stored exactly as passed; nothing here computes it.
        /// </summary>
        public double Fcd { get; set; }
        /// <summary>
        /// Latitude and Longitude read through this, so they throw while it is null.
        /// </summary>
        public VehiclePosition VehiclePosition { get; set; }

        /// <summary>
        /// Vehicle identifier
        /// </summary>
        public string MMSI { get; set; }
        /// <summary>
        /// A vessel-level value held apart from the location risk figures.
        /// </summary>
        public double VesselRisk { get; set; }
        /// <summary>
        /// Latitude -90 to +90, positive is North
        /// </summary>
        public double Latitude => VehiclePosition.Latitude;
        /// <summary>
        /// Longitude -180 to +180, positive is east
        /// </summary>
        public double Longitude => VehiclePosition.Longitude;


        /// <summary>
        /// non modelella (geopackage)
        /// </summary>
        public double GeoRiskCollisionShipToShipNonModelled { get; set; }
        public double GeoRiskPortCollisionNonModelled { get; set; }
        public double GeoRiskGroundingNonModelled { get; set; }
        public double GeoRiskFounderingNonModelled { get; set; }
        public double GeoRiskDriftGroundingNonModelled { get; set; }
        public double GeoRiskGroundingDuringNavigationNonModelled { get; set; }
        public double GeoLocationIntegratedRiskNonModelled { get; set; }
        /// <summary>
        /// Not assigned by the constructor, so it reads zero until set; it is not computed from the
        /// values above.
        /// </summary>
        public double GeoLocationSumOfIntegratedRiskNonModelled { get; set; }

        /// <summary>
        /// modelella
        /// </summary>
        public double GeoRiskCollisionShipToShipModelled { get; set; }
        public double GeoRiskPortCollisionModelled { get; set; }
        public double GeoRiskGroundingModelled { get; set; }
        public double GeoRiskFounderingModelled { get; set; }
        public double GeoRiskDriftGroundingModelled { get; set; }
        public double GeoRiskGroundingDuringNavigationModelled { get; set; }
        public double GeoLocationIntegratedRiskModelled { get; set; }
        /// <summary>
        /// Likewise not assigned by the constructor, and zero until set.
        /// </summary>
        public double GeoLocationSumOfIntegratedRiskModelled { get; set; }

        #endregion Properties

        /// <summary>
        /// Starts empty and is not filled anywhere in this class.
        /// </summary>
        public IList<VesselGeoLocationRiskView> VesselGeoLocationRisks = new List<VesselGeoLocationRiskView>();

        #region Constructors
        /// <summary>
        /// Within each risk set, drift grounding comes before foundering and the integrated value
        /// comes last, unlike GeoLocationRiskView where it comes first. The during-navigation
        /// argument maps to GroundingDuringNavigation. The vessel arguments sit between the two
        /// sets.
        /// </summary>
        public VesselGeoLocationRiskView(
              GeoLocation geoLocation
            , double geoRiskCollisionShipToShipNonModelled
            , double geoRiskPortCollisionNonModelled
            , double geoRiskGroundingNonModelled
            , double geoRiskDriftGroundingNonModelled
            , double geoRiskFounderingNonModelled
            , double geoRiskDuringNavigationNonModelled
            , double geoLocationIntegratedRiskNonModelled
            , double fcd
            , VehiclePosition vehiclePosition
            , DateTime dateTime
            , string mmsi
            , double vesselRisk
            , double geoRiskCollisionShipToShipModelled
            , double geoRiskPortCollisionModelled
            , double geoRiskGroundingModelled
            , double geoRiskDriftGroundingModelled
            , double geoRiskFounderingModelled
            , double geoRiskDuringNavigationModelled
            , double geoLocationIntegratedRiskModelled)
        {
            GeoLocation = geoLocation;
            Fcd = fcd;
            VehiclePosition = vehiclePosition;
            DateTimeOfRisk = dateTime;
            MMSI = mmsi;
            VesselRisk = vesselRisk;

            GeoRiskCollisionShipToShipNonModelled = geoRiskCollisionShipToShipNonModelled;
            GeoRiskPortCollisionNonModelled = geoRiskPortCollisionNonModelled;
            GeoRiskGroundingNonModelled = geoRiskGroundingNonModelled;
            GeoRiskDriftGroundingNonModelled = geoRiskDriftGroundingNonModelled;
            GeoRiskFounderingNonModelled = geoRiskFounderingNonModelled;
            GeoRiskGroundingDuringNavigationNonModelled = geoRiskDuringNavigationNonModelled;
            GeoLocationIntegratedRiskNonModelled = geoLocationIntegratedRiskNonModelled;

            GeoRiskCollisionShipToShipModelled = geoRiskCollisionShipToShipModelled;
            GeoRiskPortCollisionModelled = geoRiskPortCollisionModelled;
            GeoRiskGroundingModelled = geoRiskGroundingModelled;
            GeoRiskDriftGroundingModelled = geoRiskDriftGroundingModelled;
            GeoRiskFounderingModelled = geoRiskFounderingModelled;
            GeoRiskGroundingDuringNavigationModelled = geoRiskDuringNavigationModelled;
            GeoLocationIntegratedRiskModelled = geoLocationIntegratedRiskModelled;
        }
        #endregion Constructors

        #region Geometry
        /// <summary>
        /// Reads and writes the GeoLocation's geometry, so setting it changes that GeoLocation
        /// object rather than this view.
        /// </summary>
        public IGeometry Geometry
        {
            get => GeoLocation.Geometry;
            set => GeoLocation.Geometry = value;
        }

        /// <summary>
        /// Label do objeto
        /// </summary>
        public string LabelProperty
        {
            get
            {
                // Every vessel linked to the same location gets the same label.
                return GeoLocation.Name;
            }
        }
        /// <summary>
        /// Exteerno ao objeto, não persistente
        /// Should only be true on contained objects in a list
        /// Should be used to indicate selected features
        /// </summary>
        public virtual bool IsSelected { get; set; }
        #endregion Geometry

        /// <summary>
        /// Sorting a list of these with the default comparer goes through this method.
        /// </summary>
        public int CompareTo(object obj)
        {
            // A non-view argument throws InvalidCastException here, and a null argument throws
            // NullReferenceException on the next line.
            var other = (VesselGeoLocationRiskView)obj;

            // Orders by location name using the current culture's string comparison, so views at
            // the same location compare as 0 regardless of vessel or time.
            return this.GeoLocation.Name.CompareTo(other.GeoLocation.Name);
        }
    }
}
