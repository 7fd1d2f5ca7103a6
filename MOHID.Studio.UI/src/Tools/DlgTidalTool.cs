using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using CalviNor.GIS.LayerManager;
using CalviNor.Models.MohidWater.NumericalModel.Modules;
using CalviNor.Shared.Business;
using CalviNor.Shared.Domain;
using CalviNor.Utils;
using CalviNor.Utils.NetCDF;
using DotSpatial.Projections;
using GeoAPI.Geometries;
using MOHID.Studio.UI.Tools;
using SharpMap.Data.Providers;
using SharpMap.Layers;
using Resources = MOHID.Studio.UI.Properties.Resources;

namespace CalviNor.Plugins.Modules.TidalTool
{
    /// <summary>
    /// Tool window of "Generate Tidal File": a MOHID Water tide file (065 ModuleTide: one gauge per location
    /// with the amplitude and phase of each constituent) from FES global tide atlas files the user points
    /// it at (one NetCDF file per constituent, read through 035's NetCDFReader), at the points of a point
    /// layer or along the open boundary of a grid layer of the map.
    /// </summary>
    public partial class DlgTidalTool : GenericMapToolWindow
    {
        public DlgTidalTool()
        {
            InitializeComponent();
        }

        /// <summary>The gauges need places: an empty string means a point layer or a grid layer is on the map.</summary>
        public override string ValidateWindow()
        {
            if (PointLayers().Count == 0 && GridLayers().Count == 0)
                return "Load a points layer or a grid layer in the map first.";
            return "";
        }

        /// <summary>The geometry layers holding points.</summary>
        private IList<PresistableLayer> PointLayers()
        {
            return LayerManager.GetLayerByType(PresistableLayer.LayerTypes.Geometry)
                .Where(l => l.Layer is VectorLayer && ((VectorLayer)l.Layer).DataSource is NamedGeometryProvider
                    && ((NamedGeometryProvider)((VectorLayer)l.Layer).DataSource).NamedGeometryCollection.NamedGeometries.Any(g => g.Geometry is IPoint))
                .ToList();
        }

        /// <summary>The grid and grid data layers, whose open boundary can hold the gauges.</summary>
        private IList<PresistableLayer> GridLayers()
        {
            return LayerManager.GetLayerByType(typeof(FastGridDataLayer)).Concat(LayerManager.GetLayerByType(typeof(FastGridLayer))).ToList();
        }

        private void DlgTidalTool_Load(object sender, EventArgs e)
        {
            presistableLayerBindingSourcePoints.DataSource = PointLayers();
            presistableLayerBindingSourceGrid.DataSource = GridLayers();
            kryptonRadioButtonPoints.Checked = presistableLayerBindingSourcePoints.Count > 0;
            kryptonRadioButtonBoundary.Checked = presistableLayerBindingSourcePoints.Count == 0;
            kryptonRadioButtonPoints.Enabled = presistableLayerBindingSourcePoints.Count > 0;
            kryptonRadioButtonBoundary.Enabled = presistableLayerBindingSourceGrid.Count > 0;
            kryptonRadioButton_CheckedChanged(null, null);
            fileNameTextBox.Text = Path.Combine(MOHID.Studio.Configuration.Configuration.CurrentConfiguration.MohidRootFolder, "Tide.dat");
        }

        private void kryptonRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            kryptonComboBoxPoints.Enabled = kryptonRadioButtonPoints.Checked;
            kryptonComboBoxGrid.Enabled = kryptonNumericUpDownStep.Enabled = kryptonRadioButtonBoundary.Checked;
        }

