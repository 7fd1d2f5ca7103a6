using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using CalviNor.Generic.UI.Controls;
using CalviNor.Utils;
using CalviNor.XYGraph.Manager;

namespace CalviNor.XYGraph.UI
{
    /// <summary>
    /// A collapsing panel with the chart of one small graph: a line series for each series of a
    /// RealTimeGraph (named as the series), and the "Display Time" and "Current Date Time" markers, two
    /// points each from the bottom to the top of the chart, that the real-time window moves.
    /// </summary>
    public class CollapsableRealTimeGraph : UCCollapsingPanel
    {
        public Chart Chart { get; private set; }

        public SmallGraph RealTimeGraph { get; private set; }

        public CollapsableRealTimeGraph(SmallGraph graph)
        {
            RealTimeGraph = graph;
            Dock = DockStyle.Top;
            Height = 180;
            kryptonHeaderGroup1.ValuesPrimary.Heading = graph.ToString();

            Chart = new Chart { Dock = DockStyle.Fill };
            var area = new ChartArea("Default");
            area.AxisX.LabelStyle.Format = "dd/MM HH:mm";
            area.AxisY2.Minimum = 0;
            area.AxisY2.Maximum = 1;
            area.AxisY2.Enabled = AxisEnabled.False;
            area.AxisX.Minimum = DateTimeManager.Instance.DisplayTime.AddHours(-graph.BackHours).ToOADate();
            area.AxisX.Maximum = DateTimeManager.Instance.DisplayTime.AddHours(graph.ForwardHours).ToOADate();
            Chart.ChartAreas.Add(area);

            var realTimeGraph = graph as RealTimeGraph;
            if (realTimeGraph != null)
            {
                if (realTimeGraph.MeasuredSeries != null)
                    Chart.Series.Add(NewSeries(realTimeGraph.MeasuredSeries.ToString(), Color.Blue));
                if (realTimeGraph.ModelledSeries != null)
                    Chart.Series.Add(NewSeries(realTimeGraph.ModelledSeries.ToString(), Color.Green));
                Chart.Series.Add(NewMarker("Current Date Time", DateTimeManager.Instance.Now.ToOADate(), Color.Red));
            }
            Chart.Series.Add(NewMarker("Display Time", DateTimeManager.Instance.DisplayTime.ToOADate(), Color.Black));
            kryptonHeaderGroup1.Panel.Controls.Add(Chart);
        }

        private static Series NewSeries(string name, Color color)
        {
            return new Series(name) { ChartType = SeriesChartType.Line, XValueType = ChartValueType.DateTime, Color = color };
        }

        private static Series NewMarker(string name, double x, Color color)
        {
            var marker = new Series(name) { ChartType = SeriesChartType.Line, YAxisType = AxisType.Secondary, Color = color, IsVisibleInLegend = false };
            marker.Points.AddXY(x, 0);
            marker.Points.AddXY(x, 1);
            return marker;
        }
    }
}
