using System;
using System.Collections.Generic;
using CalviNor.LogicalTests.Domain;

namespace CalviNor.RiskManagement.Business
{
    /// <summary>
    /// Evaluates a logical test at an instant, leaving the outcome in its CurrentResult
    /// (LogicalTestHandler.PerformLogicalTest). parameter1 is what the provider passes on: the area's ID.
    /// </summary>
    public delegate void PerformLogicalTestDelegate(ILogicalTest logicalTest, object parameter1, DateTime instant);

    /// <summary>
    /// A source of risk levels that RiskManagementManager asks for each area.
    /// </summary>
    public interface IRiskProvider
    {
        PerformLogicalTestDelegate PerformLogicalTests { get; set; }

        /// <summary>
        /// The level the area is at on the date, given the test of each level (by level number; a
        /// level may have none); 0 when no level applies.
        /// </summary>
        int GetRiskLevelAtArea(long areaAtRiskID, DateTime date, IDictionary<int, ILogicalTest> logicalTests);
    }
}
