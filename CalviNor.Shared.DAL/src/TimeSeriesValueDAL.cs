/*
 * Reads time series values inside a closed time window, either for one series or for every series
 * of a station, always ordered by Instant.
 */
using System;
using System.Collections.Generic;
using CalviNor.Shared.Domain;
using PT.FrameworkIntegration.DAL;

namespace CalviNor.Shared.DAL
{
    public interface ITimeSeriesValueDAL : IDALBase<TimeSeriesValue>
    {
        /// <summary>The values of the series between start and end (both included), in time order.</summary>
        IList<TimeSeriesValue> GetByStartDateAndEndDate(TimeSeries timeSeries, DateTime start, DateTime end);
        /// <summary>The values of every series of the station between start and end (both included), in time order.</summary>
        IList<TimeSeriesValue> GetByMonitoringStationStartDateAndEndDate(MonitoringStation station, DateTime start, DateTime end);
    }

    public class TimeSeriesValueDAL : DALBase<TimeSeriesValue>, ITimeSeriesValueDAL
    {
        public TimeSeriesValueDAL(ISessionScope scope) : base(scope) { }

        public IList<TimeSeriesValue> GetByStartDateAndEndDate(TimeSeries timeSeries, DateTime start, DateTime end)
        {
            // Both bounds are inclusive: a window from 00:00 to 12:00 returns the values stamped
            // exactly 00:00 and exactly 12:00.
            return Scope.Session.CreateQuery("from TimeSeriesValue v where v.TimeSeries = :series " +
                    "and v.Instant >= :start and v.Instant <= :end order by v.Instant")
                .SetEntity("series", timeSeries).SetDateTime("start", start).SetDateTime("end", end).List<TimeSeriesValue>();
        }

        public IList<TimeSeriesValue> GetByMonitoringStationStartDateAndEndDate(MonitoringStation station, DateTime start, DateTime end)
        {
            // The implicit join v.TimeSeries.MonitoringStation covers every series of the station,
            // whatever its parameter, so values of different parameters come interleaved in one
            // time-ordered list.
            return Scope.Session.CreateQuery("from TimeSeriesValue v where v.TimeSeries.MonitoringStation = :station " +
                    "and v.Instant >= :start and v.Instant <= :end order by v.Instant")
                .SetEntity("station", station).SetDateTime("start", start).SetDateTime("end", end).List<TimeSeriesValue>();
        }
    }
}
