/*
 * Reads the output file of a wind frequency analysis into two lists: wind rose entries per compass
 * direction, and characteristic periods that each carry an average frequency. LoadFromFile opens
 * the file through EnterData, extracts the block between the windrose tags and parses each line
 * into a WindRoseValue. It then releases that block, extracts the wind analysis block and parses
 * each line into a WindCaracteristicPeriod. Every line must hold enough space-separated tokens,
 * because missing tokens or badly formed dates raise exceptions. WindRoseValue maps direction
 * abbreviations onto a sixteen-point enum with an extra Unknown member.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using CalviNor.Utils;

namespace CalviNor.Shared.Business.WindFrequency
{
    public class WindFrequencyOutputView
    {
        #region Attributes

        private IList<WindRoseValue> windRoseValues;
        private IList<WindCaracteristicPeriod> windCaracteristicPeriods;
        #endregion

        #region Properties

        public IList<WindRoseValue> WindRoseValues { get => windRoseValues; set => windRoseValues = value; }
        public IList<WindCaracteristicPeriod> WindCaracteristicPeriods { get => windCaracteristicPeriods; set => windCaracteristicPeriods = value; }
        #endregion

        public WindFrequencyOutputView()
        {
            WindRoseValues = new List<WindRoseValue>();
            WindCaracteristicPeriods = new List<WindCaracteristicPeriod>();
        }

        public static WindFrequencyOutputView LoadFromFile(string fileName)
        {
            WindFrequencyOutputView view = new WindFrequencyOutputView();

            using (EnterData windFile = new EnterData(fileName, FileAccess.Read, true))
            {
                // Limits reading to the lines between the two tags; GetReadingLimits then reports
                // the first and last line of that block, and the loop walks them inclusively.
                windFile.ExtractBlock("<begin_windrose>", "<end_windrose>");
                Int32 currentLine = windFile.GetReadingLimits().StartLine;
                while (currentLine <= windFile.GetReadingLimits().EndLine)
                {
                    string tempLine = windFile.GetFullLine(currentLine);
                    // Removing empty entries lets columns be separated by any number of spaces;
                    // only the space character is a separator.
                    string[] dataValues = tempLine.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

                    // Expects direction, percentage and average velocity in that order; for
                    // example, "NNE 12.5 3.4" gives direction NNE, 12.5 and 3.4. An unrecognised
                    // direction becomes Unknown instead of failing, while fewer than three tokens
                    // throws IndexOutOfRangeException.
                    WindRoseValue directionValue = new WindRoseValue(dataValues[0], EnterData.ConvertToDouble(dataValues[1]), EnterData.ConvertToDouble(dataValues[2]));
                    view.WindRoseValues.Add(directionValue);

                    currentLine += 1;
                }
                // The windrose block is released before the analysis block is extracted, and the
                // next loop reads its limits from that new block.
                windFile.ReleaseBlock();


                windFile.ExtractBlock("<begin_wind_analysis>", "<end_wind_analysis>");
                currentLine = windFile.GetReadingLimits().StartLine;
                while (currentLine <= windFile.GetReadingLimits().EndLine)
                {
                    string tempLine = windFile.GetFullLine(currentLine);
                    string[] dataValues = tempLine.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

                    // Each period line holds start date, start time, end date and end time, then
                    // the average frequency. Dates must match yyyy-MM-dd and times HH:mm:ss
                    // exactly, parsed with the invariant culture; any mismatch throws
                    // FormatException.
                    DateTime startCurrentDate = DateTime.ParseExact(dataValues[0], "yyyy-MM-dd", CultureInfo.InvariantCulture);
                    DateTime startCurrentTime = DateTime.ParseExact(dataValues[1], "HH:mm:ss", CultureInfo.InvariantCulture);

                    DateTime endCurrentDate = DateTime.ParseExact(dataValues[2], "yyyy-MM-dd", CultureInfo.InvariantCulture);
                    DateTime endCurrentTime = DateTime.ParseExact(dataValues[3], "HH:mm:ss", CultureInfo.InvariantCulture);

                    Double averageFrequency = EnterData.ConvertToDouble(dataValues[4]);

                    // A time parsed on its own lands on the current date, so only its TimeOfDay is
                    // added to the date, which was parsed at midnight. A start time of 06:30:00
                    // therefore becomes 06:30 on the start date.
                    WindCaracteristicPeriod windPeriod = new WindCaracteristicPeriod(startCurrentDate.Add(startCurrentTime.TimeOfDay), endCurrentDate.Add(endCurrentTime.TimeOfDay), averageFrequency);
                    view.WindCaracteristicPeriods.Add(windPeriod);


                    currentLine += 1;
                }
            }

            return view;
        }
    }


    public class WindCaracteristicPeriod
    {
        #region Attributes

        private DateTime startInstant;
        private DateTime endInstant;
        private Double averageFrequency;
        /// <summary>
        /// Not set by the parsing constructor, so periods loaded from a file start as false.
        /// </summary>
        private bool useForAnalysis;
        #endregion

        #region Properties

        public DateTime StartInstant { get => startInstant; set => startInstant = value; }

        public DateTime EndInstant { get => endInstant; set => endInstant = value; }

        public double AverageFrequency { get => averageFrequency; set => averageFrequency = value; }

        public bool UseForAnalysis { get => useForAnalysis; set => useForAnalysis = value; }
        #endregion

        public WindCaracteristicPeriod()
        {
        }

        public WindCaracteristicPeriod(DateTime startInstant, DateTime endInstant, double averageFrequency)
        {
            this.StartInstant = startInstant;
            this.EndInstant = endInstant;
            this.AverageFrequency = averageFrequency;
        }

        public override string ToString()
        {
            // Both ends are written to the minute, so seconds read from the file do not appear;
            // the two ends are joined with a hyphen.
            return StartInstant.ToString("yyyy-MM-dd HH:mm") + "-" + EndInstant.ToString("yyyy-MM-dd HH:mm");
        }
    }

    public class WindRoseValue
    {
        /// <summary>
        /// Ordered clockwise from north through the sixteen compass points, with Unknown placed
        /// after them for unrecognised text.
        /// </summary>
        public enum WindRoseDirections
        {
            N = 0,
            NNE = 1,
            NE = 2,
            ENE = 3,
            E = 4,
            ESE = 5,
            SE = 6,
            SSE = 7,
            S = 8,
            SSW = 9,
            SW = 10,
            WSW = 11,
            W = 12,
            WNW = 13,
            NW = 14,
            NNW = 15,
            Unknown = 16
        }
        #region Attributes

        private WindRoseDirections direction;
        private double percentage;
        private double averageVelocity;
        #endregion

        #region Properties
        public WindRoseDirections Direction { get => direction; set => direction = value; }
        public double Precentage { get => percentage; set => percentage = value; }
        public double AverageVelocity { get => averageVelocity; set => averageVelocity = value; }
        #endregion

        public WindRoseValue()
        {
        }

        public WindRoseValue(string direction, double percentage, double averageVelocity)
        {
            this.Direction = GetDirectionFromString(direction);
            this.Precentage = percentage;
            this.AverageVelocity = averageVelocity;
        }

        public static WindRoseDirections GetDirectionFromString(string value)
        {
            // Trims surrounding whitespace and upper-cases with the current culture before
            // matching, so " nne " maps to NNE. Any other text, including an empty string, falls
            // through to Unknown. A null value throws before the switch is reached.
            switch (value.Trim().ToUpper())
            {
                case "N": return WindRoseDirections.N;
                case "NNE": return WindRoseDirections.NNE;
                case "NE": return WindRoseDirections.NE;
                case "ENE": return WindRoseDirections.ENE;
                case "E": return WindRoseDirections.E;
                case "ESE": return WindRoseDirections.ESE;
                case "SE": return WindRoseDirections.SE;
                case "SSE": return WindRoseDirections.SSE;
                case "S": return WindRoseDirections.S;
                case "SSW": return WindRoseDirections.SSW;
                case "SW": return WindRoseDirections.SW;
                case "WSW": return WindRoseDirections.WSW;
                case "W": return WindRoseDirections.W;
                case "WNW": return WindRoseDirections.WNW;
                case "NW": return WindRoseDirections.NW;
                case "NNW": return WindRoseDirections.NNW;
                default: return WindRoseDirections.Unknown;
            }
        }
    }
}
