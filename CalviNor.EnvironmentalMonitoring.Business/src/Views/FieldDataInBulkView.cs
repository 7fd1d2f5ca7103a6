/*
 * Holds a list of monitoring stations as a single view object.
 */
using CalviNor.Shared.Domain;
using System.Collections.Generic;

namespace CalviNor.EnvironmentalMonitoring.Business.Views
{
    public class FieldDataInBulkView
    {
        public IList<MonitoringStation> MonitoringSations { get; set; }

        public FieldDataInBulkView(IList<MonitoringStation> monitoringStations)
        {
            // Keeps the caller's list reference, not a copy; null is accepted unchecked.
            this.MonitoringSations = monitoringStations;
        }
    }
}
