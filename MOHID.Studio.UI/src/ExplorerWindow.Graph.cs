using System;
using System.IO;
using System.Windows.Forms;
using CalviNor.XYGraph.UI;
using ComponentFactory.Krypton.Toolkit;
using MOHID.Studio.Business.Views;

namespace MOHID.Studio.UI
{
    /// <summary>
    /// What the explorer puts on the XY graph: the selected time series file, in the graph window (Load to
    /// graph, Add to Graph) or as a small graph of the real-time graph window (Load to small graph).
    /// </summary>
    public partial class ExplorerWindow
    {
        /// <summary>The XY graph module the explorer hands its time series files to (set by the main window).</summary>
        public XYGraphModuleStudio XYGraphModule
        {
            get { return xyGraphModule; }
            set
            {
                xyGraphModule = value;
                fileViewBindingSourceDataTS_CurrentChanged_Graph(this, EventArgs.Empty);
            }
        }

        private void fileViewBindingSourceDataTS_CurrentChanged_Graph(object sender, EventArgs e)
        {
            bool canGraph = xyGraphModule != null && fileViewBindingSourceDataTS.Current != null;
            buttonSpecHeaderGroupLoadTSToGraph.Enabled = canGraph ? ButtonEnabled.True : ButtonEnabled.False;
            buttonSpecHeaderGroupLoadTSToSmallGraph.Enabled = canGraph ? ButtonEnabled.True : ButtonEnabled.False;
            addTimeSeriesToGraphToolStripMenuItem.Enabled = canGraph;
        }

        private void buttonSpecHeaderGroupLoadTSToGraph_Click(object sender, EventArgs e)
        {
            graphSelectedTimeSeriesFile(file => xyGraphModule.AddTimeSeriesFromFile(file));
        }

        private void addTimeSeriesToGraphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            graphSelectedTimeSeriesFile(file => xyGraphModule.AddTimeSeriesFromFile(file));
        }

        private void buttonSpecHeaderGroupLoadTSToSmallGraph_Click(object sender, EventArgs e)
        {
            graphSelectedTimeSeriesFile(file => xyGraphModule.AddTimeSeriesFromFileToSmallGraph(file));
        }

        /// <summary>Hands the selected time series file to the graph; a file that cannot be read is reported.</summary>
        private void graphSelectedTimeSeriesFile(Action<string> graph)
        {
            var file = fileViewBindingSourceDataTS.Current as FileView;
            if (xyGraphModule == null || file == null)
                return;
            try
            {
                graph(file.FullFileName);
            }
            catch (Exception ex)
            {
                logger.Error("Error graphing " + file.FullFileName, ex);
                MessageBox.Show(this, Path.GetFileName(file.FullFileName) + ": " + ex.Message, kryptonHeaderGroupTSFiles.ValuesPrimary.Heading,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
