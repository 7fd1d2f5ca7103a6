using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using FC.GEPluginCtrls;
using WeifenLuo.WinFormsUI.Docking;

namespace CalviNor.GoogleEarth.UI
{
    /// <summary>
    /// This piece of the window: the layout of the controls the other
    /// pieces declare (KML layer tree on the left, plugin view with its tool and status strips on the
    /// right, the tree's context menu wired to the pieces' handlers) and LoadKmlFromWww.
    /// </summary>
    public partial class DlgDockableGoogleEarthWindow_v2 : DockContent
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.kryptonSplitContainer1 = new KryptonSplitContainer();
            this.kryptonHeaderGroup1 = new KryptonHeaderGroup();
            this.buttonSpecHeaderGroup1 = new ButtonSpecHeaderGroup();
            this.kmlTreeView1 = new KmlTreeView();
            this.contextMenuStripTreeViewNode = new ContextMenuStrip(this.components);
            this.toolStripMenuItemGoToPlay = new ToolStripMenuItem();
            this.toolStripMenuItemPlayAndRecord = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.toolStripMenuItemRemove = new ToolStripMenuItem();
            this.kryptonHeaderGroup2 = new KryptonHeaderGroup();
            this.geWebBrowser1 = new GEWebBrowser();
            this.geToolStrip1 = new GEToolStrip();
            this.geStatusStrip1 = new GEStatusStrip();
            this.kryptonSplitContainer1.Panel1.SuspendLayout();
            this.kryptonSplitContainer1.Panel2.SuspendLayout();
            this.kryptonSplitContainer1.SuspendLayout();
            this.contextMenuStripTreeViewNode.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonSplitContainer1
            // 
            this.kryptonSplitContainer1.Dock = DockStyle.Fill;
            this.kryptonSplitContainer1.Name = "kryptonSplitContainer1";
            this.kryptonSplitContainer1.Panel1.Controls.Add(this.kryptonHeaderGroup1);
            this.kryptonSplitContainer1.Panel2.Controls.Add(this.kryptonHeaderGroup2);
            this.kryptonSplitContainer1.Size = new System.Drawing.Size(900, 600);
            this.kryptonSplitContainer1.SplitterDistance = 220;
            // 
            // kryptonHeaderGroup1
            // 
            this.buttonSpecHeaderGroup1.Type = PaletteButtonSpecStyle.ArrowLeft;
            this.kryptonHeaderGroup1.ButtonSpecs.Add(this.buttonSpecHeaderGroup1);
            this.kryptonHeaderGroup1.Dock = DockStyle.Fill;
            this.kryptonHeaderGroup1.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup1.Name = "kryptonHeaderGroup1";
            this.kryptonHeaderGroup1.Panel.Controls.Add(this.kmlTreeView1);
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = "Layers";
            this.kryptonHeaderGroup1.ValuesPrimary.Image = null;
            // 
            // kmlTreeView1
            // 
            this.kmlTreeView1.CheckBoxes = true;
            this.kmlTreeView1.ContextMenuStrip = this.contextMenuStripTreeViewNode;
            this.kmlTreeView1.Dock = DockStyle.Fill;
            this.kmlTreeView1.Name = "kmlTreeView1";
            // 
            // contextMenuStripTreeViewNode
            // 
            this.contextMenuStripTreeViewNode.Items.AddRange(new ToolStripItem[] {
            this.toolStripMenuItemGoToPlay,
            this.toolStripMenuItemPlayAndRecord,
            this.toolStripSeparator1,
            this.toolStripMenuItemRemove});
            this.contextMenuStripTreeViewNode.Name = "contextMenuStripTreeViewNode";
            this.toolStripMenuItemGoToPlay.Name = "toolStripMenuItemGoToPlay";
            this.toolStripMenuItemGoToPlay.Text = "Go to...";
            this.toolStripMenuItemGoToPlay.Click += new System.EventHandler(this.playToolStripMenuItem_Click);
            this.toolStripMenuItemPlayAndRecord.Name = "toolStripMenuItemPlayAndRecord";
            this.toolStripMenuItemPlayAndRecord.Text = "Play and record";
            this.toolStripMenuItemPlayAndRecord.Click += new System.EventHandler(this.playAndRecordToolStripMenuItem_Click);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripMenuItemRemove.Name = "toolStripMenuItemRemove";
            this.toolStripMenuItemRemove.Text = "Remove";
            this.toolStripMenuItemRemove.Click += new System.EventHandler(this.removeToolStripMenuItem_Click);
            // 
            // kryptonHeaderGroup2
            // 
            this.kryptonHeaderGroup2.Dock = DockStyle.Fill;
            this.kryptonHeaderGroup2.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup2.Name = "kryptonHeaderGroup2";
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.geWebBrowser1);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.geToolStrip1);
            this.kryptonHeaderGroup2.Panel.Controls.Add(this.geStatusStrip1);
            this.kryptonHeaderGroup2.ValuesPrimary.Heading = "Google Earth";
            this.kryptonHeaderGroup2.ValuesPrimary.Image = null;
            // 
            // geWebBrowser1, geToolStrip1, geStatusStrip1
            // 
            this.geWebBrowser1.Dock = DockStyle.Fill;
            this.geWebBrowser1.Name = "geWebBrowser1";
            this.geToolStrip1.Dock = DockStyle.Top;
            this.geToolStrip1.Name = "geToolStrip1";
            this.geStatusStrip1.Dock = DockStyle.Bottom;
            this.geStatusStrip1.Name = "geStatusStrip1";
            // 
            // DlgDockableGoogleEarthWindow_v2
            // 
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.kryptonSplitContainer1);
            this.Name = "DlgDockableGoogleEarthWindow_v2";
            this.TabText = "Google Earth";
            this.Text = "Google Earth";
            this.Load += new System.EventHandler(this.DlgDockableGoogleEarthWindow_Load);
            this.kryptonSplitContainer1.Panel1.ResumeLayout(false);
            this.kryptonSplitContainer1.Panel2.ResumeLayout(false);
            this.kryptonSplitContainer1.ResumeLayout(false);
            this.contextMenuStripTreeViewNode.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>Asks the plugin to fetch and show the KML at the address (KmlLoaded follows when it has).</summary>
        public void LoadKmlFromWww(string url)
        {
            geWebBrowser1.FetchKml(url);
        }
    }
}
