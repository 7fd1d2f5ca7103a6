/*
 * Data access for vehicles, vessels, position reports and voyages, each class built on DALBase
 * over a shared ISessionScope. Two classes add their own queries through the scope's NHibernate
 * session. One looks up a vessel by its UniqueIdentification. The other reads the position reports
 * in a time window and loads their vehicles in the same query.
 */
using System;
using System.Collections.Generic;
using CalviNor.VehicleTracking.Domain;
using NHibernate.Criterion;
using PT.FrameworkIntegration.DAL;

namespace CalviNor.VehicleTracking.DAL
{
    public interface IVehicleDAL : IDALBase<Vehicle>
    {
    }

    public class VehicleDAL : DALBase<Vehicle>, IVehicleDAL
    {
        public VehicleDAL(ISessionScope scope) : base(scope)
        {
        }
    }

    public interface IVesselDAL : IDALBase<Vessel>
    {
        Vessel GetVesselByMMSI(string mmsi);
    }

    public class VesselDAL : DALBase<Vessel>, IVesselDAL
    {
        public VesselDAL(ISessionScope scope) : base(scope)
        {
        }

        /// <summary>The vessel with this MMSI, or null.</summary>
        public Vessel GetVesselByMMSI(string mmsi)
        {
            // The MMSI is matched against UniqueIdentification. SetMaxResults(1) caps the query at
            // one row, so UniqueResult gets at most one vessel even if several share the value,
            // and null when none match.
            return Scope.Session.CreateCriteria(typeof(Vessel))
                .Add(Restrictions.Eq("UniqueIdentification", mmsi))
                .SetMaxResults(1)
                .UniqueResult<Vessel>();
        }
    }

    public interface IVehiclePositionDAL : IDALBase<VehiclePosition>
    {
        IList<VehiclePosition> GetByTimeWindow(DateTime dateTimeBegin, DateTime dateTimeEnd);
    }

    public class VehiclePositionDAL : DALBase<VehiclePosition>, IVehiclePositionDAL
    {
        public VehiclePositionDAL(ISessionScope scope) : base(scope)
        {
        }

        /// <summary>The reports stamped between the two instants (both included), with their vehicles.</summary>
        public IList<VehiclePosition> GetByTimeWindow(DateTime dateTimeBegin, DateTime dateTimeEnd)
        {
            // Between includes both bounds. The join fetch loads each report's Vehicle in the same
            // select, so reading it afterwards costs no query per row.
            return Scope.Session.CreateCriteria(typeof(VehiclePosition))
                .Add(Restrictions.Between("UpdateDateTime", dateTimeBegin, dateTimeEnd))
                .SetFetchMode("Vehicle", NHibernate.FetchMode.Join)
                .List<VehiclePosition>();
        }
    }

    public interface IVehicleVoyageDAL : IDALBase<VehicleVoyage>
    {
    }

    public class VehicleVoyageDAL : DALBase<VehicleVoyage>, IVehicleVoyageDAL
    {
        public VehicleVoyageDAL(ISessionScope scope) : base(scope)
        {
        }
    }
}
