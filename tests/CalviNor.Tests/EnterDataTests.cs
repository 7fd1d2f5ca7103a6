/*
 * Reads, writes and edits keyword files with EnterData, using one sample input written into a
 * temporary folder. Reading covers typed values found by keyword, a keyword that is absent, nested
 * begin and end blocks that ExtractBlock steps through one at a time, and the raw rows of a table
 * block fetched by line. Writing checks a copy built from the values read. Editing checks that
 * SetData in ReadWrite mode changes only the values it targets. xUnit builds a new instance for
 * each test, so each test gets its own folder, which Dispose removes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using CalviNor.Utils;
using Xunit;

namespace CalviNor.Tests
{
    // The keyword files of the MOHID modules: values, blocks in blocks, a missing keyword, and
    // writing back what was read.
    public class EnterDataTests : IDisposable
    {
        /// <summary>
        /// The sample has keyword : value lines with trailing ! comments, a NAME both at top level
        /// and inside a nested property block, two origin blocks of which only the first holds a
        /// property, and a table block with a ! comment line between its rows.
        /// </summary>
        const string Lagrangian =
@"! particle tracking input
OUTPUT_TIME          : 0 3600          ! seconds
TIME_SERIE           : 1
DT_PARTIC            : 60.5
START                : 2020 1 2 3 4 5
NAME                 : top level

<BeginOrigin>
ORIGIN_NAME          : Spill A
POSITION_COORDINATES : -9.1 38.7
<<BeginProperty>>
NAME                 : oil
CONCENTRATION        : 2.5
<<EndProperty>>
<EndOrigin>
<BeginOrigin>
ORIGIN_NAME          : Spill B
POSITION_COORDINATES : -9.2 38.8
<EndOrigin>

<begin_xyz>
1.0 2.0 3.0
! x y z
4.0 5.0 6.0
<end_xyz>
";
        /// <summary>
        /// A GUID in the folder name keeps apart the folders of tests that run in parallel or that
        /// a failed run left behind.
        /// </summary>
        readonly string folder = Path.Combine(Path.GetTempPath(), "EnterDataTests_" + Guid.NewGuid().ToString("N"));

        public EnterDataTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            // Deletes recursively, so the copy written by WritesBackWhatItRead goes with the
            // input.
            Directory.Delete(folder, true);
        }

        string WriteInput()
        {
            string file = Path.Combine(folder, "Lagrangian_1.dat");
            File.WriteAllText(file, Lagrangian);
            return file;
        }

        [Fact]
        public void ReadsValuesBlocksAndReportsAMissingKeyword()
        {
            using (var ed = new EnterData(WriteInput(), FileAccess.Read, true))
            {
                IList<double> outputTime = null;
                bool timeSerie = false;
                double dt = 0;
                DateTime start = DateTime.MinValue;
                string name = null;
                // The value after the colon is split on spaces into the list. The trailing "!
                // seconds" is not taken as a value, giving exactly 0 and 3600.
                Assert.True(ed.GetData("OUTPUT_TIME", ref outputTime));
                Assert.Equal(new[] { 0.0, 3600.0 }, outputTime);
                // A value of 1 is read as true.
                Assert.True(ed.GetData("TIME_SERIE", ref timeSerie));
                Assert.True(timeSerie);
                Assert.True(ed.GetData("DT_PARTIC", ref dt));
                Assert.Equal(60.5, dt);
                // Six numbers in the order year, month, day, hour, minute, second make the
                // DateTime.
                Assert.True(ed.GetData("START", ref start));
                Assert.Equal(new DateTime(2020, 1, 2, 3, 4, 5), start);
                // The top-level NAME, not the one of the property block further down.
                Assert.True(ed.GetData("NAME", ref name));
                Assert.Equal("top level", name);

                int missing = 7;
                // For an absent keyword GetData returns false and leaves the ref argument as it
                // was, so a caller can preset a default, here 7.
                Assert.False(ed.GetData("NBR_PARTIC", ref missing));
                Assert.Equal(7, missing);

                var origins = new List<string>();
                string propertyName = null;
                // Each true result makes the next origin block the scope of GetData. The call
                // returns false once no further block is found, which ends the loop after Spill B.
                while (ed.ExtractBlock("<BeginOrigin>", "<EndOrigin>"))
                {
                    // Only Spill A holds a property block, so the inner loop runs once for the
                    // first origin and not at all for the second, leaving propertyName as oil.
                    while (ed.ExtractBlock("<<BeginProperty>>", "<<EndProperty>>"))
                        Assert.True(ed.GetData("NAME", ref propertyName));
                    // After the inner loop the origin is current again.
                    Assert.True(ed.GetData("ORIGIN_NAME", ref name));
                    origins.Add(name);
                    // Inside a block a keyword set only at top level is not found.
                    Assert.False(ed.GetData("DT_PARTIC", ref dt));
                }
                Assert.Equal(new[] { "Spill A", "Spill B" }, origins);
                Assert.Equal("oil", propertyName);

                // After the origin loop has run out, a block of another name further on is still
                // found.
                Assert.True(ed.ExtractBlock("<begin_xyz>", "<end_xyz>"));
                EnterDataBlock limits = ed.GetReadingLimits();
                var rows = new List<string>();
                // StartLine and EndLine are used inclusive, and the loop is expected to give only
                // the two data rows: the ! comment line between them does not appear.
                for (int i = limits.StartLine; i <= limits.EndLine; i++)
                    rows.Add(ed.GetFullLine(i));
                Assert.Equal(new[] { "1.0 2.0 3.0", "4.0 5.0 6.0" }, rows);
            }
        }

        [Fact]
        public void WritesBackWhatItRead()
        {
            string copy = Path.Combine(folder, "copy.dat");
            using (var ed = new EnterData(WriteInput(), FileAccess.Read, true))
            using (var w = new EnterData(copy, FileAccess.Write, true))
            {
                IList<double> outputTime = null;
                DateTime start = DateTime.MinValue;
                bool timeSerie = false;
                ed.GetData("OUTPUT_TIME", ref outputTime);
                ed.GetData("START", ref start);
                ed.GetData("TIME_SERIE", ref timeSerie);
                // In Write mode SetData adds keyword : value lines in call order. The check after
                // the save expects OUTPUT_TIME first, with single spaces instead of the source's
                // column alignment.
                w.SetData("OUTPUT_TIME", outputTime);
                w.SetData("START", start);
                w.SetData("TIME_SERIE", timeSerie);
                while (ed.ExtractBlock("<BeginOrigin>", "<EndOrigin>"))
                {
                    string origin = null;
                    // Here the position is read into an array; on the read-back below it goes into
                    // a List<double>, so GetData is expected to fill either collection type.
                    double[] position = null;
                    ed.GetData("ORIGIN_NAME", ref origin);
                    ed.GetData("POSITION_COORDINATES", ref position);
                    // The block markers go out as raw lines around the SetData calls.
                    w.WriteLine("<BeginOrigin>");
                    w.SetData("ORIGIN_NAME", origin);
                    w.SetData("POSITION_COORDINATES", position);
                    w.WriteLine("<EndOrigin>");
                }
                // Save puts the text on disk; the file is read only after both EnterData objects
                // are disposed.
                w.Save();
            }
            // The model programs read the first keyword from the first byte: no byte-order mark.
            Assert.StartsWith("OUTPUT_TIME : 0 3600", System.Text.Encoding.ASCII.GetString(File.ReadAllBytes(copy)));

            using (var back = new EnterData(copy, FileAccess.Read, true))
            {
                IList<double> outputTime = null;
                DateTime start = DateTime.MinValue;
                bool timeSerie = false;
                Assert.True(back.GetData("OUTPUT_TIME", ref outputTime));
                Assert.Equal(new[] { 0.0, 3600.0 }, outputTime);
                Assert.True(back.GetData("START", ref start));
                Assert.Equal(new DateTime(2020, 1, 2, 3, 4, 5), start);
                Assert.True(back.GetData("TIME_SERIE", ref timeSerie));
                Assert.True(timeSerie);
                var origins = new List<string>();
                while (back.ExtractBlock("<BeginOrigin>", "<EndOrigin>"))
                {
                    string origin = null;
                    List<double> position = null;
                    back.GetData("ORIGIN_NAME", ref origin);
                    back.GetData("POSITION_COORDINATES", ref position);
                    // One string per origin joins its name and coordinates, so a single comparison
                    // checks that both origins came back in order with their values.
                    origins.Add(origin + " " + string.Join(" ", position));
                }
                Assert.Equal(new[] { "Spill A -9.1 38.7", "Spill B -9.2 38.8" }, origins);
            }
        }

        [Fact]
        public void ChangesAValueInPlaceAndKeepsTheRest()
        {
            string file = WriteInput();
            using (var ed = new EnterData(file, FileAccess.ReadWrite, false))
            {
                // The top-level line keeps its alignment before the colon, and 30.0 is expected
                // back as "30" followed directly by a line break.
                ed.SetData("DT_PARTIC", 30.0);
                // Two extractions make the second origin the current block, so the two SetData
                // calls after them act inside Spill B only.
                ed.ExtractBlock("<BeginOrigin>", "<EndOrigin>");
                ed.ExtractBlock("<BeginOrigin>", "<EndOrigin>");
                ed.SetData("ORIGIN_NAME", "Spill C");
                // NBR_PARTIC is not in that block and is added to it. On the read-back particles
                // is reset to 0 for each block, so a final 100 shows the keyword sits in the last
                // origin.
                ed.SetData("NBR_PARTIC", 100);
                ed.Save();
            }
            string text = File.ReadAllText(file);
            // Lines that were not targeted keep their text, spacing and trailing comments.
            Assert.Contains("! particle tracking input", text);
            Assert.Contains("OUTPUT_TIME          : 0 3600          ! seconds", text);
            Assert.Contains("DT_PARTIC            : 30" + Environment.NewLine, text);
            using (var ed = new EnterData(file, FileAccess.Read, true))
            {
                double dt = 0;
                int particles = 0;
                string name = null;
                Assert.True(ed.GetData("DT_PARTIC", ref dt));
                Assert.Equal(30.0, dt);
                var names = new List<string>();
                while (ed.ExtractBlock("<BeginOrigin>", "<EndOrigin>"))
                {
                    ed.GetData("ORIGIN_NAME", ref name);
                    names.Add(name);
                    particles = 0;
                    ed.GetData("NBR_PARTIC", ref particles);
                }
                Assert.Equal(new[] { "Spill A", "Spill C" }, names);
                Assert.Equal(100, particles);
            }
        }
    }
}
