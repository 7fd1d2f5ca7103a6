/*
 * Declares a monitoring station's identifier, name, latitude, longitude and station type.
 */
namespace CalviNor.Shared.Domain
{
    public interface IMonitoringStation
    {
        long ID { get; set; }
        string Name { get; set; }
        double Latitude { get; set; }
        double Longitude { get; set; }
        MonitoringStation.MonitoringStationTypes StationType { get; set; }
    }
}
