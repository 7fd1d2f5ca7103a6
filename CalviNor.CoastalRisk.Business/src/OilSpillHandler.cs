/*
 * Parses a TRO particle output file into one risk figure. A header of label/value lines describes
 * the spill. Blocks of particle rows follow, and each block starts with a line giving its row
 * count. Rows with an accepted code become particles, and each is tied to the nearest active
 * geo-location from the database. Masses are summed per date and location, and the heaviest group
 * is scaled against the initial mass and its line length. Every failure is logged and gives 0.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using CalviNor.CoastalRisk.DAL;
using CalviNor.CoastalRisk.Domain;
using CalviNor.Utils;
using Common.Logging;
using GeoAPI.Geometries;
using PT.FrameworkIntegration.DAL;

namespace CalviNor.CoastalRisk.Business
{
    public static class OilSpillHandler
    {
        /// <summary>
        /// Returns 0 for a missing, unreadable, empty or too short file, for no accepted particles,
        /// or for any failure while matching particles to locations; header errors are only logged,
        /// and parsing goes on with whatever fields were already set.
        /// </summary>
        public static double ReadingFileContent(string filename, double qFactor)
        {
            var log = LogManager.GetLogger(typeof(OilSpillHandler));
            if (!File.Exists(filename))
            {
                log.Error("Error parsing TRO file - File not found: " + filename);
                return 0;
            }

            string content;
            try
            {
                //Open the file and read its contents
                using (var reader = new StreamReader(filename))
                {
                    content = reader.ReadToEnd();
                    reader.Close();
                }
            }
            catch (Exception ex)
            {
                log.Error("Error parsing TRO file - Unable to open file: " + filename, ex);
                return 0;
            }

            if (content.Length == 0)
            {
                log.Error("Error parsing TRO file - File content is empty." + "\nFilename: " + filename);
                return 0;
            }

            var oilSpill = new OilSpill();

            // Split input into its component lines
            var lines = Regex.Split(content, "\r\n");

            int numberOfLinesToParse = 0;
            if (lines.Count() < 10) return 0;

            try
            {
                // Each header value is taken from after the colon with all spaces removed; indices
                // 1 to 9 are read and index 0 is skipped.
                oilSpill.Name = splitLine(lines[1]);
                oilSpill.Latitude = EnterData.ConvertToDouble(splitLine(lines[2]));
                oilSpill.Longitude = EnterData.ConvertToDouble(splitLine(lines[3]));
                oilSpill.Volume = EnterData.ConvertToDouble(splitLine(lines[4]));

                // An unparsable date is logged but does not stop parsing; the spill keeps whatever
                // DateTime it had, and every particle then receives that value.
                var date = convertStringToDateTime(splitLine(lines[5]));
                if (date.HasValue)
                {
                    oilSpill.DateTime = date.Value;
                }
                else
                {
                    log.Error("Error parsing TRO file - Reading file content: Date is null!" + "\nFilename: " + filename);
                }

                oilSpill.Density = EnterData.ConvertToDouble(splitLine(lines[6]));
                oilSpill.OilType = splitLine(lines[7]);
                oilSpill.Api = EnterData.ConvertToDouble(splitLine(lines[8]));
                oilSpill.InitialMass = EnterData.ConvertToDouble(splitLine(lines[9]));

                // Index 12 holds the row count of the first block; if the header throws before
                // this point, the count stays 0 and the first block reads no rows.
                numberOfLinesToParse = Convert.ToInt32(lines[12]);
            }
            catch (Exception ex)
            {
                log.Error(
                    "Error parsing TRO file - Reading file content: Error unknown" +
                    "\nFilename: " + filename, ex);
            }

            int k = 0;
            int i = 12;

            bool execute = true;
            IList<OilSpillParticle> oilSpills = new List<OilSpillParticle>();

            try
            {
                while (execute)
                {
                    readLineContent(lines, i + 1, numberOfLinesToParse, oilSpill.DateTime, ref oilSpills);
                    k++;

                    // Example: with i at 12 and a count of 3, rows 13 to 15 are read and temp is
                    // 16, which is the next count line.
                    int temp = i + numberOfLinesToParse + 1;

                    // Parsing stops once no line exists after the next count line; otherwise that
                    // line's count sets the size of the next block.
                    if (temp + 1 >= lines.Length)
                    {
                        execute = false;
                    }
                    else
                    {
                        numberOfLinesToParse = Convert.ToInt32(lines[temp]);
                    }
                    // Moves to the next block's count line, so block sizes may differ.
                    i = temp;
                }
            }
            catch (Exception ex)
            {
                log.Error(
                    "Error parsing TRO file - Reading file content: Error while reading line content" + "\nFilename: " +
                    filename, ex);
                return 0;
            }

            //Process

            try
            {
                if (oilSpills.Count == 0)
                {
                    return 0;
                }
                IList<GeoLocation> geoLocations;
                // The active locations are copied into a list while the session scope is open and
                // are used after the scope is disposed.
                using (ISessionScope scope = BDManagerBaseClass.GetInstance().NewISessionScope(false))
                {
                    ICoastalRiskDAL coastalRiskDAL = new CoastalRiskDAL(scope);
                    geoLocations = coastalRiskDAL.GeoLocation.GetAllActiveGeoLocation();
                }

                foreach (var particle in oilSpills)
                {
                    // A linear search computes the distance from the particle's position to every
                    // location geometry and keeps the closest; with no locations, the particle's
                    // association is never set.
                    var min = (from g in geoLocations
                               select new { g = g, distance = g.Geometry.Distance(particle.GeoPosition) } into tempGeo
                               orderby tempGeo.distance
                               select tempGeo).FirstOrDefault();

                    if (min != null)
                    {
                        particle.GeoLocationAssociated = min.g;
                    }
                }


                // Particles that share both a timestamp and a location are merged and their masses
                // summed; for example, masses 3 and 5 at the same place and time give one entry of
                // 8.
                var groupByDateAndGeoLocation =
                    from pinicial in oilSpills
                    group pinicial by new { pinicial.DateTime, pinicial.GeoLocationAssociated }
                        into grouped
                        select
                            new
                            {
                                Date = grouped.Key.DateTime,
                                GeoLocation = grouped.Key.GeoLocationAssociated,
                                TotalMass = grouped.Sum(o => o.Mass)
                            };

                var geoLocationMassList = new List<GeoLocationMassView>();
                foreach (var eventTag in groupByDateAndGeoLocation)
                {
                    geoLocationMassList.Add(new GeoLocationMassView(eventTag.Date, eventTag.GeoLocation,
                        eventTag.TotalMass));
                }

                if (geoLocationMassList.Count > 0)
                {
                    var geoLocationMass =
                        (from q in geoLocationMassList
                         select q into temp
                         orderby temp.MassValue descending
                         select temp).FirstOrDefault();
                    if (geoLocationMass != null)
                    {
                        var massValue = geoLocationMass.MassValue;
                        // The chosen location's geometry must be a line string; any other geometry
                        // makes the cast throw, which is caught below and gives 0.
                        var distance = GPSUtility.CalculateDistanceAlongGPSLine((ILineString)geoLocationMass.GeoLocation.Geometry);

                        // Example: a factor of 2, a group mass of 50, an initial mass of 100 and a
                        // line length of 4 give 2 * 0.5 / 4 = 0.25.
                        return qFactor * (massValue / oilSpill.InitialMass) / distance;
                    }
                }
                
            }
            catch (Exception ex)
            {
                log.Error(
                    "Error parsing TRO file - Reading file content: Error somewhere creating the object" +
                    "\nFilename: " + filename, ex);
                return 0;
            }
            return 0;
        }

        /// <summary>
        /// Returns the text between the first and second colons with every space removed; a line
        /// with no colon throws, and the header catch logs it.
        /// </summary>
        private static string splitLine(string str)
        {
            var tokens = str.Split(':');
            return tokens.Length == 0 ? null : tokens[1].Replace(" ", "");
        }

        /// <summary>
        /// Expects year, month and day, and optionally hour, minute and second, as dot-separated
        /// numbers followed by one trailing character that is dropped before splitting.
        /// </summary>
        private static DateTime? convertStringToDateTime(string strDate)
        {
            try
            {
                var str = strDate.Substring(0, strDate.Length - 1);
                var tokens = str.Split('.');

                int year;
                // A non-numeric part parses as 0, which DateTime rejects for year, month or day,
                // so the catch returns null.
                Int32.TryParse(tokens[0], out year);
                int month;
                Int32.TryParse(tokens[1], out month);
                int day;
                Int32.TryParse(tokens[2], out day);

                // Any count above three parts is treated as a full timestamp, so four or five
                // parts throw and the result is null.
                if (tokens.Length > 3)
                {
                    int hour;
                    Int32.TryParse(tokens[3], out hour);
                    int minute;
                    Int32.TryParse(tokens[4], out minute);
                    int second;
                    Int32.TryParse(tokens[5], out second);

                    return new DateTime(year, month, day, hour, minute, second);
                }

                return new DateTime(year, month, day);
            }
            catch (Exception ex)
            {
                LogManager.GetLogger(typeof(OilSpillHandler)).Error(
                    "Error parsing TRO file - Error on Date Time parser " + strDate, ex);
                return null;
            }
        }

        /// <summary>
        /// Reads linesToRead rows starting at lineNumber and appends the qualifying ones to the
        /// caller's list; every particle gets the spill's date rather than a date from its own row.
        /// </summary>
        private static void readLineContent(string[] lines, int lineNumber, int linesToRead, DateTime date,
            ref IList<OilSpillParticle> oilSpills)
        {
            for (int i = 0; i < linesToRead; i++)
            {
                string content = lines[lineNumber + i].Trim();
                Regex regex = new Regex(@"\s+");
                content = regex.Replace(content, @" ");
                string[] tokens = content.Split(' ');
                // Only rows whose fifth column is 110 or 510 are kept, and those rows need at
                // least 19 columns; a short row throws, and the caller's catch then makes the
                // whole file return 0.
                if (tokens[4] == "110" || tokens[4] == "510")
                {
                    oilSpills.Add(new OilSpillParticle(tokens[0], date, tokens[1], tokens[2], tokens[3], tokens[16],
                        tokens[4], tokens[18], tokens[10], tokens[11], tokens[15]));
                }
            }
        }
    }
}
