/*
 * Downloads daily urban-risk dBase files from an FTP server and merges their per-area risk levels
 * into the database. The server listing is filtered to daily files. Each file not yet in local
 * storage and dated inside the requested window is downloaded and read row by row. Rows are
 * matched in memory against areas, geographic references and risk levels loaded once in a first
 * session, and new statuses collect in a pending list. A second session reloads the areas and
 * saves the pending list, so no database write happens until every file has been read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Logging;
using CalviNor.RiskManagement.Domain;
using CalviNor.RiskManagement.DAL;
using PT.FrameworkIntegration.DAL;
using CalviNor.GeographicFeatures.Domain;
using CalviNor.GeographicFeatures.DAL;
using NetTopologySuite.IO;
using System.Collections;
using System.IO;


namespace CalviNor.RiskManagement.Business
{
    public static class FTPHandler
    {
        /// <summary>
        /// Returns false only when connecting, listing or the first database load throws. Errors in
        /// a single file or row are logged and skipped, and a failing final save is logged while
        /// true is still returned.
        /// </summary>
        public static bool FetchFTPFiles(double days)
        {
            //Begin Logging & Prepare
            ILog log = LogManager.GetLogger(typeof(FTPHandler));
            log.Info("Try to fetch FTP files");

            FTP.FTPclient fTP;
            RiskType riskType = null;
            //aux variables
            IList<string> files, dbfFiles;
            // Local paths fetched in this run, kept so they can be deleted if the final save
            // fails.
            IList<string> downloadedFiles = new List<string>();
            IList<AreaAtRisk> aaRs;
            IList<GeoReferenceBase> geos;
            // Areas holding statuses not yet saved: new areas, and existing ones that got a newer
            // status. This list is what the second session persists.
            IList<AreaAtRisk> aarsToAdd;
            IList<RiskLevel> riskLevels;

            try
            {


                fTP = new FTP.FTPclient(Configuration.CurrentConfiguration.FTPHost, Configuration.CurrentConfiguration.FTPUsername, Configuration.CurrentConfiguration.FTPPassword);
                fTP.UsePassive = true;
                fTP.CurrentDirectory = Configuration.CurrentConfiguration.FTPDirectory;

                files = fTP.ListDirectory(fTP.CurrentDirectory);

                dbfFiles = NewMethod(files);


                aaRs = new List<AreaAtRisk>();
                geos = new List<GeoReferenceBase>();
                riskType = null;
                aarsToAdd = new List<AreaAtRisk>();

                //Initiate database data
                using (ISessionScope scope = BDManagerBaseClass.GetInstance().NewISessionScope(false))
                {

                    IRiskManagementDAL riskManagementDAL = new RiskManagementDAL(scope);
                    IGeographicFeaturesDAL geographicFeaturesDAL = new GeographicFeaturesDAL(scope);

                    // These lists are loaded once and detached when the scope ends. Every row of
                    // every file is matched against them in memory instead of querying per row.
                    riskType = riskManagementDAL.RiskType.GetByType(RiskType.RiskTypes.Urban);
                    aaRs = riskManagementDAL.AreaAtRisk.GetAllByRiskTypeExtended(riskType);
                    geos = geographicFeaturesDAL.GeoReferenceBase.GetAll();
                    riskLevels = riskManagementDAL.RiskLevel.GetAllSortByNameOrder(RiskType.RiskTypes.Urban);



                }

                //2 - Processo os ficheiros dfb para adicionar à base de dados se necessário
                
                int countFiles = 0;
                foreach (string file in dbfFiles)
                {
                    string path = Path.Combine(Configuration.CurrentConfiguration.FTPStorageDirectory, file);
                    // A file already in local storage counts as processed and is skipped, which is
                    // why a file that fails is deleted below.
                    if (!File.Exists(path))
                    { 
                    try
                    {
                        // The 10 characters after the 12-character prefix hold the date in
                        // dd-MM-yyyy form. A name that is too short or does not parse throws and
                        // lands in the catch below.
                        string dateString = file.Substring(12, 10);
                        DateTime fileDate;
                        fileDate = DateTime.ParseExact(dateString, "dd-MM-yyyy", null);

                        // Keeps files dated later than now plus days. With days = -3, a file dated
                        // four days ago is skipped and one dated yesterday is processed.
                        if (fileDate > DateTime.Now.AddDays(days))
                        {
                            // The remote path is a plain concatenation, so the configured
                            // directory needs its own trailing separator.
                            fTP.Download(Configuration.CurrentConfiguration.FTPDirectory + file, path, true);
                            downloadedFiles.Add(path);
                            countFiles += 1;
                            //trato dos dados deste .dbf
                            DbaseFileReader reader = new DbaseFileReader(path);
                            DbaseFileHeader xnRiskHeader = reader.GetHeader();

                            foreach (ArrayList row in reader)
                            {
                                #region Method Code

                                //1 - Validate Data
                                string areaCode = row[0].ToString();
                                int riskLevel;
                                try
                                {
                                    // Column 13 is read as the risk level and column 0 as the area
                                    // code. A value that does not convert skips only this row.
                                    riskLevel = Convert.ToInt32(row[13]);
                                }
                                catch (Exception ex)
                                {
                                    log.Warn("Invalid risk level (AreaCode = " + areaCode + ").\n", ex);
                                    continue;
                                }
                                // Statuses are dated a day and a half after the file date: a file
                                // date at midnight gives noon of the following day.
                                DateTime dt = fileDate.AddDays(1.5);

                                
                                //2 - Save Risk Status or update, if necessary.

                                try
                                {
                                    // Lookup order is existing areas, then areas already pending,
                                    // then a new area built from the geographic reference.
                                    // SingleOrDefault throws on duplicate matches, which is caught
                                    // below and logged like a missing area.
                                    AreaAtRisk aar = aaRs.Where(a => a.GeoReferenceBase.Description == areaCode && a.RiskType == riskType).SingleOrDefault();
                                    if (aar == null)
                                    {
                                        aar = aarsToAdd.Where(a => a.GeoReferenceBase.Description == areaCode && a.RiskType == riskType).SingleOrDefault();
                                        if (aar == null)
                                        {
                                            GeoReferenceBase g = geos.Where(a => a.Description == areaCode).SingleOrDefault();
                                            if (g == null)
                                                throw new KeyNotFoundException("No geographic reference for area code " + areaCode);
                                            aar = new AreaAtRisk(g, riskType);
                                            aarsToAdd.Add(aar);
                                        }
                                    }

                                    // A status is added only when it is strictly newer than the
                                    // area's last one, so reprocessing an older or same-dated file
                                    // adds nothing.
                                    if (aar.LastStatus == null || (aar.LastStatus != null && DateTime.Compare(dt, aar.LastStatus.Date) > 0))
                                    {
                                        RiskLevel risk =  riskLevels.Where(a => a.Level == riskLevel).SingleOrDefault();
                                        aar.AddNewState(new RiskStatus(dt, risk));
                                        // An existing area enters the pending list only once,
                                        // checked by reference, so a second row for the same area
                                        // does not queue it twice.
                                        if (!aarsToAdd.Any(a => ReferenceEquals(a, aar)))
                                            aarsToAdd.Add(aar);

                                        log.Info("Risk Level added at " + String.Format("{0:00}", dt.Day) + "-" + String.Format("{0:00}", dt.Month) + "-" + dt.Year.ToString()
                                            + ": " + riskLevel.ToString() + " in " + aar.GeoReferenceBase.Name + ".");
                                    }
                                }
                                catch (Exception e)
                                {
                                    log.Warn("Area at Risk was not found (AreaCode = " + areaCode + ").\n", e);
                                }
                                finally
                                {
                                    reader = null;
                                }

                                #endregion
                            }
                            log.Info("Downloaded file from FTP (" + file + ") and was successfully added into the database.");
                        }
                    }
                    catch(Exception e)
                    {
                        // Deleting the partial or failed local copy lets the next run download it
                        // again.
                        log.Error("Download Failed of file " + file, e);
                        if (File.Exists(path))
                            File.Delete(path);
                    }
                    }
                }


                try
                {
                                
                //3 - Atualizar base de dados no fim de processar todos os ficheiros (caso existam erros, a base de dados fica atualizada no início)
                using (ISessionScope scope = BDManagerBaseClass.GetInstance().NewISessionScope(false))
                {
                    IRiskManagementDAL riskManagementDAL = new RiskManagementDAL(scope);

                    // Areas are reloaded in this session because those from the first session are
                    // detached. Pending areas are matched to them by Description.
                    aaRs = riskManagementDAL.AreaAtRisk.GetAllByRiskTypeExtended(riskType);

                    foreach (AreaAtRisk areaToSave in aarsToAdd)
                    {
                        AreaAtRisk aarToSave = aaRs.Where(a => a.GeoReferenceBase.Description == areaToSave.GeoReferenceBase.Description).SingleOrDefault();

                        if (aarToSave == null)
                        {
                            aarToSave = areaToSave;
                        }
                        else
                        {
                            // Only statuses with ID 0, those never saved, are copied onto the
                            // reloaded area. A brand-new area is saved as it stands.
                            for (int i = 0; i < areaToSave.RiskStatusList.Count; i++)
                            {
                                if (areaToSave.RiskStatusList[i].ID == 0)
                                    aarToSave.AddNewState(areaToSave.RiskStatusList[i]);
                            }
                        }
                        scope.SaveOrUpdate(aarToSave);
                    }
                }
                
            }
            catch (Exception e)
            {
                log.Error("Error saving data in database!", e);
                // Local copies from this run are removed so the files are fetched again.
                foreach (string downloaded in downloadedFiles)
                    if (File.Exists(downloaded))
                        File.Delete(downloaded);
            }


                return true;
            }
            catch (Exception e)
            {

                log.Error("Download failure: The FTP files were not successfully downloaded.\n", e);
                return false;
            }

        }

        /// <summary>
        /// Returns the names starting with the daily prefix rcm_stats24_, in listing order. Other
        /// files are ignored.
        /// </summary>
        private static IList<string> NewMethod(IList<string> files)
        {
            IList<string> dailyFiles = files.Where(obj => obj.StartsWith("rcm_stats24_")).ToList();
            IList<string> observationFiles = files.Where(obj => obj.StartsWith("rcm_statsobs_")).ToList();
            
      
            return dailyFiles;
        }
        
    }
}
