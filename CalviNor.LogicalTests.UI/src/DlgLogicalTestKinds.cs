/*
 * Edit dialogs for each kind of logical test, each one a subclass of DlgLogicalTestAddOrEdit. Each
 * constructor casts the test it is given to its own kind, builds inputs with the ComboBox and
 * Number helpers preset to the test's current values, and lays them out with AddRow. Apply writes
 * the inputs back onto that same test object. It returns a message when a required choice is
 * missing, leaving the test unchanged, or null once the test has been updated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CalviNor.LogicalTests.DAL;
using CalviNor.LogicalTests.Domain;
using CalviNor.Shared.DAL;
using CalviNor.Shared.Domain;
using ComponentFactory.Krypton.Toolkit;
using PT.FrameworkIntegration.DAL;

namespace CalviNor.LogicalTests.UI
{
    /// <summary>A time series, the relation and the threshold its latest value is held against.</summary>
    public class DlgLogicalTimeSeriesTestAddOrEdit : DlgLogicalTestAddOrEdit
    {
        private readonly KryptonComboBox timeSeries, relation;
        private readonly NumericUpDown threshold;

        public DlgLogicalTimeSeriesTestAddOrEdit(ISessionScope scope, LogicalTest test)
            : base(scope, test, "Time series test")
        {
            // The test must be a LogicalTimeSeriesTest; any other kind makes this cast throw.
            LogicalTimeSeriesTest t = (LogicalTimeSeriesTest)test;
            // The choices are all the time series read through a SharedDAL on the dialog's session
            // scope.
            timeSeries = ComboBox(new SharedDAL(scope).TimeSeries.GetAll().ToList(), t.TimeSeries);
            relation = ComboBox(Enum.GetValues(typeof(LogicalTimeSeriesTest.RelationTypes)), t.RelationType);
            threshold = Number(t.Threshold);
            AddRow("Time series", timeSeries);
            AddRow("Alarm when", relation);
            AddRow("Threshold", threshold);
        }

        protected override string Apply()
        {
            // Nothing on the test changes until a time series is chosen.
            if (timeSeries.SelectedItem == null)
                return "Choose a time series.";
            LogicalTimeSeriesTest t = (LogicalTimeSeriesTest)test;
            t.TimeSeries = (TimeSeries)timeSeries.SelectedItem;
            t.RelationType = (LogicalTimeSeriesTest.RelationTypes)relation.SelectedItem;
            t.Threshold = (double)threshold.Value;
            return null;
        }
    }

    /// <summary>Two other tests and the operator joining their alarms.</summary>
    public class DlgLogicalCombinationAddOrEdit : DlgLogicalTestAddOrEdit
    {
        private readonly KryptonComboBox test1, test2, logicalOperator;

        public DlgLogicalCombinationAddOrEdit(ISessionScope scope, LogicalTest test)
            : base(scope, test, "Logical combination")
        {
            LogicalCombination c = (LogicalCombination)test;
            // Offers every other test, sorted by name. The test being edited is left out so it
            // cannot be combined with itself.
            IList<LogicalTest> others = new LogicalTestDAL(scope).GetAll().Where(x => x != test).OrderBy(x => x.Name).ToList();
            test1 = ComboBox(others, c.LogicalTest1);
            // The second box gets its own copy of the list rather than the same list object as the
            // first.
            test2 = ComboBox(others.ToList(), c.LogicalTest2);
            logicalOperator = ComboBox(Enum.GetValues(typeof(LogicalCombination.LogicalOperators)), c.LogicalOperator);
            AddRow("First test", test1);
            AddRow("Operator", logicalOperator);
            AddRow("Second test", test2);
        }

        protected override string Apply()
        {
            // Both tests must be chosen before anything on the combination changes.
            if (test1.SelectedItem == null || test2.SelectedItem == null)
                return "Choose the two tests.";
            LogicalCombination c = (LogicalCombination)test;
            c.LogicalTest1 = (LogicalTest)test1.SelectedItem;
            c.LogicalTest2 = (LogicalTest)test2.SelectedItem;
            c.LogicalOperator = (LogicalCombination.LogicalOperators)logicalOperator.SelectedItem;
            return null;
        }
    }

    /// <summary>The daily period and whether the alarm is inside or outside it.</summary>
    public class DlgLogicalTimeOfDayAddOrEdit : DlgLogicalTestAddOrEdit
    {
        private readonly DateTimePicker start, end;
        private readonly KryptonCheckBox inside;

        public DlgLogicalTimeOfDayAddOrEdit(ISessionScope scope, LogicalTest test)
            : base(scope, test, "Time of day test")
        {
            TimeOfDayTest t = (TimeOfDayTest)test;
            start = new DateTimePicker { Format = DateTimePickerFormat.Time, ShowUpDown = true, Value = Time(t.StartInstant) };
            end = new DateTimePicker { Format = DateTimePickerFormat.Time, ShowUpDown = true, Value = Time(t.EndInstant) };
            inside = new KryptonCheckBox { Text = "Alarm inside the period", Checked = t.InsidePeriod };
            AddRow("From", start);
            AddRow("To", end);
            AddRow("", inside);
        }

        /// <summary>
        /// Keeps only the time of day of a stored instant and puts it on today's date for the
        /// picker, so an instant at 07:30 on any day shows as 07:30.
        /// </summary>
        private static DateTime Time(DateTime instant)
        {
            return DateTime.Today.Add(instant.TimeOfDay);
        }

        protected override string Apply()
        {
            TimeOfDayTest t = (TimeOfDayTest)test;
            // The picker values carry today's date along with the chosen time.
            t.StartInstant = start.Value;
            t.EndInstant = end.Value;
            t.InsidePeriod = inside.Checked;
            return null;
        }
    }

    /// <summary>The reservoir, the relation and the water level.</summary>
    public class DlgLogicalWaterLevelInReservoirAddOrEdit : DlgLogicalTestAddOrEdit
    {
        private readonly KryptonComboBox reservoir, relation;
        private readonly NumericUpDown level;

        public DlgLogicalWaterLevelInReservoirAddOrEdit(ISessionScope scope, LogicalTest test, IList<string> reservoirNames)
            : base(scope, test, "Water level in reservoir")
        {
            WaterLevelInWaterContainer t = (WaterLevelInWaterContainer)test;
            // The reservoir names come from the caller. Null gives an empty list, and Apply then
            // asks for a reservoir.
            reservoir = ComboBox((reservoirNames ?? new List<string>()).ToList(), t.WaterContainerName);
            relation = ComboBox(Enum.GetValues(typeof(WaterLevelInWaterContainer.RelationTypes)), t.RelationType);
            level = Number(t.WaterLevel);
            AddRow("Reservoir", reservoir);
            AddRow("Alarm when", relation);
            AddRow("Water level", level);
        }

        protected override string Apply()
        {
            if (reservoir.SelectedItem == null)
                return "Choose a reservoir.";
            WaterLevelInWaterContainer t = (WaterLevelInWaterContainer)test;
            // The reservoir is stored by its name, the selected string.
            t.WaterContainerName = (string)reservoir.SelectedItem;
            t.RelationType = (WaterLevelInWaterContainer.RelationTypes)relation.SelectedItem;
            t.WaterLevel = (double)level.Value;
            return null;
        }
    }

    /// <summary>The day (or days) of the week the alarm holds.</summary>
    public class DlgLogicalDayOfWeekAddOrEdit : DlgLogicalTestAddOrEdit
    {
        private readonly KryptonComboBox day;

        public DlgLogicalDayOfWeekAddOrEdit(ISessionScope scope, LogicalTest test)
            : base(scope, test, "Day of week test")
        {
            // Offers every DayOfWeekTypes value, preset to the test's current one.
            day = ComboBox(Enum.GetValues(typeof(DayOfWeekTypes)), ((DayOfWeekTest)test).DayOfWeek);
            AddRow("Alarm on", day);
        }

        protected override string Apply()
        {
            ((DayOfWeekTest)test).DayOfWeek = (DayOfWeekTypes)day.SelectedItem;
            return null;
        }
    }
}
