using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CalviNor.GIS.LayerManager;
using CalviNor.GIS.UI;
using CalviNor.GIS.UI.AddLayers;
using CalviNor.Studio.API;
using MOHID.Studio.UI;
using MOHID.Studio.UI.Tools;
using Qios.DevSuite.Components;
using Qios.DevSuite.Components.Ribbon;
using SharpMap.Data;
using SharpMap.Data.Providers;
using SharpMap.Layers;
using WeifenLuo.WinFormsUI.Docking;
using Tools = SharpMap.Forms.MapBox.Tools;

namespace MOHID.UI.Studio
{
    /// <summary>
    /// The map's own commands in the main window: the Map page of the ribbon, shown while the map is the
    /// active document (Add Layer with one entry per layer loader of 008, the map tools, layer order and
    /// edit, image export); the answer to a map query; the map handed to the explorer and kept with the
    /// workspace.
    /// </summary>
    public partial class MainForm2
    {
        private MapWindow3 mapWindow;
        private QRibbonPage qRibbonPageMap;
        private QRibbonItem qRibbonItemMapAddLayer;
        private QRibbonItem qRibbonItemMapPan;
        private QRibbonItem qRibbonItemMapZoomIn;
        private QRibbonItem qRibbonItemMapZoomOut;
        private QRibbonItem qRibbonItemMapQuery;
        private QCompositeWindow addLayerMenu;

        /// <summary>Builds the Map page and wires the map window's events (after the map is docked).</summary>
        private void CreateMapPage()
        {
            if (mapWindow == null)
                return;
            addLayerMenu = new QCompositeWindow();
            foreach (var loader in LayerLoaderHelper.GetLayerLoader(mapWindow.LayerManager, mapWindow.StyleManager))
            {
                var item = new QCompositeMenuItem { Title = loader.Description, Image = loader.Image, Tag = loader };
                item.ItemActivated += qCompositeMenuItemAddLayer_ItemActivated;
                addLayerMenu.Items.Add(item);
            }
            qRibbonItemMapAddLayer = createRibbonItem("qRibbonItemMapAddLayer", "Add Layer", Properties.Resources.Layers_Add, qRibbonItemMapAddLayer_ItemActivated);
            qRibbonItemMapPan = createRibbonItem("qRibbonItemMapPan", "Pan", null, (s, e) => setMapTool(Tools.Pan));
            qRibbonItemMapZoomIn = createRibbonItem("qRibbonItemMapZoomIn", "Zoom In", null, (s, e) => setMapTool(Tools.ZoomIn));
            qRibbonItemMapZoomOut = createRibbonItem("qRibbonItemMapZoomOut", "Zoom Out", null, (s, e) => setMapTool(Tools.ZoomOut));
            qRibbonItemMapQuery = createRibbonItem("qRibbonItemMapQuery", "Query", null, (s, e) => setMapTool(Tools.Query));
            qRibbonPageMap = new QRibbonPage { Name = "qRibbonPageMap", Text = Properties.Resources.MainForm2_dockPanelMain_ActiveDocumentChanged_Map };
            qRibbonPageMap.Items.Add(createRibbonPanel("Layers", qRibbonItemMapAddLayer,
                createRibbonItem("qRibbonItemMapLayerUp", "Layer Up", Properties.Resources.Left, (s, e) => { if (mapWindow.CurrentLayer != null) mapWindow.MoveLayerUp(); }),
                createRibbonItem("qRibbonItemMapLayerDown", "Layer Down", Properties.Resources.Right, (s, e) => { if (mapWindow.CurrentLayer != null) mapWindow.MoveLayerDown(); }),
                createRibbonItem("qRibbonItemMapLayerEdit", "Edit Layer", Properties.Resources.Edit, (s, e) => mapWindow.RequestLayerEdit())));
            qRibbonPageMap.Items.Add(createRibbonPanel("Tools", qRibbonItemMapPan, qRibbonItemMapZoomIn, qRibbonItemMapZoomOut, qRibbonItemMapQuery));
            qRibbonPageMap.Items.Add(createRibbonPanel("Export", createRibbonItem("qRibbonItemMapExportImage", "Image", Properties.Resources.Background1, qRibbonItemMapExportImage_ItemActivated)));
            qRibbonPageMap.ButtonOrder = 0;
            setMapTool(mapWindow.MapBox.ActiveTool);

            // The main window answers the queries itself.
            mapWindow.MapControl.AllowDlgQueryResults = false;
            mapWindow.MapBox.MapQueried += mapBox_MapQueried;
            mapWindow.LayerEditRequested += MapWindow_LayerEditRequested;
            dockPanelMain.ActiveDocumentChanged += dockPanelMain_ActiveDocumentChanged_Map;
            // Under Mono the dock panel's active document follows the focus only now and then: the map
            // tab shown or hidden in its pane tells it too.
            mapWindow.VisibleChanged += dockPanelMain_ActiveDocumentChanged_Map;

            // The explorer adds its files to this map; the workspace keeps its layers, and a changed
            // layer list is a changed workspace.
            var explorerForm = explorerWindow as ExplorerWindow;
            if (explorerForm != null)
            {
                explorerForm.LayerManager = mapWindow.LayerManager;
                explorerForm.StyleManager = mapWindow.StyleManager;
            }
            WorkSpaceManager.Instance.LayerManager = mapWindow.LayerManager;
            mapWindow.LayerManager.LayerListChanged += (s, e) =>
            {
                if (WorkSpaceManager.Instance.CurrentWorkSpace != null)
                    WorkSpaceManager.Instance.CurrentWorkSpace.Changed = true;
            };
            dockPanelMain_ActiveDocumentChanged_Map(dockPanelMain, EventArgs.Empty);
        }

