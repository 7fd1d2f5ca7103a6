/*
 * Carries the risk figures evaluated for one GeoLocation at one timestamp, in two parallel sets,
 * non-modelled and modelled. Each set has six per-hazard values and an integrated value. One
 * constructor fills only the non-modelled set and zeroes the modelled one, and the other fills
 * both. The view is drawable because it borrows its geometry from the GeoLocation. It equals any
 * other view of the same location ID, whatever its timestamp or values.
 */
using CalviNor.CoastalRisk.Domain;
using CalviNor.Generic.Interfaces;
using GeoAPI.Geometries;
using System;
using System.ComponentModel.DataAnnotations;

namespace CalviNor.CoastalRisk.Business
{
    /// <summary>
    /// Implements the drawable contract through Geometry, LabelProperty and IsSelected below.
    /// </summary>
    public class GeoLocationRiskView : IDrawableBusinessObject
    {
        /// <summary>
        /// timestamp
        /// </summary>
        public virtual DateTime DateTimeOfRisk { get; set; }
        /// <summary>
        /// Must be non-null, because Geometry reads and writes through it and Equals compares its
        /// ID.
        /// </summary>
        public GeoLocation GeoLocation { get; set; }

        /// <summary>
        /// non modelella (geopackage)
        /// </summary>
        public double GeoRiskCollisionShipToShipNonModelled { get; set; }
        public double GeoRiskPortCollisionNonModelled { get; set; }
        public double GeoRiskGroundingNonModelled { get; set; }
        public double GeoRiskFounderingNonModelled { get; set; }
        public double GeoRiskDriftGroundingNonModelled { get; set; }
        public double GeoRiskGroundingDuringNavigationNonModelled { get; set; }
        /// <summary>
        /// Stored as passed in; nothing here derives it from the six hazard values above.
        /// </summary>
        public double GeoLocationIntegratedRiskNonModelled { get; set; }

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
        /// Argument order differs from the property order: the integrated value comes first, and
        /// drift grounding comes before foundering. Callers pass values by position, so they must
        /// follow this order.
        /// </summary>
        public GeoLocationRiskView(DateTime dateTimeOfRisk
            , GeoLocation geoLocation
            , double geoLocationIntegratedRiskNonModelled
            , double geoRiskCollisionShipToShipNonModelled
            , double geoRiskPortCollisionNonModelled
            , double geoRiskGroundingNonModelled
            , double geoRiskDriftGroundingNonModelled
            , double geoRiskFounderingNonModelled
            , double geoRiskGroundingDuringNavigationNonModelled)
        {
            this.DateTimeOfRisk = dateTimeOfRisk;
            this.GeoLocation = geoLocation;

            this.GeoLocationIntegratedRiskNonModelled = geoLocationIntegratedRiskNonModelled;
            this.GeoRiskCollisionShipToShipNonModelled = geoRiskCollisionShipToShipNonModelled;
            this.GeoRiskPortCollisionNonModelled = geoRiskPortCollisionNonModelled;
            this.GeoRiskGroundingNonModelled = geoRiskGroundingNonModelled;
            this.GeoRiskDriftGroundingNonModelled = geoRiskDriftGroundingNonModelled;
            this.GeoRiskFounderingNonModelled = geoRiskFounderingNonModelled;
            this.GeoRiskGroundingDuringNavigationNonModelled = geoRiskGroundingDuringNavigationNonModelled;

            // The modelled set is written as zero explicitly, so a view built here cannot be told
            // apart from one whose modelled risks were supplied as zero.
            this.GeoLocationIntegratedRiskModelled = 0.0;
            this.GeoRiskCollisionShipToShipModelled = 0.0;
            this.GeoRiskPortCollisionModelled = 0.0;
            this.GeoRiskGroundingModelled = 0.0;
            this.GeoRiskDriftGroundingModelled = 0.0;
            this.GeoRiskFounderingModelled = 0.0;
            this.GeoRiskGroundingDuringNavigationModelled = 0.0;
        }

