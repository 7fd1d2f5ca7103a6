/*
 * Hosts a map control in a dockable panel and keeps it in step with the shared display time. The
 * host assigns LayerManager before the window loads; on Load it is handed to the map control, and
 * the window subscribes to DateTimeManager's display-time event until the form closes. Loading
 * progress runs InitializeLoading, then SetDescription per stage, then FinishLoading; the last two
 * can be called from any thread.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using CalviNor.GIS.LayerManager;
using Tools = SharpMap.Forms.MapBox.Tools;
using CalviNor.Utils;
using DotSpatial.Projections;

namespace CalviNor.GIS.UI
{
    public partial class DockableMapWindow : DockContent, IDockableMapWindow
    {

        #region PRIVATE MEMBERS
        private LayerManager.LayerManager layerManager;
        private StyleManager styleManager;
        #endregion

        #region PUBLIC PROPERTIES
        /// <summary>
        /// The setter only stores the field, and the map control receives it once, in
        /// MapWindow_Load, so a value set after loading never reaches the map.
        /// </summary>
        public LayerManager.LayerManager LayerManager
        {
            get { return this.layerManager; }
            set { this.layerManager = value; }
        }

        public StyleManager StyleManager
        {
            get { return styleManager; }
            set { styleManager = value; }
        }

        public bool ShowLegendWindow
        {
            get { return mapControl1.ShowLegendWindow; }
            set { mapControl1.ShowLegendWindow = value; }
        }
        #endregion


        public DockableMapWindow()
        {
            InitializeComponent();
            mapControl1.ShowLegendWindow = false;
        }

        public DockableMapWindow(bool showLegendWindow)
        {
            InitializeComponent();
            mapControl1.ShowLegendWindow = showLegendWindow;
        }

        private void MapWindow_Load(object sender, EventArgs e)
        {
            mapControl1.LayerManager = layerManager;
            DateTimeManager.Instance.DisplayTimeChanged += new EventHandler<EventArgs>(Instance_DisplayTimeChanged);
            this.FormClosing += new FormClosingEventHandler(DockableMapWindow_FormClosing);
        }

        private void DockableMapWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Detaching matters because the singleton would otherwise keep the closed window alive
            // and keep refreshing its map on every time change.
            DateTimeManager.Instance.DisplayTimeChanged -= Instance_DisplayTimeChanged;
        }

        private void Instance_DisplayTimeChanged(object sender, EventArgs e)
        {
            // Each time-based layer re-evaluates its own visibility for the new time, and the map
            // is then redrawn once for the whole batch.
            foreach (var l in layerManager.TimeBasedLayers)
            {
                l.SetLayerVisibility();
            }
            mapControl1.RefreshMap();
        }

        public void SetAvtiveTool(Tools tool)
        {
            this.mapControl1.mapBox.ActiveTool = tool;
        }

        public void SetDescription(string desc)
        {
            // Re-posts itself to the UI thread asynchronously, so a worker-thread caller returns
            // before the description changes.
            if (this.InvokeRequired)
                this.BeginInvoke(new MethodInvoker(delegate { this.SetDescription(desc); }));
            else
            {
                this.mapControl1.Description = desc;
                // Advances one step per call and wraps to zero at Maximum: with Maximum 5 and Step
                // 1, calls one to five move the bar to 5 and the sixth resets it to 0.
                if (this.progressBar1.Value < this.progressBar1.Maximum)
                    this.progressBar1.PerformStep();
                else
                    this.progressBar1.Value = 0;
            }
        }

        public void InitializeLoading()
        {
            this.progressBar1.Visible = true;
            this.progressBar1.Step = 1;
            this.progressBar1.Maximum = 5;
        }
        public void FinishLoading()
        {
            if (this.InvokeRequired)
                this.BeginInvoke(new MethodInvoker(delegate { this.FinishLoading(); }));
            else
            {
                this.progressBar1.Visible = false;
            }
        }

        public MapControl MapControl { get { return mapControl1; } }

        public event EventHandler<EventArgs> LayerEditRequested;
    }
}
