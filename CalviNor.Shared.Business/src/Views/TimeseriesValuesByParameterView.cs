/*
 * Builds the report rows for one parameter. CalculateModel first runs the base report calculation,
 * then opens a session, loads the parameter and adds a view row for every value of every measured
 * series of that parameter between StartInstant and FinalInstant.
 */
#region using

using System;
using System.Collections.Generic;
using CalviNor.Shared.DAL;
using CalviNor.Shared.Domain;
using PT.FrameworkIntegration.DAL;

#endregion

namespace CalviNor.Shared.Business.Views
{
    /// <summary>
    /// Report listing every measured value of one parameter, at every station, within the report window; set
    /// ParameterID and ShowDetectionLimit before calling CalculateModel.
    /// </summary>
    public class TimeseriesValuesByParameterView : BaseReport
    {
        Parameter parameter;

        public long ParameterID { private get; set; }
        public bool ShowDetectionLimit { private get; set; }

        /// <summary>Read after CalculateModel has loaded the parameter.</summary>
        public string ParameterName
        {
            get { return parameter.DisplayName; }
        }

        public string Units
        {
            get { return parameter.Units; }
        }

        public IList<TimeSeriesValueView> MsTsv { get; private set; }

        public TimeseriesValuesByParameterView()
        {
            this.MsTsv = new List<TimeSeriesValueView>();
        }

        /// <summary>
        /// Rows are appended to MsTsv and never cleared, so calling this twice lists every value
        /// twice.
        /// </summary>
        public override void CalculateModel(DateTime startInstant, DateTime endInstant)
        {
            base.CalculateModel(startInstant, endInstant);

            // The rows are built inside this block, while the session is still open.
            using (ISessionScope session = BDManagerBaseClass.Instance.NewISessionScope(false))
            {
                var sharedDAL = new SharedDAL(session);
                this.parameter = sharedDAL.Parameter.GetByID(this.ParameterID);
                // Only measured series are read: those with no model domain and no simulation
                // scenario.
                foreach (TimeSeries series in sharedDAL.TimeSeries.GetMeasuredByParameter(this.parameter))
                    foreach (TimeSeriesValue value in sharedDAL.TimeSeriesValue.GetByStartDateAndEndDate(series, this.StartInstant, this.FinalInstant))
                        this.MsTsv.Add(new TimeSeriesValueView(value, ShowDetectionLimit));
            }
        }
    }
}
