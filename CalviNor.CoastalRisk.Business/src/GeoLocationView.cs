/*
 * Represents a map point carrying a single risk value. The first two constructors fill it
 * directly, while the third uses it as a container. The third constructor loads location risk
 * records whose time falls in a window around an instant and groups them by GeoLocation. For each
 * location it then adds a child view built from the record closest in time to that instant.
 * Equality rests on ID alone.
 */
using CalviNor.CoastalRisk.DAL;
using CalviNor.CoastalRisk.Domain;
using CalviNor.Generic.Interfaces;
using CalviNor.VehicleTracking.Domain;
using GeoAPI.Geometries;
using PT.FrameworkIntegration.DAL;
using System;
using System.Collections.Generic;
using System.Linq;
using CalviNor.Utils;

namespace CalviNor.CoastalRisk.Business
{
    public class GeoLocationView : IDrawableBusinessObject
    {
        /// <summary>
        /// Generic object
        /// </summary>
        public IList<DynamicBusinessObject<GeoLocation>> GeoLocations { get; set; }
        public IGeometry Geometry { get; set; }

        /// <summary>
        /// integrated risk value for a given position in the map
        /// </summary>
        public double Value { get; set; }
        /// <summary>
        /// In views built by the time-window constructor this holds the location's name.
        /// </summary>
        public string LabelProperty { get; set; }
        /// <summary>
        /// In those views it is the risk record's ID, not the location's, and Equals compares only
        /// this.
        /// </summary>
        public long ID { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// entity builds its own list of those
        /// </summary>
        public IList<GeoLocationView> GeoLocationRisks = new List<GeoLocationView>();

        /// <summary>
        /// Leaves Name and GeoLocations null; GeoLocationRisks stays the empty list from its
        /// initializer.
        /// </summary>
        public GeoLocationView(IGeometry geometry, double value, string description, long id)
        {
            this.Geometry = geometry;
            this.Value = value;
            this.LabelProperty = description;
            this.ID = id;
        }

        public GeoLocationView(IGeometry geometry, double value, string description, long id, string name)
        {
            this.Geometry = geometry;
            this.Value = value;
            this.LabelProperty = description;
            this.ID = id;
            this.Name = name;
        }
        /// <summary>
        /// Only the two lists are filled here; this instance's own Geometry, Value, ID and label
        /// stay at their defaults.
        /// </summary>
        public GeoLocationView(DateTime instant, TimeSpan maxOffSet)
        {
            this.GeoLocations = new List<DynamicBusinessObject<GeoLocation>>();
            this.GeoLocationRisks = new List<GeoLocationView>();
            using (var sessionScope = BDManagerBaseClass.Instance.NewISessionScope(readOnly: false))
            {

                // The window is symmetric: with instant 12:00 and maxOffSet 30 minutes, records
                // from 11:30 to 12:30 are requested.
                var riskFullList = new GeoLocationRiskDAL(sessionScope).GetByTimeWindow(instant.Add(maxOffSet.Negate()), instant.Add(maxOffSet));

                // Group by position.. for eache posititon (VehiclePosition be the object we want to show)
                foreach(var geoLocationRiskGroup in riskFullList.GroupBy(g => g.GeoLocation))
                {

                    //select closest object
                    GeoLocationView nearestGeoLocationRisk = null;
                    // Its zero start value is never compared, since the first record of each group
                    // overwrites it.
                    var minutesDifference = new TimeSpan();

                    //select nearest of the position
                    foreach (var geoLocationRisk in geoLocationRiskGroup)
                    {
                        // The difference is kept signed, but candidates are compared by absolute
                        // duration. For instant 12:00, a record at 11:50 (10 minutes away) is
                        // replaced by one at 12:05 (5 minutes away). When two records are equally
                        // distant, the one met first is kept.
                        TimeSpan currentMinutesDifference = geoLocationRisk.DateTime - instant;
                        if (nearestGeoLocationRisk == null)
                        {
                            //first
                            nearestGeoLocationRisk = new GeoLocationView(
                                 geoLocationRisk.Geometry
                                , geoLocationRisk.GeoLocationRiskValueNonModelled
                                , geoLocationRisk.GeoLocation.Name
                                , geoLocationRisk.ID);
                            minutesDifference = currentMinutesDifference;
                        }
                        else
                        if ((geoLocationRisk.DateTime - instant).Duration() < minutesDifference.Duration())
                        {
                            //a closer instant?
                            nearestGeoLocationRisk = new GeoLocationView(
                                 geoLocationRisk.Geometry
                                , geoLocationRisk.GeoLocationRiskValueNonModelled
                                , geoLocationRisk.GeoLocation.Name
                                , geoLocationRisk.ID);
                            minutesDifference = currentMinutesDifference;
                        }
                    }

                    // GroupBy yields no empty groups, so the value added here is never null.
                    this.GeoLocationRisks.Add(nearestGeoLocationRisk);
                }
            }
        }

        /// <summary>
        /// Equals override
        /// </summary>
        /// <param name="obj">object</param>
        /// <returns>true if been equals, false if not</returns>
        public override bool Equals(object obj)
        {
            if(obj == null) {
                return false;
            }
            // Any two views with the same ID are equal, whatever their geometry or value.
            if(obj is GeoLocationView &&
                   ((GeoLocationView)obj).ID == this.ID) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Should only be true on contained objects in a list
        /// Should be used to indicate selected features
        /// </summary>
        public virtual bool IsSelected { get; set; }

    }
}
