/*
 * Groups the per-entity DALs behind one object, so a caller opens one session scope and reaches
 * every shared-domain query through it, as TimeseriesValuesByParameterView does.
 */
using PT.FrameworkIntegration.DAL;

namespace CalviNor.Shared.DAL
{
    /// <summary>The data access of the shared domain (CalviNor.Shared.Domain): one DAL per entity, all on one session scope.</summary>
    public interface ISharedDAL
    {
        IParameterDAL Parameter { get; }
        IMonitoringStationDAL MonitoringStation { get; }
        ITimeSeriesDAL TimeSeries { get; }
        ITimeSeriesValueDAL TimeSeriesValue { get; }
        IMovingTimeSeriesDAL MovingTimeSeries { get; }
        IMovingTimeSeriesValueDAL MovingTimeSeriesValue { get; }
        IActionServerDAL ActionServer { get; }
        IOnlineDemoFileDAL OnlineDemoFile { get; }
        IUsageReportDAL UsageReport { get; }
    }

    public class SharedDAL : ISharedDAL
    {
        /// <summary>
        /// All nine DALs are created at once on the same scope. Because of this, an entity loaded
        /// through one of them, such as a Parameter, can be passed as a query parameter to another
        /// within the same session.
        /// </summary>
        public SharedDAL(ISessionScope scope)
        {
            Parameter = new ParameterDAL(scope);
            MonitoringStation = new MonitoringStationDAL(scope);
            TimeSeries = new TimeSeriesDAL(scope);
            TimeSeriesValue = new TimeSeriesValueDAL(scope);
            MovingTimeSeries = new MovingTimeSeriesDAL(scope);
            MovingTimeSeriesValue = new MovingTimeSeriesValueDAL(scope);
            ActionServer = new ActionServerDAL(scope);
            OnlineDemoFile = new OnlineDemoFileDAL(scope);
            UsageReport = new UsageReportDAL(scope);
        }

        /// <summary>
        /// These getter-only properties are set only in the constructor, so the set of DALs never
        /// changes.
        /// </summary>
        public IParameterDAL Parameter { get; }
        public IMonitoringStationDAL MonitoringStation { get; }
        public ITimeSeriesDAL TimeSeries { get; }
        public ITimeSeriesValueDAL TimeSeriesValue { get; }
        public IMovingTimeSeriesDAL MovingTimeSeries { get; }
        public IMovingTimeSeriesValueDAL MovingTimeSeriesValue { get; }
        public IActionServerDAL ActionServer { get; }
        public IOnlineDemoFileDAL OnlineDemoFile { get; }
        public IUsageReportDAL UsageReport { get; }
    }
}
