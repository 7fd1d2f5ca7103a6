/*
 * Validates and stores environmental monitoring data parsed from spreadsheet imports, and answers
 * a few dependency checks on monitoring stations and parameters. Each method builds its own DAL
 * objects over the given session scope, loads whole tables into memory with GetAll, and filters
 * them with LINQ rather than querying per row. The check methods fall into two kinds. Some report
 * whether any parsed row would land on a value already stored. Others return an error message
 * naming unknown stations, parameters or series types, or null when every name is known. The save
 * methods walk the rows, find or create the matching time series, replace a stored value at the
 * same instant (and depth for moving series), and persist through scope.SaveOrUpdate.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using System.Linq;
using CalviNor.EnvironmentalMonitoring.DAL;

using CalviNor.EnvironmentalMonitoring.Domain;
using CalviNor.EnvironmentalMonitoring.Business.Views;
using CalviNor.Shared.Domain;
using PT.FrameworkIntegration.DAL;
using Common.Logging;
using CalviNor.Shared.DAL;


namespace CalviNor.EnvironmentalMonitoring.Business
{
    public static partial class EnvironmentalMonitoringHandler
    {
        /// <summary>
        /// IList.Remove drops only the first equal item, so if fromFile holds the same station
        /// twice and the database holds it once, one copy stays in the returned list.
        /// </summary>
        public static IList<CyvolorMonitoringStation> RemoveExistingMonitoringStations(IList<CyvolorMonitoringStation> fromFile, IList<CyvolorMonitoringStation> fromDataBase)
        {
            // Removes items from the caller's fromFile list in place and returns that same list.
            // Remove relies on the equality of CyvolorMonitoringStation.
            foreach (CyvolorMonitoringStation monS in fromDataBase) fromFile.Remove(monS);
            return fromFile;
        }


        /// <summary>
        /// Reads both full tables only to count them: false when either the parameter table or the
        /// station table is empty, true only when both have at least one row.
        /// </summary>
        public static bool VerifyPeriodicCyvolorDownload(ISessionScope scope)
        {
            IEnvironmentalMonitoringDAL environmentalMonitoringDAL = new EnvironmentalMonitoringDAL(scope);
            IList<CyvolorParameter> cyvolorParameters = environmentalMonitoringDAL.CyvolorParameter.GetAll();
            IList<CyvolorMonitoringStation> cyvolorMonitoringStations = environmentalMonitoringDAL.CyvolorMonitoringStation.GetAll();
            if (cyvolorParameters.Count == 0 || cyvolorMonitoringStations.Count == 0) return false;
            else return true;
        }



        public static bool VerifyCyvolorMonitoringStationDependencies(ISessionScope scope, CyvolorMonitoringStation ims)
        {
            // True means no periodic download refers to ims. The match uses ==, which is reference
            // equality unless the entity type overloads it, so ims must be the instance loaded in
            // this session for a match to be found.
            IEnvironmentalMonitoringDAL environmentalMonitoringDAL = new EnvironmentalMonitoringDAL(scope);

            var periodicCyvolorDownload = environmentalMonitoringDAL.PeriodicCyvolorDownload.GetAll();
            var associatedCyvolorMonitoringStation = periodicCyvolorDownload.Where(c => c.CyvolorMonitoringStation == ims).ToList();
            if (associatedCyvolorMonitoringStation.Count == 0) return true;
            else return false;
        }


        // CheckParsedValuesFromExcel and the singe TimeSeriesExcel import contingency error messages

        public static bool CheckParsedValuesFromExcel(ISessionScope scope, IList<TimeSeriesValuesParseFromExcelView> viewList)
        {
            // Returns true at the first row whose series already holds a value at that row's date.
            // For example, with three rows where only the second hits a stored value, the loop
            // stops after two rows. An empty series table or empty viewList gives false.
            SharedDAL sharedDAL = new SharedDAL(scope);
            var timeSeriesList = sharedDAL.TimeSeries.GetAll();
            var timeSeriesValuesList = sharedDAL.TimeSeriesValue.GetAll();

            if (timeSeriesList.Count != 0)
            {
                foreach (TimeSeriesValuesParseFromExcelView viewItem in viewList)
                {
                    // A series is identified by parameter display name, trimmed station name and
                    // the type parsed from the row's type name. SingleOrDefault throws
                    // InvalidOperationException if two series match, and yields null when none
                    // does, in which case the row is not a conflict.
                    var ts = timeSeriesList.Where(t => t.Parameter.DisplayName == viewItem.ParameterName && t.MonitoringStation.NameTrim == viewItem.MonitoringStationNameTrim && t.TimeSeriesType == TimeSeries.GetTypesValue(viewItem.TimeSeriesTypeName)).SingleOrDefault();
                    if (ts != null)
                    {
                        // DateTime equality includes the time of day, so a stored value one minute
                        // apart from the row's date is not a conflict. Two stored values at the
                        // same instant make SingleOrDefault throw.
                        if (null != timeSeriesValuesList.Where(t => t.TimeSeries == ts && t.Instant == viewItem.Date).SingleOrDefault())
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }


        public static bool CheckParsedValuesFromExcelProfile(ISessionScope scope, IList<MovingTimeSeriesValuesParseFromExcelView> viewList)
        {
            // Profile variant for moving series: there is no series type to match, and the value
            // test ignores depth, so a stored value at the same DateTime at any depth counts as a
            // conflict. FirstOrDefault keeps several values at one instant from throwing.
            SharedDAL sharedDAL = new SharedDAL(scope);
            var movingTimeSeriesList = sharedDAL.MovingTimeSeries.GetAll();
            var movingTimeSeriesValuesList = sharedDAL.MovingTimeSeriesValue.GetAll();

            if (movingTimeSeriesList.Count != 0)
            {
                foreach (MovingTimeSeriesValuesParseFromExcelView viewItem in viewList)
                {
                    var mts = movingTimeSeriesList.Where(m => m.Parameter.DisplayName == viewItem.ParameterName && m.MonitoringStation.NameTrim == viewItem.MonitoringStationNameTrim).SingleOrDefault();
                    if (mts != null)
                    {
                        if (null != movingTimeSeriesValuesList.Where(m => m.MovingTimeSeries == mts && m.DateTime == viewItem.Date).FirstOrDefault())
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }


        // CheckParsedValuesFromImportedXLS and the Matrix TimeSeries import contingency error message

        public static bool CheckParsedValuesFromImportedXLSView(ISessionScope scope, IList<TimeSeriesImportedFromXLSView> viewList, Parameter parameter, MonitoringStation ms, TimeSeries.TimeSeriesTypes timeSeriesType)
        {
            // Parameter, station and type come from the arguments and are the same for every row.
            // The series lookup therefore gives the same result on each pass, and only the row
            // dates vary.
            SharedDAL sharedDAL = new SharedDAL(scope);

            var timeSeriesList = sharedDAL.TimeSeries.GetAll();
            var timeSeriesValuesList = sharedDAL.TimeSeriesValue.GetAll();

            if (timeSeriesList.Count != 0)
            {
                foreach (TimeSeriesImportedFromXLSView viewItem in viewList)
                {
                    var ts = timeSeriesList.Where(s => s.Parameter == parameter && s.MonitoringStation == ms && s.TimeSeriesType == timeSeriesType).SingleOrDefault();
                    if (ts != null)
                    {
                        // A row conflicts when the one series already has a value at exactly that
                        // instant.
                        if (null != timeSeriesValuesList.Where(s => s.TimeSeries == ts && s.Instant == viewItem.Date).SingleOrDefault())
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        public static bool CheckParsedValuesFromImportedXLSView(ISessionScope scope, IList<TimeSeriesImportedFromXLSView> viewList, Parameter parameter, MonitoringStation ms)
        {
            // Overload without a series type checks moving series for the given parameter and
            // station instead.
            SharedDAL sharedDAL = new SharedDAL(scope);

            var movingTimeSeriesList = sharedDAL.MovingTimeSeries.GetAll();
            var movingTimeSeriesValuesList = sharedDAL.MovingTimeSeriesValue.GetAll();

            if (movingTimeSeriesList.Count != 0)
            {
                foreach (TimeSeriesImportedFromXLSView viewItem in viewList)
                {
                    var mts = movingTimeSeriesList.Where(s => s.Parameter == parameter && s.MonitoringStation == ms).SingleOrDefault();
                    if (mts != null)
                    {
                        // Depth is not part of this match, and SingleOrDefault throws
                        // InvalidOperationException if more than one stored value shares that
                        // DateTime.
                        if (null != movingTimeSeriesValuesList.Where(s => s.MovingTimeSeries == mts && s.DateTime == viewItem.Date).SingleOrDefault())
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }




        ////// Save Matrix parsed Time Series Values 

        public static void SaveInsertedParsedValues(ISessionScope scope, IList<TimeSeriesValuesParseFromExcelView> viewList)
        {
            // Rows are expected to name an existing water-quality station, a known parameter and a
            // field campaign. CheckAllDataFromMatrixXLSParse verifies the first two. Lookup tables
            // are loaded once before the loop and reused for every row.
            SharedDAL sharedDAL = new SharedDAL(scope);
            EnvironmentalMonitoringDAL environmentalMonitoringDAL = new EnvironmentalMonitoringDAL(scope);

            // Only stations of the water-quality monitoring point type can receive new series
            // here.
            var monS = sharedDAL.MonitoringStation.GetByType(MonitoringStation.MonitoringStationTypes.WaterQualityMonitoringPoint);
            var fc = environmentalMonitoringDAL.FieldCampaign.GetAll();
            var timeSeriesList = sharedDAL.TimeSeries.GetAll();
            var timeSeriesValuesList = sharedDAL.TimeSeriesValue.GetAll();
            var vp = environmentalMonitoringDAL.VisitedPoint.GetAll();

            foreach (TimeSeriesValuesParseFromExcelView viewItem in viewList)
            {
                try
                {

                    var ts = timeSeriesList.Where(t => t.Parameter.DisplayName == viewItem.ParameterName && t.MonitoringStation.NameTrim == viewItem.MonitoringStationNameTrim && t.TimeSeriesType == TimeSeries.GetTypesValue(viewItem.TimeSeriesTypeName)).SingleOrDefault();
                    var tsms = monS.Where(m => m.NameTrim == viewItem.MonitoringStationNameTrim).SingleOrDefault();
                    // viewItem.FieldCampaign must not be null. Matching by ID returns the campaign
                    // instance loaded in this session, so the visited point is attached to that
                    // object.
                    var tsfc = fc.Where(f => f.ID == viewItem.FieldCampaign.ID).SingleOrDefault();

                    if (ts == null)
                    {
                        // The new series takes its first value and is linked to the station. It is
                        // then saved through the station's SaveOrUpdate rather than on its own.
                        ts = new TimeSeries(sharedDAL.Parameter.GetByDisplayName(viewItem.ParameterName), TimeSeries.GetTypesValue(viewItem.TimeSeriesTypeName));
                        ts.AddSeriesValue(new TimeSeriesValue(viewItem.Date, viewItem.Value));
                        tsms.AddTimeSeries(ts);
                        // Adding it to the in-memory list lets later rows for the same parameter,
                        // station and type find this series instead of creating another.
                        timeSeriesList.Add(ts);
                        scope.SaveOrUpdate(tsms);

                    }
                    else
                    {
                        // timeSeriesValuesList holds only values present when the call started. A
                        // value added for an earlier row of this same call is not found here.
                        var tsv = timeSeriesValuesList.Where(t => t.TimeSeries == ts && t.Instant == viewItem.Date).SingleOrDefault();
                        // The stored value at that instant is removed before the new one is added,
                        // so an import overwrites rather than duplicates existing data.
                        if (tsv != null) ts.RemoveSeriesValues(tsv);
                        ts.AddSeriesValue(new TimeSeriesValue(viewItem.Date, viewItem.Value));
                        scope.SaveOrUpdate(ts);
                    }
                    // One visited point per station and field campaign: the first row for that
                    // pair creates it with its own date. For example, rows for one station dated
                    // on the 1st and the 3rd of a campaign give a single visited point dated the
                    // 1st.
                    if (null == vp.Where(v => v.MonitoringPoint.NameTrim == tsms.NameTrim && v.FieldCampaign == tsfc).SingleOrDefault())
                    {
                        var v = new VisitedPoint(viewItem.Date, tsms);
                        tsfc.AddVisitedPoint(v);
                        // Appending to vp makes the check above see this point for the remaining
                        // rows of the batch.
                        vp.Add(v);
                        scope.SaveOrUpdate(tsfc);
                    }

                }

                catch (Exception ex)
                {

                    // Any failure in a row is logged at debug level and rethrown, which ends the
                    // import. Rows already processed have been passed to SaveOrUpdate before the
                    // failure.
                    ILog log = LogManager.GetLogger(typeof(EnvironmentalMonitoringHandler));
                    log.Debug("Possible cause: more than one value in TimeSeries (instead of .SingleOrDefault() -> . ToList()");
                    throw ex;
                }

            }


        }




        /// <summary>
        /// Profile counterpart of SaveInsertedParsedValues for moving series, without the logging
        /// catch. A value is identified by DateTime plus Depth, so one instant can hold several
        /// depths.
        /// </summary>
        public static void SaveInsertedParsedValuesProfile(ISessionScope scope, IList<MovingTimeSeriesValuesParseFromExcelView> viewList)
        {


            SharedDAL sharedDAL = new SharedDAL(scope);
            EnvironmentalMonitoringDAL environmentalMonitoringDAL = new EnvironmentalMonitoringDAL(scope);

            var monS = sharedDAL.MonitoringStation.GetByType(MonitoringStation.MonitoringStationTypes.WaterQualityMonitoringPoint);
            var fc = environmentalMonitoringDAL.FieldCampaign.GetAll();
            var movingTimeSeriesList = sharedDAL.MovingTimeSeries.GetAll();
            var movingTimeSeriesValuesList = sharedDAL.MovingTimeSeriesValue.GetAll();
            var vp = environmentalMonitoringDAL.VisitedPoint.GetAll();

            foreach (MovingTimeSeriesValuesParseFromExcelView viewItem in viewList)
            {

                //Find the MS, TS and TSV in Data Base (in memory)
                var mts = movingTimeSeriesList.Where(m => m.Parameter.DisplayName == viewItem.ParameterName && m.MonitoringStation.NameTrim == viewItem.MonitoringStationNameTrim).SingleOrDefault();
                var tsms = monS.Where(m => m.NameTrim == viewItem.MonitoringStationNameTrim).SingleOrDefault();
                var tsfc = fc.Where(f => f.ID == viewItem.FieldCampaign.ID).SingleOrDefault();


                if (mts == null)
                {
                    mts = new MovingTimeSeries(tsms, sharedDAL.Parameter.GetByDisplayName(viewItem.ParameterName), viewItem.Date);
                    // This first value carries viewItem.Depth, like values added to an existing
                    // series below.
                    mts.AddSeriesValue(new MovingTimeSeriesValue(viewItem.Date, viewItem.Value, viewItem.Depth));
                    // Linking to the station and saving the station persists the new moving
                    // series. Adding it to the list lets later rows for the same parameter and
                    // station reuse it.
                    tsms.AddMovingTimeSeries(mts);
                    movingTimeSeriesList.Add(mts);
                    scope.SaveOrUpdate(tsms);

                }
                else
                {
                    // FirstOrDefault means duplicates at the same DateTime and depth do not throw;
                    // only the first found is removed.
                    var mtsv = movingTimeSeriesValuesList.Where(m => m.MovingTimeSeries == mts && m.DateTime == viewItem.Date && m.Depth == viewItem.Depth).FirstOrDefault();
                    if (mtsv != null) mts.RemoveSeriesValues(mtsv);
                    // An existing value at the same DateTime and depth is replaced; other depths
                    // sampled at the same instant are kept.
                    mts.AddSeriesValue(new MovingTimeSeriesValue(viewItem.Date, viewItem.Value, viewItem.Depth));
                    scope.SaveOrUpdate(mts);
                }
                // Same rule as the matrix save: at most one visited point per station and
                // campaign, dated from the first row that creates it.
                if (null == vp.Where(v => v.MonitoringPoint.NameTrim == tsms.NameTrim && v.FieldCampaign == tsfc).SingleOrDefault())
                {
                    var v = new VisitedPoint(viewItem.Date, tsms);
                    tsfc.AddVisitedPoint(v);
                    vp.Add(v);
                    scope.SaveOrUpdate(tsfc);
                }
            }
        }

        ////// Save Imported values from Matrix XLS

        public static void SaveImportedValuesFromXLS(ISessionScope scope, IList<TimeSeriesImportedFromXLSView> viewList, Parameter parameter, MonitoringStation ms, TimeSeries.TimeSeriesTypes timeSeriesTypes)
        {
            ILog log = LogManager.GetLogger(typeof(EnvironmentalMonitoringHandler));

            SharedDAL sharedDAL = new SharedDAL(scope);

            var timeSeriesList = sharedDAL.TimeSeries.GetAll();
            var timeSeriesValueList = sharedDAL.TimeSeriesValue.GetAll();

            foreach (TimeSeriesImportedFromXLSView viewItem in viewList)
            {
                // Every row resolves to the same series. After the first row creates it, the list
                // lookup finds it, so all later rows take the update branch.
                var ts = timeSeriesList.Where(t => t.Parameter == parameter && t.MonitoringStation == ms && t.TimeSeriesType == timeSeriesTypes).SingleOrDefault();

                if (ts == null)
                {
                    // Unlike the spreadsheet save, the new series is also given the station's
                    // Location.
                    ts = new TimeSeries(parameter, ms.Location, timeSeriesTypes);
                    ts.AddSeriesValue(new TimeSeriesValue(viewItem.Date, viewItem.Value));
                    ms.AddTimeSeries(ts);
                    timeSeriesList.Add(ts);
                    scope.SaveOrUpdate(ms);

                }
                else
                {
                    // Replaces a stored value at the same instant. SingleOrDefault throws if two
                    // stored values share it.
                    var tsv = timeSeriesValueList.Where(t => t.TimeSeries == ts && t.Instant == viewItem.Date).SingleOrDefault();
                    if (tsv != null)
                    {
                        ts.RemoveSeriesValues(tsv);
                    }
                    ts.AddSeriesValue(new TimeSeriesValue(viewItem.Date, viewItem.Value));
                    scope.SaveOrUpdate(ts);
                }

            }
        }


        public static void SaveImportedValuesFromXLS(ISessionScope scope, IList<TimeSeriesImportedFromXLSView> viewList, Parameter parameter, MonitoringStation ms)
        {
            // Moving-series overload: each stored value also carries the row's latitude and
            // longitude, so positions can differ from value to value within one series.
            SharedDAL sharedDAL = new SharedDAL(scope);

            var movingTimeSeriesList = sharedDAL.MovingTimeSeries.GetAll();
            var MovingTimeSeriesValueList = sharedDAL.MovingTimeSeriesValue.GetAll();

            foreach (TimeSeriesImportedFromXLSView viewItem in viewList)
            {
                var mts = movingTimeSeriesList.Where(s => s.Parameter == parameter && s.MonitoringStation == ms).SingleOrDefault();
                double currentLatitude = viewItem.Latitude;
                double currentLongitude = viewItem.Longitude;

                if (mts == null)
                {
                    mts = new MovingTimeSeries(ms, parameter, viewItem.Date);
                    mts.AddSeriesValue(new MovingTimeSeriesValue(viewItem.Date, viewItem.Value, viewItem.Depth, currentLatitude, currentLongitude));
                    ms.AddMovingTimeSeries(mts);
                    movingTimeSeriesList.Add(mts);
                    scope.SaveOrUpdate(ms);
                }
                else
                {
                    // A value is replaced only when both DateTime and Depth match; coordinates
                    // play no part in the match.
                    var mtsv = MovingTimeSeriesValueList.Where(s => s.MovingTimeSeries == mts && s.DateTime == viewItem.Date && s.Depth == viewItem.Depth).FirstOrDefault();
                    if (mtsv != null) mts.RemoveSeriesValues(mtsv);
                    mts.AddSeriesValue(new MovingTimeSeriesValue(viewItem.Date, viewItem.Value, viewItem.Depth, currentLatitude, currentLongitude));
                    scope.SaveOrUpdate(mts);
                }
            }
        }


        // Check All Data From Matrix XLS Parse



        public static string CheckAllDataFromMatrixXLSParse(ISessionScope scope, IList<TimeSeriesValuesParseFromExcelView> timeSeriesValueParameterStationViewFromXLS)
        {
            // Validates names in order: stations, then parameters, then series types. Only the
            // first failing group is reported, and null means every check passed.
            SharedDAL sharedDAL = new SharedDAL(scope);

            string wrongNames = "";
            var monS = sharedDAL.MonitoringStation.GetByType(MonitoringStation.MonitoringStationTypes.WaterQualityMonitoringPoint);
            // Distinct lists each unknown name once. For example, station names A, B, A where only
            // B is unknown give a list holding B followed by a newline.
            var stationNameList = timeSeriesValueParameterStationViewFromXLS.Select(a => a.MonitoringStationNameTrim).Distinct();
            foreach (string str in stationNameList)
            {
                MonitoringStation unknownStation = monS.Where(mstation => mstation.NameTrim == str).SingleOrDefault();
                if (unknownStation == null) wrongNames = wrongNames + str + "\n";
            }
            if (wrongNames != "")
            {
                return "The following monitoring station are unknown: \n" + wrongNames + "\nPlease check the spelling (accents or white spaces) and correct them in the file. The right monitoring station name can be found in the Monitoring Station dialog.";
            }
            else
            {
                // Reached only when every station is known, so wrongNames is still empty and
                // collects parameter names alone.
                var parameters = sharedDAL.Parameter.GetSortByDisplayName();
                var parameterNameList = timeSeriesValueParameterStationViewFromXLS.Select(a => a.ParameterName).Distinct();
                foreach (string str in parameterNameList)
                {
                    Parameter unknownParameter = parameters.Where(p => p.DisplayName == str).SingleOrDefault();
                    if (unknownParameter == null) wrongNames = wrongNames + str + "\n";
                }
                if (wrongNames != "")
                {
                    return "The following parameters are unknown:\n " + wrongNames + "\nPlease check the spelling (accents or white spaces) and correct them in the file. The right parameter name can be found in the Parameters dialog.";
                }
                else
                {
                    // Rows whose type name resolves to WaterBalance are reported as unknown types,
                    // grouped by name so each appears once. Entries are separated by a newline
                    // followed by a carriage return.
                    var timeSeriesTypesNameList = timeSeriesValueParameterStationViewFromXLS.Where(i => TimeSeries.GetTypesValue(i.TimeSeriesTypeName) == TimeSeries.TimeSeriesTypes.WaterBalance).GroupBy(a => a.TimeSeriesTypeName);
                    if (timeSeriesTypesNameList.Count() > 0)
                    {
                        string wrongTimeSeriesTypesNames = "";
                        foreach (var a in timeSeriesTypesNameList)
                        {
                            wrongTimeSeriesTypesNames = wrongTimeSeriesTypesNames + a.Key + "\n\r";
                        };
                        return "Unknown time series types:\n" + wrongTimeSeriesTypesNames + "\nPlease check the spelling (accents or white spaces) and correct them in the file.";

                    }
                    else return null;

                }
            }
        }


        /// <summary>
        /// Profile imports check station names first, then parameter names. Only the first failing
        /// group is reported.
        /// </summary>
        public static string CheckAllDataFromProfileXLSParse(ISessionScope scope, IList<MovingTimeSeriesValuesParseFromExcelView> movingTimeSeriesValueParameterStationViewFromXLS)
        {
            // Unlike the matrix check, there is no series type test, because moving series have no
            // type.
            SharedDAL sharedDAL = new SharedDAL(scope);

            string wrongNames = "";
            var monS = sharedDAL.MonitoringStation.GetByType(MonitoringStation.MonitoringStationTypes.WaterQualityMonitoringPoint);
            foreach (string str in movingTimeSeriesValueParameterStationViewFromXLS.Select(a => a.MonitoringStationNameTrim).Distinct())
            {
                if (monS.Where(mstation => mstation.NameTrim == str).SingleOrDefault() == null) wrongNames = wrongNames + str + "\n";
            }
            if (wrongNames != "")
            {
                return "The following monitoring station are unknown: \n" + wrongNames + "\nPlease check the spelling (accents or white spaces) and correct them in the file. The right monitoring station name can be found in the Monitoring Station dialog.";
            }
            // Reached only when the station check found nothing, so wrongNames starts empty here.
            var parameters = sharedDAL.Parameter.GetSortByDisplayName();
            var parameterNameList = movingTimeSeriesValueParameterStationViewFromXLS.Select(a => a.ParameterName).Distinct();
            foreach (string str in parameterNameList)
            {
                Parameter unknownParameter = parameters.Where(p => p.DisplayName == str).SingleOrDefault();
                if (unknownParameter == null) wrongNames = wrongNames + str + "\n";
            }
            if (wrongNames != "")
            {
                return "The following parameters are unknown:\n" + wrongNames + "\nPlease check the spelling (accents or white spaces) and correct them in the file. The right parameter name can be found in the Parameters dialog.";
            }
            else return null;
        }


    }


}
