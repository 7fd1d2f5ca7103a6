/*
 * A dockable window that hosts the embedded Earth browser plugin next to a KML tree view, and
 * connects the toolbar, status strip and tree to that plugin once it reports ready. The
 * constructor subscribes to the plugin's ready and KML-loaded events before it starts loading the
 * plugin. The ready handler stores the plugin API object in ge. The KML-loaded handler then uses
 * ge to parse new KML into the tree and browser, and to play a tour preview when one arrives.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Imaging;
using ComponentFactory.Krypton.Toolkit;

using CalviNor.Utils;
using FC.GEPluginCtrls;
using System.Diagnostics;
using WeifenLuo.WinFormsUI.Docking;
namespace CalviNor.GoogleEarth.UI
{
    public partial class DlgDockableGoogleEarthWindow_v2 : DockContent
    {
        /// <summary>
        /// Holds the plugin API object; it stays null until the ready handler assigns it.
        /// </summary>
        dynamic ge = null;
        int j = 0;
        private BackgroundWorker screenShotSaver = null;
        private bool playingTour = false;
        private int googleEarthMapRefreshRate = 75;
        private bool googleEarthLoadingKmlFile = false;
        private bool displayDateTimeOnScreenShot = true;
        private string imageTitle = "";
        private string imageSubTitle = "";
        private int imageIndex = 0;
        private System.ComponentModel.IContainer components = null;
        private int _cacheWidth;
        private String imageDirectory;
        private string imageFilename;
        private string imageIndexMask;
        private string imageType;
        private int screenShotPeriod;
        KryptonSplitContainer kryptonSplitContainer1;
        private KryptonHeaderGroup kryptonHeaderGroup1;
        private ButtonSpecHeaderGroup buttonSpecHeaderGroup1;
        private KryptonHeaderGroup kryptonHeaderGroup2;
        private KmlTreeView kmlTreeView1;
        private GEWebBrowser geWebBrowser1;
        private GEToolStrip geToolStrip1;
        private GEStatusStrip geStatusStrip1;
        private ContextMenuStrip contextMenuStripTreeViewNode;
        private ToolStripMenuItem toolStripMenuItemRemove;
        private ToolStripMenuItem toolStripMenuItemGoToPlay;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem toolStripMenuItemPlayAndRecord;

        private string kmlFolder;
        /// <summary>
        /// Plain accessor over kmlFolder with no checks on the value.
        /// </summary>
        public string KMLFolder
        {
            get { return kmlFolder; }
            set { kmlFolder = value; }
        }

        /// <summary>
        /// Exposes the hosted browser control so outside code can drive the same plugin instance.
        /// </summary>
        public GEWebBrowser GEWebBrowse
        {
            get { return geWebBrowser1; }
        }

        public DlgDockableGoogleEarthWindow_v2()
        {
            InitializeComponent();
            geWebBrowser1.PluginReady += new EventHandler<GEEventArgs>(geWebBrowser1_PluginReady);
            geWebBrowser1.KmlLoaded += new EventHandler<GEEventArgs>(geWebBrowser1_KmlLoaded);

            // The ready and KML-loaded handlers are attached before this call so that neither
            // event is missed once loading begins.
            geWebBrowser1.LoadEmbeddedPlugin();

            geWebBrowser1.ScriptError += new EventHandler<GEEventArgs>(
                (o, ea) => { Debug.WriteLine(ea.Message + ": " + ea.Data, "Script-Error"); });

            DateTimeManager.Instance.DisplayTimeChanged += new EventHandler<EventArgs>(Instance_DisplayTimeChanged);
            kmlTreeView1.AfterSelect += new TreeViewEventHandler(kmlTreeView1_AfterSelect);

            GEHelpers.SetHistoricalImageryVisible(ge, false);
        }



        private void DlgDockableGoogleEarthWindow_Load(object sender, EventArgs e)
        {

        }

        public event EventHandler<EventArgs> GoogleEarthPluginWindowHiding;

        public event EventHandler<EventArgs> RecordingStarted;

        public event EventHandler<EventArgs> RecordingFinished;



        private void geWebBrowser1_PluginReady(object sender, FC.GEPluginCtrls.GEEventArgs e)
        {
            ge = e.ApiObject;
            // The toolbar, status strip and tree all receive the same browser, so their actions
            // act on one shared plugin instance.
            geToolStrip1.SetBrowserInstance(geWebBrowser1);
            geStatusStrip1.SetBrowserInstance(geWebBrowser1);
            kmlTreeView1.SetBrowserInstance(geWebBrowser1);

            // VISIBILITY_AUTO lets the plugin show its time slider only when the loaded content
            // needs one.
            ge.getTime().getControl().setVisibility(ge.VISIBILITY_AUTO);
        }

        private void geWebBrowser1_KmlLoaded(object sender, GEEventArgs e)
        {
            dynamic rootFolder = e.ApiObject;
            // The same root folder is parsed twice, once into the tree nodes and once into the
            // browser's own object tracking.
            kmlTreeView1.ParseKmlObject(rootFolder);
            geWebBrowser1.ParseKmlObject(rootFolder);

            // This takes the newest top-level node, so the tree needs at least one node after
            // parsing.
            KmlTreeViewNode lastNode = kmlTreeView1.Nodes[kmlTreeView1.Nodes.Count - 1] as KmlTreeViewNode;
            kmlTreeView1.ChildNodesLoaded += new EventHandler<EventArgs>(kmlTreeView1_ChildNodesLoaded);
            lastNode.Expand();
            // The check is a substring match, so any node title containing "Tour preview" starts
            // the playback steps below.
            if (lastNode.Text.Contains("Tour preview"))
            {
                GEHelpers.ToggleMediaPlayer(ge, kmlTreeView1.LastNodeLoaded.ApiObject);
                // Playback starts first, then the tour player's on-screen control is hidden, so
                // the tour runs without its playback bar.
                ge.getTourPlayer().play();
                ge.getTourPlayer().getControl().setVisibility(ge.VISIBILITY_HIDE);
            }
        }

    }
}
