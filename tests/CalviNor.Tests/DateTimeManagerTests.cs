/*
 * Checks the rules of the process-wide DateTimeManager: how its display step is cut to whole
 * seconds, how stepping moves the display time away from the virtual time and how a reset brings
 * it back, how a config file with an unreadable step is loaded, how a dialog shows the stored
 * step, and that its timer raises TimeChanged. Every test works on the one shared Instance, so
 * each puts back what it changes (step, IsVirtual, handlers, the config file, the singleton field)
 * in a finally block. The constructor runs before each test and clears the display handlers first.
 */
using System;
using CalviNor.Utils;
using Xunit;

namespace CalviNor.Tests
{
    // The rules of the display clock that UCCurrentDateTimeController steps through.
    public class DateTimeManagerTests
    {
        // Windows that earlier tests opened may still listen to the process-wide clock, in system time;
        // these rules are the clock's own, in virtual time.
        public DateTimeManagerTests()
        {
            // Setting the event's private backing field to null drops every subscriber at once, so
            // the count in the stepping test sees only its own handler. If no instance field has
            // exactly this name, GetField returns null and the SetValue call throws.
            typeof(DateTimeManager).GetField("DisplayTimeChanged", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .SetValue(DateTimeManager.Instance, null);
            DateTimeManager.Instance.IsVirtual = true;
        }

        [Fact]
        public void DisplayStepDropsMillisecondsAndNeverGoesBelowOneSecond()
        {
            var dtm = DateTimeManager.Instance;
            // The setter is expected to drop the fraction rather than round: 2750 ms is read back
            // as 2 s, not 3 s. 400 ms would drop to zero, and the 1 s floor is expected instead.
            dtm.DisplayStep = TimeSpan.FromMilliseconds(2750);
            Assert.Equal(TimeSpan.FromSeconds(2), dtm.DisplayStep);
            dtm.DisplayStep = TimeSpan.FromMilliseconds(400);
            Assert.Equal(TimeSpan.FromSeconds(1), dtm.DisplayStep);
        }

        [Fact]
        public void StepsMoveTheOffsetAndResetReturnsToTheVirtualTime()
        {
            var dtm = DateTimeManager.Instance;
            var start = new DateTime(2020, 1, 1, 10, 0, 0);
            dtm.VirtualTime = start;
            // With VirtualTime set first, ResetOffSet gives a display time of exactly start and a
            // zero offset, so the hour-long steps below are counted from a known point.
            dtm.ResetOffSet();
            dtm.DisplayStep = TimeSpan.FromHours(1);
            int changes = 0;
            EventHandler<EventArgs> count = (s, e) => changes++;
            dtm.DisplayTimeChanged += count;
            try
            {
                // Two forward steps of 1 h from 10:00 give 12:00, and the backward step brings it
                // to 11:00, leaving an offset of +1 h.
                dtm.StepForward();
                dtm.StepForward();
                Assert.Equal(start.AddHours(2), dtm.DisplayTime);
                dtm.StepBackward();
                Assert.Equal(start.AddHours(1), dtm.DisplayTime);
                // Three raises, one per step; the count is checked before ResetOffSet, so any
                // raise from the reset is not counted.
                Assert.Equal(3, changes);
                dtm.ResetOffSet();
                Assert.Equal(start, dtm.DisplayTime);
                Assert.Equal(TimeSpan.Zero, dtm.DisplayTimeOffSet);
            }
            finally { dtm.DisplayTimeChanged -= count; }
        }

        [Fact]
        public void AConfigFileWithAnUnreadableStepLoadsTheDefaults()
        {
            // The private static field behind Instance. Its object is kept and put back in
            // finally, so later tests get the same instance they had.
            var instance = typeof(DateTimeManager).GetField("instance", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic);
            object current = instance.GetValue(null);
            string file = DateTimeManager.DefaultConfigFile;
            // Null when there was no config file, so the finally block knows whether to write the
            // old text back or delete the file.
            string saved = System.IO.File.Exists(file) ? System.IO.File.ReadAllText(file) : null;
            try
            {
                // Well-formed XML whose DisplayStep cannot be read as a time span. Load is
                // expected to fall back to defaults: a 500 ms step and a maximum offset of 1 h.
                System.IO.File.WriteAllText(file, "<?xml version=\"1.0\"?>\n<DateTimeManager><IsVirtual>true</IsVirtual><DisplayStep>one hour</DisplayStep></DateTimeManager>");
                // With the field cleared, no instance built earlier is in place while Load reads
                // the file.
                instance.SetValue(null, null);
                DateTimeManager loaded = DateTimeManager.Load();
                Assert.Equal(500, loaded.DisplayStepInMs);
                Assert.Equal(TimeSpan.FromHours(1), loaded.MaxOffsetFromDisplayTime);
            }
            finally
            {
                instance.SetValue(null, current);
                if (saved != null)
                    System.IO.File.WriteAllText(file, saved);
                else
                    System.IO.File.Delete(file);
            }
        }

        [Fact]
        public void TheDisplayTimeDialogShowsTheStoredLiveUpdateFrequency()
        {
            var dtm = DateTimeManager.Instance;
            int interval = dtm.DisplayStepInMs;
            // The finally block sets IsVirtual back to true after this call, the state the
            // constructor leaves for every test.
            dtm.InitializeRealTimeSystem();
            // 30 * 60 * 1000 ms is 30 minutes, and the dialog's up-down box is expected to show
            // 30, so that box counts in minutes.
            dtm.DisplayStepInMs = 30 * 60 * 1000;
            try
            {
                using (var dlg = new CalviNor.Generic.UI.Controls.DlgCurrentDisplayTime())
                {
                    dlg.Show();
                    // The up-down control is reached through its private field and its Value
                    // property by reflection, so the test does not need to name the control's own
                    // type.
                    object frequency = typeof(CalviNor.Generic.UI.Controls.DlgCurrentDisplayTime)
                        .GetField("kryptonNumericUpDown1", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(dlg);
                    Assert.Equal(30m, (decimal)frequency.GetType().GetProperty("Value").GetValue(frequency, null));
                    dlg.Close();
                }
            }
            finally
            {
                dtm.IsVirtual = true;
                dtm.DisplayStepInMs = interval;
            }
        }

        [Fact]
        public void EveryTickRaisesTimeChanged()
        {
            var dtm = DateTimeManager.Instance;
            int interval = dtm.DisplayStepInMs;
            // A ManualResetEventSlim lets the test block until the handler sets it, on whatever
            // thread the event is raised.
            var ticked = new System.Threading.ManualResetEventSlim();
            EventHandler<EventArgs> tick = (s, e) => ticked.Set();
            dtm.TimeChanged += tick;
            // A short step so that a first tick is expected well inside the 5 s wait below.
            dtm.DisplayStepInMs = 20;
            try
            {
                dtm.Start();
                Assert.True(ticked.Wait(5000));
            }
            finally
            {
                dtm.Stop();
                System.Threading.Thread.Sleep(100); // a tick already under way ends before the next test
                dtm.TimeChanged -= tick;
                dtm.DisplayStepInMs = interval;
            }
        }
    }
}
