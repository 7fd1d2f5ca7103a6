/*
 * Queries moving time series (profiles) and their values through the scope's NHibernate session.
 * It finds which parameters have any moving series, which series of a station and parameter belong
 * to a given instant, and a series' values in time order.
 */
using System;
using System.Collections.Generic;
using CalviNor.Shared.Domain;
using PT.FrameworkIntegration.DAL;

namespace CalviNor.Shared.DAL
{
    public interface IMovingTimeSeriesDAL : IDALBase<MovingTimeSeries>
    {
        /// <summary>The parameters that some moving time series holds, sorted by display name.</summary>
        IList<Parameter> GetParameters();
        /// <summary>The moving series of this parameter and station dated at the instant or holding a value at it.</summary>
        IList<MovingTimeSeries> GetByParameterMonitoringStationAndDate(Parameter parameter, MonitoringStation station, DateTime date);
    }

    public class MovingTimeSeriesDAL : DALBase<MovingTimeSeries>, IMovingTimeSeriesDAL
    {
        public MovingTimeSeriesDAL(ISessionScope scope) : base(scope) { }

        public IList<Parameter> GetParameters()
        {
            // The subquery keeps each parameter only once, however many moving series hold it.
            return Scope.Session.CreateQuery("from Parameter p where p.ID in " +
                    "(select mts.Parameter.ID from MovingTimeSeries mts) order by p.DisplayName").List<Parameter>();
        }

        public IList<MovingTimeSeries> GetByParameterMonitoringStationAndDate(Parameter parameter, MonitoringStation station, DateTime date)
        {
            // A series matches either by its own Date or by having a value stamped at the instant.
            // Both tests are exact equality, so an instant one second off matches nothing.
            return Scope.Session.CreateQuery("from MovingTimeSeries mts where mts.Parameter = :parameter and mts.MonitoringStation = :station " +
                    "and (mts.Date = :date or exists (from MovingTimeSeriesValue v where v.MovingTimeSeries = mts and v.DateTime = :date))")
                .SetEntity("parameter", parameter).SetEntity("station", station).SetDateTime("date", date).List<MovingTimeSeries>();
        }
    }

    /// <summary>
    /// SharedDAL exposes this contract as MovingTimeSeriesValue.
    /// </summary>
    public interface IMovingTimeSeriesValueDAL : IDALBase<MovingTimeSeriesValue>
    {
        /// <summary>The values of the moving series in time order.</summary>
        IList<MovingTimeSeriesValue> GetByMovingTimeSeries(MovingTimeSeries movingTimeSeries);
    }

    public class MovingTimeSeriesValueDAL : DALBase<MovingTimeSeriesValue>, IMovingTimeSeriesValueDAL
    {
        public MovingTimeSeriesValueDAL(ISessionScope scope) : base(scope) { }

        public IList<MovingTimeSeriesValue> GetByMovingTimeSeries(MovingTimeSeries movingTimeSeries)
        {
            // Ordered by DateTime ascending; a series with no values gives an empty list.
            return Scope.Session.CreateQuery("from MovingTimeSeriesValue v where v.MovingTimeSeries = :series order by v.DateTime")
                .SetEntity("series", movingTimeSeries).List<MovingTimeSeriesValue>();
        }
    }
}
