/*
 * Gives web callers lists of monitoring stations and lets them save a station. Each method opens
 * its own session scope with NewISessionScope(false) and builds a SharedDAL over it for queries.
 * The scope ends before the method returns, so results come back after their session has closed.
 */
#region using

using System.Collections.Generic;
using CalviNor.Shared.DAL;
using CalviNor.Shared.Domain;
using PT.FrameworkIntegration.DAL;

#endregion

namespace CalviNor.Shared.Business.Views
{
    public class MSViewForWeb
    {
        public IList<MonitoringStation> GetAll()
        {
            IList<MonitoringStation> listMS;
            using (ISessionScope session = BDManagerBaseClass.Instance.NewISessionScope(false))
            {
                var sharedDAL = new SharedDAL(session);
                listMS = sharedDAL.MonitoringStation.GetSortByName();
            }

            return listMS;
        }

        /// <summary>
        /// Resolves the parameter by ID in the same session, then fetches the stations that have
        /// time series for it, sorted by name.
        /// </summary>
        public IList<MonitoringStation> GetByParameter(long parameterID)
        {
            IList<MonitoringStation> listMS;
            using (ISessionScope session = BDManagerBaseClass.Instance.NewISessionScope(false))
            {
                var sharedDAL = new SharedDAL(session);
                listMS = sharedDAL.MonitoringStation.GetByTimeSeriesParameterSortByName(
                    sharedDAL.Parameter.GetByID(parameterID));
            }

            return listMS;
        }

        /// <summary>
        /// Passes ms to the session's SaveOrUpdate inside a scope of its own.
        /// </summary>
        public void UpdateMonitoringStation(MonitoringStation ms)
        {
            using (ISessionScope session = BDManagerBaseClass.Instance.NewISessionScope(false))
            {
                var sharedDAL = new SharedDAL(session);
                session.SaveOrUpdate(ms);
            }
        }

        /// <summary>
        /// Same lookup as GetByParameter, but selects stations through moving time series of the
        /// parameter instead of ordinary time series.
        /// </summary>
        public IList<MonitoringStation> GetByParameterForMovingTimeSeries(long parameterID)
        {
            IList<MonitoringStation> listMS;
            using (ISessionScope session = BDManagerBaseClass.Instance.NewISessionScope(false))
            {
                var sharedDAL = new SharedDAL(session);
                listMS = sharedDAL.MonitoringStation.GetByMovingTimeSeriesParameter(
                    sharedDAL.Parameter.GetByID(parameterID));
            }

            return listMS;
        }
    }
}
