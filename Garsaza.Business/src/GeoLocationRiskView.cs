/*
 * Pairs a GeoLocation with an overall risk value and six per-cause risk values so it can be drawn
 * as a map object. Geometry is read through from the GeoLocation on each access, and SharpGeometry
 * converts that geometry to the SharpMap type each time it is read. Equality depends only on the
 * GeoLocation ID.
 */
using System;
using CalviNor.Generic.Interfaces;
using GeoAPI.Geometries;
using Garsaza.Domain;

namespace Garsaza.Business
{
    /// <summary>
    /// Builds a View based on the Garsaza.Domain.GeoLocationRisk layer
    /// </summary>
    public class GeoLocationRiskView : IDrawableBusinessObject
    {
        /// <summary>
        /// Creat a GeoLocationRiskView
        /// </summary>
        public GeoLocationRiskView(GeoLocation geoLocation, double geoRisk, double geoRiskCollisionShipToShip, double geoRiskPortCollision, double geoRiskGrounding, double geoRiskDriftGrounding, double geoRiskFoundering, double geoRiskGroundingDuringNavigation)
        {
            // All eight values are stored as given, with no range checks. DateTime is not a
            // constructor argument, so it stays at default(DateTime), which is DateTime.MinValue,
            // until a caller sets it.
            this.GeoLocation = geoLocation;
            this.GeoRisk = geoRisk;
            this.GeoRiskCollisionShipToShip = geoRiskCollisionShipToShip;
            this.GeoRiskPortCollision = geoRiskPortCollision;
            this.GeoRiskGrounding = geoRiskGrounding;
            this.GeoRiskDriftGrounding = geoRiskDriftGrounding;
            this.GeoRiskFoundering = geoRiskFoundering;
            this.GeoRiskGroundingDuringNavigation = geoRiskGroundingDuringNavigation;
        }

        /// <summary>
        /// Verifies if the objec equals
        /// </summary>
        /// <param name="obj">Object</param>
        /// <returns>True if both refer to the same GeoLocation</returns>
        public override bool Equals(object obj)
        {
            // Only GeoLocation IDs are compared, so two views of the same location with different
            // risk values or times count as equal. Both views need a non-null GeoLocation, because
            // its ID is read on each side.
            if (obj == null) return false;
            else if (obj is GeoLocationRiskView && ((GeoLocationRiskView)obj).GeoLocation.ID == GeoLocation.ID) return true;
            else return false;
        }

        /// <summary>
        /// Not cached: if GeoLocation is replaced later, this returns the new location's geometry.
        /// </summary>
        public virtual IGeometry Geometry
        {
            get
            {
                return GeoLocation.Geometry;
            }
        }

        public virtual string LabelProperty
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        public bool IsSelected { get; set; }

        /// <summary>
        /// Each read builds a new SharpMap geometry from the current GeoLocation geometry.
        /// </summary>
        public virtual SharpMap.Geometries.Geometry SharpGeometry
        {
            get 
            {
                return CalviNor.Utils.ConvertSharpMapGeoAPI.GeoAPIToSharpMap(this.GeoLocation.Geometry);
            }
        }

        /// <summary>
        /// DateTime
        /// </summary>
        public virtual System.DateTime DateTime
        {
            get;
            set;
        }

        /// <summary>
        /// GeoLocation
        /// </summary>
        public GeoLocation GeoLocation
        {
            get;
            set;
        }

        /// <summary>
        /// GeoRiskCollisionShipToShip
        /// </summary>
        public double GeoRiskCollisionShipToShip
        {
            get;
            set;
        }

        /// <summary>
        /// GeoRiskPortCollision
        /// </summary>
        public double GeoRiskPortCollision
        {
            get;
            set;
        }

        /// <summary>
        /// GeoRiskGrounding
        /// </summary>
        public double GeoRiskGrounding
        {
            get;
            set;
        }

        /// <summary>
        /// GeoRiskFoundering
        /// </summary>
        public double GeoRiskFoundering
        {
            get;
            set;
        }

        /// <summary>
        /// GeoRiskDriftGrounding
        /// </summary>
        public double GeoRiskDriftGrounding
        {
            get;
            set;
        }

        /// <summary>
        /// GeoRiskGroundingDuringNavigation
        /// </summary>
        public double GeoRiskGroundingDuringNavigation
        {
            get;
            set;
        }

        /// <summary>
        /// The GeoRisk calculated
        /// </summary>
        public double GeoRisk
        {
            // Stored as passed to the constructor. It is not derived here from the six per-cause
            // values above.
            get;
            set;
        }
    }
}
