namespace CalviNor.Generic.Interfaces
{
    /// <summary>
    /// A business object of type T wrapped for display. The Garsaza and coastal-risk views declare
    /// lists of them (GeoLocations, VesselGeoLocationRisk).
    /// </summary>
    public class DynamicBusinessObject<T>
    {
        public T BusinessObject { get; set; }
    }
}
