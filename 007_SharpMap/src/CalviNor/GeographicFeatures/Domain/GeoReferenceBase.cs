namespace CalviNor.GeographicFeatures.Domain
{
    /// <summary>
    /// The kinds of geographic reference areas (only the kind list is needed here: the style
    /// manager has a default style per kind). The geographic features domain entity itself is not
    /// in the build.
    /// </summary>
    public class GeoReferenceBase
    {
        public enum GeoReferenceBaseTypes
        {
            GeoReferenceView,
            Country,
            HydrographicRegion,
            HydrographicBasin,
            HydrographicSubBasin,
            Division,
            Sector,
            District,
            County,
            Parish,
            DrainageNetwork,
            RoadNetwork,
            CorporativeNetwork,
            WaterBody,
            WaterNetwork,
            WaterIrrigationZone,
            PopulationRegion
        }
    }
}
