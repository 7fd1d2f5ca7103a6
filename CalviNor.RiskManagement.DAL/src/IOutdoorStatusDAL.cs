/*
 * Declares the OutdoorStatus queries that OutdoorStatusDAL implements. These cover status history
 * for one Outdoor, by exact timestamp or by range, and checks across all outdoors for low battery
 * or open doors.
 */
using System;
using System.Collections.Generic;

using PT.FrameworkIntegration.DAL;

using CalviNor.RiskManagement.Domain;
namespace CalviNor.RiskManagement.DAL
{
    public interface IOutdoorStatusDAL : IDALBase<OutdoorStatus>
    {
        IList<OutdoorStatus> GetOutdoorStatus(Outdoor outdoor);
        IList<OutdoorStatus> GetOutdoorHistory(Outdoor Od);
        IList<OutdoorStatus> GetOutdoorStatusByDay(Outdoor outdoorname, DateTime date);
        IList<OutdoorStatus> GetOutdoorStatusBetweenDates(Outdoor outdoorname, DateTime StartDate, DateTime EndDate);
        /// <summary>
        /// OutdoorStatusDAL keeps rows whose BatteryLevel is at or below batLevel and whose
        /// UpdateDate equals dt exactly.
        /// </summary>
        IList<OutdoorStatus> GetLowBatteryOutdoors(double batLevel, DateTime dt);
        IList<OutdoorStatus> GetOutdoorsWithDoorOpen(DateTime dt);
        IList<OutdoorStatus> GetOutdoorsWithDoorOpenBetweenDates(DateTime StartDate, DateTime EndDate); 
    }
}
