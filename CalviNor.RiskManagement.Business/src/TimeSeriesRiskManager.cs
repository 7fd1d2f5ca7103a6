using System;
using System.Collections.Generic;
using System.Linq;
using CalviNor.LogicalTests.Domain;

namespace CalviNor.RiskManagement.Business
{
    /// <summary>
    /// Risk from the logical tests over measured and modelled time series: an area is at the
    /// highest level whose test gives the alarm (Results.False) on the date.
    /// </summary>
    public class TimeSeriesRiskManager : IRiskProvider
    {
        public PerformLogicalTestDelegate PerformLogicalTests { get; set; }

        /// <summary>
        /// Evaluates each level's test, from the lowest level up, and returns the highest level that
        /// alarms; a test that passes (True) or cannot be told (Unknown) raises nothing, and a level
        /// without a test is skipped. 0 when none alarms.
        /// </summary>
        public int GetRiskLevelAtArea(long areaAtRiskID, DateTime date, IDictionary<int, ILogicalTest> logicalTests)
        {
            int level = 0;
            foreach (KeyValuePair<int, ILogicalTest> levelTest in logicalTests.OrderBy(x => x.Key))
            {
                if (levelTest.Value == null)
                    continue;
                PerformLogicalTests(levelTest.Value, areaAtRiskID, date);
                if (levelTest.Value.CurrentResult == LogicalTest.Results.False)
                    level = levelTest.Key;
            }
            return level;
        }
    }
}
