/*
 * Shows a layer list beside a map and keeps the two in step with a layer manager. A grid bound
 * through a BindingSource to LayerManager.Layers lists the layers, and each grid or menu action is
 * passed on to the layer manager, the map control or a layer-specific dialog. LayerManager must be
 * assigned before the form loads, because Load subscribes to its LayerListChanged event and hands
 * it to the map control. Each list change rebinds the grid. When a layer is added or removed
 * outside operational mode, the shared time range in the DateTimeManager singleton is also
 * recomputed. The current grid row decides which context-menu items are enabled and raises
 * CurrentLayerChanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CalviNor.GIS.LayerManager;
using SharpMap.Rendering;
using SharpMap;
using System.Linq;

namespace CalviNor.GIS.UI
{
    public partial class MapWindow3 : WeifenLuo.WinFormsUI.Docking.DockContent, IDockableMapWindow
    {
        /// <summary>
        /// Raised from the binding source's CurrentChanged handler each time the current row
        /// changes, with this window as sender and empty event args.
        /// </summary>
        public event EventHandler<EventArgs> CurrentLayerChanged;

        private LayerManager.LayerManager layerManager;
        /// <summary>
        /// The setter only stores the reference. MapWindow_Load is where the form subscribes to
        /// LayerListChanged and passes the manager to the map control, so the manager has to be set
        /// before Load runs.
        /// </summary>
        public LayerManager.LayerManager LayerManager
        {
            get { return this.layerManager; }
            set { this.layerManager = value; }
        }

        private StyleManager styleManager;
        /// <summary>
        /// Stored only to be handed to the layer property dialogs opened from showLayerProperties.
        /// </summary>
        public StyleManager StyleManager
        {
            get { return this.styleManager; }
            set { this.styleManager = value; }
        }

        /// <summary>
        /// Null when the binding source has no current item, or when that item is not a
        /// PresistableLayer.
        /// </summary>
        public PresistableLayer CurrentLayer
        {
            get
            {
                return this.mOHIDLayerBindingSource.Current as PresistableLayer;
            }
        }

        public int IndexOfCurrentLayer
        {
            get
            {
                // Looks Current up again in the bound list, which is LayerManager.Layers once a
                // list change has been handled, so the result is also the layer's index in the
                // manager.
                return this.mOHIDLayerBindingSource.IndexOf(this.mOHIDLayerBindingSource.Current);
            }
        }

        public SharpMap.Map Map
        {
            // Read through the map control's mapBox on every call, so it always reflects the box
            // the control holds now.
            get { return this.mapControl1.mapBox.Map; }
        }

        public SharpMap.Forms.MapBox MapBox
        {
            get { return this.mapControl1.mapBox; }
        }

        /// <summary>
        /// Read by Load to pick which date-time controller to show. While true,
        /// layerManager_LayerListChanged skips the time-range recompute.
        /// </summary>
        private bool useInOperationalMode = false;

        public bool UseInOperationalMode
        {
            get { return this.useInOperationalMode; }
            // Also enables the display controller to match the flag. In operational mode, Load
            // then hides that controller anyway.
            set 
            { 
                this.useInOperationalMode = value;
                this.ucDisplayDateTimeController1.Enabled = useInOperationalMode;
            }
        }

        public MapWindow3()
        {
            // Only builds the designer controls. Nothing is wired to the layer manager until Load.
            InitializeComponent();
        }

        private void MapWindow_Load(object sender, EventArgs e)
        {
            // A LayerManager still null at this point throws here, because the property is
            // dereferenced directly.
            this.LayerManager.LayerListChanged += new EventHandler<LayerManagerEvent>(layerManager_LayerListChanged);
            // From here on, every change of the current row updates the menu items and raises
            // CurrentLayerChanged.
            this.mOHIDLayerBindingSource.CurrentChanged += new EventHandler(mOHIDLayerBindingSource_CurrentChanged);
            this.mapControl1.LayerManager = this.LayerManager;

            // In operational mode the current-time controller takes the display controller's place
            // at the bottom of the panel, and "Set Timer to selected" is disabled.
            if (this.UseInOperationalMode)
            {
                this.ucDisplayDateTimeController1.Visible = false;
                this.ucCurrentDateTimeController1.Visible = true;
                this.ucCurrentDateTimeController1.Dock = DockStyle.Bottom;

                // The handler is attached to the current-time controller, despite its name, so the
                // grid resizes when that panel collapses or expands.
                this.ucCurrentDateTimeController1.CollapsingChanged += new EventHandler(ucDisplayDateTimeController1_CollapsingChanged);

                this.toolStripMenuItemSetTimer.Enabled = false;
            }
        }

        void ucDisplayDateTimeController1_CollapsingChanged(object sender, EventArgs e)
        {
            CalviNor.Generic.UI.Controls.UCCollapsingPanel controller = sender as CalviNor.Generic.UI.Controls.UCCollapsingPanel;
            // Height is compared after the change: full height means the panel just expanded, so
            // the grid shrinks. For example, with UncollapsedHeight 140 the grid changes by 118
            // pixels, taking the designer's 292 down to 174 on expand and back up on collapse.
            if (controller.Height == controller.UncollapsedHeight)
                this.kryptonDataGridView1.Height -= (controller.UncollapsedHeight - 22);
            else
                this.kryptonDataGridView1.Height += (controller.UncollapsedHeight - 22);
        }

        private void layerManager_LayerListChanged(object sender, LayerManagerEvent e)
        {
            // The event can arrive off the UI thread. BeginInvoke reposts the same call to the UI
            // thread and returns at once, so rebinding happens later and asynchronously.
            if (this.InvokeRequired)
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    layerManager_LayerListChanged(sender, e);
                }));
            else
            {
                // Only additions and removals recompute the time range. The controller is disabled
                // first so that it stays disabled when no time-based layer is found.
                if ((e.LayerAdded || e.LayerRemoved) && !this.useInOperationalMode)
                {
                    this.ucDisplayDateTimeController1.Enabled = false;

                    // The bounds start at opposite extremes so the first layer reporting a value
                    // replaces them.
                    DateTime minInstant = DateTime.MaxValue;
                    DateTime maxInstant = DateTime.MinValue;
                    int maxNumberOfInstants = 0;
                    // Every time-based layer widens the combined range. A layer whose MinInstant
                    // or MaxInstant has no value leaves that bound unchanged. The controller is
                    // enabled only when at least one time-based layer exists, and the branch below
                    // runs when one does (not read back from Enabled, which a modal dialog clears).
                    foreach (ITimeBasedAnimation layer in this.LayerManager.TimeBasedLayers)
                    {
                        this.ucDisplayDateTimeController1.Enabled = true;

                        if (layer.MinInstant.HasValue)
                            minInstant = minInstant < layer.MinInstant.Value ? minInstant : layer.MinInstant.Value;

                        if (layer.MaxInstant.HasValue)
                            maxInstant = maxInstant > layer.MaxInstant.Value ? maxInstant : layer.MaxInstant.Value;

                        // This is the largest instant count of any single layer, not a total
                        // across layers.
                        maxNumberOfInstants = maxNumberOfInstants > layer.Instants.Count ? maxNumberOfInstants : layer.Instants.Count;

                        this.ucDisplayDateTimeController1.Enabled = true;
                    }

                    if (this.LayerManager.TimeBasedLayers.Count > 0)
                    {
                        // Playback restarts at the earliest instant. The step spreads the whole
                        // range over the densest layer's intervals. For example, a range from
                        // 00:00 to 12:00 with 5 instants gives 43200 s / 4 = 3 hours; with 1 or 0
                        // instants the step falls back to one hour.
                        CalviNor.Utils.DateTimeManager.Instance.VirtualTime = minInstant;
                        CalviNor.Utils.DateTimeManager.Instance.MinDisplayTime = minInstant;
                        CalviNor.Utils.DateTimeManager.Instance.MaxDisplayTime = maxInstant;
                        CalviNor.Utils.DateTimeManager.Instance.ResetOffSet();
                        if (maxNumberOfInstants > 1)
                            CalviNor.Utils.DateTimeManager.Instance.DisplayStep = TimeSpan.FromSeconds((maxInstant - minInstant).TotalSeconds / (maxNumberOfInstants - 1));
                        else
                            CalviNor.Utils.DateTimeManager.Instance.DisplayStep = TimeSpan.FromHours(1);
                    }
                    else
                    {
                        // With no time-based layers, only the display bounds are cleared.
                        // VirtualTime and DisplayStep keep their last values.
                        CalviNor.Utils.DateTimeManager.Instance.MinDisplayTime = null;
                        CalviNor.Utils.DateTimeManager.Instance.MaxDisplayTime = null;
                    }
                }
                // Runs for every list change, including in operational mode. ResetBindings(false)
                // tells the grid that item values changed but the schema did not.
                this.mOHIDLayerBindingSource.DataSource = this.LayerManager.Layers;
                this.mOHIDLayerBindingSource.ResetBindings(false);
            }

        }

        /// <summary>
        /// Remove and Properties need any current item, while the query and label items also need a
        /// queryable layer. The move and zoom items are public fields and are not touched here.
        /// </summary>
        private void mOHIDLayerBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            if (this.CurrentLayerChanged != null)
                this.CurrentLayerChanged(this, new EventArgs());

            this.propertiesToolStripMenuItem.Enabled = !(this.mOHIDLayerBindingSource.Current == null);
            this.toolStripMenuItemRemoveLayer.Enabled = !(this.mOHIDLayerBindingSource.Current == null);

            // The && short-circuits, so IsQueryable is read only when a current item exists.
            if (!(this.mOHIDLayerBindingSource.Current == null)  && (this.mOHIDLayerBindingSource.Current as PresistableLayer).IsQueryable)
            {
                this.setActiveQueryLayerToolStripMenuItem.Enabled = true;
                this.createLabelLayerToolStripMenuItem.Enabled = true;
            }
            else
            {
                this.setActiveQueryLayerToolStripMenuItem.Enabled = false;
                this.createLabelLayerToolStripMenuItem.Enabled = false;
            }
        }

        /// <summary>
        /// Holds the layer group's width at collapse time so that expanding can restore it as the
        /// splitter distance. It is zero until the first collapse.
        /// </summary>
        int _cacheWidth;

        /// <summary>
        /// Resize the container to the button spec.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonSpecHeaderGroup1_Click(object sender, EventArgs e)
        {
            //The procedure starts

            //Suspend layout to acheive smooth animation.
            this.kryptonSplitContainer1.SuspendLayout();
            // FixedPanel is the only record of the collapsed state: None means expanded, Panel1
            // means collapsed.
            if (this.kryptonSplitContainer1.FixedPanel == System.Windows.Forms.FixedPanel.None)
            {
                this.kryptonSplitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;

                this.kryptonSplitContainer1.IsSplitterFixed = true;

                this._cacheWidth = this.kryptonHeaderGroup1.Width;

                // The header group's preferred height is used for both the minimum size and the
                // splitter distance, so the left panel narrows to that many pixels and stays put
                // while the splitter is fixed.
                int preferGroupHeight = this.kryptonHeaderGroup1.PreferredSize.Height;

                this.kryptonSplitContainer1.Panel1MinSize = preferGroupHeight;
                this.kryptonSplitContainer1.SplitterDistance = preferGroupHeight;

                // Turns the header to run down the right edge and moves the arrow button to the
                // near end, so the collapsed strip still offers the button to expand it again.
                this.kryptonHeaderGroup1.HeaderPositionPrimary = ComponentFactory.Krypton.Toolkit.VisualOrientation.Right;

                this.kryptonHeaderGroup1.ButtonSpecs[0].Edge = ComponentFactory.Krypton.Toolkit.PaletteRelativeEdgeAlign.Near;
            }
            else
            {
                // Unfixes the splitter and sets the minimum back to 25 before restoring the cached
                // width, then turns the header and button back to their expanded places.
                this.kryptonSplitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.None;
                this.kryptonSplitContainer1.IsSplitterFixed = false;
                this.kryptonSplitContainer1.Panel1MinSize = 25;

                this.kryptonSplitContainer1.SplitterDistance = this._cacheWidth;

                this.kryptonHeaderGroup1.HeaderPositionPrimary = ComponentFactory.Krypton.Toolkit.VisualOrientation.Top;

                this.kryptonHeaderGroup1.ButtonSpecs[0].Edge = ComponentFactory.Krypton.Toolkit.PaletteRelativeEdgeAlign.Far;
            }

            //Resume layout to acheive smooth animation.
            this.kryptonSplitContainer1.ResumeLayout();
            //The procedure ends here
        }

        private void kryptonDataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex -1 is the column header. Row numbers index LayerManager.Layers directly,
            // which holds because the grid shows that same list in the same order.
            if (e.RowIndex >= 0)
            {
                PresistableLayer pLayer = this.LayerManager.Layers[e.RowIndex];
                showLayerProperties(pLayer);
            }
        }

        private void showLayerProperties(PresistableLayer L)
        {
            // Stops the display controller's timer before any dialog opens; nothing here restarts
            // it. The switch matches the exact runtime type name of the wrapped SharpMap layer, so
            // a subclass of a listed type falls to the default message.
            ucDisplayDateTimeController1.StopTimer();
            // Determine type of layer (much check from the layer class not the L class as depcreated but working layerpackages may have another layer type
            switch (L.Layer.GetType().ToString())
            {

                case "SharpMap.Layers.FastGridDataLayer":
                case "SharpMap.Layers.HDFGridDataAnimation":
                    using (var dlgFGrid = new DlgFastGridDataProperties(this.StyleManager, this.LayerManager, L))
                    {
                        dlgFGrid.ShowDialog();
                    }
                    break;
                case "SharpMap.Layers.FastPointLayer":
                case "SharpMap.Layers.HDFParticleAnimation":
                    using (var dlgFPointProperties = new DlgFastPointProperties(this.StyleManager, this.LayerManager, L))
                    {
                        dlgFPointProperties.ShowDialog();
                    }
                    break;
                case "SharpMap.Layers.HDFNetworkAnimation":
                    using (var dlgDrainNetwork = new DlgDrainageNetwork(this.StyleManager, this.LayerManager, L))
                    {
                        dlgDrainNetwork.ShowDialog();
                    }
                    break;
                case "SharpMap.Layers.FastNetworkLayer":
                    using (var dlgDrainNetwork2 = new DlgDrainageNetwork(this.StyleManager, this.LayerManager, L))
                    {
                        dlgDrainNetwork2.ShowDialog();
                    }
                    break;
                // Only an OK result triggers ForceRefresh. The dialogs in the branches above do
                // not call it.
                case "SharpMap.Layers.HDFVectorAnimation":
                case "SharpMap.Layers.HDFNetworkVectorAnimation":
                    DlgArrowField dlgArrFieldProperties = new DlgArrowField(StyleManager, this.LayerManager, L);
                    if (dlgArrFieldProperties.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        this.LayerManager.ForceRefresh();
                    break;
                case "SharpMap.Layers.FastGridLayer":
                    var dlgGridStyle = new DlgGridDataStyle(this.StyleManager, this.LayerManager, L);
                    if (dlgGridStyle.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        this.LayerManager.ForceRefresh();
                    break;
                case "SharpMap.Layers.VectorLayer":
                    // The exact type-name match guarantees this cast succeeds. Only the three
                    // provider types below open a dialog; any other provider just gets the refresh
                    // that follows the switch.
                    SharpMap.Layers.VectorLayer vectorLayer = L.Layer as SharpMap.Layers.VectorLayer;
                    if (vectorLayer.DataSource is SharpMap.Data.Providers.ShapeFile)
                    {
                        var dlgGData = new DlgGridDataStyle(this.StyleManager, this.LayerManager, L);
                        if (dlgGData.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                            this.LayerManager.ForceRefresh();
                    }
                    else if (vectorLayer.DataSource is SharpMap.Data.Providers.NamedGeometryProvider)
                    {
                        var dlgGData = new DlgGridDataStyle(this.StyleManager, this.LayerManager, L);
                        if (dlgGData.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                            this.LayerManager.ForceRefresh();
                    }
                    else if (vectorLayer.DataSource is SharpMap.Data.Providers.CrossSectionSurveyProvider)
                    {
                        var dlgGData = new DlgGridDataStyle(this.StyleManager, this.LayerManager, L);
                        if (dlgGData.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                            this.LayerManager.ForceRefresh();
                    }
                    break;
                case "SharpMap.Layers.LabelLayer":
                    // The layer's style is replaced by whatever the dialog holds, regardless of
                    // how the dialog was closed.
                    using (var dlgLabelStyle = new DlgLabelLayerStyle(L.LayerStyle as GIS.LayerManager.Style.LabelLayerStyle))
                    {
                        dlgLabelStyle.ShowDialog();
                        L.LayerStyle = dlgLabelStyle.LayerStyle;
                    }
                    break;
                case "SharpMap.Layers.LayerGroup":
                    // Opens the group collection dialog on the group itself, with the layer
                    // manager passed in after construction.
                    using (var dlgLayerGroup = new DlgAddRasterLayerCollection(L.Layer as SharpMap.Layers.LayerGroup))
                    {
                        dlgLayerGroup.LayerManager = this.LayerManager;
                        dlgLayerGroup.ShowDialog();
                    }
                    break;
                default:
                    MessageBox.Show("No properties can be shown for the selected layer", "Layer Properties",
                                   MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
            }

            // Runs after every branch, the default message included, so legends and the map are
            // always rebuilt after the dialog closes.
            this.LayerManager.UpdateLegendEntries();

            this.MapControl.RefreshLegends();

            this.MapBox.Refresh();
        }

        public void SetAvtiveTool(SharpMap.Forms.MapBox.Tools tool)
        {
            // Sets the map box's active tool directly.
            this.mapControl1.mapBox.ActiveTool = tool;
        }

        public void MoveLayerUp()
        {
            // Saves the position first so that, after the manager moves the layer, selection steps
            // one row with it. Up means a lower index.
            int currentPosition = this.mOHIDLayerBindingSource.Position;
            this.LayerManager.MoveLayerUp(this.CurrentLayer);
            this.mOHIDLayerBindingSource.Position = currentPosition - 1;
        }

        public void MoveLayerDown()
        {
            // Same as MoveLayerUp, but the selection follows the layer to the next index.
            int currentPosition = this.mOHIDLayerBindingSource.Position;
            this.LayerManager.MoveLayerDown(this.CurrentLayer);
            this.mOHIDLayerBindingSource.Position = currentPosition + 1;
        }

        private void kryptonDataGridView1_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Committing on each dirty change writes a Visible checkbox toggle to the bound layer
            // at once and raises CellValueChanged. Otherwise the value would only be committed
            // when the cell lost focus.
            if (this.kryptonDataGridView1.IsCurrentCellDirty)
            {
                this.kryptonDataGridView1.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void kryptonDataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Only the Visible column is editable (the name column is read-only), so every
            // committed change here is a visibility toggle that needs a redraw.
            MapBox.Refresh();
        }

        private void kryptonDataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Mono toggles a checkbox cell without marking it dirty, so the commit above (and with it
            // CellValueChanged and the redraw) would wait for the edit to end at the next click elsewhere:
            // the toggle is in by now, so the edit ends here.
            this.kryptonDataGridView1.EndEdit();
        }

        /// <summary>
        /// Method is called when all layers have been added, be aware that layers might still be added by new thread, use this method with caution
        /// </summary>
        public void FinishLoading()
        {
        }

        /// <summary>
        /// Method is called if the LayerPackage starts loading the layers, currently it is tightly coupled to the mapbox control
        /// </summary>
        public void InitializeLoading()
        {
        }

        /// <summary>
        /// Sets the description of the MapControl
        /// </summary>
        /// <param name="desc"></param>
        public void SetDescription(string desc)
        {
            // Marshals to the UI thread without waiting, the same way
            // layerManager_LayerListChanged does.
            if (this.InvokeRequired)
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    SetDescription(desc);
                }));
            else
            {
                mapControl1.Description = desc;
            }
        }

        public bool ShowLegendWindow
        {
            get
            {
                // Passes straight through to the map control.
                return mapControl1.ShowLegendWindow;
            }
            set
            {
                mapControl1.ShowLegendWindow = value;
            }
        }

        public MapControl MapControl
        {
            get { return this.mapControl1; }
        }

        private void propertiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same path as a double-click, but taken from the binding source's current item rather
            // than a clicked row.
            var layer = this.mOHIDLayerBindingSource.Current as PresistableLayer;

            if (layer != null)
            {
                showLayerProperties(layer);
            }
        }

        private void removeLayerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Nothing is rebound here; the grid is rebound only in layerManager_LayerListChanged.
            var layer = this.mOHIDLayerBindingSource.Current as PresistableLayer;

            if (layer != null)
                this.LayerManager.RemoveLayer(layer);

        }

        private void zoomToSelectedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            IList<PresistableLayer> selectdLayers = new List<PresistableLayer>();

            // With full-row selection, each selected row's bound item is one layer.
            foreach (DataGridViewRow row in this.kryptonDataGridView1.SelectedRows)
            {
                selectdLayers.Add(row.DataBoundItem as PresistableLayer);
            }

            zoomToLayerList(selectdLayers);
        }

        private void createLabelLayerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var layer = this.mOHIDLayerBindingSource.Current as PresistableLayer;

            //only can create label layer if the following conditions are met
            if(layer != null  && layer.Feature != null && ((layer.Layer is SharpMap.Layers.VectorLayer) || 
                (layer.Layer is SharpMap.Layers.LayerGroup  && (layer.Layer as SharpMap.Layers.LayerGroup).Layers.Count > 0 && (layer.Layer as SharpMap.Layers.LayerGroup).Layers[0] is SharpMap.Layers.VectorLayer)))
            {

                var labelLayer = new CalviNor.GIS.LayerManager.PresistableLayer(GIS.LayerManager.PresistableLayer.LayerTypes.LabelLayer);

                // The label layer is named after the source layer plus " [Labels]". A name that is
                // already taken is refused below, so a second label layer for the same source is
                // never added.
                var sharpLabelLayer = new SharpMap.Layers.LabelLayer(layer.LayerName + " [Labels]");
                sharpLabelLayer.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                sharpLabelLayer.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                if (layer.Layer is SharpMap.Layers.VectorLayer)
                    sharpLabelLayer.DataSource = (layer.Layer as SharpMap.Layers.VectorLayer).DataSource;
                else //it is a LayerGroup
                {
                    // Later enabled children overwrite earlier ones. If no child is enabled, the
                    // label layer's DataSource is never set.
                    foreach (SharpMap.Layers.VectorLayer vLayer in (layer.Layer as SharpMap.Layers.LayerGroup).Layers)
                    {
                        //takes the datasource of the last enabled vector layer
                        if (vLayer.Enabled)
                            sharpLabelLayer.DataSource = vLayer.DataSource;
                    }
                }
                // The label text comes from the column named by the feature, and the source
                // layer's visibility range is copied over.
                sharpLabelLayer.LabelColumn = layer.Feature.Name;
                sharpLabelLayer.MaxVisible = layer.MaxVisibility;
                sharpLabelLayer.MinVisible = layer.MinVisibility;

                labelLayer.Layer = sharpLabelLayer;
                labelLayer.LayerStyle = new GIS.LayerManager.Style.LabelLayerStyle();
                labelLayer.ShowInLegend = false;

                if (this.LayerManager.GetLayerByName(labelLayer.LayerName) == null)
                    this.LayerManager.InsertTopLayer(labelLayer, true);
                else
                    MessageBox.Show("A layer with the same name does already exists", "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("It is not possible to create a label layer for this layer!", "Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }

        private void setActiveQueryLayerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var layer = this.mOHIDLayerBindingSource.Current as PresistableLayer;
            if (layer != null && layer.IsQueryable)
            {
                // Marking the layer as the query layer changes which grid row CellFormatting
                // highlights.
                this.MapControl.SetQueryLayer(layer);
            }
            // Refreshing repaints every row so the highlight moves even when no layer was set.
            this.kryptonDataGridView1.Refresh();
        }

        private void kryptonDataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Runs for every painted cell and repeats the name lookup each time. Two layers with
            // the same LayerName as the query layer make SingleOrDefault throw.
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
            {
                if (this.mapControl1.mapBox.QueryLayer != null)
                {
                    var layer = this.LayerManager.Layers.Where(l => l.Layer.LayerName == this.mapControl1.mapBox.QueryLayer.LayerName).SingleOrDefault();
                    if (layer != null)
                    {
                        int layerIndex =this.LayerManager.Layers.IndexOf(layer);

                        if (e.RowIndex == layerIndex)
                        {
                            e.CellStyle.BackColor = System.Drawing.Color.Orange;
                            e.CellStyle.SelectionBackColor = System.Drawing.Color.OrangeRed;
                        }
                    }
                }
            }
        }

        private void buttonSpecHeaderGroup2_Click(object sender, EventArgs e)
        {
            // The map settings dialog edits the live map box and layer manager that are passed in.
            using (DlgMapProperties mapProperties = new DlgMapProperties())
            {
                mapProperties.MapBox = this.MapBox;
                mapProperties.LayerManager = this.LayerManager;
                mapProperties.ShowDialog();
            }
        }

        private void zoomToCheckedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A layer counts as checked when its underlying SharpMap layer is enabled.
            var checkedLayers = this.LayerManager.Layers.Where(l => l.Layer.Enabled == true).ToList();

            zoomToLayerList(checkedLayers);
        }

        private void zoomToLayerList(IList<PresistableLayer> layers)
        {
            // An empty list does nothing, not even a redraw.
            if (layers.Count > 0)
            {
                SharpMap.Geometries.BoundingBox totalBoundingBox = null;
                for (int i = 0; i < layers.Count; i++)
                {
                    // A layer whose Envelope or Join throws is skipped silently. If every layer
                    // fails, the box stays null and the map is only redrawn.
                    try
                    {
                        if (totalBoundingBox == null)
                            totalBoundingBox = layers[i].Layer.Envelope;
                        else
                            totalBoundingBox = totalBoundingBox.Join(layers[i].Layer.Envelope);
                    }
                    catch (Exception)
                    {
                    }
                }

                if (totalBoundingBox != null)
                    this.LayerManager.Map.ZoomToBox(totalBoundingBox);

                this.MapBox.Refresh();
            }
        }

        private void toolStripMenuItemMoveUp_Click(object sender, EventArgs e)
        {
            this.MoveLayerUp();
        }

        private void toolStripMenuItemMoveDown_Click(object sender, EventArgs e)
        {
            this.MoveLayerDown();
        }

        private void toolStripMenuItemSetTimer_Click(object sender, EventArgs e)
        {
            // Only selected rows holding an ITimeBasedAnimation layer take part.
            IList<PresistableLayer> selectdLayers = new List<PresistableLayer>();
            foreach (DataGridViewRow row in this.kryptonDataGridView1.SelectedRows)
            {
                var layer = row.DataBoundItem as PresistableLayer;
                if(layer.Layer is ITimeBasedAnimation)
                    selectdLayers.Add(row.DataBoundItem as PresistableLayer);
            }

            if (selectdLayers.Count() > 0)
            {
                DateTime minInstant = DateTime.MaxValue;
                DateTime maxInstant = DateTime.MinValue;
                foreach (var selectedLayer in selectdLayers)
                {
                    var animation = selectedLayer.Layer as GIS.LayerManager.ITimeBasedAnimation;

                    // Unlike the list-change recompute, this only moves the display bounds.
                    // VirtualTime and DisplayStep are left alone.
                    if (animation.MinInstant.HasValue && animation.MinInstant.Value < minInstant)
                        minInstant = animation.MinInstant.Value;
                    if (animation.MaxInstant.HasValue && animation.MaxInstant.Value > maxInstant)
                        maxInstant = animation.MaxInstant.Value;
                }

                CalviNor.Utils.DateTimeManager.Instance.MinDisplayTime = minInstant;
                CalviNor.Utils.DateTimeManager.Instance.MaxDisplayTime = maxInstant;
                CalviNor.Utils.DateTimeManager.Instance.ResetOffSet();
            }
        }

        private void kryptonHeaderGroup2_SizeChanged(object sender, EventArgs e)
        {
            // Waits until both handles exist. BeginInvoke defers the resize until the current
            // SizeChanged handling has returned.
            if (this.kryptonHeaderGroup2.IsHandleCreated && mapControl1.IsHandleCreated)
            {
                MethodInvoker changeInvoker = new MethodInvoker(() =>
                {
                    ChangeSize(kryptonHeaderGroup2, mapControl1);
                });

                this.BeginInvoke(changeInvoker);
            }
        }

        protected void ChangeSize(ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup, MapControl mapControl)
        {
            if(mapControl != null)
            {
                // Keeps the map inset by its own offsets: 2× Left across and 7× Top down. For
                // example, with the designer's Left and Top of 6 and a 571×482 group, the map
                // becomes 559×440.
                mapControl.Size = new System.Drawing.Size(kryptonHeaderGroup.Width - 2 * mapControl.Left, kryptonHeaderGroup.Height - 7 * mapControl.Top);
            }
        }

        #region Dockable

        void IDockableMapWindow.Show(WeifenLuo.WinFormsUI.Docking.DockPanel pane)
        {
            // Each explicit IDockableMapWindow member forwards to the base docking form's own
            // Show, Hide or Close.
            base.Show(pane);
        }

        void IDockableMapWindow.Hide()
        {
            base.Hide();
        }

        void IDockableMapWindow.Close()
        {
            base.Close();
        }

        #endregion
    }
}
