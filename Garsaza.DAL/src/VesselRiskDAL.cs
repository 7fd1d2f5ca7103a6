/*
 * Reads VesselRisk rows by a risk time window, by a range of VehiclePosition identifiers, or all
 * at once. Each query loads VehiclePosition and, in most of them, its Vehicle in the same SQL
 * statement. Three methods use Criteria and one uses HQL, and each removes the root objects the
 * joins can repeat.
 */
using System;
using System.Collections.Generic;
using Garsaza.Domain;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Transform;
using PT.FrameworkIntegration.DAL;
using System.Linq;


namespace Garsaza.DAL
{
	// Optional implementation of a DAL class with additional, data access methods.
    //
	public class VesselRiskDAL: DALBase<VesselRisk>, IVesselRiskDAL
    {
        public VesselRiskDAL(ISessionScope sc): base(sc)
        {
        }

        public IList<VesselRisk> GetByTimeWindow(DateTime dateTimeBegin, DateTime dateTimeEnd)
        {
            // The dotted path "VehiclePosition.Vehicle" carries the fetch one level further, from
            // the position to its vehicle.
            return Scope.Session.CreateCriteria(typeof(VesselRisk))
                .Add(Restrictions.Between("DateTimeOfRisk", dateTimeBegin, dateTimeEnd))
                .SetFetchMode("VehiclePosition", FetchMode.Join)
                .SetFetchMode("VehiclePosition.Vehicle", FetchMode.Join)
                .SetResultTransformer(new DistinctRootEntityResultTransformer())
                .List<VesselRisk>();
        }
		
		public IList<VesselRisk> GetAllVesselRisks()
        {
            // HQL left join fetch keeps risks that have no VehiclePosition or Vehicle, and the
            // query has no filter, so the whole table is read.
            return Scope.Session.CreateQuery(
						                            " from VesselRisk vr\r\n" +
													"                                             left join fetch vr.VehiclePosition vp\r\n" +
													"                                             left join fetch vp.Vehicle "
						                           ).SetResultTransformer(Transformers.DistinctRootEntity).List<VesselRisk>();
        }

		public IList<VesselRisk> GetAllVesselRisks(DateTime startDate, DateTime endDate)
        {
            return Scope.Session.CreateCriteria(typeof(VesselRisk))
                .Add(Restrictions.Between("DateTimeOfRisk",startDate, endDate))
                .SetFetchMode("VehiclePosition", FetchMode.Join)
                .SetResultTransformer(new DistinctRootEntityResultTransformer())
                .List<VesselRisk>();
        }

        public IList<VesselRisk> GetVesselRisksByVehiclePosition(long vehiclePositionIdMin, long vehiclePositionIdMax)
        {
            // Both identifiers are inclusive: min 100 and max 200 match positions 100 through 200,
            // while a min greater than the max matches nothing.
            return Scope.Session.CreateCriteria(typeof(VesselRisk))
                .Add(Restrictions.Between("VehiclePosition.ID", vehiclePositionIdMin, vehiclePositionIdMax))
                .SetFetchMode("VehiclePosition", FetchMode.Join)
                .SetFetchMode("VehiclePosition.Vehicle", FetchMode.Join)
                .SetResultTransformer(new DistinctRootEntityResultTransformer())
                .List<VesselRisk>();
        }
    }
}
