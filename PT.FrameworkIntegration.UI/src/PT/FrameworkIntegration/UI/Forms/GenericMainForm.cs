using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Common.Logging;
using PT.FrameworkIntegration.UI.Interfaces;
using Qios.DevSuite.Components.Ribbon;
using WeifenLuo.WinFormsUI.Docking;

namespace PT.FrameworkIntegration.UI.Forms
{
    /// <summary>
    /// Main window of a PT application: a ribbon (qRibbonMain) above a docking area (dockPanelMain).
    /// It holds the plugin tools and modules found through MEF; each shown tool gets a ribbon item under
    /// its group (page), sub-group (panel) and name, and activating the item opens the tool.
    /// </summary>
    public class GenericMainForm : QRibbonForm
    {
        /// <summary>The group whose tools are only fetched by name (GetToolByGroupSubGroupAndName), never shown.</summary>
        public const string HiddenToolGroup = "Not Used";

        private static readonly ILog logger = LogManager.GetLogger(typeof(GenericMainForm));

        public DockPanel dockPanelMain;
        public QRibbon qRibbonMain;

        private readonly List<IPlugInTool> plugInTools = new List<IPlugInTool>();
        private readonly List<IPlugInModule> plugInModules = new List<IPlugInModule>();

        public GenericMainForm()
        {
            InitializeComponent();
        }

        /// <summary>The tools found by LoadPlugIns.</summary>
        public IList<IPlugInTool> PlugInTools
        {
            get { return plugInTools; }
        }

        /// <summary>The modules found by LoadPlugIns.</summary>
        public IList<IPlugInModule> PlugInModules
        {
            get { return plugInModules; }
        }

        /// <summary>The tool with that group, sub-group and name, or null.</summary>
        public IPlugInTool GetToolByGroupSubGroupAndName(string groupName, string subGroupName, string toolName)
        {
            return plugInTools.FirstOrDefault(t => t.ToolGroupName == groupName && t.ToolSubGroupName == subGroupName && t.ToolName == toolName);
        }

        /// <summary>Finds the exported tools and modules in the assemblies of the folders.</summary>
        public void LoadPlugIns(IEnumerable<string> folders)
        {
            var folderList = folders.ToList();
            plugInTools.Clear();
            plugInTools.AddRange(PlugInCatalog.Load<IPlugInTool>(folderList));
            plugInModules.Clear();
            plugInModules.AddRange(PlugInCatalog.Load<IPlugInModule>(folderList));
            logger.Info(string.Format("Found {0} plugin tools and {1} plugin modules", plugInTools.Count, plugInModules.Count));
        }

        /// <summary>
        /// One ribbon page per tool group (after the pages already there, from firstPageOrder on), one
        /// panel per sub-group, one item per active tool. Returns the pages made.
        /// </summary>
        public IList<QRibbonPage> AddToolsToRibbon(int firstPageOrder)
        {
            var pages = new List<QRibbonPage>();
            var shown = plugInTools.Where(t => t.ToolGroupName != HiddenToolGroup && IsToolActive(t)).ToList();
            foreach (var group in shown.GroupBy(t => t.ToolGroupName ?? string.Empty))
            {
                var page = qRibbonMain.Controls.OfType<QRibbonPage>().FirstOrDefault(p => p.Text == group.Key);
                if (page == null)
                {
                    page = new QRibbonPage { Text = group.Key, Name = "qRibbonPageTools" + pages.Count };
                    qRibbonMain.Controls.Add(page);
                    page.ButtonOrder = firstPageOrder + pages.Count;
                    pages.Add(page);
                }
                foreach (var subGroup in group.GroupBy(t => t.ToolSubGroupName ?? string.Empty))
                {
                    var panel = new QRibbonPanel { Title = subGroup.Key };
                    foreach (var tool in subGroup)
                        panel.Items.Add(CreateToolItem(tool));
                    page.Items.Add(panel);
                }
            }
            return pages;
        }

        private static bool IsToolActive(IPlugInTool tool)
        {
            try
            {
                return tool.ToolActive;
            }
            catch (Exception ex)
            {
                logger.Warn("Hiding tool " + tool.ToolName + ": ToolActive failed", ex);
                return false;
            }
        }

        private QRibbonItem CreateToolItem(IPlugInTool tool)
        {
            var item = new QRibbonItem();
            item.Configuration.IconConfiguration.IconSize = new Size(32, 32);
            item.Title = tool.ToolName;
            if (tool.CustomToolIcon != null)
                item.Image = tool.CustomToolIcon;
            item.ToolTipText = tool.ToolDescription;
            item.Tag = tool;
            item.Enabled = IsToolUsable(tool);
            item.ItemActivated += (sender, e) => OpenTool(tool);
            return item;
        }

        /// <summary>Whether the ribbon item of a shown tool is enabled (the licence state decides in the application).</summary>
        protected virtual bool IsToolUsable(IPlugInTool tool)
        {
            return true;
        }

        /// <summary>Opens a tool: InitializeTool with the application's layer manager, map control and explorer.</summary>
        public virtual void OpenTool(IPlugInTool tool)
        {
            InitializeTool(tool, null, null, null);
        }

        /// <summary>Calls the tool's InitializeTool; a failure is logged and shown, not thrown.</summary>
        protected void InitializeTool(IPlugInTool tool, object layerManager, object mapControl, object explorerWindow)
        {
            try
            {
                tool.InitializeTool(this, layerManager, mapControl, explorerWindow);
            }
            catch (Exception ex)
            {
                logger.Error("Error opening tool " + tool.ToolName, ex);
                MessageBox.Show(this, ex.Message, tool.ToolName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void InitializeComponent()
        {
            this.dockPanelMain = new DockPanel();
            this.qRibbonMain = new QRibbon();
            ((System.ComponentModel.ISupportInitialize)(this.qRibbonMain)).BeginInit();
            this.SuspendLayout();
            // 
            // dockPanelMain
            // 
            this.dockPanelMain.Dock = DockStyle.Fill;
            this.dockPanelMain.DocumentStyle = DocumentStyle.DockingWindow;
            this.dockPanelMain.Name = "dockPanelMain";
            this.dockPanelMain.Theme = new VS2005Theme();
            // 
            // qRibbonMain
            // 
            this.qRibbonMain.Dock = DockStyle.Top;
            this.qRibbonMain.Name = "qRibbonMain";
            this.qRibbonMain.Size = new Size(1024, 125);
            // 
            // GenericMainForm
            // 
            this.ClientSize = new Size(1024, 720);
            this.Controls.Add(this.dockPanelMain);
            this.Controls.Add(this.qRibbonMain);
            this.Name = "GenericMainForm";
            ((System.ComponentModel.ISupportInitialize)(this.qRibbonMain)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
