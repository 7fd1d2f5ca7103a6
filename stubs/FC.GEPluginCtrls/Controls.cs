// Stand-in for FC.GEPluginCtrls (not served): the Google Earth browser-plugin controls. The plugin
// no longer exists, so the browser control shows a notice; loading the plugin raises PluginReady at once
// with a stand-in plugin object (GEPlugin) whose members answer plainly. KmlLoaded is never raised
// (nothing is fetched), and the tool strip, status strip and KML tree only accept the calls made on them.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FC.GEPluginCtrls
{
    public class GEEventArgs : EventArgs
    {
        public GEEventArgs(string message, string data, object apiObject)
        {
            Message = message;
            Data = data;
            ApiObject = apiObject;
        }

        public string Message { get; private set; }
        public string Data { get; private set; }
        public dynamic ApiObject { get; private set; }
    }

    /// <summary>Where the plugin view would be: a panel saying the plugin is not available.</summary>
    public class GEWebBrowser : Panel
    {
        public GEWebBrowser()
        {
            BackColor = Color.Black;
            Controls.Add(new Label
            {
                Dock = DockStyle.Fill,
                ForeColor = Color.White,
                TextAlign = ContentAlignment.MiddleCenter,
                Text = "The Google Earth plugin is not available."
            });
        }

        public event EventHandler<GEEventArgs> PluginReady;
        public event EventHandler<GEEventArgs> KmlLoaded;
        public event EventHandler<GEEventArgs> ScriptError;

        /// <summary>Raises PluginReady with the stand-in plugin object (there is no page to load it into).</summary>
        public void LoadEmbeddedPlugin()
        {
            if (PluginReady != null)
                PluginReady(this, new GEEventArgs("Plugin ready", string.Empty, new GEPlugin()));
        }

        /// <summary>Accepted; nothing is shown without the plugin.</summary>
        public void ParseKmlObject(dynamic kmlObject)
        {
        }

        /// <summary>Accepted; without the plugin nothing is fetched and KmlLoaded is not raised.</summary>
        public void FetchKml(string url)
        {
        }

        /// <summary>An image of the control as it is shown.</summary>
        public Bitmap ScreenGrab()
        {
            Bitmap bitmap = new Bitmap(Math.Max(1, Width), Math.Max(1, Height));
            DrawToBitmap(bitmap, new Rectangle(0, 0, bitmap.Width, bitmap.Height));
            return bitmap;
        }
    }

    public class GEToolStrip : ToolStrip
    {
        public void SetBrowserInstance(GEWebBrowser browser)
        {
        }
    }

    public class GEStatusStrip : StatusStrip
    {
        public void SetBrowserInstance(GEWebBrowser browser)
        {
        }
    }

    /// <summary>The tree of loaded KML objects; with no plugin nothing is ever loaded into it.</summary>
    public class KmlTreeView : TreeView
    {
        public event EventHandler<EventArgs> ChildNodesLoaded;

        public KmlTreeViewNode LastNodeLoaded { get; private set; }

        public void SetBrowserInstance(GEWebBrowser browser)
        {
        }

        /// <summary>Adds a node holding the object and reports it loaded.</summary>
        public void ParseKmlObject(dynamic kmlObject)
        {
            if (kmlObject == null)
                return;
            KmlTreeViewNode node = new KmlTreeViewNode(kmlObject, ApiType.None);
            Nodes.Add(node);
            LastNodeLoaded = node;
            if (ChildNodesLoaded != null)
                ChildNodesLoaded(this, EventArgs.Empty);
        }
    }

    public class KmlTreeViewNode : TreeNode
    {
        public KmlTreeViewNode(dynamic kmlObject, ApiType apiType)
        {
            ApiObject = kmlObject;
            ApiType = apiType;
            Text = apiType.ToString();
        }

        public dynamic ApiObject { get; private set; }

        public ApiType ApiType { get; private set; }
    }
}
