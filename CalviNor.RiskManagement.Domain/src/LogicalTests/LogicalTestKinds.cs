/*
 * Defines the concrete kinds of LogicalTest. NHibernate attributes map each one as a joined
 * subclass: its own table, keyed by ID, joined to the base LogicalTest table. DynamicUpdate writes
 * only the changed columns. Every kind reports a LogicalTestType tag and builds a FullTestString,
 * a readable one-line form of the condition. LogicalCombination points at two other tests, so
 * tests can form trees of any depth.
 */
using System;
using System.Globalization;
using CalviNor.Shared.Domain;
using NHibernate.Mapping.Attributes;

namespace CalviNor.LogicalTests.Domain
{
    /// <summary>
    /// Alarms when the latest value of the time series at the instant is beyond the threshold
    /// (GreaterThan: at or above it; LessThan: at or below it).
    /// </summary>
    [JoinedSubclass(ExtendsType = typeof(LogicalTest), DynamicUpdate = true)]
    [Key(Column = "ID")]
    public class LogicalTimeSeriesTest : LogicalTest
    {
        /// <summary>
        /// NHibernate's default enum mapping stores the numeric value, so reordering these members
        /// changes the meaning of rows already saved.
        /// </summary>
        public enum RelationTypes
        {
            GreaterThan,
            LessThan
        }

        TimeSeries timeSeries;

        /// <summary>
        /// A nullable foreign key in TIMESERIES_ID. Members are virtual so NHibernate can proxy
        /// them for lazy loading.
        /// </summary>
        [ManyToOne(Column = "TIMESERIES_ID")]
        public virtual TimeSeries TimeSeries
        {
            get { return timeSeries; }
            set { timeSeries = value; }
        }

        double threshold;

        [Property]
        public virtual double Threshold
        {
            get { return threshold; }
            set { threshold = value; }
        }

        RelationTypes relationType;

        [Property]
        public virtual RelationTypes RelationType
        {
            get { return relationType; }
            set { relationType = value; }
        }

        public override LogicalTestTypes LogicalTestType
        {
            get { return LogicalTestTypes.LogicalTimeSeriesTest; }
        }

        public override String FullTestString
        {
            get
            {
                // A null series shows as "?". Invariant culture always writes a decimal point:
                // series "Flow", GreaterThan and 2.5 give "Flow >= 2.5".
                return (TimeSeries == null ? "?" : TimeSeries.Name) + (RelationType == RelationTypes.GreaterThan ? " >= " : " <= ")
                    + Threshold.ToString(CultureInfo.InvariantCulture);
            }
        }
    }

    /// <summary>
    /// Two tests joined by And or Or over their alarms.
    /// </summary>
    [JoinedSubclass(ExtendsType = typeof(LogicalTest), DynamicUpdate = true)]
    [Key(Column = "ID")]
    public class LogicalCombination : LogicalTest
    {
        public enum LogicalOperators
        {
            And,
            Or
        }

        LogicalTest logicalTest1;

        /// <summary>
        /// Each operand is a foreign key to another LogicalTest row, which may itself be a
        /// combination.
        /// </summary>
        [ManyToOne(Column = "LOGICALTEST1_ID")]
        public virtual LogicalTest LogicalTest1
        {
            get { return logicalTest1; }
            set { logicalTest1 = value; }
        }

        LogicalTest logicalTest2;

        [ManyToOne(Column = "LOGICALTEST2_ID")]
        public virtual LogicalTest LogicalTest2
        {
            get { return logicalTest2; }
            set { logicalTest2 = value; }
        }

        LogicalOperators logicalOperator;

        [Property]
        public virtual LogicalOperators LogicalOperator
        {
            get { return logicalOperator; }
            set { logicalOperator = value; }
        }

        /// <summary>The kind the test list edits with its combination dialog.</summary>
        public override LogicalTestTypes LogicalTestType
        {
            get { return LogicalTestTypes.LogicalCombination2; }
        }

        public override String FullTestString
        {
            // Uses each operand's string form, not its FullTestString. A null operand adds nothing
            // to the concatenation, giving "() And (...)". The enum prints as its member name,
            // "And" or "Or".
            get { return "(" + LogicalTest1 + ") " + LogicalOperator + " (" + LogicalTest2 + ")"; }
        }
    }

