using System;
using System.Collections.Generic;
using NHibernate.Mapping.Attributes;

namespace CalviNor.LogicalTests.Domain
{
    /// <summary>
    /// A test that LogicalTestHandler evaluates at an instant, leaving its CurrentResult. False
    /// means the alarm condition holds, True that it does not, Unknown that it could not be told.
    /// </summary>
    public interface ILogicalTest
    {
        String Name { get; set; }

        LogicalTest.Results CurrentResult { get; set; }
    }

    /// <summary>
    /// Base of the stored logical tests (one joined subclass per kind). Not lazy, so a reference to
    /// a test loads the real kind (the handler tells kinds apart with "is").
    /// </summary>
    [Class(DynamicUpdate = true, Lazy = false)]
    public abstract class LogicalTest : ILogicalTest
    {
        public enum Results
        {
            Unknown,
            True,
            False
        }

        /// <summary>The kinds of test, as the test list shows and filters them.</summary>
        public enum LogicalTestTypes
        {
            LogicalTimeSeriesTest,
            LogicalCombination,
            WaterLevelInWaterContainer,
            DayOfWeek,
            TimeOfDay,
            LogicalCombination2,
            LogicalItemsInArea
        }

        long id;

        [Id(Name = "ID")]
        [Generator(1, Class = "native")]
        public virtual long ID
        {
            get { return id; }
            set { id = value; }
        }

        String name;

        [Property]
        public virtual String Name
        {
            get { return name; }
            set { name = value; }
        }

        Results currentResult = Results.Unknown;

        /// <summary>The outcome of the last evaluation; not stored.</summary>
        public virtual Results CurrentResult
        {
            get { return currentResult; }
            set { currentResult = value; }
        }

        public abstract LogicalTestTypes LogicalTestType { get; }

        /// <summary>The test written out, e.g. "Level at Dam >= 120".</summary>
        public abstract String FullTestString { get; }

        public override string ToString()
        {
            return Name;
        }
    }

    public static class LogicalTestTypesHelper
    {
        public static IList<LogicalTest.LogicalTestTypes> GetAllValues()
        {
            return (LogicalTest.LogicalTestTypes[])Enum.GetValues(typeof(LogicalTest.LogicalTestTypes));
        }
    }

    public enum DayOfWeekTypes
    {
        Sunday,
        Saturday,
        WeekDays
    }
}
