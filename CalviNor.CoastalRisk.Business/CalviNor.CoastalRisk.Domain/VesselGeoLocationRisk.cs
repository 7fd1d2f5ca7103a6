namespace CalviNor.CoastalRisk.Domain
{
    /// <summary>
    /// The risk one vessel brings to one location. Only named by VesselGeoLocationRiskView's list type: the
    /// per-vessel, per-location values are carried by that view and never stored, so this holds nothing and is
    /// not mapped.
    /// </summary>
    public class VesselGeoLocationRisk
    {
    }
}
