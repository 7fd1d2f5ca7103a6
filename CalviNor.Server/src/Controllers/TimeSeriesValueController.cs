/*
 * Serves time series values through a SharedDAL on the controller's scope. ByTimeSerie returns one
 * value per instant for a single series, and Get(id) returns one value. TimeComparer treats two
 * values as equal when their Instant matches and hashes Instant so that equality and hashing stay
 * consistent.
 */
using CalviNor.Shared.DAL;
using CalviNor.Shared.Domain;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using PT.FrameworkIntegration.DAL;
namespace CalviNor.Server.Controllers 
{
    public class TimeSeriesValueController : BaseApiController
    {
        public TimeSeriesValueController() : base() { }
        public TimeSeriesValueController(ISessionScope scope) : base(scope) { }

        
        [AcceptVerbs("GET")]
        public IQueryable<TimeSeriesValue> ByTimeSerie(long id)
        {
            ISharedDAL sharedDAL = new SharedDAL(scope);
            // ToList runs the filtered query before Distinct, so duplicates are removed in memory.
            // With instants 10:00, 10:00 and 11:00, two values come back.
            IQueryable<TimeSeriesValue> tsvs = sharedDAL.TimeSeriesValue.GetAllQueryable()
                .Where(tsv => tsv.TimeSeries.ID==id).ToList().Distinct(new TimeComparer()).AsQueryable();

            return tsvs;


        }

        // GET api/<controller>/5
        public TimeSeriesValue Get(int id)
        {
            ISharedDAL sharedDAL = new SharedDAL(scope);
            TimeSeriesValue timeSeriesValue = ((IDALBase<TimeSeriesValue>)sharedDAL.TimeSeriesValue).GetByID((long)id);
            return timeSeriesValue;
        }

        private class TimeComparer : IEqualityComparer<TimeSeriesValue>
        {

            public bool Equals(TimeSeriesValue x, TimeSeriesValue y)
            {
                return x.Instant == y.Instant;
            }

            public int GetHashCode(TimeSeriesValue obj)
            {
                return obj.Instant.GetHashCode();
            }
        }

    }
}
