/*
 * Builds a report of the lowest and highest value that each time series of one parameter reached
 * within the report period, across a set of monitoring stations. The caller sets ParameterID,
 * MonitoringStationsID and ShowDetectionLimit, then calls CalculateModel. It loads the parameter
 * and, for every station, the series that measure it. It then adds one StationMinMaxView to
 * MinMaxValues for each series with at least one value in the period. ParameterName,
 * ParameterUnits and ParameterAndUnits read the loaded parameter, so they can only be used after
 * CalculateModel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CalviNor.Shared.Domain;
using CalviNor.Shared.DAL;
using CalviNor.Utils;

namespace CalviNor.Shared.Business.Views
{
    public class MinMaxValuesParameterView : BaseReport
    {
        #region Attributes

        /// <summary>
        /// Loaded by CalculateModel and null until then, so the parameter-based name properties
        /// throw if they are read first.
        /// </summary>
        private Parameter parameter;
        private long parameterID;
        private IList<long> monitoringStationsID;
        private bool showDetectionLimit;
        private IList<StationMinMaxView> minMaxValues;

        #endregion

        #region Properties

        /// <summary>
        /// ParameterID to list (Mandatory)
        /// </summary>
        public long ParameterID { private get => parameterID; set => parameterID = value; }

        /// <summary>
        /// MonitoringStations ID to list (Mandatory)
        /// </summary>
        public IList<long> MonitoringStationsID { private get => monitoringStationsID; set => monitoringStationsID = value; }


        public string ParameterName
        {
            get
            {
                return parameter.DisplayName;
            }
        }

        public string ParameterUnits
        {
            get
            {
                return parameter.Units;
            }
        }


        /// <summary>
        /// Adds the units in parentheses only when the unit text is non-empty. For example,
        /// DisplayName "X" with Units "mg/L" gives "X (mg/L)", and with Units "" it gives just "X".
        /// </summary>
        public string ParameterAndUnits
        {
            get
            {
                if (parameter.Units.Length > 0)
                    return parameter.DisplayName + " (" + parameter.Units + ")";
                else
                    return parameter.DisplayName;
            }
        }


        /// <summary>
        /// Values are verified to show detection limits text instead the value. (Mandatory)
        /// </summary>
        public bool ShowDetectionLimit { private get => showDetectionLimit; set => showDetectionLimit = value; }


        /// <summary>
        /// Returns the list of station and min/max values
        /// </summary>
        public IList<StationMinMaxView> MinMaxValues { get => minMaxValues; private set => minMaxValues = value; }

        #endregion

        /// <summary>
        /// Default constructor for the report.
        /// </summary>
        public MinMaxValuesParameterView()
        {
            // Created once here; CalculateModel appends to it without clearing it, so a second
            // call adds to the earlier rows.
            MinMaxValues = new  List<StationMinMaxView>();
        }

        /// <summary>
        /// Calculates the model that feeds the report.
        /// </summary>
        public override void CalculateModel(DateTime startInstant, DateTime endInstant)
        {
            // Delegates to the three-argument overload; the detection-limit choice given to each
            // row comes from the ShowDetectionLimit property.
            CalculateModel(startInstant, endInstant, true);
        }

        public void CalculateModel(DateTime startInstant, DateTime endInstant, bool showLimits)
        {
            base.CalculateModel(startInstant, endInstant);
            // All DAL reads happen inside this scope, including walking station.TimeSeries and
            // ts.Values, and the scope is disposed when the block ends.
            using (PT.FrameworkIntegration.DAL.ISessionScope session = PT.FrameworkIntegration.DAL.BDManagerBaseClass.Instance.NewISessionScope(false))
            {
                ISharedDAL dal = new SharedDAL(session);
                parameter = dal.Parameter.GetByID(ParameterID);
                foreach(long id in MonitoringStationsID)
                {
                    MonitoringStation station = dal.MonitoringStation.GetByID(id);
                    IList<TimeSeries> tempTS = station.TimeSeries;
                    // Keeps only the station's series whose parameter matches by ID; a station
                    // with none adds no rows.
                    IList<TimeSeries> stationsTSForParameter = tempTS.Where(ts => ts.Parameter.ID == parameter.ID).ToList();
                    foreach(TimeSeries ts in stationsTSForParameter)
                    {
                        IList<TimeSeriesValue> tempTSV = ts.Values;
                        // Keeps values whose Instant lies between StartInstant and FinalInstant,
                        // both ends inclusive, and sorts them ascending by Value, so the first
                        // element is the minimum and the last is the maximum. For example,
                        // in-range values 3.2, 1.5 and 7.0 sort to 1.5, 3.2, 7.0, giving min 1.5
                        // and max 7.0; a single value is both. OrderBy is stable, so among equal
                        // values the one earlier in ts.Values comes first.
                        IList<TimeSeriesValue> limitTSV = tempTSV.Where(tsv => tsv.Instant >= StartInstant && tsv.Instant <= FinalInstant).OrderBy(tsv => tsv.Value).ToList();
                        // A series with no values in the period is skipped rather than producing
                        // an empty row.
                        if(limitTSV.Count > 0)
                        {
                            MinMaxValues.Add(new StationMinMaxView(ts, limitTSV[0], limitTSV[limitTSV.Count - 1], parameter, parameter.NumericDisplayFormat, ShowDetectionLimit));
                        }
                    }
                }
            }
        }
    }
}
