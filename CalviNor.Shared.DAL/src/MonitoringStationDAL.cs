/*
 * Queries monitoring stations through the NHibernate session of the scope the DAL is built on.
 * Criteria queries handle name and type; HQL subqueries find the stations linked to a parameter
 * through their time series or moving time series. Every list comes back sorted by station name.
 */
using System.Collections.Generic;
using CalviNor.Shared.Domain;
using NHibernate.Criterion;
using PT.FrameworkIntegration.DAL;
using MonitoringStationTypes = CalviNor.Shared.Domain.MonitoringStation.MonitoringStationTypes;

namespace CalviNor.Shared.DAL
{
    /// <summary>
    /// SharedDAL exposes this contract as MonitoringStation, alongside the generic operations of
    /// IDALBase.
    /// </summary>
    public interface IMonitoringStationDAL : IDALBase<MonitoringStation>
    {
        IList<MonitoringStation> GetSortByName();
        IList<MonitoringStation> GetByType(MonitoringStationTypes type);
        /// <summary>The station of this name and type (name and type are unique together); null if none.</summary>
        MonitoringStation GetByNameAndType(string name, MonitoringStationTypes type);
        /// <summary>The stations holding a time series of the parameter, sorted by name.</summary>
        IList<MonitoringStation> GetByTimeSeriesParameterSortByName(Parameter parameter);
        /// <summary>The stations holding a moving time series (profile) of the parameter, sorted by name.</summary>
        IList<MonitoringStation> GetByMovingTimeSeriesParameter(Parameter parameter);
    }

    public class MonitoringStationDAL : DALBase<MonitoringStation>, IMonitoringStationDAL
    {
        public MonitoringStationDAL(ISessionScope scope) : base(scope) { }

        public IList<MonitoringStation> GetSortByName()
        {
            return Scope.Session.CreateCriteria(typeof(MonitoringStation)).AddOrder(Order.Asc("Name")).List<MonitoringStation>();
        }

        public IList<MonitoringStation> GetByType(MonitoringStationTypes type)
        {
            // Returns the stations of one type ordered by Name, or an empty list when there are
            // none.
            return Scope.Session.CreateCriteria(typeof(MonitoringStation)).Add(Restrictions.Eq("StationType", type))
                .AddOrder(Order.Asc("Name")).List<MonitoringStation>();
        }

        public MonitoringStation GetByNameAndType(string name, MonitoringStationTypes type)
        {
            // UniqueResult throws if more than one station matches, so this relies on name and
            // type being unique together; no match gives null.
            return Scope.Session.CreateCriteria(typeof(MonitoringStation)).Add(Restrictions.Eq("Name", name))
                .Add(Restrictions.Eq("StationType", type)).UniqueResult<MonitoringStation>();
        }

        public IList<MonitoringStation> GetByTimeSeriesParameterSortByName(Parameter parameter)
        {
            // A null parameter returns an empty list without querying the database.
            if (parameter == null)
                return new List<MonitoringStation>();
            // The subquery collects station IDs, so a station holding several series of the
            // parameter still appears only once.
            return Scope.Session.CreateQuery("from MonitoringStation ms where ms.ID in " +
                    "(select ts.MonitoringStation.ID from TimeSeries ts where ts.Parameter = :parameter) order by ms.Name")
                .SetEntity("parameter", parameter).List<MonitoringStation>();
        }

        public IList<MonitoringStation> GetByMovingTimeSeriesParameter(Parameter parameter)
        {
            // Same shape as the time-series query above, but over MovingTimeSeries, and likewise
            // returns each station only once.
            return Scope.Session.CreateQuery("from MonitoringStation ms where ms.ID in " +
                    "(select mts.MonitoringStation.ID from MovingTimeSeries mts where mts.Parameter = :parameter) order by ms.Name")
                .SetEntity("parameter", parameter).List<MonitoringStation>();
        }
    }
}
