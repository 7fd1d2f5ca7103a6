/*
 * Gives web callers the measured time series of a parameter and saves edited time series, each
 * call in a session scope of its own.
 */
#region using

using System.Collections.Generic;
using CalviNor.Shared.DAL;
using CalviNor.Shared.Domain;
using PT.FrameworkIntegration.DAL;

#endregion

namespace CalviNor.Shared.Business.Views
{
    public class TimeSeriesValuesByTimeSeriesViewWeb
    {
        public IList<TimeSeries> GetByParameter(long parameterID)
        {
            IList<TimeSeries> listTS;

            using (ISessionScope session = BDManagerBaseClass.Instance.NewISessionScope(false))
            {
                var sharedDAL = new SharedDAL(session);
                // The parameter is loaded in the same session before the measured series for it
                // are queried.
                Parameter parameter = sharedDAL.Parameter.GetByID(parameterID);
                listTS = sharedDAL.TimeSeries.GetMeasuredByParameter(parameter);
            }

            return listTS;
        }

        /// <summary>
        /// Passes timeSeries to SaveOrUpdate within a new scope.
        /// </summary>
        public void UpdateTimeSeries(TimeSeries timeSeries)
        {
            using (ISessionScope session = BDManagerBaseClass.Instance.NewISessionScope(false))
            {
                var sharedDAL = new SharedDAL(session);
                session.SaveOrUpdate(timeSeries);
            }
        }
    }
}
