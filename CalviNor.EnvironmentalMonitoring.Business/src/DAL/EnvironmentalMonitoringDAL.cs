/*
 * Defines the environmental-monitoring data access: one DAL per entity, built together on a single
 * session scope so every query shares that scope's session. Most DALs add nothing to DALBase. The
 * field-campaign DAL adds two sorted listings, and the periodic-download DAL adds a query for
 * active downloads. All queries are NHibernate criteria run on Scope.Session.
 */
using System.Collections.Generic;
using CalviNor.EnvironmentalMonitoring.Domain;
using NHibernate.Criterion;
using PT.FrameworkIntegration.DAL;

namespace CalviNor.EnvironmentalMonitoring.DAL
{
    /// <summary>The data access of the environmental monitoring domain: one DAL per entity, all on one session scope.</summary>
    public interface IEnvironmentalMonitoringDAL
    {
        IFieldCampaignDAL FieldCampaign { get; }
        IVisitedPointDAL VisitedPoint { get; }
        ICyvolorParameterDAL CyvolorParameter { get; }
        ICyvolorMonitoringStationDAL CyvolorMonitoringStation { get; }
        IPeriodicCyvolorDownloadDAL PeriodicCyvolorDownload { get; }
        IFlowConverterDAL FlowConverter { get; }
    }

    /// <summary>
    /// The caller owns the scope; this object only hands it to each DAL it creates.
    /// </summary>
    public class EnvironmentalMonitoringDAL : IEnvironmentalMonitoringDAL
    {
        public EnvironmentalMonitoringDAL(ISessionScope scope)
        {
            FieldCampaign = new FieldCampaignDAL(scope);
            VisitedPoint = new VisitedPointDAL(scope);
            CyvolorParameter = new CyvolorParameterDAL(scope);
            CyvolorMonitoringStation = new CyvolorMonitoringStationDAL(scope);
            PeriodicCyvolorDownload = new PeriodicCyvolorDownloadDAL(scope);
            FlowConverter = new FlowConverterDAL(scope);
        }

        /// <summary>
        /// Get-only properties, assigned once in the constructor and fixed afterwards.
        /// </summary>
        public IFieldCampaignDAL FieldCampaign { get; }
        public IVisitedPointDAL VisitedPoint { get; }
        public ICyvolorParameterDAL CyvolorParameter { get; }
        public ICyvolorMonitoringStationDAL CyvolorMonitoringStation { get; }
        public IPeriodicCyvolorDownloadDAL PeriodicCyvolorDownload { get; }
        public IFlowConverterDAL FlowConverter { get; }
    }

    public interface IFieldCampaignDAL : IDALBase<FieldCampaign>
    {
        /// <summary>
        /// All campaigns, sorted ascending by Name.
        /// </summary>
        IList<FieldCampaign> GetSortByName();
        /// <summary>The campaigns in the order of their periods (start, then end).</summary>
        IList<FieldCampaign> GetSortByDateInterval();
    }

    public class FieldCampaignDAL : DALBase<FieldCampaign>, IFieldCampaignDAL
    {
        public FieldCampaignDAL(ISessionScope scope) : base(scope) { }

        public IList<FieldCampaign> GetSortByName()
        {
            // Has no restriction, so every FieldCampaign row is returned.
            return Scope.Session.CreateCriteria(typeof(FieldCampaign)).AddOrder(Order.Asc("Name")).List<FieldCampaign>();
        }

        public IList<FieldCampaign> GetSortByDateInterval()
        {
            // Example: two campaigns that start at the same instant come out in the order of their
            // end times, earlier end first.
            return Scope.Session.CreateCriteria(typeof(FieldCampaign)).AddOrder(Order.Asc("DateTimeCampaignStart"))
                .AddOrder(Order.Asc("DateTimeCampaignEnd")).List<FieldCampaign>();
        }
    }

    /// <summary>
    /// Only the DALBase operations; no queries of its own.
    /// </summary>
    public interface IVisitedPointDAL : IDALBase<VisitedPoint> { }

    public class VisitedPointDAL : DALBase<VisitedPoint>, IVisitedPointDAL
    {
        public VisitedPointDAL(ISessionScope scope) : base(scope) { }
    }

    public interface ICyvolorParameterDAL : IDALBase<CyvolorParameter> { }

    public class CyvolorParameterDAL : DALBase<CyvolorParameter>, ICyvolorParameterDAL
    {
        public CyvolorParameterDAL(ISessionScope scope) : base(scope) { }
    }

    public interface ICyvolorMonitoringStationDAL : IDALBase<CyvolorMonitoringStation> { }

    public class CyvolorMonitoringStationDAL : DALBase<CyvolorMonitoringStation>, ICyvolorMonitoringStationDAL
    {
        public CyvolorMonitoringStationDAL(ISessionScope scope) : base(scope) { }
    }

    public interface IPeriodicCyvolorDownloadDAL : IDALBase<PeriodicCyvolorDownload>
    {
        /// <summary>The downloads the Action Server runs (Active).</summary>
        IList<PeriodicCyvolorDownload> GetActiveDownload();
    }

    public class PeriodicCyvolorDownloadDAL : DALBase<PeriodicCyvolorDownload>, IPeriodicCyvolorDownloadDAL
    {
        public PeriodicCyvolorDownloadDAL(ISessionScope scope) : base(scope) { }

        public IList<PeriodicCyvolorDownload> GetActiveDownload()
        {
            // Sorting by ID gives active downloads a stable order that matches the order in which
            // they were inserted.
            return Scope.Session.CreateCriteria(typeof(PeriodicCyvolorDownload)).Add(Restrictions.Eq("Active", true))
                .AddOrder(Order.Asc("ID")).List<PeriodicCyvolorDownload>();
        }
    }

    public interface IFlowConverterDAL : IDALBase<FlowConverter> { }

    public class FlowConverterDAL : DALBase<FlowConverter>, IFlowConverterDAL
    {
        public FlowConverterDAL(ISessionScope scope) : base(scope) { }
    }
}
