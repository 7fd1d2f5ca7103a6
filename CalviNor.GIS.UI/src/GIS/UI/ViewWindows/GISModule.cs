using System.Drawing;
using System.IO;
using CalviNor.Generic.UI.Controls;
using CalviNor.GIS.LayerManager;
using CalviNor.Utils;
using DotSpatial.Controls.RibbonControls;
using WeifenLuo.WinFormsUI.Docking;

namespace CalviNor.GIS.UI.ViewWindows
{
    /// <summary>
    /// The GIS module of the DockPanel/ribbon hosts (045 Garsaza MainForm): one map window with its
    /// layer manager and style manager, loaded when the module is initialized. The host adds the layers
    /// and shows MapWindow in its DockPanel; the module puts nothing in the ribbon.
    /// </summary>
    public class GISModule : IPlugInModule
    {
        public DockPanel DockPanel { get; set; }

        public Ribbon Ribbon { get; set; }

        public int RibbonIndex { get; set; }

        public CalviNorApplications CalviNorAplication { get; set; }

        public DockableMapWindow MapWindow { get; private set; }

        public LayerManager.LayerManager LayerManager { get; private set; }

        public StyleManager StyleManager { get; private set; }

        /// <summary>The style library the module reads and saves (StyleManager.xml in the configuration folder).</summary>
        public static string StyleManagerFile
        {
            get { return Path.Combine(ConfigurationBase.ApplicationConfigurationFolder, "StyleManager.xml"); }
        }

        public void InitializeModule(SplashScreenHandler splashScreen, DockPanel dockPanelMain, Ribbon ribbonMain, int index, CalviNorApplications aplication)
        {
            DockPanel = dockPanelMain;
            Ribbon = ribbonMain;
            RibbonIndex = index;
            CalviNorAplication = aplication;

            if (splashScreen != null)
                splashScreen.SetNewMessage("Starting GIS");

            LayerManager = new LayerManager.LayerManager(true) { Map = new SharpMap.Map(new Size(1024, 1024)) };
            StyleManager = StyleManager.Load(StyleManagerFile);
            MapWindow = new DockableMapWindow { LayerManager = LayerManager, StyleManager = StyleManager };
            MapWindow.InitializeLoading();
        }

        /// <summary>Layers follow the display time and the map is drawn again.</summary>
        public void RefreshModule()
        {
            LayerManager.UpdateLayerVisibility();
            MapWindow.MapControl.RefreshMap();
        }

        public void SaveModule()
        {
            StyleManager.Save(StyleManagerFile);
        }

        public RibbonPanel GetReportPanel()
        {
            return null;
        }
    }
}