        /// <summary>
        /// Takes both sets in the same order: integrated first, then collision, port collision,
        /// grounding, drift grounding, foundering and grounding during navigation.
        /// </summary>
        public GeoLocationRiskView(DateTime dateTimeOfRisk
             , GeoLocation geoLocation
            , double geoLocationIntegratedRiskNonModelled
            , double geoRiskCollisionShipToShipNonModelled
            , double geoRiskPortCollisionNonModelled
            , double geoRiskGroundingNonModelled
            , double geoRiskDriftGroundingNonModelled
            , double geoRiskFounderingNonModelled
            , double geoRiskGroundingDuringNavigationNonModelled
            , double geoLocationIntegratedRiskModelled
            , double geoRiskCollisionShipToShipModelled
            , double geoRiskPortCollisionModelled
            , double geoRiskGroundingModelled
            , double geoRiskDriftGroundingModelled
            , double geoRiskFounderingModelled
            , double geoRiskGroundingDuringNavigationModelled)
        {
            this.DateTimeOfRisk = dateTimeOfRisk;
            this.GeoLocation = geoLocation;

            this.GeoLocationIntegratedRiskNonModelled = geoLocationIntegratedRiskNonModelled;
            this.GeoRiskCollisionShipToShipNonModelled = geoRiskCollisionShipToShipNonModelled;
            this.GeoRiskPortCollisionNonModelled = geoRiskPortCollisionNonModelled;
            this.GeoRiskGroundingNonModelled = geoRiskGroundingNonModelled;
            this.GeoRiskDriftGroundingNonModelled = geoRiskDriftGroundingNonModelled;
            this.GeoRiskFounderingNonModelled = geoRiskFounderingNonModelled;
            this.GeoRiskGroundingDuringNavigationNonModelled = geoRiskGroundingDuringNavigationNonModelled;

            this.GeoLocationIntegratedRiskModelled = geoLocationIntegratedRiskModelled;
            this.GeoRiskCollisionShipToShipModelled = geoRiskCollisionShipToShipModelled;
            this.GeoRiskPortCollisionModelled = geoRiskPortCollisionModelled;
            this.GeoRiskGroundingModelled = geoRiskGroundingModelled;
            this.GeoRiskDriftGroundingModelled = geoRiskDriftGroundingModelled;
            this.GeoRiskFounderingModelled = geoRiskFounderingModelled;
            this.GeoRiskGroundingDuringNavigationModelled = geoRiskGroundingDuringNavigationModelled;
        }

        /// <summary>
        /// Equals override
        /// </summary>
        /// <param name="obj">object</param>
        /// <returns>true if been equals, false if not</returns>
        public override bool Equals(object obj)
        {
            // A null argument is treated as unequal rather than as an error.
            if(obj == null) {
                return false;
            }
            // Only the location ID is compared, so two views of the same location are equal even
            // at different timestamps or with different risks. Both views need a non-null
            // GeoLocation for the comparison to run.
            if(obj is GeoLocationRiskView &&
                   ((GeoLocationRiskView)obj).GeoLocation.ID == this.GeoLocation.ID) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Holds no geometry of its own: reading returns the GeoLocation's geometry, and setting
        /// replaces it on that GeoLocation object.
        /// </summary>
        public virtual IGeometry Geometry
        {
            get => GeoLocation.Geometry;
            set => GeoLocation.Geometry = value;
        }

        /// <summary>
        /// Every instance returns the same fixed text; because the property is virtual, a subclass
        /// can supply a real label.
        /// </summary>
        public virtual string LabelProperty => "LabelProperty";

        /// <summary>
        /// Exteerno ao objeto, não persistente
        /// Should only be true on contained objects in a list
        /// Should be used to indicate selected features
        /// </summary>
        public virtual bool IsSelected { get; set; }
    }
}
