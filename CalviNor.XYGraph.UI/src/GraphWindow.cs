using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using CalviNor.Shared.Domain;
using CalviNor.Utils;
using CalviNor.XYGraph.Manager;
using WeifenLuo.WinFormsUI.Docking;

namespace CalviNor.XYGraph.UI
{
    /// <summary>
    /// An XY graph document: a chart with one line series per time series added (named as the series,
    /// made unique).
    /// </summary>
    public class GraphWindow : DockContent
    {
        public Chart Chart { get; private set; }

        public GraphWindow()
        {
            Text = TabText = "XY Graph";
            Chart = new Chart { Dock = DockStyle.Fill };
            var area = new ChartArea("Default");
            area.AxisX.LabelStyle.Format = "dd/MM/yyyy HH:mm";
            Chart.ChartAreas.Add(area);
            Chart.Legends.Add(new Legend("Default"));
            Controls.Add(Chart);
        }

        /// <summary>Adds the series as a new line series of the chart and returns it.</summary>
        public Series AddTimeSeries(TimeSeries timeSeries)
        {
            string name = UniqueNameGenerator.GenerateUniqueName(timeSeries.ToString(), Chart.Series.Select(s => s.Name).ToList());
            var series = new Series(name) { ChartType = SeriesChartType.Line, ChartArea = "Default", Legend = "Default" };
            SeriesFactory.BindSeriesValues(series, timeSeries.Values);
            Chart.Series.Add(series);
            return series;
        }
    }
}
