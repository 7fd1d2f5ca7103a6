/*
 * Downloads a vessel export as CSV from the MarineTraffic API into the application temp folder,
 * using the configured key, and stores its rows. ConvertFile keeps only tanker, general cargo,
 * cargo and special types. For each, it creates or overwrites the Vessel found by MMSI, starts a
 * voyage or updates the latest one depending on the destination, and adds a position. The
 * position's speed is the column value divided by ten, and its status is under way when that value
 * is above zero, otherwise moored. Every row is committed and the session cleared before the next,
 * and the CSV is then kept under a time-stamped name rather than deleted.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Serialization;
using CalviNor.Utils;
using CalviNor.VehicleTracking.DAL;
using CalviNor.VehicleTracking.Domain;
using Common.Logging;
using PT.FrameworkIntegration.DAL;

namespace CalviNor.VehicleTracking.Business.MarineTraffic
{
    public static class MarineTrafficDownloader
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(MarineTrafficDownloader));

        /// <summary>
        /// Set on each DownloadXml call to a fixed path, so a file left behind by a failed rename
        /// is overwritten on the next run.
        /// </summary>
        private static string _csvFile;

        public static void DownloadXml()
        {
            // param "msgtype:extended" means that the result csv will have information about next port
            string url = @"http://services.marinetraffic.com/api/exportvessels/" + Configuration.CurrentConfiguration.MarineTrafficKey +
                @"/msgtype:extended/timespan:10/protocol:csv";

            _csvFile = Path.Combine(CalviNor.Utils.ConfigurationBase.ApplicationTempFolder, @"MARINE_TRAFFIC.csv");

            // Only WebException is caught around the download; any other failure leaves this
            // method.
            bool download = false;
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.DownloadFile(new Uri(url), _csvFile);
                    download = true;
                }
            }
            catch (WebException e)
            {
                logger.Error("Error downloading: " + _csvFile, e);
                try
                {
                    if (File.Exists(_csvFile))
                        File.Delete(_csvFile);
                }
                catch (Exception e2)
                {
                    logger.Error("Error deleting file: " + _csvFile, e2);
                }
            }

            // Any error while storing rows is logged, not rethrown, and rows committed before it
            // stay stored.
            if (download)
            {
                try
                {
                    ConvertFile(_csvFile);
                }
                catch (Exception e)
                {
                    logger.Error("Error while processing MARINE_TRAFFIC file", e);
                }
                finally
                {
                    try
                    {
                        // The name carries the time to the minute; for example, a run at 14:05
                        // ends in _14_05. If that name already exists, as with two runs in one
                        // minute, File.Move throws, the error is logged and the file keeps its
                        // fixed name.
                        if (File.Exists(_csvFile))
                            File.Move(_csvFile, Path.Combine(CalviNor.Utils.ConfigurationBase.ApplicationTempFolder, "MARINE_TRAFFIC_" + DateTime.Now.ToString("yyyy_MM_dd_HH_mm") + ".csv"));
                    }
                    catch (Exception e)
                    {
                        logger.Error("Error deleting csv file", e);
                    }
                }
            }
        }

        /// <summary>
        /// The first line is a header. Each row is split on commas outside double quotes, so a quoted
        /// field may hold a comma. Fields 9, 11 and 12 are read but never used.
        /// </summary>
        public static void ConvertFile(string fileName)
        {
            // The whole file is read at once. Each row must split into at least 22 fields; a
            // shorter row throws and ends processing, with earlier rows already committed.
            string[] lines = File.ReadAllLines(fileName);
            using (ISessionScope scope = BDManagerBaseClass.GetInstance().NewISessionScope(false))
            {
                IVehicleTrackingDAL dal = new VehicleTrackingDAL(scope);
                // Starts at 1 to skip the header, so a file holding only the header stores
                // nothing.
                for (int i = 1; i < lines.Count(); ++i) // first is header
                {
                    string[] columns = SplitCsvLine(lines[i]);

                    string mmsi = columns[0];
                    double latitude = EnterData.ConvertToDouble(columns[1]);
                    double longitude =  EnterData.ConvertToDouble(columns[2]);

                    double speed = EnterData.ConvertToDouble(columns[3]);
                    double course = EnterData.ConvertToDouble(columns[4]);
                    // Parsed with the current culture, as are the last port time and ETA below; an
                    // empty column gives null for those two, but a non-empty one must parse. A
                    // non-empty year column must be an integer.
                    DateTime timestamp = DateTime.Parse(columns[5]);

                    string name = columns[6];

                    Vessel.VesselTypes vesselType = Vessel.GetTypeFromAIVDMProtocol(columns[7]);
                    string imo = columns[8];
                    string flag = columns[10];
                    DateTime? lastPortTime = !String.IsNullOrEmpty(columns[13]) ? DateTime.Parse(columns[13]) : (DateTime?)null;
                    string destination = columns[14];
                    DateTime? eta = !String.IsNullOrEmpty(columns[15]) ? DateTime.Parse(columns[15]) : (DateTime?)null;
                    double length = EnterData.ConvertToDouble(columns[16]);
                    double breadth = EnterData.ConvertToDouble(columns[17]);
                    double draught = EnterData.ConvertToDouble(columns[18]);
                    double grossTonnage = EnterData.ConvertToDouble(columns[19]);
                    double deadWeight = EnterData.ConvertToDouble(columns[20]);
                    int? year = !String.IsNullOrEmpty(columns[21]) ? Convert.ToInt32(columns[21]) : (int?)null;

                    // Rows of other types are parsed but stored nowhere; they still reach the
                    // commit and clear at the end of the loop.
                    if (vesselType == Vessel.VesselTypes.TankerTypes ||
                        vesselType == Vessel.VesselTypes.GeneralCargoShipTypes ||
                        vesselType == Vessel.VesselTypes.CargoTypes ||
                        vesselType == Vessel.VesselTypes.SpecialType)
                    {

                        // busco el buque en la BD
                        Vessel vessel = dal.Vessel.GetVesselByMMSI(mmsi);
                        // Committing a new vessel at once gives it an ID before its voyages are
                        // queried.
                        if (vessel == null)
                        {
                            vessel = new Vessel()
                                         {
                                             Name = name,
                                             MMSI = mmsi,
                                             IMO = imo,
                                             DateCreated = DateTime.Now,
                                             DateUpdated = timestamp,
                                             VesselType = vesselType,
                                             Length = length,
                                             Breadth = breadth,
                                             DeadWeight = deadWeight,
                                             Flag = flag,
                                             NextVesselPropertiesUpdateDateTime = DateTime.Now.AddDays(1),
                                         };
                            if (year.HasValue)
                                vessel.Year = year.Value;
                            scope.Save(vessel);
                            scope.CommitWithoutClose();
                        }
                        else
                        {
                            // Every stored property is replaced by this row's value. A zero dead
                            // weight column resets DeadWeight to zero, so the estimate below runs
                            // again.
                            vessel.Name = name;
                            vessel.MMSI = mmsi;
                            vessel.IMO = imo;
                            // DateCreated keeps the value set when the vessel was first stored.
                            vessel.DateUpdated = timestamp;
                            vessel.VesselType = vesselType;
                            vessel.Length = length;
                            vessel.Breadth = breadth;
                            vessel.DeadWeight = deadWeight;
                            vessel.Flag = flag;
                            if (year.HasValue)
                                vessel.Year = year.Value;
                            scope.Update(vessel);
                            scope.CommitWithoutClose();
                        }

                        // busco el viaje
                        IEnumerable<VehicleVoyage> voyages = dal.VehicleVoyage.GetAllQueryable()
                            .Where(x => x.Vehicle.ID == vessel.ID).OrderBy(x => x.UpdateDateTime);
                        // Ordered by UpdateDateTime ascending, so the last element is the most
                        // recently updated voyage.
                        VehicleVoyage oldVoyage = voyages.Count() > 0 ? voyages.Last() : null;
                        if (oldVoyage == null || oldVoyage.Destination != destination)
                            vessel.AddNewVoyage(new VehicleVoyage() { Destination = destination, Draught = draught, ETA = eta, UpdateDateTime = DateTime.UtcNow });
                        else
                        {
                            // With the same destination, the latest voyage is updated in place,
                            // and its ETA is overwritten even when this row has none.
                            oldVoyage.Draught = draught;
                            oldVoyage.ETA = eta;
                            oldVoyage.UpdateDateTime = DateTime.UtcNow;
                            scope.Update(oldVoyage);
                        }

                        // posicion
                        vessel.AddNewPosition(new VehiclePosition()
                                                  {
                                                      Longitude = longitude,
                                                      Latitude = latitude,
                                                      Course = course,
                                                      Speed = speed/10d,
                                                      VehicleStatusType = (speed > 0d) ? VehiclePosition.VehicleStatusTypes.UnderWayUsingEngine : VehiclePosition.VehicleStatusTypes.Moored,
                                                      UpdateDateTime = timestamp

                                                  });
                        
                        // Estimate DeadWeight
                        if(Math.Abs(vessel.DeadWeight) < 0.00001 &&
                            (vessel.VesselType == Vessel.VesselTypes.GeneralCargoShipTypes || vessel.VesselType == Vessel.VesselTypes.SpecialType || vessel.VesselType == Vessel.VesselTypes.TankerTypes)
                            )
                        {
                            // Uses this row's draught directly. For example, a tanker of 100 by 18
                            // with draught 6 gives 100 × 18 × 6 × 0.88 = 9504, and times 1.025
                            // this gives 9741.6. Cargo types are stored but never estimated.
                            double percent = 0;
                            switch (vessel.VesselType)
                            {
                                case Vessel.VesselTypes.GeneralCargoShipTypes:
                                    percent = 0.72;
                                    break;
                                case Vessel.VesselTypes.TankerTypes:
                                    percent = 0.88;
                                    break;
                                case Vessel.VesselTypes.SpecialType:
                                    percent = 0.85;
                                    break;
                                default:
                                    percent = 0;
                                    break;
                            }
                            var result = vessel.Length * vessel.Breadth * draught * percent;
                            vessel.DeadWeight = result * 1025d / 1000d;
                            vessel.DeadWeightEstimated = true;
                        }

                        scope.SaveOrUpdate(vessel);

                    }
                    // Commit and Clear run for every row, stored or skipped, so each row's changes
                    // are saved on their own and the session is emptied before the next row.
                    scope.CommitWithoutClose();
                    scope.Clear();
                }

            }
        }

        /// <summary>
        /// Splits one row, treating a doubled quote inside quotes as a literal quote. For example,
        /// 12,"Sea ""Star"", II",X gives 12, then Sea "Star", II, then X. A quote outside a quoted
        /// section only switches quoting on and is not kept.
        /// </summary>
        private static string[] SplitCsvLine(string line)
        {
            List<string> fields = new List<string>();
            StringBuilder current = new StringBuilder();
            bool inQuotes = false;
            for (int i = 0; i < line.Length; i++)
            {
                char c = line[i];
                if (c == '"')
                {
                    if (inQuotes && i + 1 < line.Length && line[i + 1] == '"')
                    {
                        current.Append('"');
                        i++;
                    }
                    else
                        inQuotes = !inQuotes;
                }
                else if (c == ',' && !inQuotes)
                {
                    fields.Add(current.ToString());
                    // Empties the builder so it can be reused for the next field.
                    current.Length = 0;
                }
                else
                    current.Append(c);
            }
            // The last field has no comma after it, so it is added here; a trailing comma yields a
            // final empty field, and an empty line yields one empty field.
            fields.Add(current.ToString());
            return fields.ToArray();
        }
    }
}
