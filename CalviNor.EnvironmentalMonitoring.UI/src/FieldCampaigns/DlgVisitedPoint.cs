/*
 * Lists every visited point, with choice columns for its campaign and station and a date, ordered
 * by campaign period and then by date. LoadItems keeps the campaign and station lists it loads, so
 * NewItem picks its defaults from them and the columns offer those same objects. Removing a point
 * also detaches it from its campaign.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CalviNor.EnvironmentalMonitoring.DAL;
using CalviNor.EnvironmentalMonitoring.Domain;
using CalviNor.EnvironmentalMonitoring.UI.Properties;
using CalviNor.Shared.DAL;
using CalviNor.Shared.Domain;

namespace CalviNor.EnvironmentalMonitoring.UI
{
    /// <summary>
    /// The visited points: the station (monitoring point) each field campaign visited, and when. The campaign
    /// reports list the values measured at them.
    /// </summary>
    public class DlgVisitedPoint : DlgCyvolorListBase<VisitedPoint>
    {
        /// <summary>
        /// Filled by LoadItems and sorted by period. NewItem uses the first one.
        /// </summary>
        private IList<FieldCampaign> fieldCampaigns;
        private IList<MonitoringStation> stations;

        public DlgVisitedPoint() : base("Visited Points") { }

        protected override IList<VisitedPoint> LoadItems(IEnvironmentalMonitoringDAL dal)
        {
            fieldCampaigns = dal.FieldCampaign.GetSortByDateInterval();
            // Stations come through the shared data layer on the same session.
            stations = new SharedDAL(scope).MonitoringStation.GetSortByName();
            // The columns bind FieldCampaign and MonitoringPoint to these lists, showing each
            // campaign's DateInterval and each station's Name.
            ChoiceColumn("Field Campaign", "FieldCampaign", 260, (System.Collections.IList)fieldCampaigns, "DateInterval");
            ChoiceColumn("Monitoring Point", "MonitoringPoint", 220, (System.Collections.IList)stations, "Name");
            TextColumn("Date", "Date", 130).AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            // A point without a campaign gets a null key in the first ordering.
            return dal.VisitedPoint.GetAll().OrderBy(v => v.FieldCampaign == null ? null : v.FieldCampaign.DateInterval).ThenBy(v => v.Date).ToList();
        }

        /// <summary>A visited point needs a campaign and a station to choose from; it starts on the campaign's first day.</summary>
        protected override VisitedPoint NewItem()
        {
            // With either list empty there is nothing to point at, so the user is told and no row
            // is added.
            if (fieldCampaigns.Count == 0 || stations.Count == 0)
            {
                MessageBox.Show(Resources.DlgVisitedPointAddOrEdit_btnAdd_Click_Invalid_Visited_Point_, Resources.DlgVisitedPointAddOrEdit_btnAdd_Click_1, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return null;
            }
            // The defaults are the earliest campaign by period and the first station by name. The
            // point is also added to that campaign's list so both sides agree.
            var visitedPoint = new VisitedPoint(fieldCampaigns[0].DateTimeCampaignStart, stations[0]);
            fieldCampaigns[0].AddVisitedPoint(visitedPoint);
            return visitedPoint;
        }

        protected override bool CanRemove(VisitedPoint item)
        {
            // A point with no station shows an empty name in the question.
            if (MessageBox.Show(string.Format(Resources.DlgVisitedPoint_btnRemove_Click_Remove_Visited_Point, item.MonitoringPoint == null ? string.Empty : item.MonitoringPoint.Name),
                    Resources.DlgVisitedPoint_btnRemove_Click_1, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return false;
            // The campaign's list of visited points deletes the orphans it loses.
            if (item.FieldCampaign != null)
                item.FieldCampaign.VisitedPoints.Remove(item);
            return true;
        }

        protected override bool IsValid(VisitedPoint item)
        {
            // Both references are required; the date is not checked here.
            return item.FieldCampaign != null && item.MonitoringPoint != null;
        }

        protected override string InvalidMessage
        {
            get { return Resources.DlgVisitedPointAddOrEdit_btnOK_Click_Invalid_Visited_Point; }
        }
    }
}
