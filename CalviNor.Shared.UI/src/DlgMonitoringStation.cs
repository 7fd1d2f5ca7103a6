/*
 * Shows the caller's list of monitoring stations in a read-only grid and lets the user add, edit
 * and remove entries. The grid is bound through a BindingSource to that same list, so every change
 * here is seen by whoever passed it in. Add and Edit open DlgMonitoringStationAddOrEdit on the
 * same session scope. Remove works in four steps. It refuses stations still referenced by a
 * periodic download or a visited point, asks for confirmation, deletes stored stations through the
 * scope and flushes at once, and then binds the grid again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CalviNor.EnvironmentalMonitoring.Domain;
using CalviNor.Shared.Domain;
using CalviNor.Shared.UI.Properties;
using PT.FrameworkIntegration.DAL;

namespace CalviNor.Shared.UI
{
    /// <summary>
    /// Lists monitoring stations (name, type, longitude, latitude, shown on the map) and lets the user
    /// add, edit (DlgMonitoringStationAddOrEdit) and remove them in the caller's session.
    /// </summary>
    public class DlgMonitoringStation : Form
    {
        /// <summary>
        /// Shared with the add/edit dialog; the reference checks and deletes in Remove also go
        /// through its session.
        /// </summary>
        private readonly ISessionScope scope;
        /// <summary>
        /// The caller's own list, not a copy: Add appends to it and bindingSource.Remove takes
        /// items out of it.
        /// </summary>
        private readonly IList<MonitoringStation> stations;
        /// <summary>
        /// Read-only, so values change only through the edit dialog; AutoGenerateColumns is false,
        /// so only the five columns added in the constructor appear.
        /// </summary>
        private readonly DataGridView grid = new DataGridView
        {
            Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, AutoGenerateColumns = false, RowHeadersVisible = false
        };
        /// <summary>
        /// Its Current item is what Edit acts on, and Remove takes rows out through it so the grid
        /// and the list stay in step.
        /// </summary>
        private readonly BindingSource bindingSource = new BindingSource();

        public DlgMonitoringStation(ISessionScope scope, IList<MonitoringStation> stations)
        {
            this.scope = scope;
            this.stations = stations;
            Text = "Monitoring Stations";
            Icon = Icon.FromHandle(Resources.AllStations16.GetHicon());
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(640, 400);

            grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Name", DataPropertyName = "Name", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Type", DataPropertyName = "StationTypeName", Width = 140 });
            grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Longitude", DataPropertyName = "Longitude", Width = 90 });
            grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Latitude", DataPropertyName = "Latitude", Width = 90 });
            grid.Columns.Add(new DataGridViewCheckBoxColumn { HeaderText = "On map", DataPropertyName = "ShowOnMap", Width = 60 });
            bindingSource.DataSource = stations;
            grid.DataSource = bindingSource;
            // A double-click edits the BindingSource's current item, which follows the clicked
            // row, exactly as the Edit button does.
            grid.CellDoubleClick += (sender, e) => btnEdit_Click(sender, e);

            // RightToLeft flow puts the first control added at the right, so Close ends up
            // rightmost and Add leftmost.
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 40, Padding = new Padding(4) };
            // DialogResult OK closes the form without a handler; as CancelButton it also answers
            // Escape, still with OK.
            var buttonClose = new Button { Text = "Close", DialogResult = DialogResult.OK };
            var buttonRemove = new Button { Text = "Remove" };
            var buttonEdit = new Button { Text = "Edit" };
            var buttonAdd = new Button { Text = "Add" };
            buttonRemove.Click += btnRemove_Click;
            buttonEdit.Click += btnEdit_Click;
            buttonAdd.Click += btnAdd_Click;
            buttons.Controls.AddRange(new Control[] { buttonClose, buttonRemove, buttonEdit, buttonAdd });
            CancelButton = buttonClose;

            // The Fill grid is added before the Bottom-docked panel, so the panel takes its strip
            // first and the grid fills what is left.
            Controls.Add(grid);
            Controls.Add(buttons);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Null makes the dialog create a new station. That dialog has already saved and
            // flushed it on OK, so here it is only appended to the list.
            using (var dialog = new DlgMonitoringStationAddOrEdit(scope, null))
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    stations.Add(dialog.MonitoringStation);
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Null when the list is empty or no row is current, which leads to the prompt below.
            var station = bindingSource.Current as MonitoringStation;
            if (station == null)
            {
                MessageBox.Show(Resources.DlgMonitoringStation_btnEdit_Click_Please_select_the_row_to_edit_, Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The result is not checked: on Cancel the station is unchanged, so the refresh that
            // follows only redraws the same values.
            using (var dialog = new DlgMonitoringStationAddOrEdit(scope, station))
                dialog.ShowDialog(this);
            // Redraws the current row so the values the dialog wrote onto the station show in the
            // grid.
            bindingSource.ResetCurrentItem();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            // Only fully selected rows count, so several stations can be removed in one go; with
            // nothing selected the method returns silently.
            var selected = grid.SelectedRows.Cast<DataGridViewRow>().Select(r => r.DataBoundItem).OfType<MonitoringStation>().ToList();
            if (selected.Count == 0)
                return;
            // As the CYVOLOR stations list: a station a periodic download uses cannot be removed.
            var used = selected.OfType<CyvolorMonitoringStation>().FirstOrDefault(s => s.ID != 0 && scope.Session.QueryOver<PeriodicCyvolorDownload>().Where(d => d.CyvolorMonitoringStation == s).RowCount() > 0);
            // Only the first blocking station is reported. Stations with ID 0 were never stored,
            // so they skip the query and can always be removed.
            if (used != null)
            {
                MessageBox.Show("The station '" + used.Name + "' is used by a periodic download.", Resources.DlgMonitoringStation_btnRemove_Click_Remove_Monitoring_Station, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Nor one a visited point uses.
            var visited = selected.FirstOrDefault(s => s.ID != 0 && scope.Session.QueryOver<VisitedPoint>().Where(v => v.MonitoringPoint == s).RowCount() > 0);
            // The same check against visited points runs only after the download check has passed.
            if (visited != null)
            {
                MessageBox.Show("The station '" + visited.Name + "' is used by a visited point.", Resources.DlgMonitoringStation_btnRemove_Click_Remove_Monitoring_Station, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Declining the confirmation shows a second message saying nothing was removed, and
            // the list is left as it was.
            if (MessageBox.Show(Resources.DlgMonitoringStation_btnRemove_Click_Do_you_want_to_remove_the_selected_Monitoring_Stations_,
                    Resources.DlgMonitoringStation_btnRemove_Click_Remove_Monitoring_Station, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                MessageBox.Show(Resources.DlgMonitoringStation_btnRemove_Click_Monitoring_Stations_not_removed, Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Stored stations are deleted through the session. A station with ID 0 is only taken
            // out of the list, because the database never held it.
            foreach (var station in selected)
            {
                if (station.ID != 0)
                    scope.Delete(station);
                bindingSource.Remove(station);
            }
            // Written now: the session's flush at Close writes new rows before deletes, so a removed station's name given again failed the key.
            scope.Flush();
            // Mono takes the rows' properties from the first row's type (a CYVOLOR station has more), and the grid keeps each column's place among them from when it was bound: bind it again.
            grid.DataSource = null;
            // Rebinding here makes Mono work out the column positions again from the rows that
            // remain.
            grid.DataSource = bindingSource;
        }
    }
}
