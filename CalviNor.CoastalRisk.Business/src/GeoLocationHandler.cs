/*
 * Synchronises the stored GeoLocation records with the placemarks read from the configured KML
 * file, inside one session scope. Every stored location that is currently active is first marked
 * inactive and saved. Each parsed placemark is then matched to a stored location by exact name.
 * Unmatched placemarks become new locations with a first index set, matched ones get a new index
 * set only when a value changed, and both end up active and saved. Stored locations that no
 * placemark names stay inactive, so an empty parse deactivates them all.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CalviNor.CoastalRisk.DAL;
using PT.FrameworkIntegration.DAL;
using CalviNor.CoastalRisk.Domain;

namespace CalviNor.CoastalRisk.Business
{
    public static class GeoLocationHandler
    {
        /// <summary>
        /// Only records whose Active flag is set are changed and saved, so inactive records are not
        /// written again.
        /// </summary>
        private static void inactiveGeoLocation(ISessionScope scope, IList<GeoLocation> geoLocations)
        {
            foreach (var l in geoLocations.Where(g=>g.Active).ToList()){
                    l.Active = false;
                    scope.SaveOrUpdate(l);
            }
        }
        /// <summary>
        /// Set active the GeoLocation in the KML file and inactivated for the others
        /// </summary>
        public static void ActivateGeoLocations()
        {
            string kmlFile = Configuration.CurrentConfiguration.PathToFileKml;
            // One timestamp is taken before parsing and shared by every index set added in this
            // run.
            var instant = DateTime.Now;
            var geoLocations = KMLHandler.ParseKMLfile(kmlFile);
            // A missing file makes the parser return null; an empty list keeps the loop below safe
            // and still deactivates every stored location.
            if (geoLocations == null) geoLocations = new List<KMLParserView>();
            using (var scope = BDManagerBaseClass.GetInstance().NewISessionScope(false))
            {
                var gls = new CoastalRiskDAL(scope).GeoLocation.GetAll();
                if (gls.Count > 0) inactiveGeoLocation(scope, gls);
                foreach (var g in geoLocations){
                        // SingleOrDefault throws if two stored locations share the same name;
                        // names are compared exactly, including case.
                        var newGL =gls.SingleOrDefault(ge => ge.Name == g.Name);
                        if (newGL == null)
                        {
                            newGL = new GeoLocation(g.Name, g.Description, g.Geometry);
                            newGL.AddIndex(new GeoLocationIndexes(instant, g.EnvironmentalIndex, g.SocioEconomicIndex, g.EcologicalIndex));
                        }
                        else if (newGL.CurrentGeoLocationIndex.SocioEconomicIndex != g.SocioEconomicIndex || newGL.CurrentGeoLocationIndex.EnvironmentalIndex != g.EnvironmentalIndex || newGL.CurrentGeoLocationIndex.EcologicalIndex != g.EcologicalIndex)
                        {
                            // A new index set is appended only when at least one of the three
                            // values differs from the current one, so unchanged runs add no
                            // history.
                            newGL.AddIndex(new GeoLocationIndexes(instant, g.EnvironmentalIndex, g.SocioEconomicIndex, g.EcologicalIndex));
                        }
                        newGL.Active = true;
                        scope.SaveOrUpdate(newGL);
                    
                }
            }
             
        }
    }
}
