/*
 * Queries time series through the scope's NHibernate session: the measured series of a parameter,
 * and the series of a station, parameter and type that have values within a time window.
 */
using System;
using System.Collections.Generic;
using CalviNor.Shared.Domain;
using PT.FrameworkIntegration.DAL;

namespace CalviNor.Shared.DAL
{
    public interface ITimeSeriesDAL : IDALBase<TimeSeries>
    {
        /// <summary>The measured series of the parameter: those no model domain and no simulation scenario produced.</summary>
        IList<TimeSeries> GetMeasuredByParameter(Parameter parameter);
        /// <summary>The series of this parameter, station and type that hold a value between start and end (both included).</summary>
        IList<TimeSeries> GetByParameterMonitoringStationAndDate(Parameter parameter, MonitoringStation station, TimeSeries.TimeSeriesTypes type, DateTime start, DateTime end);
    }

    public class TimeSeriesDAL : DALBase<TimeSeries>, ITimeSeriesDAL
    {
        public TimeSeriesDAL(ISessionScope scope) : base(scope) { }

        public IList<TimeSeries> GetMeasuredByParameter(Parameter parameter)
        {
            // A series counts as measured when its ModelDomainName is null or empty and it has no
            // SimulationScenario; both forms of an empty domain name are accepted.
            return Scope.Session.CreateQuery("from TimeSeries ts where ts.Parameter = :parameter " +
                    "and (ts.ModelDomainName is null or ts.ModelDomainName = :noDomain) and ts.SimulationScenario is null")
                .SetEntity("parameter", parameter).SetString("noDomain", string.Empty).List<TimeSeries>();
        }

        public IList<TimeSeries> GetByParameterMonitoringStationAndDate(Parameter parameter, MonitoringStation station, TimeSeries.TimeSeriesTypes type, DateTime start, DateTime end)
        {
            // The exists subquery looks for at least one value with Instant between start and end
            // inclusive. A series whose values all fall outside the window is left out, and a
            // start later than end matches nothing.
            return Scope.Session.CreateQuery("from TimeSeries ts where ts.Parameter = :parameter and ts.MonitoringStation = :station " +
                    "and ts.TimeSeriesType = :type and exists " +
                    "(from TimeSeriesValue v where v.TimeSeries = ts and v.Instant >= :start and v.Instant <= :end)")
                .SetEntity("parameter", parameter).SetEntity("station", station).SetParameter("type", type)
                .SetDateTime("start", start).SetDateTime("end", end).List<TimeSeries>();
        }
    }
}
