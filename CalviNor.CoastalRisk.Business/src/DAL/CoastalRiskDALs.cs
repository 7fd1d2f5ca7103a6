using System;
using System.Collections.Generic;
using CalviNor.CoastalRisk.Domain;
using NHibernate.Criterion;
using PT.FrameworkIntegration.DAL;

namespace CalviNor.CoastalRisk.DAL
{
    public interface IGeoLocationDAL : IDALBase<GeoLocation>
    {
        IList<GeoLocation> GetAllActiveGeoLocation();
    }

    public class GeoLocationDAL : DALBase<GeoLocation>, IGeoLocationDAL
    {
        public GeoLocationDAL(ISessionScope scope) : base(scope)
        {
        }

        public IList<GeoLocation> GetAllActiveGeoLocation()
        {
            return Scope.Session.CreateCriteria(typeof(GeoLocation))
                .Add(Restrictions.Eq("Active", true))
                .List<GeoLocation>();
        }
    }

    public interface IGeoLocationIndexesDAL : IDALBase<GeoLocationIndexes>
    {
        IList<GeoLocationIndexes> GetAllActiveGeoLocation();
    }

    public class GeoLocationIndexesDAL : DALBase<GeoLocationIndexes>, IGeoLocationIndexesDAL
    {
        public GeoLocationIndexesDAL(ISessionScope scope) : base(scope)
        {
        }

        /// <summary>The current index of each active location (one per location), with its location.</summary>
        public IList<GeoLocationIndexes> GetAllActiveGeoLocation()
        {
            return Scope.Session.CreateQuery("select g.CurrentGeoLocationIndex from CoastalRiskGeoLocation g where g.Active = :active")
                .SetBoolean("active", true)
                .List<GeoLocationIndexes>();
        }
    }

    public interface IGeoLocationRiskDAL : IDALBase<GeoLocationRisk>
    {
        IList<GeoLocationRisk> GetByTimeWindow(DateTime dateTimeBegin, DateTime dateTimeEnd);
    }

    public class GeoLocationRiskDAL : DALBase<GeoLocationRisk>, IGeoLocationRiskDAL
    {
        public GeoLocationRiskDAL(ISessionScope scope) : base(scope)
        {
        }

        /// <summary>The risks stamped between the two instants (both included), with their locations.</summary>
        public IList<GeoLocationRisk> GetByTimeWindow(DateTime dateTimeBegin, DateTime dateTimeEnd)
        {
            return Scope.Session.CreateCriteria(typeof(GeoLocationRisk))
                .Add(Restrictions.Between("DateTime", dateTimeBegin, dateTimeEnd))
                .List<GeoLocationRisk>();
        }
    }

    public interface IVesselRiskDAL : IDALBase<VesselRisk>
    {
        IList<VesselRisk> GetByDateTime(DateTime dateTimeOfRisk);
        IList<VesselRisk> GetByTimeWindow(DateTime dateTimeBegin, DateTime dateTimeEnd);
        IList<VesselRisk> GetAllVesselRisks(DateTime startDate, DateTime endDate);
        IList<VesselRisk> GetVesselRisksByVehiclePosition(long vehiclePositionIdMin, long vehiclePositionIdMax);
    }

    /// <summary>Each risk comes with its position and the position's vehicle (both mapped eager).</summary>
    public class VesselRiskDAL : DALBase<VesselRisk>, IVesselRiskDAL
    {
        public VesselRiskDAL(ISessionScope scope) : base(scope)
        {
        }

        /// <summary>The risk of this id, or null (found by its entity name, which DALBase's lookup by class misses).</summary>
        public override VesselRisk GetByID(long id)
        {
            return (VesselRisk)Scope.Session.Get("CoastalRiskVesselRisk", id);
        }

        /// <summary>The risks determined for this instant.</summary>
        public IList<VesselRisk> GetByDateTime(DateTime dateTimeOfRisk)
        {
            return Scope.Session.CreateCriteria(typeof(VesselRisk))
                .Add(Restrictions.Eq("DateTimeOfRisk", dateTimeOfRisk))
                .List<VesselRisk>();
        }

        /// <summary>The risks stamped between the two instants (both included).</summary>
        public IList<VesselRisk> GetByTimeWindow(DateTime dateTimeBegin, DateTime dateTimeEnd)
        {
            return Scope.Session.CreateCriteria(typeof(VesselRisk))
                .Add(Restrictions.Between("DateTimeOfRisk", dateTimeBegin, dateTimeEnd))
                .List<VesselRisk>();
        }

        public IList<VesselRisk> GetAllVesselRisks(DateTime startDate, DateTime endDate)
        {
            return GetByTimeWindow(startDate, endDate);
        }

        /// <summary>The risks of the positions whose ID lies in the range (both included).</summary>
        public IList<VesselRisk> GetVesselRisksByVehiclePosition(long vehiclePositionIdMin, long vehiclePositionIdMax)
        {
            return Scope.Session.CreateCriteria(typeof(VesselRisk))
                .Add(Restrictions.Between("VehiclePosition.ID", vehiclePositionIdMin, vehiclePositionIdMax))
                .List<VesselRisk>();
        }
    }
}
