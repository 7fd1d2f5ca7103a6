/*
 * Returns the moving time series of one station that belong to one parameter.
 */
#region using

using System.Collections.Generic;
using System.Linq;
using CalviNor.Shared.DAL;
using CalviNor.Shared.Domain;
using PT.FrameworkIntegration.DAL;

#endregion

namespace CalviNor.Shared.Business.Views
{
    public class MovingTimeSeriesWeb
    {
        public IList<MovingTimeSeries> GetByParameterAndStation(long parameterID, long monitoringStationID)
        {
            // A zero ID for either input returns null without opening a session, and finding no
            // match also returns null.
            if (parameterID == 0 || monitoringStationID == 0) return null;

            IList<MovingTimeSeries> listMT;
            using (ISessionScope session = BDManagerBaseClass.Instance.NewISessionScope(false))
            {
                var sharedDAL = new SharedDAL(session);
                var parameter = sharedDAL.Parameter.GetByID(parameterID);

                var ms = sharedDAL.MonitoringStation.GetByID(monitoringStationID);
                // Filters the station's own collection by parameter ID while the session is still
                // open.
                listMT = ms.MovingTimeSeries.Where(m => m.Parameter.ID == parameter.ID).ToList();

                if (listMT.Count == 0) return null;
            }
            return listMT;
        }
    }
}
