/*
 * Dialog that edits periodic CYVOLOR downloads through the shared list base. LoadItems loads the
 * stations and parameters, keeps them in fields and builds choice columns from them, plus text
 * columns for hours back, factor and added value, a flow-converter choice and an Active check box.
 * NewItem uses those fields, so it relies on LoadItems having run first. A download counts as
 * valid with a station, a parameter and a positive number of hours back.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CalviNor.EnvironmentalMonitoring.Business;
using CalviNor.EnvironmentalMonitoring.DAL;
using CalviNor.EnvironmentalMonitoring.Domain;
using CalviNor.EnvironmentalMonitoring.UI.Properties;

namespace CalviNor.EnvironmentalMonitoring.UI
{
    /// <summary>
    /// The periodic downloads the Action Server's CYVOLOR plugin runs: station, parameter, hours back, the linear
    /// conversion of the values, an optional flow converter, and whether it is active.
    /// </summary>
    public class DlgPeriodicCyvolorDownload : DlgCyvolorListBase<PeriodicCyvolorDownload>
    {
        /// <summary>
        /// Filled by LoadItems; NewItem takes the first station and parameter from these lists.
        /// </summary>
        private IList<CyvolorMonitoringStation> stations;
        private IList<CyvolorParameter> parameters;

        public DlgPeriodicCyvolorDownload() : base("Periodic CYVOLOR Downloads") { }

        protected override IList<PeriodicCyvolorDownload> LoadItems(IEnvironmentalMonitoringDAL dal)
        {
            stations = dal.CyvolorMonitoringStation.GetAll();
            parameters = dal.CyvolorParameter.GetAll();
            ChoiceColumn("Station", "CyvolorMonitoringStation", 200, (System.Collections.IList)stations, "Name");
            ChoiceColumn("Parameter", "CyvolorParameter", 160, (System.Collections.IList)parameters, "CyvolorName");
            TextColumn("Hours back", "BackWardHour", 80);
            TextColumn("Factor", "MultiplicationFactor", 70);
            TextColumn("Add", "ValueToAdd", 70);
            // The flow-converter choices are loaded here and shown by Name.
            ChoiceColumn("Flow converter", "FlowConverter", 130, (System.Collections.IList)dal.FlowConverter.GetAll(), "Name");
            CheckColumn("Active", "Active");
            return dal.PeriodicCyvolorDownload.GetAll();
        }

        /// <summary>A download needs a CYVOLOR station and parameter to choose from.</summary>
        protected override PeriodicCyvolorDownload NewItem()
        {
            // When the check fails, the user gets an information message and no item is created.
            if (!EnvironmentalMonitoringHandler.VerifyPeriodicCyvolorDownload(scope))
            {
                MessageBox.Show(Resources.DlgPeriodicCyvolorDownload_btnAdd_Click_No_cyvolor_monitoring_station_or_cyvolor_parameters_found,
                    Resources.DlgPeriodicCyvolorDownload_btnAdd_Click_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return null;
            }
            // Defaults to the first loaded station and parameter; the user can change both in the
            // grid.
            return new PeriodicCyvolorDownload(stations.First(), parameters.First());
        }

        protected override bool CanRemove(PeriodicCyvolorDownload item)
        {
            // The prompt names the download as "station - parameter"; only a Yes answer allows the
            // removal.
            return MessageBox.Show(string.Format(Resources.DlgPeriodicCyvolorDownload_btnRemove_Click_Do_you_want_to_remove_this_Download_Cyvolor_parameter_,
                    item.CyvolorMonitoringStation.Name + " - " + item.CyvolorParameter.CyvolorName),
                Resources.DlgPeriodicCyvolorDownload_btnRemove_Click_Remove_download_cyvolor_parameter, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        protected override bool IsValid(PeriodicCyvolorDownload item)
        {
            // Zero or negative hours back are rejected; the factor, added value and converter are
            // not checked.
            return item.CyvolorMonitoringStation != null && item.CyvolorParameter != null && item.BackWardHour > 0;
        }

        protected override string InvalidMessage
        {
            get { return Resources.DlgPeriodicCyvolorDownloadAddOrEdit_btnOK_Click_Invalid_Parameter; }
        }
    }
}
