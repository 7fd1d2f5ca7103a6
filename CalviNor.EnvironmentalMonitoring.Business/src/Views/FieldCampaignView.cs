/*
 * Builds a report model for one field campaign. Set FieldCampaignID, then call CalculateModel: it
 * loads the campaign in a new session, copies its name and period text, and turns each visited
 * point dated inside the report window into a VisitedPointView, ordered by date. VisitedPointView
 * flattens a point and its monitoring point into the values the report prints.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CalviNor.EnvironmentalMonitoring.DAL;
using CalviNor.EnvironmentalMonitoring.Domain;
using CalviNor.Shared.Business.Views;
using CalviNor.Utils;
using PT.FrameworkIntegration.DAL;

namespace CalviNor.EnvironmentalMonitoring.Business.Views
{
    /// <summary>Report model: a field campaign and the points it visited within the report window (set FieldCampaignID, then CalculateModel).</summary>
    public class FieldCampaignView : BaseReport
    {
        /// <summary>
        /// Write-only from outside; read only by CalculateModel.
        /// </summary>
        public long FieldCampaignID { private get; set; }
        public string Name { get; private set; }
        public string DateInterval { get; private set; }
        public IList<VisitedPointView> VisitedPoints { get; private set; }

        public FieldCampaignView()
        {
            // Created once; CalculateModel appends to it without clearing.
            VisitedPoints = new List<VisitedPointView>();
        }

        public override void CalculateModel(DateTime startInstant, DateTime endInstant)
        {
            // Called before the query, because the filter below reads StartInstant and
            // FinalInstant.
            base.CalculateModel(startInstant, endInstant);
            using (ISessionScope session = BDManagerBaseClass.Instance.NewISessionScope(false))
            {
                // The campaign and its VisitedPoints are read inside the using block, while the
                // session is still open.
                FieldCampaign campaign = new EnvironmentalMonitoringDAL(session).FieldCampaign.GetByID(FieldCampaignID);
                Name = campaign.Name;
                DateInterval = campaign.DateInterval;
                // Both bounds are inclusive; points are sorted by date before being added.
                foreach (VisitedPoint point in campaign.VisitedPoints.Where(p => p.Date >= StartInstant && p.Date <= FinalInstant).OrderBy(p => p.Date))
                    VisitedPoints.Add(new VisitedPointView(point));
            }
        }
    }

    /// <summary>A visited point as the report shows it.</summary>
    public class VisitedPointView
    {
        public string MonitoringPoint { get; private set; }
        public DateTime Date { get; private set; }
        public double Latitude { get; private set; }
        public double Longitude { get; private set; }

        public string DateFormatted
        {
            // Formats Date with DateTimeManager's Format1 layout.
            get { return DateTimeManager.FormattedDate(Date, DateTimeManager.DateTimeFormats.Format1); }
        }

        public VisitedPointView(VisitedPoint point)
        {
            // Reads name and coordinates from MonitoringPoint, so each point must have one.
            MonitoringPoint = point.MonitoringPoint.Name;
            Date = point.Date;
            Latitude = point.MonitoringPoint.Latitude;
            Longitude = point.MonitoringPoint.Longitude;
        }
    }
}
