/*
 * Builds a list of drainage-network nodes by clicking the map, and writes the list to a MOHID data
 * file. On load, the network layers are bound to the combo box and a temporary layer is inserted.
 * The check button switches the map to point drawing, and each point drawn is matched to the
 * nearest node of the selected network before it goes into the shared list nodes. Every change to
 * that list goes through refreshDataSources, which rebinds the grid, redraws the temporary layer
 * and refreshes the map. Saving writes one block per node and offers to close the window.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CalviNor.GIS.LayerManager;
using CalviNor.Shared.Domain;
using CalviNor.Utils;
using ComponentFactory.Krypton.Toolkit;
using GeoAPI.Geometries;
using PT.FrameworkIntegration.UI.Controls;
using SharpMap.Data.Providers;
using SharpMap.Forms;
using SharpMap.Layers;
using Point = NetTopologySuite.Geometries.Point;

namespace MOHID.Studio.UI.Tools
{
    /// <summary>
    /// The "Network Location" time series tool: nodes of a drainage network layer, each picked on the map as
    /// the node nearest the click, are written as the drainage network's time series location file: one
    /// &lt;BeginNodeTimeSerie&gt; block per node with its NODE_ID and NAME.
    /// </summary>
    public class DlgConstructNodeTimeSeriesLocation : GenericMapToolWindow
    {
        /// <summary>A node of the file: its ID in the network, its name and its coordinates.</summary>
        public class NodeLocation
        {
            /// <summary>
            /// MapBox_GeometryDefined compares this value so that each network node is in the list
            /// at most once.
            /// </summary>
            public int NodeID { get; set; }
            /// <summary>
            /// Starts as Node_ followed by the ID. It can be edited in the grid, is used as the
            /// label on the temporary layer and is written as NAME.
            /// </summary>
            public string Name { get; set; }
            /// <summary>
            /// X and Y are only used to draw the node on the temporary layer; the saved file holds
            /// just NODE_ID and NAME.
            /// </summary>
            public double X { get; set; }
            public double Y { get; set; }
        }

        /// <summary>The single list behind the grid, the temporary layer and the saved file.</summary>
        private readonly List<NodeLocation> nodes = new List<NodeLocation>();

        public DlgConstructNodeTimeSeriesLocation()
        {
            InitializeComponent();
        }

        /// <summary>The window needs a drainage network layer to pick the nodes from.</summary>
        public override string ValidateWindow()
        {
            // Returns the resource message when no layer of that type is loaded, and an empty
            // string otherwise.
            if (LayerManager.GetLayerByType(typeof(FastNetworkLayer)).Count == 0)
                return Studio.UI.Properties.Resources.DlgDefaultCrossSections_ValidateWindow_1;
            return "";
        }

        #region Events

        private void DlgConstructNodeTimeSeriesLocation_Load(object sender, EventArgs e)
        {
            // The temporary layer goes on top, so the picked nodes are drawn over the network.
            LayerManager.InsertTopLayer(geoTempLayer);
            // This is removed again in FormClosing, so the map does not keep calling into a closed
            // window.
            MapBox.ActiveToolChanged += MapBox_ActiveToolChanged;
            networkLayerBindingSource.DataSource = LayerManager.GetLayerByType(typeof(FastNetworkLayer));
            // Bound once the list is there: under Mono a combo box bound before its window is docked can stay empty.
            kryptonComboBoxNetworkLayer.DataSource = networkLayerBindingSource;
            // The nodes belong to one network: choosing another starts the list again.
            networkLayerBindingSource.CurrentChanged += (s, a) => { nodes.Clear(); refreshDataSources(); };
            nodeBindingSource.CurrentChanged += nodeBindingSource_CurrentChanged;
            // The first call sets the Remove buttons for the empty list and clears the temporary
            // layer.
            refreshDataSources();
        }

        private void DlgConstructNodeTimeSeriesLocation_FormClosing(object sender, FormClosingEventArgs e)
        {
            MapBox.ActiveToolChanged -= MapBox_ActiveToolChanged;
        }

        private void MapBox_ActiveToolChanged(MapBox.Tools tool)
        {
            // Keeps the check button in step when the tool changes elsewhere, including when
            // MapBox_GeometryDefined restores previousTool after a pick.
            kryptonCheckButtonSelectOnMap.Checked = tool == MapBox.Tools.DrawPoint;
        }

        private void kryptonCheckButtonSelectOnMap_Click(object sender, EventArgs e)
        {
            if (kryptonCheckButtonSelectOnMap.Checked)
            {
                // The tool in use before picking is kept, so it can be restored when the button is
                // unchecked or after a single pick.
                previousTool = MapBox.ActiveTool;
                MapBox.ActiveTool = MapBox.Tools.DrawPoint;
            }
            else
            {
                MapBox.ActiveTool = previousTool;
            }
        }

        protected override void MapBox_GeometryDefined(IGeometry geometry)
        {
            // If the geometry is not a point, or no network layer is selected, the handler returns
            // early and the map stays on the point tool.
            IPoint point = LayerManager.GetTransformedGeometry(geometry) as IPoint;
            PresistableLayer pl = networkLayerBindingSource.Current as PresistableLayer;
            if (point == null || pl == null)
                return;
            NetworkNode node = ((FastNetworkLayer)pl.Layer).Network.GetNearestNode(point);
            // A node already in the list is not added twice.
            if (node != null && !nodes.Any(n => n.NodeID == node.ID))
            {
                // The default name comes from the ID: node 17 becomes Node_17.
                nodes.Add(new NodeLocation { NodeID = node.ID, Name = "Node_" + node.ID.ToString(), X = node.Coordinate.X, Y = node.Coordinate.Y });
                refreshDataSources();
            }
            // Holding Control keeps picking nodes; otherwise the tool set before is restored.
            if (ModifierKeys != Keys.Control)
                MapBox.ActiveTool = previousTool;
        }

        private void nodeBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            // Remove needs a selected row, while Remove All only needs a non-empty list.
            // refreshDataSources calls this with null arguments after every rebind.
            kryptonButtonRemove.Enabled = nodeBindingSource.Current != null;
            kryptonButtonRemoveAll.Enabled = nodes.Count > 0;
        }

        private void kryptonButtonRemove_Click(object sender, EventArgs e)
        {
            NodeLocation current = nodeBindingSource.Current as NodeLocation;
            if (current == null)
                return;
            // The whole view is rebuilt from the list instead of the row being taken out of the
            // binding source.
            nodes.Remove(current);
            refreshDataSources();
        }

        private void kryptonButtonRemoveAll_Click(object sender, EventArgs e)
        {
            nodes.Clear();
            refreshDataSources();
        }

        private void kryptonDataGridViewNodes_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // A grid edit changes the NodeLocation object itself, so only the temporary layer is
            // redrawn (for example to show a renamed label) and the grid is not rebound.
            refreshTempLayerDataSource();
            LayerManager.ForceRefresh();
        }

        private void kryptonButtonBrowse_Click(object sender, EventArgs e)
        {
            // The current text is offered as the starting name, and DefaultExt adds .dat when no
            // extension is typed.
            saveFileDialog1.Filter = "MOHID Data Files|*.dat|All Files|*.*";
            saveFileDialog1.FileName = fileNameTextBox.Text;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                fileNameTextBox.Text = saveFileDialog1.FileName;
        }

        private void kryptonButtonSave_Click(object sender, EventArgs e)
        {
            // No file is written for an empty list.
            if (nodes.Count == 0)
            {
                MessageBox.Show("Pick at least one node of the network on the map first.", TabText, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            string fileName = fileNameTextBox.Text;
            // If the check rejects the path, the save stops and nothing is written.
            if (!checkIfOutputFileIsValid(fileName))
                return;

            using (EnterData ed = new EnterData(fileName, FileAccess.Write, true))
            {
                // Each node gives a four-line block, with the begin tag, NODE_ID, NAME and the end
                // tag, in the order of the list.
                foreach (NodeLocation n in nodes)
                {
                    ed.WriteLine("<BeginNodeTimeSerie>");
                    ed.WriteLine("NODE_ID", n.NodeID);
                    ed.WriteLine("NAME", n.Name);
                    ed.WriteLine("<EndNodeTimeSerie>");
                }
                ed.Save();
            }

            // Answering No keeps the window and its list, so more nodes can be picked and the file
            // saved again.
            if (MessageBox.Show(string.Format("The node time series locations were saved in {0}. Close the tool?", fileName), TabText, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                Close();
        }

        #endregion

        /// <summary>Rebuilds the grid view and the temporary layer from the list.</summary>
        private void refreshDataSources()
        {
            // A new binding list is built on every change instead of the old one being notified,
            // so the grid always reflects nodes.
            nodeBindingSource.DataSource = new SortableBindingList<NodeLocation>(nodes);
            // Button states are updated directly after each rebind.
            nodeBindingSource_CurrentChanged(null, null);
            refreshTempLayerDataSource();
            LayerManager.ForceRefresh();
        }

        private void refreshTempLayerDataSource()
        {
            // Expects the temporary layer to be a VectorLayer backed by a NamedGeometryProvider.
            // Its geometries are cleared and refilled from the list, giving one labelled point per
            // node.
            NamedGeometryProvider ngp = (geoTempLayer.Layer as VectorLayer).DataSource as NamedGeometryProvider;
            ngp.NamedGeometryCollection.NamedGeometries.Clear();
            foreach (NodeLocation n in nodes)
                ngp.AddNamedGeometry(new NamedGeometry(n.Name, new Point(n.X, n.Y)));
        }

        #region Designer

        private System.ComponentModel.IContainer components = null;
        private CollapsingHeaderGroup kryptonHeaderGroupNetwork;
        private KryptonComboBox kryptonComboBoxNetworkLayer;
        private KryptonCheckButton kryptonCheckButtonSelectOnMap;
        private CollapsingHeaderGroup kryptonHeaderGroupNodes;
        private KryptonDataGridView kryptonDataGridViewNodes;
        private KryptonButton kryptonButtonRemove;
        private KryptonButton kryptonButtonRemoveAll;
        private CollapsingHeaderGroup kryptonHeaderGroupSave;
        private KryptonLabel kryptonLabelFileName;
        private KryptonTextBox fileNameTextBox;
        private KryptonButton kryptonButtonBrowse;
        private KryptonButton kryptonButtonSave;
        private BindingSource networkLayerBindingSource;
        private BindingSource nodeBindingSource;
        private SaveFileDialog saveFileDialog1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the panel in code, with the network picker and pick button at the top, the node
        /// grid filling the middle, and the file name with the save button at the bottom.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            networkLayerBindingSource = new BindingSource(components) { DataSource = typeof(PresistableLayer) };
            nodeBindingSource = new BindingSource(components) { DataSource = typeof(NodeLocation) };
            saveFileDialog1 = new SaveFileDialog { DefaultExt = "dat" };
            AnchorStyles topWide = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

            kryptonComboBoxNetworkLayer = ToolWindowLayout.At(new KryptonComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "LayerName" }, 4, 4, 220);
            kryptonCheckButtonSelectOnMap = ToolWindowLayout.At(new KryptonCheckButton(), 4, 34, 220);
            kryptonCheckButtonSelectOnMap.Values.Text = "Select Nodes On Map";
            kryptonCheckButtonSelectOnMap.Values.Image = Studio.UI.Properties.Resources.Location;
            kryptonCheckButtonSelectOnMap.Click += kryptonCheckButtonSelectOnMap_Click;
            kryptonHeaderGroupNetwork = ToolWindowLayout.HeaderGroup("Drainage Network", DockStyle.Top, 90, kryptonComboBoxNetworkLayer, kryptonCheckButtonSelectOnMap);

            kryptonDataGridViewNodes = ToolWindowLayout.Grid("kryptonDataGridViewNodes", nodeBindingSource, 120,
                ToolWindowLayout.Column("NodeID", "Node", 40, true), ToolWindowLayout.Column("Name", "Name", 80, false),
                ToolWindowLayout.Column("X", "X", 50, true), ToolWindowLayout.Column("Y", "Y", 50, true));
            kryptonDataGridViewNodes.CellEndEdit += kryptonDataGridViewNodes_CellEndEdit;
            kryptonButtonRemove = ToolWindowLayout.Button("Remove", Studio.UI.Properties.Resources.Delete3, 4, 130, 107, AnchorStyles.Bottom | AnchorStyles.Left);
            kryptonButtonRemove.Click += kryptonButtonRemove_Click;
            kryptonButtonRemoveAll = ToolWindowLayout.Button("Remove All", Studio.UI.Properties.Resources.table_new, 117, 130, 107, AnchorStyles.Bottom | AnchorStyles.Right);
            kryptonButtonRemoveAll.Click += kryptonButtonRemoveAll_Click;
            kryptonHeaderGroupNodes = ToolWindowLayout.HeaderGroup("Nodes", DockStyle.Fill, 190, kryptonDataGridViewNodes, kryptonButtonRemove, kryptonButtonRemoveAll);

            kryptonLabelFileName = ToolWindowLayout.At(new KryptonLabel(), 4, 4, 220);
            kryptonLabelFileName.Values.Text = "Node time series location file:";
            fileNameTextBox = ToolWindowLayout.At(new KryptonTextBox(), 4, 30, 188);
            kryptonButtonBrowse = ToolWindowLayout.Button("...", null, 196, 30, 28, AnchorStyles.Top | AnchorStyles.Right);
            kryptonButtonBrowse.Click += kryptonButtonBrowse_Click;
            kryptonButtonSave = ToolWindowLayout.Button("Save Locations", Studio.UI.Properties.Resources.Save, 4, 56, 220, topWide);
            kryptonButtonSave.Click += kryptonButtonSave_Click;
            kryptonHeaderGroupSave = ToolWindowLayout.HeaderGroup("Save", DockStyle.Bottom, 112, kryptonLabelFileName, fileNameTextBox, kryptonButtonBrowse, kryptonButtonSave);

            // Docking takes the last added control first: the fill group goes first, the top group last.
            kryptonSplitContainerBasePanel.Panel1.Controls.Add(kryptonHeaderGroupNodes);
            kryptonSplitContainerBasePanel.Panel1.Controls.Add(kryptonHeaderGroupSave);
            kryptonSplitContainerBasePanel.Panel1.Controls.Add(kryptonHeaderGroupNetwork);

            Name = "DlgConstructNodeTimeSeriesLocation";
            Text = TabText = "Network Time Series Location";
            Load += DlgConstructNodeTimeSeriesLocation_Load;
            FormClosing += DlgConstructNodeTimeSeriesLocation_FormClosing;
        }

        #endregion
    }
}
