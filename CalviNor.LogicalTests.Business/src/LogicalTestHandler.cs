/*
 * Evaluates logical tests against an instant and stores each outcome in the test's CurrentResult,
 * where False marks a met condition and True an unmet one. PerformLogicalTest picks the evaluator
 * from the test's runtime type. For a combination it first evaluates both child tests recursively
 * and then merges their stored results. The water level test is called directly with a measured
 * level instead of through the dispatcher.
 */
using System;
using CalviNor.Shared.Domain;
using CalviNor.LogicalTests.Domain;

namespace CalviNor.LogicalTests.Business
{
    public static partial class LogicalTestHandler
    {
        public static void PerformLogicalTest(ILogicalTest LT, object parameter1, DateTime Instant)
        {
            if (LT is LogicalItemsInAreaTest)
            {
            }
            else if (LT is LogicalTimeSeriesTest)
            {
                PerformTimeSeriesThresholdTest((LogicalTimeSeriesTest)LT, Instant);
            }
            else if (LT is TimeOfDayTest)
                PerformTimeOfDayTest((TimeOfDayTest)LT, Instant);
            else if (LT is DayOfWeekTest)
                PerformDayOfWeekTest((DayOfWeekTest)LT, Instant);
            else if (LT is LogicalCombination)
            {
                // Both children are evaluated before they are merged, because
                // PerformLogicalCombinationTest only reads their CurrentResult. Skipping these
                // calls would combine results left over from an earlier instant. Nested
                // combinations recurse to any depth, and parameter1 is only passed down to them.
                var logicalCombination = LT as LogicalCombination;
                PerformLogicalTest(logicalCombination.LogicalTest1, parameter1, Instant);
                PerformLogicalTest(logicalCombination.LogicalTest2, parameter1, Instant);
                PerformLogicalCombinationTest(logicalCombination);
            }
        }

        /// <summary>
        /// Expects both children to have been evaluated already. If either child is Unknown, the
        /// combination is Unknown whatever the operator.
        /// </summary>
        public static void PerformLogicalCombinationTest(LogicalCombination logicalTest)
        {
            // Catch unknowns
            if (logicalTest.LogicalTest1.CurrentResult == LogicalTest.Results.Unknown || logicalTest.LogicalTest2.CurrentResult == LogicalTest.Results.Unknown)
            {
                logicalTest.CurrentResult = LogicalTest.Results.Unknown;
                return;
            }

            // A child result of False counts as an alarm. And needs both children to be in alarm,
            // while any other operator needs only one. The merged alarm is written back as False,
            // so False And True gives True.
            var test1Alarm = (logicalTest.LogicalTest1.CurrentResult == LogicalTest.Results.False ? true : false);
            var test2Alarm = (logicalTest.LogicalTest2.CurrentResult == LogicalTest.Results.False ? true : false);
            var generateAlarm = false;

            if (logicalTest.LogicalOperator == LogicalCombination.LogicalOperators.And)
                generateAlarm = (test1Alarm && test2Alarm ? true : false);
            else
                generateAlarm = (test1Alarm || test2Alarm ? true : false);

            logicalTest.CurrentResult = (generateAlarm ? LogicalTest.Results.False : LogicalTest.Results.True);
        }


        #region WaterLevelInWaterContainer Test
        public static void PerformWaterLevelInWaterContainerTest(WaterLevelInWaterContainer logicalTest, double currentLevel)
        {
            // Each comparison includes equality. With GreaterThan and WaterLevel 5, a current
            // level of 5 gives False, and 4.9 gives True.
            switch (logicalTest.RelationType)
            {
                case WaterLevelInWaterContainer.RelationTypes.GreaterThan:
                    {
                        if (currentLevel >= logicalTest.WaterLevel)
                            logicalTest.CurrentResult = LogicalTest.Results.False;
                        else
                            logicalTest.CurrentResult = LogicalTest.Results.True;
                    }
                    break;

                case WaterLevelInWaterContainer.RelationTypes.LessThan:
                    {
                        if (currentLevel <= logicalTest.WaterLevel)
                            logicalTest.CurrentResult = LogicalTest.Results.False;
                        else
                            logicalTest.CurrentResult = LogicalTest.Results.True;
                    }
                    break;

                default:
                    // Any relation type other than the two handled here throws, and CurrentResult
                    // is left unchanged.
                    throw new ArgumentOutOfRangeException();
            }
        }
        #endregion WaterLevelInWaterContainer Test

        #region TimeOfDayTest
        public static void PerformTimeOfDayTest(TimeOfDayTest timeOfDayTest, DateTime currentInstant)
        {
            // Only the time of day of each instant is compared, and both bounds are inclusive.
            // When the start is later than the end, the period wraps past midnight. For 22:00 to
            // 06:00, the time 23:00 is inside (23:00 >= 22:00), and 12:00 is outside.
            var insidePeriod = (timeOfDayTest.StartInstant.TimeOfDay <= timeOfDayTest.EndInstant.TimeOfDay
                ? currentInstant.TimeOfDay >= timeOfDayTest.StartInstant.TimeOfDay && currentInstant.TimeOfDay <= timeOfDayTest.EndInstant.TimeOfDay
                : currentInstant.TimeOfDay >= timeOfDayTest.StartInstant.TimeOfDay || currentInstant.TimeOfDay <= timeOfDayTest.EndInstant.TimeOfDay);
            // The result is False when actual membership matches the InsidePeriod flag. With
            // InsidePeriod false, an instant outside the period gives False.
            if ((insidePeriod && timeOfDayTest.InsidePeriod) || (!insidePeriod && !timeOfDayTest.InsidePeriod))
                timeOfDayTest.CurrentResult = LogicalTest.Results.False;
            else
                timeOfDayTest.CurrentResult = LogicalTest.Results.True;
        }

        public static void PerformDayOfWeekTest(DayOfWeekTest dayOfWeekTest, DateTime currentInstant)
        {
            // There is no default branch, so a DayOfWeekTypes value not listed here leaves
            // CurrentResult unchanged.
            switch (dayOfWeekTest.DayOfWeek)
            {
                case DayOfWeekTypes.Sunday:
                    {
                        if (currentInstant.DayOfWeek == DayOfWeek.Sunday)
                            dayOfWeekTest.CurrentResult = LogicalTest.Results.False;
                        else
                            dayOfWeekTest.CurrentResult = LogicalTest.Results.True;
                    }
                    break;

                case DayOfWeekTypes.Saturday:
                    {
                        if (currentInstant.DayOfWeek == DayOfWeek.Saturday)
                            dayOfWeekTest.CurrentResult = LogicalTest.Results.False;
                        else
                            dayOfWeekTest.CurrentResult = LogicalTest.Results.True;
                    }
                    break;

                case DayOfWeekTypes.WeekDays:
                    {
                        // WeekDays covers Monday to Friday, so Saturday and Sunday give True.
                        if (currentInstant.DayOfWeek == DayOfWeek.Monday ||
                            currentInstant.DayOfWeek == DayOfWeek.Tuesday ||
                            currentInstant.DayOfWeek == DayOfWeek.Wednesday ||
                            currentInstant.DayOfWeek == DayOfWeek.Thursday ||
                            currentInstant.DayOfWeek == DayOfWeek.Friday)
                            dayOfWeekTest.CurrentResult = LogicalTest.Results.False;
                        else
                            dayOfWeekTest.CurrentResult = LogicalTest.Results.True;
                    }
                    break;
            }
        }
        #endregion TimeOfDayTest
    }
}