        /// <summary>The Map page is in the ribbon (and brought to the front) while the map is the active document.</summary>
        private void dockPanelMain_ActiveDocumentChanged_Map(object sender, EventArgs e)
        {
            bool mapActive = mapWindow != null && mapWindow.DockState == DockState.Document && mapWindow.Pane != null
                && mapWindow.Pane == dockPanelMain.ActiveDocumentPane && mapWindow.Pane.ActiveContent == mapWindow;
            if (mapActive && !qRibbonMain.Controls.Contains(qRibbonPageMap))
            {
                qRibbonMain.Controls.Add(qRibbonPageMap);
                qRibbonMain.ActiveTabPage = qRibbonPageMap;
            }
            else if (!mapActive && qRibbonMain.Controls.Contains(qRibbonPageMap))
            {
                qRibbonMain.Controls.Remove(qRibbonPageMap);
            }
        }

        private void qRibbonItemMapAddLayer_ItemActivated(object sender, QCompositeEventArgs e)
        {
            var item = (ToolStripItem)sender;
            addLayerMenu.Show(item.Owner, item.Bounds.Left, item.Bounds.Bottom);
        }

        /// <summary>Opens the loader's dialog on the map's layer and style managers with the values the loader names.</summary>
        private void qCompositeMenuItemAddLayer_ItemActivated(object sender, QCompositeEventArgs e)
        {
            var loader = (LayerLoaderHelper)((ToolStripItem)sender).Tag;
            using (var dialog = (Form)Activator.CreateInstance(loader.DlgLoaderForm))
            {
                foreach (var value in loader.ConstructorInfo)
                {
                    var property = dialog.GetType().GetProperty(value.Key);
                    if (property == null)
                        continue;
                    property.SetValue(dialog, value.Key == "LayerManager" ? mapWindow.LayerManager
                        : value.Key == "StyleManager" ? mapWindow.StyleManager : value.Value, null);
                }
                dialog.ShowDialog(this);
            }
            mapWindow.MapBox.Refresh();
        }