    /// <summary>
    /// Alarms when the water level of a reservoir is beyond WaterLevel (the boundary included).
    /// </summary>
    [JoinedSubclass(ExtendsType = typeof(LogicalTest), DynamicUpdate = true)]
    [Key(Column = "ID")]
    public class WaterLevelInWaterContainer : LogicalTest
    {
        /// <summary>
        /// A separate enum from the one in LogicalTimeSeriesTest, with the same member order.
        /// </summary>
        public enum RelationTypes
        {
            GreaterThan,
            LessThan
        }

        String waterContainerName;

        /// <summary>
        /// The reservoir is held by name only, not by reference to another entity.
        /// </summary>
        [Property]
        public virtual String WaterContainerName
        {
            get { return waterContainerName; }
            set { waterContainerName = value; }
        }

        double waterLevel;

        [Property]
        public virtual double WaterLevel
        {
            get { return waterLevel; }
            set { waterLevel = value; }
        }

        RelationTypes relationType;

        [Property]
        public virtual RelationTypes RelationType
        {
            get { return relationType; }
            set { relationType = value; }
        }

        public override LogicalTestTypes LogicalTestType
        {
            get { return LogicalTestTypes.WaterLevelInWaterContainer; }
        }

        public override String FullTestString
        {
            // For a reservoir named "R1", GreaterThan and 120.5, this gives "Level at R1 >=
            // 120.5", with the decimal point fixed by invariant culture.
            get { return "Level at " + WaterContainerName + (RelationType == RelationTypes.GreaterThan ? " >= " : " <= ") + WaterLevel.ToString(CultureInfo.InvariantCulture); }
        }
    }

    /// <summary>
    /// Alarms inside (or, without InsidePeriod, outside) the daily period from StartInstant to
    /// EndInstant; only the times of day count.
    /// </summary>
    [JoinedSubclass(ExtendsType = typeof(LogicalTest), DynamicUpdate = true)]
    [Key(Column = "ID")]
    public class TimeOfDayTest : LogicalTest
    {
        /// <summary>
        /// A full DateTime is stored, but FullTestString shows only its hour and minute.
        /// </summary>
        DateTime startInstant;

        [Property]
        public virtual DateTime StartInstant
        {
            get { return startInstant; }
            set { startInstant = value; }
        }

        DateTime endInstant;

        [Property]
        public virtual DateTime EndInstant
        {
            get { return endInstant; }
            set { endInstant = value; }
        }

        /// <summary>
        /// Starts at true, so a new test alarms inside the period unless changed.
        /// </summary>
        bool insidePeriod = true;

        [Property]
        public virtual bool InsidePeriod
        {
            get { return insidePeriod; }
            set { insidePeriod = value; }
        }

        public override LogicalTestTypes LogicalTestType
        {
            get { return LogicalTestTypes.TimeOfDay; }
        }

        public override String FullTestString
        {
            // "HH:mm" is a 24-hour clock. A night window gives "Inside 22:00-06:00", or "Outside
            // 22:00-06:00" when InsidePeriod is false.
            get { return (InsidePeriod ? "Inside " : "Outside ") + StartInstant.ToString("HH:mm") + "-" + EndInstant.ToString("HH:mm"); }
        }
    }

    /// <summary>
    /// Alarms on the configured day (Sunday, Saturday, or Monday to Friday).
    /// </summary>
    [JoinedSubclass(ExtendsType = typeof(LogicalTest), DynamicUpdate = true)]
    [Key(Column = "ID")]
    public class DayOfWeekTest : LogicalTest
    {
        DayOfWeekTypes dayOfWeek;

        [Property]
        public virtual DayOfWeekTypes DayOfWeek
        {
            get { return dayOfWeek; }
            set { dayOfWeek = value; }
        }

        public override LogicalTestTypes LogicalTestType
        {
            get { return LogicalTestTypes.DayOfWeek; }
        }

        public override String FullTestString
        {
            // Prints the enum member name after "Day is ".
            get { return "Day is " + DayOfWeek; }
        }
    }

    /// <summary>
    /// A test over the items inside an area; the handler has no evaluation for it yet.
    /// </summary>
    [JoinedSubclass(ExtendsType = typeof(LogicalTest), DynamicUpdate = true)]
    [Key(Column = "ID")]
    public class LogicalItemsInAreaTest : LogicalTest
    {
        public override LogicalTestTypes LogicalTestType
        {
            get { return LogicalTestTypes.LogicalItemsInArea; }
        }

        public override String FullTestString
        {
            // It has no parameters of its own, so the inherited Name stands as its expression.
            get { return Name; }
        }
    }
}
