using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CalviNor.GeographicFeatures.DAL;
using CalviNor.GeographicFeatures.Domain;
using CalviNor.GeographicFeatures.UI;
using CalviNor.LogicalTests.UI;
using CalviNor.RiskManagement.Business;
using CalviNor.RiskManagement.DAL;
using CalviNor.RiskManagement.Domain;
using CalviNor.RiskManagement.UI;
using PT.FrameworkIntegration.DAL;

namespace CalviNor.RiskManagement.Example
{
    /// <summary>
    /// The dashboard of the flood risk areas (070 UCDashBoardManager: a gauge per area, its level from the
    /// logical tests of its levels, every 5 s) and a button for each dialog: the areas from a shapefile (058;
    /// 067 loads them, and each becomes a flood risk area), the logical tests (060), the test of each level of
    /// each area (070) and a notification to a person or group (070).
    /// </summary>
    public class MainForm : Form
    {
        private readonly UCDashBoardManager dashboards = new UCDashBoardManager(false);
        private readonly Panel panel = new Panel { Dock = DockStyle.Fill, AutoScroll = true };

        public MainForm()
        {
            Text = "Risk management";
            Size = new System.Drawing.Size(800, 720);
            var tools = new ToolStrip();
            tools.Items.Add("Areas from a shapefile…", null, (s, e) => LoadAreas());
            tools.Items.Add("Logical tests…", null, (s, e) => ShowDialog(new DlgLogicalTest(new List<string>())));
            tools.Items.Add("Risk levels of the areas…", null, (s, e) => ShowDialog(new DlgRiskLevelAtAreaAtRisk(RiskType.RiskTypes.Flood)));
            tools.Items.Add("Send a notification…", null, (s, e) => SendNotification());
            Controls.Add(panel);
            Controls.Add(tools);
            Load += (s, e) =>
            {
                dashboards.UCDashboardListChanged += ShowDashboards;
                ShowAreas();
            };
            FormClosing += (s, e) => dashboards.UCDashboardListChanged -= ShowDashboards;
            FormClosed += (s, e) => dashboards.Dispose();
        }

        private DialogResult ShowDialog(Form dialog)
        {
            using (dialog)
                return dialog.ShowDialog(this);
        }

        /// <summary>Adds a gauge for each flood risk area that has none yet.</summary>
        private void ShowAreas()
        {
            using (ISessionScope scope = BDManagerBaseClass.Instance.NewISessionScope())
            {
                IRiskManagementDAL dal = new RiskManagementDAL(scope);
                dashboards.DashBoardAreaAtRisk = dal.AreaAtRisk.GetAllByRiskType(dal.RiskType.GetByType(RiskType.RiskTypes.Flood))
                    .Select(a => a.ID).Except(dashboards.DashBoardAreaAtRisk).ToArray();
            }
        }

        /// <summary>The manager's gauges, first at the top (the manager tells of its list from its timer too).</summary>
        private void ShowDashboards(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                if (IsHandleCreated)
                    BeginInvoke(new EventHandler<EventArgs>(ShowDashboards), sender, e);
                return;
            }
            Control[] gauges = dashboards.ucDashBoards.Reverse().ToArray<Control>();
            if (!panel.Controls.Cast<Control>().SequenceEqual(gauges))
            {
                panel.Controls.Clear();
                panel.Controls.AddRange(gauges);
                // Mono does not work the scroll bar out again for controls added to a shown panel.
                panel.PerformLayout();
            }
        }

        private void LoadAreas()
        {
            var provider = new GeoReferenceBaseProviderInfo { Type = GeoReferenceBase.GeoReferenceBaseTypes.District };
            if (ShowDialog(new DlgGeoReferenceBaseProviderInfoAddOrEdit(provider)) != DialogResult.OK
                || !RiskManagementDeploy.LoadAreasFromShapeFile(provider.FileName, provider.Type))
                return;
            using (ISessionScope scope = BDManagerBaseClass.Instance.NewISessionScope(true))
            {
                IRiskManagementDAL dal = new RiskManagementDAL(scope);
                RiskType flood = dal.RiskType.GetByType(RiskType.RiskTypes.Flood);
                foreach (GeoReferenceBase geo in new GeographicFeaturesDAL(scope).GeoReferenceBase.GetAll())
                    if (geo.Type == provider.Type && dal.AreaAtRisk.GetAreaAtRiskByRiskType(geo, flood.TypeOfRisk) == null)
                        scope.Save(new AreaAtRisk(geo, flood));
            }
            ShowAreas();
        }

        private void SendNotification()
        {
            using (var dialog = new DlgSendCustomNotification())
            {
                dialog.ShowDialog(this);
                // The dialog saves the mails and SMS it sends in the scope it opened, and leaves closing it to its caller.
                dialog.scope.Dispose();
            }
        }
    }
}
