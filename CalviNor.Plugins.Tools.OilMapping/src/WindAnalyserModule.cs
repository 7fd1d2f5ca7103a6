/*
 * Reads and writes the keyed data file for the wind frequency analysis, and maps it to and from a
 * property-grid view object. CreateDefaultFile writes a commented header followed by the template
 * resource. GetObjectFromFile parses that file into a WindFrequencyAnalyserView, and
 * WriteObjectToFile pushes the edited view back under the same keys. The two season keys are read
 * and written only when SEASON_ANALYSIS is true, so both directions follow one rule.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.IO;
using CalviNor.Generic.Interfaces;
using CalviNor.Models.Base;
using CalviNor.Plugins.Tools.OilMapping.Properties;
using CalviNor.Utils;
using Common.Logging;
using System.Text;

namespace CalviNor.Plugins.Tools.OilMapping
{
    public class WindAnalyserModule : INumericalModule
    {
        public string Name { get; set; }

        /// <summary>
        /// Builds the whole file in memory and writes it in one call, replacing any existing file
        /// at path; moduleName appears only in the header line.
        /// </summary>
        public void CreateDefaultFile(string moduleName, string path)
        {
            var dataFile = new StringBuilder("!MOHID Studio Sample Data File\r\n");
            dataFile.AppendLine("!This file contains the most common options.");
            dataFile.AppendLine("!MODULE: " + moduleName);
            dataFile.AppendLine("!Please complete and comment/uncomment for your specific needs");
            dataFile.AppendLine("!");
            dataFile.AppendLine("!");
            dataFile.AppendLine("!");

            // The template resource supplies the actual keys and default values below the header;
            // the explicit line break keeps its last line apart from the comment lines that
            // follow.
            dataFile.Append(Resources.WindFrequencyAnalyser + "\r\n");
            dataFile.AppendLine("!");
            dataFile.AppendLine("!For more information about MOHID please visit MOHID's forum: http://www.mohid.com/forum/");
            dataFile.AppendLine("!Copyright (C) 2013. Sample Hydro Ltd, http://www.samplehydro.example");
            dataFile.AppendLine("!");

            File.WriteAllText(path, dataFile.ToString());
        }

        public object GetObjectFromFile(string fullPath, object modelObjectDefinition)
        {
            // Defaults used when a key cannot be read. Each is passed by ref below, so a value
            // read from the file replaces it; if reading throws part way, the values read so far
            // are kept and the rest stay at these defaults.
            var timeSeriesFile = string.Empty;
            var windColumnU = 2;
            var windColumnV = 3;
            var numberOfDirections = 8;
            var analysisPeriod = 30;
            var analysisDirection = "NW";
            var analysisFrequencyLimit = 50.0;
            var outputFile = "analysis_output.dat";
            var maximumNumberOfValidPeriods = 1000000;
            var seasonAnalysis = false;
            var seasonStartDayMonth = "1 1";
            var seasonEndDayMonth = "1 1";
            var proximityFilter = 1;

            try
            {
                // Opened read-only, and disposed at the end of the block before the view is built.
                using (var enterData = new EnterData(fullPath, FileAccess.Read, true))
                {
                    enterData.GetData("TIME_SERIE_FILE", ref timeSeriesFile);
                    enterData.GetData("WIND_U_COLUMN", ref windColumnU);
                    enterData.GetData("WIND_V_COLUMN", ref windColumnV);
                    enterData.GetData("NUMBER_OF_DIRECTIONS", ref numberOfDirections);
                    enterData.GetData("ANALYSIS_PERIOD", ref analysisPeriod);
                    enterData.GetData("ANALYSIS_DIRECTION", ref analysisDirection);
                    enterData.GetData("ANALYSIS_FREQUENCY_LIMIT", ref analysisFrequencyLimit);
                    enterData.GetData("OUTPUT_FILE", ref outputFile);
                    enterData.GetData("MAX_VALID_PERIODS", ref maximumNumberOfValidPeriods);
                    enterData.GetData("SEASON_ANALYSIS", ref seasonAnalysis);
                    
                    // The season dates are read only when the flag just read is true, so
                    // SEASON_ANALYSIS must be read before them.
                    if (seasonAnalysis)
                    {
                        enterData.GetData("SEASON_START_DAY_MONTH", ref seasonStartDayMonth);
                        enterData.GetData("SEASON_END_DAY_MONTH", ref seasonEndDayMonth);
                    }
                    
                    enterData.GetData("PROXIMITY_FILTER_IN_DAYS", ref proximityFilter);
                }
            }
            catch (Exception exception)
            {
                // Failures are logged rather than rethrown, so a missing or unreadable file still
                // yields a view, filled with whatever values were read plus defaults.
                LogManager.GetLogger(typeof(WindAnalyserModule)).Error("Error reading file", exception);
            }

            // The remaining locals map one to one onto the view; the season strings are assigned
            // separately below.
            var view = new WindFrequencyAnalyserView
            {
                TimeSeriesFile = timeSeriesFile,
                WindColumnU = windColumnU,
                WindColumnV = windColumnV,
                NumberOfDirections = numberOfDirections,
                AnalysisPeriod = analysisPeriod,
                AnalysisDirection = analysisDirection,
                AnalysisFrequencyLimit = analysisFrequencyLimit,
                OutputFile = outputFile,
                MaximumNumberOfValidPeriods = maximumNumberOfValidPeriods,
                SeasonAnalysis = seasonAnalysis
            };

            // With seasonal analysis off, SeasonStartDayMonth and SeasonEndDayMonth stay null on
            // the view, even though the locals hold "1 1".
            if (seasonAnalysis)
            {
                view.SeasonStartDayMonth = seasonStartDayMonth;
                view.SeasonEndDayMonth = seasonEndDayMonth;
            }

            view.ProximityFilter = proximityFilter;

            return view;
        }

        /// <summary>
        /// Expects a WindFrequencyAnalyserView. The file is opened for read and write, and Save
        /// runs inside the using block, before the file is released.
        /// </summary>
        public void WriteObjectToFile(object obj, string fullPath)
        {
            var wind = obj as WindFrequencyAnalyserView;

            using (var enterData = new EnterData(fullPath, FileAccess.ReadWrite, true))
            {
                enterData.SetData("TIME_SERIE_FILE", wind.TimeSeriesFile);
                enterData.SetData("WIND_U_COLUMN", wind.WindColumnU);
                enterData.SetData("WIND_V_COLUMN", wind.WindColumnV);
                enterData.SetData("NUMBER_OF_DIRECTIONS", wind.NumberOfDirections);
                enterData.SetData("ANALYSIS_PERIOD", wind.AnalysisPeriod);
                enterData.SetData("ANALYSIS_DIRECTION", wind.AnalysisDirection);
                enterData.SetData("ANALYSIS_FREQUENCY_LIMIT", wind.AnalysisFrequencyLimit);
                enterData.SetData("OUTPUT_FILE", wind.OutputFile);
                enterData.SetData("MAX_VALID_PERIODS", wind.MaximumNumberOfValidPeriods);
                enterData.SetData("SEASON_ANALYSIS", wind.SeasonAnalysis);
                // Mirrors the read rule: the season keys get no SetData call when SeasonAnalysis
                // is false.
                if (wind.SeasonAnalysis)
                {
                    enterData.SetData("SEASON_START_DAY_MONTH", wind.SeasonStartDayMonth);
                    enterData.SetData("SEASON_END_DAY_MONTH", wind.SeasonEndDayMonth);
                }
                enterData.SetData("PROXIMITY_FILTER_IN_DAYS", wind.ProximityFilter);

                enterData.Save();
            }
        }

        /// <summary>
        /// Name is set here, but callers can still overwrite it through the public setter.
        /// </summary>
        public WindAnalyserModule()
        {
            Name = "Wind Frequency Analyser";
        }
    }

    /// <summary>
    /// Property-grid model for the data file. The leading tab characters in the Category values
    /// make the grid sort Input, then Configuration, then Output, because categories are ordered by
    /// name and a tab sorts before letters.
    /// </summary>
    public class WindFrequencyAnalyserView
    {
        /// <summary>
        /// The open-file filter offers names whose extension starts with .sr, with an all-files
        /// fallback.
        /// </summary>
        [Description("Name of the time series file with wind data")]
        [Editor(typeof(PathEditor), typeof(UITypeEditor)), Category("\t\tInput"), DisplayName("Time Series File")]
        [PathEditor.OfdParams("Time Series File (*.sr*)|*.sr*|All Files|*.*", "Select the wind time series file", false)]
        public string TimeSeriesFile { get; set; }

        [DisplayName("Wind Column U"), Description("Index of data column containing the wind velocity U values"), Category("\t\tInput")]
        public int WindColumnU { get; set; }

        [DisplayName("Wind Column V"), Description("Index of data column containing the wind velocity V values"), Category("\t\tInput")]
        public int WindColumnV { get; set; }

        [DisplayName("Number of Directions"), Description("Number of wind directions to consider in the analysis"), Category("\tConfiguration")]
        public int NumberOfDirections { get; set; }

        [DisplayName("Analysis Period"), Description("Length of the analysis period in days"), Category("\tConfiguration")]
        public int AnalysisPeriod { get; set; }

        [DisplayName("Analysis Direction"), Description("Prevalent wind direction for analysis (e.g. NW)"), Category("\tConfiguration")]
        public string AnalysisDirection { get; set; }

        [DisplayName("Analysis Frequency Limit"), Description("Percentage limit of observed frequency of the selected prevalent wind direction"), Category("\tConfiguration")]
        public double AnalysisFrequencyLimit { get; set; }

        [DisplayName("Max. Valid Periods"), Description("Maximum number of valid periods"), Category("\tConfiguration")]
        public int MaximumNumberOfValidPeriods { get; set; }

        [DisplayName("Season Analysis"), Description("Activates seasonal analysis"), Category("\tConfiguration")]
        public bool SeasonAnalysis { get; set; }

        [DisplayName("Season Start"), Description("Season initial day and month"), Category("\tConfiguration")]
        public string SeasonStartDayMonth { get; set; }

        [DisplayName("Season End"), Description("Season final day and month"), Category("\tConfiguration")]
        public string SeasonEndDayMonth { get; set; }

        [DisplayName("Proximity Filter"), Description("Proximity filter in days"), Category("\tConfiguration")]
        public int ProximityFilter { get; set; }

        [Description("Path to the output file")]
        [Editor(typeof(BrowseSaveFileEditor), typeof(UITypeEditor)), Category("Output"), DisplayName("Output File")]
        [BrowseSaveFileEditor.SfdParams("Output file (*.wff)|*.wff", "Select the path of the output file", false)]
        public string OutputFile { get; set; }
    }
}
