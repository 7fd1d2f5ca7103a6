/*
 * Three import dialogs that differ only in how the workbook is read and how its values are checked
 * and saved. The base dialog handles choosing, showing and confirming. The time series dialog adds
 * a type choice and passes that type to both the check and the save. The profile and boat cruise
 * dialogs call the same handler methods without a type. Each reader is a different ExcelHandler
 * method for its own column layout.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CalviNor.EnvironmentalMonitoring.Business;
using CalviNor.EnvironmentalMonitoring.Business.Views;
using CalviNor.Shared.Domain;

namespace CalviNor.EnvironmentalMonitoring.UI
{
    /// <summary>
    /// A station's time series from a workbook (from row 8: year, month, day, hour, minute, second, value), saved as the
    /// series of the chosen type.
    /// </summary>
    public class DlgImportXlsValuesTimeSeries : DlgImportXlsValuesBase
    {
        /// <summary>
        /// Placed in the row the base dialog leaves free between the station and the file.
        /// </summary>
        private readonly ComboBox comboBoxType = new ComboBox { Name = "comboBoxType", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(110, 70), Width = 300 };

        public DlgImportXlsValuesTimeSeries() : base("Import Time Series")
        {
            panel1.Controls.Add(new Label { Text = "Type:", Location = new Point(10, 73), AutoSize = true });
            panel1.Controls.Add(comboBoxType);
            comboBoxType.DisplayMember = "Value";
            comboBoxType.ValueMember = "Key";
            // Each item pairs a series type with its label. The list shows the label (Value), and
            // the selection's Key is the type.
            comboBoxType.DataSource = TimeSeries.GetAllTypesValues().ToList();
        }

        private TimeSeries.TimeSeriesTypes TimeSeriesType
        {
            // Read at the moment of the check and of the save, so changing the type after browsing
            // still applies.
            get { return ((KeyValuePair<TimeSeries.TimeSeriesTypes, string>)comboBoxType.SelectedItem).Key; }
        }

        protected override IList<TimeSeriesImportedFromXLSView> LoadFromXLS(string fileName)
        {
            // A new reader is made for each call. What it returns goes through the base dialog's
            // null and empty checks.
            return new ExcelHandler().LoadFromXLSTimeSeriesValues(fileName);
        }

        protected override bool CheckParsedValues(IList<TimeSeriesImportedFromXLSView> values, Parameter parameter, MonitoringStation station)
        {
            // The chosen type takes part in the check, so only values of that type count as
            // already stored.
            return EnvironmentalMonitoringHandler.CheckParsedValuesFromImportedXLSView(scope, values, parameter, station, TimeSeriesType);
        }

        protected override void SaveValues(IList<TimeSeriesImportedFromXLSView> values, Parameter parameter, MonitoringStation station)
        {
            EnvironmentalMonitoringHandler.SaveImportedValuesFromXLS(scope, values, parameter, station, TimeSeriesType);
        }
    }

    /// <summary>A station's profile from a workbook (date and time, value, depth), saved as its moving series.</summary>
    public class DlgImportXlsValuesProfile : DlgImportXlsValuesBase
    {
        public DlgImportXlsValuesProfile() : base("Import Profile") { }

        protected override IList<TimeSeriesImportedFromXLSView> LoadFromXLS(string fileName)
        {
            // A different reader from the time series, but the check and save below are the same
            // handler calls without a type.
            return new ExcelHandler().LoadFromXLSProfileValues(fileName);
        }

        protected override bool CheckParsedValues(IList<TimeSeriesImportedFromXLSView> values, Parameter parameter, MonitoringStation station)
        {
            return EnvironmentalMonitoringHandler.CheckParsedValuesFromImportedXLSView(scope, values, parameter, station);
        }

        protected override void SaveValues(IList<TimeSeriesImportedFromXLSView> values, Parameter parameter, MonitoringStation station)
        {
            EnvironmentalMonitoringHandler.SaveImportedValuesFromXLS(scope, values, parameter, station);
        }
    }

    /// <summary>A boat cruise from a workbook (date and time, value, latitude, longitude, depth), saved as the moving series of the chosen station.</summary>
    public class DlgImportXlsValuesBoatCruise : DlgImportXlsValuesBase
    {
        public DlgImportXlsValuesBoatCruise() : base("Import Boat Cruise") { }

        protected override IList<TimeSeriesImportedFromXLSView> LoadFromXLS(string fileName)
        {
            // Reads the boat cruise layout. The rows then go through the same check and save as
            // the profile.
            return new ExcelHandler().LoadFromXLSBoatCruiseValues(fileName);
        }

        protected override bool CheckParsedValues(IList<TimeSeriesImportedFromXLSView> values, Parameter parameter, MonitoringStation station)
        {
            return EnvironmentalMonitoringHandler.CheckParsedValuesFromImportedXLSView(scope, values, parameter, station);
        }

        protected override void SaveValues(IList<TimeSeriesImportedFromXLSView> values, Parameter parameter, MonitoringStation station)
        {
            EnvironmentalMonitoringHandler.SaveImportedValuesFromXLS(scope, values, parameter, station);
        }
    }
}
