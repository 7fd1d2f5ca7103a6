/*
 * Lists parameters for web callers and saves a parameter, each method using a session scope of its
 * own that ends before it returns.
 */
#region using

using System.Collections.Generic;
using CalviNor.Shared.DAL;
using CalviNor.Shared.Domain;
using PT.FrameworkIntegration.DAL;

#endregion

namespace CalviNor.Shared.Business.Views
{
    public class ParameterViewForWeb
    {
        public IList<Parameter> GetAll()
        {
            IList<Parameter> listParameters;

            using (ISessionScope session = BDManagerBaseClass.Instance.NewISessionScope(false))
            {
                var sharedDAL = new SharedDAL(session);
                listParameters = sharedDAL.Parameter.GetSortByDisplayName();
            }

            return listParameters;
        }

        /// <summary>
        /// Takes the parameter list from the moving time series DAL instead of the parameter DAL.
        /// </summary>
        public IList<Parameter> GetMovingTimeSeriesParameters()
        {
            IList<Parameter> listParameters;

            using (ISessionScope session = BDManagerBaseClass.Instance.NewISessionScope(false))
            {
                var sharedDAL = new SharedDAL(session);
                listParameters = sharedDAL.MovingTimeSeries.GetParameters();
            }

            return listParameters;
        }

        /// <summary>
        /// Passes the given parameter to the session's SaveOrUpdate inside a scope of its own.
        /// </summary>
        public void UpdateMonitoringStation(Parameter parameter)
        {
            using (ISessionScope session = BDManagerBaseClass.Instance.NewISessionScope(false))
            {
                var sharedDAL = new SharedDAL(session);
                session.SaveOrUpdate(parameter);
            }
        }
    }
}