        private void kryptonButtonAdd_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                foreach (var file in openFileDialog1.FileNames.Where(f => !kryptonListBoxFiles.Items.Contains(f)))
                    kryptonListBoxFiles.Items.Add(file);
            }
        }

        private void kryptonButtonRemove_Click(object sender, EventArgs e)
        {
            if (kryptonListBoxFiles.SelectedItem != null)
                kryptonListBoxFiles.Items.Remove(kryptonListBoxFiles.SelectedItem);
        }

        private void kryptonButtonBrowse_Click(object sender, EventArgs e)
        {
            saveFileDialog1.FileName = fileNameTextBox.Text;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                fileNameTextBox.Text = saveFileDialog1.FileName;
            }
        }

        private async void kryptonButtonbtnProcess_Click(object sender, EventArgs e)
        {
            if (runningBackgroundTask)
            {
                cts.Cancel();
                kryptonButtonbtnProcess.Values.Image = Resources.Execute;
                return;
            }

            var files = kryptonListBoxFiles.Items.Cast<string>().ToList();
            if (files.Count == 0)
            {
                MessageBox.Show("Add the FES NetCDF file of each constituent.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            foreach (var file in files)
            {
                if (DarwinName(file) == null)
                {
                    MessageBox.Show("The constituent of " + Path.GetFileName(file) + " is not known by its name. A FES file is named after its constituent, one of: " + string.Join(", ", new TideGauge().TideComponents.Select(c => c.DarwinName)), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            double refLevel;
            try
            {
                refLevel = EnterData.ConvertToDouble(kryptonTextBoxRefLevel.Text);
            }
            catch (Exception)
            {
                MessageBox.Show("Invalid value for the reference level: '" + kryptonTextBoxRefLevel.Text + "'", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            IList<TideGauge> gauges = kryptonRadioButtonPoints.Checked
                ? GaugesAtPoints(presistableLayerBindingSourcePoints.Current as PresistableLayer)
                : GaugesAtOpenBoundary(presistableLayerBindingSourceGrid.Current as PresistableLayer, Convert.ToInt32(kryptonNumericUpDownStep.Value));
            if (gauges.Count == 0)
            {
                MessageBox.Show("The chosen layer gives no place for a gauge.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            foreach (var gauge in gauges)
                gauge.RefLevel = refLevel;

            string outputFile = fileNameTextBox.Text;
            if (!checkIfOutputFileIsValid(outputFile))
                return;
            if (File.Exists(outputFile) && MessageBox.Show(Resources.DlgConstructGridDataFromGridAndXYZ_kryptonButtonbtnProcess_Click_1, Resources.DlgConstructGridDataFromGridAndXYZ_kryptonButtonbtnProcess_Click_Replace_File, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning) != DialogResult.Yes)
                return;

            kryptonHeaderGroup1.Enabled = kryptonHeaderGroup2.Enabled = kryptonHeaderGroup3.Enabled = kryptonHeaderGroup4.Enabled = false;
            kryptonButtonbtnProcess.Values.Image = Resources.Cancel;
            StartProgress(100);
            try
            {
                string warnings = await Task.Factory.StartNew(() => WriteTideFile(files, gauges, outputFile, progressIndicator, cts.Token));
                if (!cts.IsCancellationRequested)
                {
                    RecentFileManager.Instance.AddFile(outputFile, FileTypes.DataFile, FileSubTypes.SubNone);
                    MessageBox.Show("Tide file created: " + outputFile + (warnings.Length > 0 ? "\n" + warnings : ""), "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Failed to create the tide file. \n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                EndProgress();
                kryptonButtonbtnProcess.Values.Image = Resources.Execute;
                kryptonHeaderGroup1.Enabled = kryptonHeaderGroup2.Enabled = kryptonHeaderGroup3.Enabled = kryptonHeaderGroup4.Enabled = true;
            }
        }

        /// <summary>
        /// The constituent a FES file holds, from its name ("m2.nc", "M2_FES2004.nc" give M2): one of the
        /// components a tide gauge knows, or null.
        /// </summary>
        public static string DarwinName(string fileName)
        {
            string name = Path.GetFileNameWithoutExtension(fileName).Split('_', '.', '-')[0];
            return new TideGauge().TideComponents.Select(c => c.DarwinName).FirstOrDefault(d => string.Equals(d, name, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// One gauge at each point of the layer, named as the point; positions in WGS84 longitude and latitude
        /// (and, for a projected layer, the point's own coordinates as METRIC_X/Y).
        /// </summary>
        private IList<TideGauge> GaugesAtPoints(PresistableLayer layer)
        {
            var provider = (NamedGeometryProvider)((VectorLayer)layer.Layer).DataSource;
            var trans = LayerManager.CreateCoordinateTransformationBetweenLayers(layer.ProjectionInfoString, LayerManager.WGS84_Proj4String);
            return provider.NamedGeometryCollection.NamedGeometries.Where(g => g.Geometry is IPoint)
                .Select(g => Gauge(g.Name, g.Geometry.Coordinate, trans)).ToList();
        }

        /// <summary>
        /// One gauge at every step-th cell of the open boundary of the grid (read from the layer's file): the
        /// outer rows and columns, taken round the grid, only the water cells of a grid data. Each carries its
        /// cell (GRID_I/GRID_J, from 1).
        /// </summary>
        private IList<TideGauge> GaugesAtOpenBoundary(PresistableLayer layer, int step)
        {
            Grid grid;
            bool[,] water = null;
            if (layer.Layer is FastGridDataLayer)
            {
                var gridData = new GridData(layer.FileName);
                grid = gridData.Grid;
                water = gridData.Mapping;
            }
            else
            {
                grid = new Grid(layer.FileName);
            }
            var trans = LayerManager.CreateCoordinateTransformationBetweenLayers(layer.ProjectionInfoString, LayerManager.WGS84_Proj4String);

            var cells = new List<Tuple<int, int>>();
            for (int j = 0; j < grid.JUB; j++) cells.Add(Tuple.Create(0, j));
            for (int i = 1; i < grid.IUB; i++) cells.Add(Tuple.Create(i, grid.JUB - 1));
            for (int j = grid.JUB - 2; j >= 0; j--) cells.Add(Tuple.Create(grid.IUB - 1, j));
            for (int i = grid.IUB - 2; i > 0; i--) cells.Add(Tuple.Create(i, 0));

            var gauges = new List<TideGauge>();
            int n = 0;
            foreach (var cell in cells.Distinct())
            {
                if (water != null && !water[cell.Item1, cell.Item2])
                    continue;
                if (n++ % step != 0)
                    continue;
                var gauge = Gauge("Cell " + (cell.Item1 + 1) + " " + (cell.Item2 + 1), grid.GetCenter(cell.Item1, cell.Item2), trans);
                gauge.GridI = cell.Item1 + 1;
                gauge.GridJ = cell.Item2 + 1;
                gauges.Add(gauge);
            }
            return gauges;
        }

        /// <summary>A gauge at a place given in the layer's coordinates; LONGITUDE/LATITUDE in decimal degrees.</summary>
        private static TideGauge Gauge(string name, Coordinate place, CoordinateTransformation toWGS84)
        {
            var gauge = new TideGauge { Name = name };
            var lonLat = place;
            if (toWGS84 != null)
            {
                lonLat = GeometryTransform.TransformCoordinate(new Coordinate(place.X, place.Y), toWGS84.Source, toWGS84.Target);
                gauge.MetricX = place.X;
                gauge.MetricY = place.Y;
            }
            gauge.Longitude = new List<double> { lonLat.X, 0, 0 };
            gauge.Latitude = new List<double> { lonLat.Y, 0, 0 };
            return gauge;
        }

        /// <summary>
        /// Writes the tide file of the gauges with, for each gauge, the amplitude (m) and phase (degrees) of the
        /// constituent of each FES file interpolated at its place. Returns what could not be given (gauges out
        /// of a file's data); throws when a file is not a FES file or the tide file cannot be written.
        /// </summary>
        public static string WriteTideFile(IList<string> fesFiles, IList<TideGauge> gauges, string outputFile, IProgress<Tuple<int, string>> progress, CancellationToken token)
        {
            var warnings = new System.Text.StringBuilder();
            foreach (var gauge in gauges)
                gauge.TideComponents.Clear();
            for (int n = 0; n < fesFiles.Count; n++)
            {
                if (token.IsCancellationRequested)
                    return "";
                string darwinName = DarwinName(fesFiles[n]);
                var atlas = new FESConstituent(fesFiles[n]);
                foreach (var gauge in gauges)
                {
                    double amplitude, phase;
                    if (atlas.ValueAt(gauge.Longitude[0], gauge.Latitude[0], out amplitude, out phase))
                        gauge.TideComponents.Add(new TideComponent { DarwinName = darwinName, Amplitude = amplitude, Phase = phase });
                    else
                        warnings.AppendLine(gauge.Name + ": no " + darwinName + " data at its place.");
                }
                if (progress != null)
                    progress.Report(new Tuple<int, string>((n + 1) * 90 / fesFiles.Count, darwinName));
            }

            var tide = new ModuleTide();
            tide.TideGauges.Clear();
            foreach (var gauge in gauges)
                tide.TideGauges.Add(gauge);
            string error = tide.WriteToFile(outputFile);
            if (!string.IsNullOrEmpty(error))
                throw new IOException(error);
            if (progress != null)
                progress.Report(new Tuple<int, string>(100, outputFile));
            return warnings.ToString();
        }

        /// <summary>
        /// One constituent of a FES atlas file: longitude and latitude axes ("lon"/"lat" or "longitude"/
        /// "latitude", ascending) and the amplitude ("amplitude" or "Ha"; "units" cm, mm or m) and Greenwich
        /// phase in degrees ("phase" or "Hg") on them, stored latitude by latitude; _FillValue marks land.
        /// </summary>
        private class FESConstituent
        {
            private readonly double[] lon, lat, amplitude, phase;

            public FESConstituent(string fileName)
            {
                using (var reader = new NetCDFReader(fileName))
                {
                    // Coordinate variables are named as their dimensions.
                    var names = reader.GetVariableNames().Concat(reader.GetDimensionNames()).ToList();
                    lon = Variable(reader, names.Contains("lon") ? "lon" : "longitude");
                    lat = Variable(reader, names.Contains("lat") ? "lat" : "latitude");
                    string amplitudeName = names.Contains("amplitude") ? "amplitude" : "Ha";
                    amplitude = Variable(reader, amplitudeName);
                    phase = Variable(reader, names.Contains("phase") ? "phase" : "Hg");
                    if (amplitude.Length != lon.Length * lat.Length || phase.Length != amplitude.Length)
                        throw new InvalidDataException(Path.GetFileName(fileName) + " holds no amplitude and phase on its longitudes and latitudes.");
                    string units = (reader.GetAttribute(amplitudeName, "units") as string ?? "").Trim().ToLower();
                    double toMetres = units == "cm" ? 0.01 : units == "mm" ? 0.001 : 1;
                    for (int k = 0; k < amplitude.Length; k++)
                        amplitude[k] *= toMetres;
                }
            }

            /// <summary>The variable's values unpacked (scale_factor, add_offset), fill values made NaN.</summary>
            private static double[] Variable(NetCDFReader reader, string name)
            {
                var values = reader.GetVariableVector(name).ToArray();
                if (values.Length == 0)
                    throw new InvalidDataException(Path.GetFileName(reader.FileName) + " has no " + name + " variable: it is not a FES constituent file.");
                var fill = reader.GetAttribute(name, "_FillValue") as double?;
                double scale = reader.GetAttribute(name, "scale_factor") as double? ?? 1;
                double offset = reader.GetAttribute(name, "add_offset") as double? ?? 0;
                for (int k = 0; k < values.Length; k++)
                    values[k] = fill.HasValue && values[k] == fill.Value ? double.NaN : values[k] * scale + offset;
                return values;
            }

            /// <summary>
            /// Amplitude and phase at a place, bilinear between the four surrounding nodes on the tide's complex
            /// form (A cos g, A sin g), over the nodes that hold data. False outside the atlas or on land.
            /// </summary>
            public bool ValueAt(double longitude, double latitude, out double amplitudeAt, out double phaseAt)
            {
                amplitudeAt = phaseAt = 0;
                // Longitudes are taken round to the atlas' range (e.g. -9 is 351 on a 0..360 atlas).
                while (longitude < lon[0]) longitude += 360;
                while (longitude >= lon[0] + 360) longitude -= 360;
                int i0, i1, j0, j1;
                double fi, fj;
                bool global = lon.Length > 1 && lon[lon.Length - 1] - lon[0] + (lon[1] - lon[0]) >= 359.999;
                if (!Bracket(lat, latitude, false, out i0, out i1, out fi) || !Bracket(lon, longitude, global, out j0, out j1, out fj))
                    return false;
                double re = 0, im = 0, weights = 0;
                foreach (var node in new[] { Tuple.Create(i0, j0, (1 - fi) * (1 - fj)), Tuple.Create(i0, j1, (1 - fi) * fj), Tuple.Create(i1, j0, fi * (1 - fj)), Tuple.Create(i1, j1, fi * fj) })
                {
                    int k = node.Item1 * lon.Length + node.Item2;
                    if (node.Item3 <= 0 || double.IsNaN(amplitude[k]) || double.IsNaN(phase[k]))
                        continue;
                    re += node.Item3 * amplitude[k] * Math.Cos(phase[k] * Math.PI / 180);
                    im += node.Item3 * amplitude[k] * Math.Sin(phase[k] * Math.PI / 180);
                    weights += node.Item3;
                }
                if (weights <= 0)
                    return false;
                amplitudeAt = Math.Sqrt(re * re + im * im) / weights;
                phaseAt = Math.Atan2(im, re) * 180 / Math.PI;
                if (phaseAt < 0)
                    phaseAt += 360;
                return true;
            }

            /// <summary>The nodes k0, k1 of an ascending axis around x and where x lies between them (0 to 1).</summary>
            private static bool Bracket(double[] axis, double x, bool periodic, out int k0, out int k1, out double f)
            {
                k0 = k1 = 0;
                f = 0;
                int last = axis.Length - 1;
                if (x > axis[last])
                {
                    if (!periodic)
                        return false;
                    k0 = last;
                    f = (x - axis[last]) / (axis[0] + 360 - axis[last]);
                    return true;
                }
                if (x < axis[0])
                    return false;
                while (k0 < last - 1 && axis[k0 + 1] <= x)
                    k0++;
                k1 = Math.Min(k0 + 1, last);
                f = k1 == k0 ? 0 : (x - axis[k0]) / (axis[k1] - axis[k0]);
                return true;
            }
        }
    }
}
