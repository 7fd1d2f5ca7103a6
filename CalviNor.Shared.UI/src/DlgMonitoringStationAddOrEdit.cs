/*
 * Adds or edits one MonitoringStation directly on the instance, inside the caller's session scope.
 * The constructor reads every stored station for the name check, builds the form and fills the
 * controls from the station; nothing is written to the station before OK. OK checks the name
 * against the other stations, copies the control values onto the station, drops the time series
 * the user removed, then saves and flushes. Time series removed in the list stay on the station
 * until OK, so Cancel leaves them in place. After OK, the caller reads the station back through
 * the MonitoringStation property.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CalviNor.Shared.Business;
using CalviNor.Shared.DAL;
using CalviNor.Shared.Domain;
using CalviNor.Shared.UI.Properties;
using PT.FrameworkIntegration.DAL;

namespace CalviNor.Shared.UI
{
    /// <summary>
    /// Adds or edits a monitoring station in the caller's session: name, type, longitude and latitude,
    /// whether the map shows it, and its time series (which can be removed). OK saves the station in the
    /// session; Cancel leaves it as it was.
    /// </summary>
    public class DlgMonitoringStationAddOrEdit : Form
    {
        private readonly ISessionScope scope;
        /// <summary>
        /// Never null: a new station stands in when the caller passes null.
        /// </summary>
        private readonly MonitoringStation station;
        /// <summary>
        /// Read once in the constructor and used by OK's name check.
        /// </summary>
        private readonly IList<MonitoringStation> stations;
        private readonly TextBox textBoxName = new TextBox();
        private readonly ComboBox comboBoxType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        /// <summary>
        /// Longitude range; the constructor clamps the stored coordinate into it, because a
        /// NumericUpDown throws when given a value outside its Minimum and Maximum.
        /// </summary>
        private readonly NumericUpDown numericLongitude = new NumericUpDown { Minimum = -180, Maximum = 180, DecimalPlaces = 6, Increment = 0.01m };
        private readonly NumericUpDown numericLatitude = new NumericUpDown { Minimum = -90, Maximum = 90, DecimalPlaces = 6, Increment = 0.01m };
        private readonly CheckBox checkBoxShowOnMap = new CheckBox { Text = "Show on map", AutoSize = true };
        private readonly ListBox listBoxTimeSeries = new ListBox();
        /// <summary>
        /// Removals waiting for OK; Cancel discards them along with the form.
        /// </summary>
        private readonly List<TimeSeries> removedTimeSeries = new List<TimeSeries>();

        public DlgMonitoringStationAddOrEdit(ISessionScope scope, MonitoringStation station)
        {
            this.scope = scope;
            // A new station still has ID 0 until it is saved, which the title below relies on.
            this.station = station ?? new MonitoringStation();
            // The stations the name must differ from, read before the station changes (a query would flush a changed one).
            stations = new SharedDAL(scope).MonitoringStation.GetAll();
            // Tests the parameter, not the field: a null argument or an unsaved station gives the
            // "New" title.
            Text = station == null || station.ID == 0 ? "New Monitoring Station" : "Monitoring Station";
            Icon = Icon.FromHandle(Resources.MonitoringStation16.GetHicon());
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 380);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;

            // SelectedValue is each item's Key, and OK casts it back to MonitoringStationTypes.
            var types = MonitoringStation.GetAllTypesValues().ToList();
            comboBoxType.DataSource = types;
            comboBoxType.DisplayMember = "Value";
            comboBoxType.ValueMember = "Key";

            // Two columns: labels get a fixed 90 px and controls take the rest; AddRow adds a
            // label and then its control, so each pair fills one row.
            var layout = new TableLayoutPanel { Dock = DockStyle.Top, ColumnCount = 2, Height = 180, Padding = new Padding(8) };
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            AddRow(layout, "Name:", textBoxName);
            AddRow(layout, "Type:", comboBoxType);
            AddRow(layout, "Longitude:", numericLongitude);
            AddRow(layout, "Latitude:", numericLatitude);
            AddRow(layout, "", checkBoxShowOnMap);

            var groupTimeSeries = new GroupBox { Text = "Time Series", Dock = DockStyle.Fill, Padding = new Padding(8) };
            var buttonRemove = new Button { Text = "Remove", Dock = DockStyle.Right, Width = 80 };
            buttonRemove.Click += btnRemove_Click;
            listBoxTimeSeries.Dock = DockStyle.Fill;
            groupTimeSeries.Controls.Add(listBoxTimeSeries);
            // The Fill list is added before the Right-docked button, so the button keeps its
            // strip.
            groupTimeSeries.Controls.Add(buttonRemove);

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 40, Padding = new Padding(4) };
            var buttonCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            // No DialogResult on OK: the form stays open until btnOK_Click sets OK once validation
            // passes.
            var buttonOK = new Button { Text = "OK" };
            buttonOK.Click += btnOK_Click;
            buttons.Controls.Add(buttonCancel);
            buttons.Controls.Add(buttonOK);
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;

            // The Fill group box goes in first, so the Top layout and the Bottom buttons take
            // their space before it.
            Controls.Add(groupTimeSeries);
            Controls.Add(layout);
            Controls.Add(buttons);

            textBoxName.Text = this.station.Name;
            // Set once bound (Mono's binding resets a selection made before the form shows).
            Load += (sender, e) => comboBoxType.SelectedValue = this.station.StationType;
            // A station without a location leaves both fields at 0.
            if (this.station.Location != null)
            {
                // X is longitude and Y latitude, matching the Point built on OK. A stored X of 200
                // shows as 180, and that clamped value is written back on OK.
                numericLongitude.Value = (decimal)Math.Max(-180, Math.Min(180, this.station.Location.Coordinate.X));
                numericLatitude.Value = (decimal)Math.Max(-90, Math.Min(90, this.station.Location.Coordinate.Y));
            }
            checkBoxShowOnMap.Checked = this.station.ShowOnMap;
            // The list shows each time series through its ToString.
            if (this.station.TimeSeries != null)
                foreach (var ts in this.station.TimeSeries)
                    listBoxTimeSeries.Items.Add(ts);
        }

        /// <summary>The station being added or edited.</summary>
        public MonitoringStation MonitoringStation
        {
            get { return station; }
        }

        private static void AddRow(TableLayoutPanel layout, string label, Control control)
        {
            control.Dock = DockStyle.Fill;
            layout.Controls.Add(new Label { Text = label, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft });
            layout.Controls.Add(control);
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            // Acts only on the single selected item; with none selected it returns without asking.
            var ts = listBoxTimeSeries.SelectedItem as TimeSeries;
            if (ts == null)
                return;
            if (MessageBox.Show(string.Format(Resources.DlgMonitoringStationAddOrEdit_btnRemove_Click_Do_you_want_to_remove_the_Time_Series___0__, ts),
                    Resources.DlgMonitoringStationAddOrEdit_btnRemove_Click_Remove, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            // Only recorded and taken out of the list; the station keeps the series until OK
            // applies the removal.
            removedTimeSeries.Add(ts);
            listBoxTimeSeries.Items.Remove(ts);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A blank or whitespace-only name is refused before anything on the station changes.
            if (string.IsNullOrWhiteSpace(textBoxName.Text))
            {
                MessageBox.Show(Resources.DlgMonitoringStationAddOrEdit_btnOK_Click_Invalid_Monitoring_Station, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // ObjectValidator's rule (the database's key holds the name and type): a refused name is taken back off the session's station.
            var oldName = station.Name;
            // Trimmed, so "  Well 1 " is stored and checked as "Well 1".
            station.Name = textBoxName.Text.Trim();
            // An empty string means the station passed; any other text is the message to show.
            var error = ObjectValidator.ValidateMonitoringStation(station, stations);
            if (error.Length > 0)
            {
                station.Name = oldName;
                MessageBox.Show(error, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // These fields are set only after the name has passed, so a refused OK leaves them
            // untouched.
            station.StationType = (MonitoringStation.MonitoringStationTypes)comboBoxType.SelectedValue;
            // NetTopologySuite's Point takes x then y, so longitude goes first; both values are
            // converted from decimal to double.
            station.Location = new NetTopologySuite.Geometries.Point((double)numericLongitude.Value, (double)numericLatitude.Value);
            station.ShowOnMap = checkBoxShowOnMap.Checked;
            foreach (var ts in removedTimeSeries)
                station.RemoveTimeSeries(ts);
            // Inserts a new station or updates a stored one in the caller's session.
            scope.SaveOrUpdate(station);
            // Written now, in the user's order: the session's flush writes new rows before changed ones, so a name taken off a station and given to a new one failed the key.
            scope.Flush();
            // Setting DialogResult closes the modal dialog with OK.
            DialogResult = DialogResult.OK;
        }
    }
}
