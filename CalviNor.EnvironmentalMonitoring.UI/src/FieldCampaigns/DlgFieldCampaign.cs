/*
 * Lists the field campaigns in a grid sorted by their periods. It adds a campaign through
 * DlgFieldCampaignAddOrEdit and asks before removing one. The base list class calls these
 * overrides to load, add, remove and check rows.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using CalviNor.EnvironmentalMonitoring.DAL;
using CalviNor.EnvironmentalMonitoring.Domain;
using CalviNor.EnvironmentalMonitoring.UI.Properties;

namespace CalviNor.EnvironmentalMonitoring.UI
{
    /// <summary>
    /// The field campaigns: name and period, in the order of their periods. Add opens DlgFieldCampaignAddOrEdit;
    /// removing a campaign removes its visited points.
    /// </summary>
    public class DlgFieldCampaign : DlgCyvolorListBase<FieldCampaign>
    {
        public DlgFieldCampaign() : base("Field Campaigns") { }

        protected override IList<FieldCampaign> LoadItems(IEnvironmentalMonitoringDAL dal)
        {
            // The columns are defined together with the loading. Name fills whatever width the two
            // date columns leave.
            TextColumn("Name", "Name", 260).AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            TextColumn("Start", "DateTimeCampaignStart", 130);
            TextColumn("End", "DateTimeCampaignEnd", 130);
            return dal.FieldCampaign.GetSortByDateInterval();
        }

        protected override FieldCampaign NewItem()
        {
            var fieldCampaign = new FieldCampaign();
            // Returns null when the dialog is cancelled. An accepted campaign already holds the
            // values checked there.
            using (var dialog = new DlgFieldCampaignAddOrEdit(scope, fieldCampaign))
                return dialog.ShowDialog(this) == DialogResult.OK ? fieldCampaign : null;
        }

        protected override bool CanRemove(FieldCampaign item)
        {
            return MessageBox.Show(string.Format(Resources.DlgFieldCampaign_btnRemove_Click_Remove_Field_Campaign, item.Name),
                Resources.DlgFieldCampaign_btnRemove_Click_1, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        protected override bool IsValid(FieldCampaign item)
        {
            // Applies the same rule as the edit dialog's OK. A blank name or a start after the end
            // fails; an equal start and end pass.
            return !string.IsNullOrWhiteSpace(item.Name) && item.DateTimeCampaignStart <= item.DateTimeCampaignEnd;
        }

        protected override string InvalidMessage
        {
            get { return Resources.DlgFieldCampaignAddOrEdit_btnOK_Click_Invalid_Field_Campaign; }
        }
    }
}
