using System;
using System.Collections.Generic;
using System.Linq;
using CalviNor.Generic.Interfaces;
using GeoAPI.Geometries;
using CalviNor.Utils;
using Garsaza.Domain;
using PT.FrameworkIntegration.DAL;
using Garsaza.DAL;
using CalviNor.VehicleTracking.DAL;
using CalviNor.VehicleTracking.Domain;

namespace Garsaza.Business
{
    /// <summary>
    /// Holds a view for a GeoLocation
    /// </summary>
    public class GeoLocationView : IDrawableBusinessObject
    {
        /// <summary>
        /// GeoLocation List
        /// </summary>
        public IList<DynamicBusinessObject<GeoLocation>> GeoLocations
        {
            get;
            set;
        }

        /// <summary>
        /// Geometry
        /// </summary>
        public IGeometry Geometry
        { get;
          set;
        }

        /// <summary>
        /// Value
        /// </summary>
        public double Value
        {
            get;
            set;
        }

        /// <summary>
        /// LabelProperty
        /// </summary>
        public string LabelProperty
        {
            get;
            set;
        }

        public bool IsSelected { get; set; }

        /// <summary>
        /// ID
        /// </summary>
        public long ID
        {
            get;
            set;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="geometry">The Geometry</param>
        /// <param name="value">Value that will set the geometry's color</param>
        /// <param name="description">Name of Geometry</param>
        /// <param name="id">ID of Geometry</param>
        public GeoLocationView(IGeometry geometry, double value, string description, long id)
        {
            // With this constructor GeoLocations stays null, while GeoLocationRisks is an empty
            // list from its field initializer.
            this.Geometry = geometry;
            this.Value = value;
            this.LabelProperty = description;
            this.ID = id;
        }

        /// <summary>
        /// GeoLocationRisks (DynamicObject)
        /// </summary>
        public IList<GeoLocationView> GeoLocationRisks = new List<GeoLocationView>();

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="instant">Instant of time where we want the GeoLocationView Shown</param>
        /// <param name="maxOffSet">Max Off Set for a given vessel to have an influency on a GeoLocation</param>
        public GeoLocationView(DateTime instant, TimeSpan maxOffSet)
        {
            // Results go to GeoLocationRisks, one view per GeoLocation that has a risk record in
            // instant ± maxOffSet; GeoLocations stays empty. The view uses the record closest in
            // time. For example, with instant 12:00 and a 1h offset, records at 11:10 and 12:40
            // give the 12:40 one (20 vs 50 minutes).
            GeoLocations = new List<DynamicBusinessObject<GeoLocation>>();
            GeoLocationRisks = new List<GeoLocationView>();

           
                // Everything read from the records, including iRisk.GeoLocation.Name, is read
                // before the scope is disposed.
                using (ISessionScope sessionScope = BDManagerBaseClass.Instance.NewISessionScope(false))
                {

                    IGeoLocationRiskDAL geoLocationRiskDAL = new GeoLocationRiskDAL(sessionScope);
                    IList<GeoLocationRisk> geoLocationRiskList = geoLocationRiskDAL.GetByTimeWindow(instant.Add(maxOffSet.Negate()), instant.Add(maxOffSet));

                    // Records fall into one group only when their GeoLocation objects compare
                    // equal.
                    var result = from g in geoLocationRiskList
                                 group g by g.GeoLocation;

                    foreach (var g in result)
                    {
                        // Every group has at least one record, so gv is never null when it is
                        // added.
                        GeoLocationView gv = null;
                        TimeSpan timeSpanAux = new TimeSpan(0);
                        foreach (GeoLocationRisk iRisk in g)
                        {
                            // Duration() makes the gap absolute, so records before and after
                            // instant compete equally.
                            TimeSpan timeSpanOfRiskRegistrated = (iRisk.DateTime - instant).Duration();

                            if (gv == null)
                            {
                                // The view ID is the risk record's ID, not the GeoLocation's, so
                                // Equals compares risk records.
                                gv = new GeoLocationView(iRisk.Geometry, iRisk.RiskValue, iRisk.GeoLocation.Name, iRisk.ID);
                                timeSpanAux = timeSpanOfRiskRegistrated;
                            }
                            else
                            {
                                // The comparison is strict, so on a tie the record met first in
                                // the group is kept.
                                if ((iRisk.DateTime - instant).Duration() < timeSpanAux)
                                {
                                    gv = new GeoLocationView(iRisk.Geometry, iRisk.RiskValue, iRisk.GeoLocation.Name, iRisk.ID);
                                    timeSpanAux = timeSpanOfRiskRegistrated;
                                }
                            }
                        }
                        GeoLocationRisks.Add(gv);
                    }
                }
            
        }

        /// <summary>
        /// Verifies if the objec equals
        /// </summary>
        /// <param name="obj">Object</param>
        /// <returns>True if both have the same ID</returns>
        public override bool Equals(object obj)
        {
            // Equality uses ID only, so views with the same ID are equal whatever their geometry
            // or value.
            if (obj == null) return false;
            else if (obj is GeoLocationView && ((GeoLocationView)obj).ID == ID) return true;
            else return false;
        }


        public virtual SharpMap.Geometries.Geometry SharpGeometry
        {
            get
            {
                // The conversion runs on every read. Nothing is cached here.
                return CalviNor.Utils.ConvertSharpMapGeoAPI.GeoAPIToSharpMap(this.Geometry);
            }
        }
    }
}
