/*
 * Synchronises the stored geo locations with the polygons parsed from the KML file in the
 * configured shapes directory. DefineActiveGeoLocations first has InactiveGeoLocation switch off
 * every active stored location. It then reactivates or creates one location per parsed polygon,
 * matched by name, so stored locations absent from the file stay inactive. Every save in a run
 * goes through the single session scope that DefineActiveGeoLocations opens.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Garsaza.DAL;
using Garsaza.Domain;
using GeoAPI.Geometries;
using PT.FrameworkIntegration.DAL;

namespace Garsaza.Business
{
    public static class GeoLocationHandler
    {
        /// <summary>
        /// Only locations currently active are saved, so already inactive ones produce no update.
        /// </summary>
        public static void InactiveGeoLocation(ISessionScope scope, IList<GeoLocation> geoLocations)
        {
            IList<GeoLocation> gActives = geoLocations.Where(g => g.Active == true).ToList();

            foreach (GeoLocation geoActive in gActives)
            {
                geoActive.Active = false;
                scope.SaveOrUpdate(geoActive);
            }
        }

        public static void DefineActiveGeoLocations()
        {
            string path = Path.Combine(Configuration.CurrentConfiguration.ShapesDirectory, Configuration.CurrentConfiguration.KMLfilename);
            // Captured once so every index entry added in one run shares the same timestamp.
            DateTime currentTime = DateTime.Now;
            IList<KMLParserView> views = KMLHandler.ParseKMLfile(path);
            using (ISessionScope scope = BDManagerBaseClass.GetInstance().NewISessionScope(false))
            {
                IGarsazaDAL garsazaDAL = new GarsazaDAL(scope);

                IList<GeoLocation> geos = garsazaDAL.GeoLocation.GetAll();

                // Deactivation runs before matching. Matched locations are switched back on
                // further down, and unmatched ones remain off.
                if (geos.Count > 0) GeoLocationHandler.InactiveGeoLocation(scope, geos);
                foreach (KMLParserView view in views)
                {
                    // Names must be unique among stored locations, because SingleOrDefault throws
                    // when two of them match.
                    GeoLocation g = geos.Where(ge => ge.Name == view.Name).SingleOrDefault(); 
                    if (g == null)
                    {
                        g = new GeoLocation(view.Name, view.Description, view.Geometry);
                        g.AddIndex(new GeoLocationIndexes(currentTime, view.AmbientalIndex, view.SocioEconomicIndex));
                    }
                    else
                    {
                        // A new index entry is appended only when either value differs from the
                        // current one, so repeated runs with an unchanged file add no history.
                        if (g.CurrentGeoLocationIndex.SocioEconomicIndex != view.SocioEconomicIndex || g.CurrentGeoLocationIndex.AmbientalIndex != view.AmbientalIndex)
                        {
                            g.AddIndex(new GeoLocationIndexes(currentTime, view.AmbientalIndex, view.SocioEconomicIndex));
                        }
                    }

                    g.Active = true;
                    scope.SaveOrUpdate(g);
                }
                
            }
        }  
    }
}
