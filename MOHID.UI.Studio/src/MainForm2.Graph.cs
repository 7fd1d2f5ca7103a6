using System;
using System.Linq;
using System.Windows.Forms;
using CalviNor.XYGraph.UI;
using MOHID.Studio.UI;
using Qios.DevSuite.Components;
using Qios.DevSuite.Components.Ribbon;
using WeifenLuo.WinFormsUI.Docking;

namespace MOHID.UI.Studio
{
    /// <summary>
    /// The XY graph in the main window: when the XY graph module (079) is loaded, the XY Graph page of the
    /// ribbon opens MOHID time series files in its graph window (Open) or shows that window (Graph), and the
    /// explorer hands the module its time series files. The page comes to the front while a graph window is
    /// the active document.
    /// </summary>
    public partial class MainForm2
    {
        private XYGraphModuleStudio xyGraphModule;
        private QRibbonPage qRibbonPageXYGraph;

        /// <summary>Builds the XY Graph page for the loaded XY graph module (after the modules are initialised).</summary>
        private void CreateGraphPage(int order)
        {
            xyGraphModule = PlugInModules.OfType<XYGraphModuleStudio>().FirstOrDefault(m => m.MainWindow == this);
            if (xyGraphModule == null)
                return;
            var explorerForm = explorerWindow as ExplorerWindow;
            if (explorerForm != null)
                explorerForm.XYGraphModule = xyGraphModule;

            qRibbonPageXYGraph = new QRibbonPage { Name = "qRibbonPageXYGraph", Text = Properties.Resources.MainForm2_dockPanelMain_ActiveDocumentChanged_XY_Graph };
            qRibbonPageXYGraph.Items.Add(createRibbonPanel("Time Series",
                createRibbonItem("qRibbonItemGraphLoadOpen", "Open", Properties.Resources.Graph_LoadOpen, qRibbonItemGraphLoadOpen_ItemActivated),
                createRibbonItem("qRibbonItemGraphWindow", "Graph", Properties.Resources.GraphW, (s, e) => xyGraphModule.ShowGraphWindow())));
            qRibbonMain.Controls.Add(qRibbonPageXYGraph);
            qRibbonPageXYGraph.ButtonOrder = order;

            dockPanelMain.ActiveDocumentChanged += dockPanelMain_ActiveDocumentChanged_XY_Graph;
            // Under Mono the dock panel's active document follows the focus only now and then: a graph
            // tab shown in its pane tells it too.
            dockPanelMain.ContentAdded += (s, e) =>
            {
                if (e.Content is GraphWindow)
                    ((GraphWindow)e.Content).VisibleChanged += dockPanelMain_ActiveDocumentChanged_XY_Graph;
            };
        }

        /// <summary>The XY Graph page comes to the front when a graph window becomes the active document.</summary>
        private void dockPanelMain_ActiveDocumentChanged_XY_Graph(object sender, EventArgs e)
        {
            var pane = dockPanelMain.ActiveDocumentPane;
            var graph = pane == null ? null : pane.ActiveContent as GraphWindow;
            if (graph != null && graph.Visible && qRibbonMain.Controls.Contains(qRibbonPageXYGraph))
                qRibbonMain.ActiveTabPage = qRibbonPageXYGraph;
        }

        /// <summary>Opens the MOHID time series files chosen in the graph window.</summary>
        private void qRibbonItemGraphLoadOpen_ItemActivated(object sender, QCompositeEventArgs e)
        {
            using (var dialog = new OpenFileDialog
            {
                Title = "Open Time Series",
                Filter = "MOHID time series (*.srh;*.srw;*.srm;*.srs;*.srd;*.srr;*.srg;*.sre;*.srb;*.srt;*.ts)|*.srh;*.srw;*.srm;*.srs;*.srd;*.srr;*.srg;*.sre;*.srb;*.srt;*.ts|All files (*.*)|*.*",
                Multiselect = true
            })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                foreach (string file in dialog.FileNames)
                {
                    try
                    {
                        xyGraphModule.AddTimeSeriesFromFile(file);
                    }
                    catch (Exception ex)
                    {
                        logger.Error("Error opening " + file + " in the graph", ex);
                        MessageBox.Show(this, file + ": " + ex.Message, Properties.Resources.MainForm2_dockPanelMain_ActiveDocumentChanged_XY_Graph, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
        }
    }
}
