/*
 * Builds a report model of the time-series values measured at a field campaign's stations.
 * CalculateModel loads the campaign in a new session and narrows the query window to where the
 * report window and the campaign's period overlap. It then asks SharedDAL for each distinct
 * visited station's values in that window and wraps each one, passing ShowDetectionLimits through.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CalviNor.EnvironmentalMonitoring.DAL;
using CalviNor.EnvironmentalMonitoring.Domain;
using CalviNor.Shared.Business.Views;
using CalviNor.Shared.DAL;
using CalviNor.Shared.Domain;
using PT.FrameworkIntegration.DAL;

namespace CalviNor.EnvironmentalMonitoring.Business.Views
{
    /// <summary>
    /// Report model: the values measured at the points a field campaign visited, within the campaign's period and the
    /// report window (set FieldCampaignID and ShowDetectionLimits, then CalculateModel).
    /// </summary>
    public class TimeseriesValuesByFieldCampaignView : BaseReport
    {
        /// <summary>
        /// Both settings are write-only from outside and must be set before CalculateModel.
        /// </summary>
        public long FieldCampaignID { private get; set; }
        public bool ShowDetectionLimits { private get; set; }
        public string Name { get; private set; }
        public string DateInterval { get; private set; }
        public IList<TimeSeriesValueView> MsTsv { get; private set; }

        public TimeseriesValuesByFieldCampaignView()
        {
            // Created once; CalculateModel appends to it without clearing.
            MsTsv = new List<TimeSeriesValueView>();
        }

        public override void CalculateModel(DateTime startInstant, DateTime endInstant)
        {
            base.CalculateModel(startInstant, endInstant);
            using (ISessionScope session = BDManagerBaseClass.Instance.NewISessionScope(false))
            {
                FieldCampaign campaign = new EnvironmentalMonitoringDAL(session).FieldCampaign.GetByID(FieldCampaignID);
                Name = campaign.Name;
                DateInterval = campaign.DateInterval;
                // The later of the report start and the campaign start.
                DateTime from = StartInstant > campaign.DateTimeCampaignStart ? StartInstant : campaign.DateTimeCampaignStart;
                // The campaign end is rounded up to midnight after its date, so the whole last day
                // counts. Example: an end at 15:30 becomes 00:00 of the next day, unless
                // FinalInstant is earlier.
                DateTime to = FinalInstant < campaign.DateTimeCampaignEnd.Date.AddDays(1) ? FinalInstant : campaign.DateTimeCampaignEnd.Date.AddDays(1);
                var sharedDAL = new SharedDAL(session);
                // Distinct means a station visited several times is queried once; its values are
                // added station by station in the order returned.
                foreach (MonitoringStation station in campaign.VisitedPoints.Select(p => p.MonitoringPoint).Distinct())
                    foreach (TimeSeriesValue value in sharedDAL.TimeSeriesValue.GetByMonitoringStationStartDateAndEndDate(station, from, to))
                        MsTsv.Add(new TimeSeriesValueView(value, ShowDetectionLimits));
            }
        }
    }
}
