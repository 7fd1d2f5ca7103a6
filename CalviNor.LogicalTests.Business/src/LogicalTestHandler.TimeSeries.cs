using System;
using CalviNor.Shared.Domain;
using CalviNor.LogicalTests.Domain;
using PT.FrameworkIntegration.DAL;

namespace CalviNor.LogicalTests.Business
{
    public static partial class LogicalTestHandler
    {
        /// <summary>
        /// Compares the latest value of the test's time series at or before the instant with the
        /// threshold: beyond it (the threshold included) is the alarm, False; otherwise True. No
        /// series or no value yet gives Unknown. The value is read in a scope of its own.
        /// </summary>
        public static void PerformTimeSeriesThresholdTest(LogicalTimeSeriesTest logicalTest, DateTime instant)
        {
            logicalTest.CurrentResult = LogicalTest.Results.Unknown;
            if (logicalTest.TimeSeries == null)
                return;

            TimeSeriesValue value;
            using (ISessionScope scope = BDManagerBaseClass.Instance.NewISessionScope())
            {
                value = scope.Session.CreateQuery("from TimeSeriesValue v where v.TimeSeries.ID = :series and v.Instant <= :instant order by v.Instant desc")
                    .SetInt64("series", logicalTest.TimeSeries.ID)
                    .SetDateTime("instant", instant)
                    .SetMaxResults(1)
                    .UniqueResult<TimeSeriesValue>();
            }
            if (value == null)
                return;

            bool alarm = logicalTest.RelationType == LogicalTimeSeriesTest.RelationTypes.GreaterThan
                ? value.Value >= logicalTest.Threshold
                : value.Value <= logicalTest.Threshold;
            logicalTest.CurrentResult = alarm ? LogicalTest.Results.False : LogicalTest.Results.True;
        }
    }
}