        private void setMapTool(Tools tool)
        {
            // A query needs a query layer: the layer selected in the map's list, when it can be queried.
            if (tool == Tools.Query && mapWindow.CurrentLayer != null && mapWindow.CurrentLayer.IsQueryable)
                mapWindow.MapControl.SetQueryLayer(mapWindow.CurrentLayer);
            mapWindow.SetAvtiveTool(tool);
            qRibbonItemMapPan.Checked = tool == Tools.Pan;
            qRibbonItemMapZoomIn.Checked = tool == Tools.ZoomIn;
            qRibbonItemMapZoomOut.Checked = tool == Tools.ZoomOut;
            qRibbonItemMapQuery.Checked = tool == Tools.Query;
        }

        /// <summary>The features found by a query (one block of column values each), or that none was found.</summary>
        private void mapBox_MapQueried(FeatureDataTable data)
        {
            // Only the Map page's Query tool is answered here; a tool's own pick on the map is the tool's.
            if (!qRibbonItemMapQuery.Checked || mapWindow.MapBox.ActiveTool != Tools.Query)
                return;
            if (data == null || data.Rows.Count == 0)
            {
                MessageBox.Show(this, Properties.Resources.MainForm2_mapBox_MapQueried_No_information_found_in_the_area_seleccted_, Properties.Resources.MainForm2_mapBox_MapQueried_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // A business-object layer's own action takes the queried objects (a monitoring station opens its dialog); the layer is then read again.
            var queryLayer = mapWindow.MapControl.CurrentQueryLayer == null ? null : mapWindow.MapControl.CurrentQueryLayer.Layer as IBusinessObjectLayer;
            if (queryLayer != null && queryLayer.DoQueryLayerAction(data.Rows.Cast<DataRow>().Select(r => r["Object"]).ToList()))
            {
                queryLayer.DoRefreshObjects();
                mapWindow.LayerManager.ForceRefresh();
                return;
            }
            var text = new StringBuilder();
            foreach (DataRow row in data.Rows)
            {
                foreach (DataColumn column in data.Columns)
                    text.AppendLine(column.ColumnName + ": " + row[column]);
                text.AppendLine();
            }
            MessageBox.Show(this, text.ToString().TrimEnd(), Properties.Resources.MainForm2_mapBox_MapQueried_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Edits the map's current layer: a named-points geometry layer in the named points tool, a grid data
        /// layer in the Edit Grid Data tool; any other layer cannot be edited.
        /// </summary>
        private void MapWindow_LayerEditRequested(object sender, EventArgs e)
        {
            var layer = mapWindow.CurrentLayer;
            var vectorLayer = layer == null ? null : layer.Layer as VectorLayer;
            var provider = vectorLayer == null ? null : vectorLayer.DataSource as NamedGeometryProvider;
            if (layer != null && layer.LayerType == PresistableLayer.LayerTypes.Geometry && provider != null
                && provider.NamedGeometryCollection.NamedGeometries.All(g => g.Geometry is GeoAPI.Geometries.IPoint))
            {
                GenericMapToolWindow.ShowToolWindow(new DlgConstructNamedPoints(layer), mapWindow.LayerManager, mapWindow.MapControl, dockPanelMain, explorerWindow as IExplorerWindowAPI);
                return;
            }
            var editGridData = layer != null && layer.Layer is SharpMap.Layers.FastGridDataLayer ? GetToolByGroupSubGroupAndName("MOHID Files", "Grid Data", "Edit Grid Data") : null;
            if (editGridData != null)
            {
                OpenTool(editGridData);
                return;
            }
            MessageBox.Show(this, Properties.Resources.MainForm2_MapWindow_LayerEditRequested_1, Properties.Resources.MainForm2_MapWindow_LayerEditRequested_Edit_Layer, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>The map as an image (with its legends, title, scale and the small graphs of the XY graph) through the image view dialog.</summary>
        private void qRibbonItemMapExportImage_ItemActivated(object sender, QCompositeEventArgs e)
        {
            using (var dialog = new DlgMapImageView(mapWindow.MapControl, xyGraphModule == null ? null : xyGraphModule.RealTimeGraphManager, true))
            {
                dialog.ShowDialog(this);
            }
        }
    }
}
