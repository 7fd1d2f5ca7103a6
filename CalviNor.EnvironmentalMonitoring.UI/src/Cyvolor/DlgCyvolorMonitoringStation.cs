using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CalviNor.EnvironmentalMonitoring.Business;
using CalviNor.EnvironmentalMonitoring.DAL;
using CalviNor.EnvironmentalMonitoring.Domain;
using CalviNor.EnvironmentalMonitoring.UI.Properties;
using CalviNor.Shared.Business;
using CalviNor.Shared.DAL;
using CalviNor.Shared.Domain;

namespace CalviNor.EnvironmentalMonitoring.UI
{
    /// <summary>The CYVOLOR (SNIRH) monitoring stations: name, code, CYVOLOR id, kind (meteorological or hydrological), position and state.</summary>
    public class DlgCyvolorMonitoringStation : DlgCyvolorListBase<CyvolorMonitoringStation>
    {
        /// <summary>The stored stations of the other kinds, read before the rows change (a query would flush a changed row).</summary>
        private IList<MonitoringStation> otherStations;
        private string invalidMessage;

        public DlgCyvolorMonitoringStation() : base("CYVOLOR Monitoring Stations") { }

        protected override IList<CyvolorMonitoringStation> LoadItems(IEnvironmentalMonitoringDAL dal)
        {
            TextColumn("Name", "Name", 200).AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            TextColumn("Code", "Code", 80);
            TextColumn("CYVOLOR ID", "CyvolorID", 80);
            ChoiceColumn("Type", "StationType", 90, new[] { MonitoringStation.MonitoringStationTypes.Meteo, MonitoringStation.MonitoringStationTypes.Hidro }, null);
            TextColumn("Latitude", "Latitude", 80);
            TextColumn("Longitude", "Longitude", 80);
            CheckColumn("Active", "Active");
            CheckColumn("Telemetric", "Telemetric");
            otherStations = new SharedDAL(scope).MonitoringStation.GetAll().Where(s => !(s is CyvolorMonitoringStation)).ToList();
            return dal.CyvolorMonitoringStation.GetAll();
        }

        protected override CyvolorMonitoringStation NewItem()
        {
            return new CyvolorMonitoringStation(string.Empty) { StationType = MonitoringStation.MonitoringStationTypes.Hidro, Active = true };
        }

        /// <summary>A station a periodic download uses cannot be removed.</summary>
        protected override bool CanRemove(CyvolorMonitoringStation item)
        {
            if (scope.Contains(item) && !EnvironmentalMonitoringHandler.VerifyCyvolorMonitoringStationDependencies(scope, item))
            {
                MessageBox.Show("The station '" + item.Name + "' is used by a periodic download.", Resources.DlgCyvolorMonitoringStation_btn_Remove_Click_1, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return MessageBox.Show(string.Format(Resources.DlgCyvolorMonitoringStation_btn_Remove_Click_Remove_Cyvolor_Monitoring_Station, item.Name),
                Resources.DlgCyvolorMonitoringStation_btn_Remove_Click_, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        /// <summary>A name and a CYVOLOR id, and (ObjectValidator's rule, as 073's station dialog) a name no other row or stored station has.
        /// A station is its CYVOLOR id (Equals), so the name rule passes a new row that has another row's id: a new row's id is one no other row has.</summary>
        protected override bool IsValid(CyvolorMonitoringStation item)
        {
            invalidMessage = !string.IsNullOrWhiteSpace(item.Name) && item.CyvolorID > 0
                ? ObjectValidator.ValidateMonitoringStation(item, otherStations.Concat(items).ToList())
                : Resources.DlgCyvolorMonitoringStationAddOrEdit_btnOK_Click_Invalid_CYVOLOR_Monitoring_Station;
            if (invalidMessage.Length == 0 && !scope.Contains(item) && items.Any(other => !ReferenceEquals(other, item) && other.CyvolorID == item.CyvolorID))
                invalidMessage = "A Monitoring Station with the CYVOLOR ID " + item.CyvolorID + " already exists";
            return invalidMessage.Length == 0;
        }

        /// <summary>The message of the row last found invalid.</summary>
        protected override string InvalidMessage
        {
            get { return invalidMessage; }
        }
    }
}
