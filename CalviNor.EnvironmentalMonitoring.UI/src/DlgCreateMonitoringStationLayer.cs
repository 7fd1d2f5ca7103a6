/*
 * Lists the monitoring stations that have a location, each ticked by default. On the button, it
 * writes the ticked ones as points to a shapefile the user names and adds that file to the map as
 * a layer. OnLoad fills the row list once from the form's session and binds it to the grid. The
 * click handler reads that same list back, because the check box column writes into each row's
 * Selected. Stations without a location are never listed, so every written point has a geometry.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CalviNor.EnvironmentalMonitoring.UI.Properties;
using CalviNor.Generic.UI.Controls;
using CalviNor.GIS.LayerManager;
using CalviNor.GIS.LayerManager.Style;
using CalviNor.Shared.DAL;
using CalviNor.Shared.Domain;
using Common.Logging;

namespace CalviNor.EnvironmentalMonitoring.UI
{
    /// <summary>
    /// Makes a layer of the chosen monitoring stations: they are written as a point shapefile (their names in its
    /// table, WGS84) and the shapefile is added to the map.
    /// </summary>
    public class DlgCreateMonitoringStationLayer : GenericForm
    {
        private readonly LayerManager layerManager;
        private readonly DataGridView grid = new DataGridView
        {
            Name = "dataGridViewStations", Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
            AutoGenerateColumns = false, RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect
        };
        private readonly Button kryptonButton2 = new Button { Name = "kryptonButton2", Text = "Create Layer...", Width = 120 };
        private readonly SaveFileDialog saveFileDialog1 = new SaveFileDialog { Filter = "Shapefiles (*.shp)|*.shp", DefaultExt = "shp", FileName = "MonitoringStations.shp" };
        /// <summary>
        /// These rows are bound to the grid. The check box column edits Selected in place, so the
        /// click handler filters this same list.
        /// </summary>
        private readonly List<StationRow> rows = new List<StationRow>();

        /// <summary>A station as the list shows it, and whether it goes into the layer.</summary>
        private class StationRow
        {
            public bool Selected { get; set; }
            public string Name { get; set; }
            public string StationTypeName { get; set; }
            /// <summary>
            /// Kept with the row so the writer can read the station's location; no column shows it.
            /// </summary>
            public MonitoringStation Station;
        }

        public DlgCreateMonitoringStationLayer(LayerManager layerManager)
        {
            this.layerManager = layerManager;
            Text = HeaderText = "Monitoring Stations Layer";
            ShowBtnOkCancel = false;
            ClientSize = new Size(560, 460);
            grid.Columns.Add(new DataGridViewCheckBoxColumn { HeaderText = "Layer", DataPropertyName = "Selected", Width = 50 });
            grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Name", DataPropertyName = "Name", ReadOnly = true, AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            grid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Type", DataPropertyName = "StationTypeName", ReadOnly = true, Width = 160 });
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, Padding = new Padding(2) };
            buttons.Controls.Add(kryptonButton2);
            panel1.Controls.Add(grid);
            panel1.Controls.Add(buttons);
            kryptonButton2.Click += kryptonButton2_Click;
        }

        protected override void OnLoad(EventArgs e)
        {
            // GenericForm's Load opens the form's session.
            base.OnLoad(e);
            // Without a session the list stays empty, and the button then does nothing because no
            // row is ticked.
            if (scope == null)
                return;
            // Stations come sorted by name. A station without a location is left out, since its
            // point needs one.
            foreach (var station in new SharedDAL(scope).MonitoringStation.GetSortByName().Where(s => s.Location != null))
                rows.Add(new StationRow { Selected = true, Name = station.Name, StationTypeName = station.StationTypeName, Station = station });
            grid.DataSource = rows;
        }

        private void kryptonButton2_Click(object sender, EventArgs e)
        {
            // Commits a check box still being edited, so a tick just clicked counts in the filter
            // below.
            grid.EndEdit();
            var chosen = rows.Where(r => r.Selected).ToList();
            // With no ticked row there is no save prompt and no message. Cancelling the prompt
            // writes nothing either.
            if (chosen.Count == 0 || saveFileDialog1.ShowDialog(this) != DialogResult.OK)
                return;
            string fileName = saveFileDialog1.FileName;
            try
            {
                // Each ticked station becomes one named point. The collection is named after the
                // file and declared as WGS84.
                var stations = new NamedGeometryCollection(fileName) { Proj4String = LayerManager.WGS84_Proj4String };
                foreach (var row in chosen)
                    stations.AddNamedGeometry(new NamedGeometry(row.Name, row.Station.Location));
                ShapefileHandler.WriteNamedGeometryToShapeFile(fileName, stations);
                // Without a layer manager the shapefile is still written and reported saved, just
                // not shown on the map. Otherwise the layer reads the file just written, with its
                // columns, and draws each point as a royal-blue marker of size 10.
                if (layerManager != null)
                    layerManager.AddLayer(LayerFactory.ShapeFileLayer(fileName, null, ShapefileHandler.GetShapefileFeatureColumns(fileName),
                        new SimpleVectorLayerStyle("Monitoring Stations", SimpleVectorLayerStyle.GeometryTypes.Point) { FillColor = Color.RoyalBlue, PointSize = 10 }));
                MessageBox.Show(string.Format(Resources.DlgCreateMonitoringStationLayer_kryptonButton2_Click_File__0__saved_, fileName),
                    Resources.DlgCreateMonitoringStationLayer_kryptonButton2_Click_File_export_complete, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // Any failure is logged with the file name and reported, whether it happens in
                // writing or in adding the layer. A file written before a layer failure stays on
                // disk.
                LogManager.GetLogger(typeof(DlgCreateMonitoringStationLayer)).Error("Writing " + fileName, ex);
                MessageBox.Show(string.Format(Resources.DlgCreateMonitoringStationLayer_kryptonButton2_Click_File__0__save_failed_, fileName),
                    Resources.DlgCreateMonitoringStationLayer_kryptonButton2_Click_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
