/*
 * Declares what a pluggable module exposes so a host can give it the docking panel, ribbon and
 * ribbon position, then refresh, save and query it.
 */
using WeifenLuo.WinFormsUI.Docking;
using DotSpatial.Controls.RibbonControls;


namespace CalviNor.Generic.UI.Controls
{
  public  interface IPlugInModule
    {
        DockPanel DockPanel { get; set; }

        Ribbon Ribbon { get; set; }

        int RibbonIndex { get; set; }

        CalviNorApplications CalviNorAplication { get; set; }

        void InitializeModule(SplashScreenHandler splashScreen, DockPanel dockPanelMain, Ribbon ribbonMain, int index, CalviNorApplications aplication);


        void RefreshModule();


        void SaveModule();

        RibbonPanel GetReportPanel();
    }
}
