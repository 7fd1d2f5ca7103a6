/*
 * Serves HDFDataSet records read through an OperationalDAL built on the controller's scope. The
 * endpoints return all datasets, one by id, those of a parameter, those of a model domain, those
 * of a model domain and parameter with one dataset per instant, and the first and last instant of
 * that pairing. The private TimeComparer treats datasets as equal when their DataSetInstant values
 * match, and Distinct uses it to drop repeated instants.
 */
using CalviNor.Shared.DAL;
using CalviNor.Shared.Domain;
using MOHID.Operational.DAL;
using MOHID.Operational.Domain;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using PT.FrameworkIntegration.DAL;
namespace CalviNor.Server.Controllers
{
    public class HDFDataSetController : BaseApiController
    {
        public HDFDataSetController() : base() { }
        public HDFDataSetController(ISessionScope scope) : base(scope) { }
        
        public IQueryable<HDFDataSet> Get()
        {
           IOperationalDAL operationalDAL = new OperationalDAL(scope);
           
                
                
            return operationalDAL.HDFDataset.GetAllQueryable();
        }

        [AcceptVerbs("GET")]
        public HDFDataSet Get(int id)
        {

            IOperationalDAL operationalDAL = new OperationalDAL(scope);

            return operationalDAL.HDFDataset.GetByID((long)id);
        }

        [AcceptVerbs("GET")]
        public IQueryable<HDFDataSet> ByParameter(int id)
        {
            IOperationalDAL operationalDAL = new OperationalDAL(scope);
            
            // The int route id is compared with the dataset's Parameter.ID, so only datasets of
            // that parameter remain in the returned query.
            return operationalDAL.HDFDataset.GetAllQueryable().Where(ds => ds.Parameter.ID == id);
        }

        [AcceptVerbs("GET")]
        public IQueryable<HDFDataSet> ByModelDomain(long id)
        {
            IOperationalDAL operationalDAL = new OperationalDAL(scope);
            ModelDomain modelDomain = operationalDAL.ModelDomain.GetByID(id);
            return operationalDAL.HDFDataset.GetByModelDomain(modelDomain).AsQueryable();

        }

        [AcceptVerbs("GET")]
        [Queryable]
        public IQueryable<HDFDataSet> GetByModelDomainAndParameter(long modelDomainId, int parameterId)
        {
            
            IOperationalDAL operationalDAL = new OperationalDAL(scope);
           

            ModelDomain modelDomain = operationalDAL.ModelDomain.GetByID(modelDomainId);
            // Distinct with TimeComparer keeps one dataset for each DataSetInstant. For example,
            // matches at instants 00:00, 00:00 and 01:00 give two items.
            return operationalDAL.HDFDataset.GetByModelDomain(modelDomain).Where(ds => ds.Parameter.ID == parameterId).Distinct(new TimeComparer()).AsQueryable();
        

        }

        /// <summary>
        ///  Returns the start and end instant of a model domain and a parameter.
        /// </summary>
        /// <param name="domainId"></param>
        /// <param name="parameterId"></param>
        /// <returns></returns>
        [AcceptVerbs("GET")]
        public DateTime[] GetTimeWindowByDomainAndParameter(long modelDomainId, int parameterId)
        {
            // Both slots start as default(DateTime). They stay that way when no dataset matches
            // the domain and parameter, so the caller then gets two default instants rather than
            // an error.
            DateTime[] timeWindow = new DateTime[2];
            IOperationalDAL operationalDAL = new OperationalDAL(scope);


            ModelDomain modelDomain = operationalDAL.ModelDomain.GetByID(modelDomainId);
            // Ordering by DataSetInstant makes the first element the earliest instant.
            // FirstOrDefault yields null when nothing matches, and the check below covers that
            // case.
            HDFDataSet initialDataSet = operationalDAL.HDFDataset.GetByModelDomain(modelDomain).Where(ds => ds.Parameter.ID == parameterId).OrderBy(x => x.DataSetInstant).FirstOrDefault();
            if (initialDataSet != null)
            {
                // The same filter and order run again, and the last element is the latest instant.
                // With a single match, both slots get the same instant.
                HDFDataSet lastDataSet = operationalDAL.HDFDataset.GetByModelDomain(modelDomain).Where(ds => ds.Parameter.ID == parameterId).OrderBy(x => x.DataSetInstant).LastOrDefault();
                
                timeWindow[0] = initialDataSet.DataSetInstant;
                timeWindow[1] = lastDataSet.DataSetInstant;

            }
                return timeWindow;
        }

        private class TimeComparer : IEqualityComparer<HDFDataSet>
        {

            public bool Equals(HDFDataSet x, HDFDataSet y)
            {
                // Equality looks only at DataSetInstant, and GetHashCode hashes the same field,
                // which keeps the two consistent as Distinct requires.
                return x.DataSetInstant == y.DataSetInstant;
            }

            public int GetHashCode(HDFDataSet obj)
            {
                return obj.DataSetInstant.GetHashCode();
            }
        }

    }
}
