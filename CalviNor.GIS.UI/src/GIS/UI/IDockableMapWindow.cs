/*
 * Describes a map window that can be shown in a WeifenLuo DockPanel. It exposes its map control,
 * layer and style managers, legend visibility, active tool, description and loading hooks, plus an
 * event for layer edit requests.
 */
using CalviNor.GIS.LayerManager;
using System;
using Tools = SharpMap.Forms.MapBox.Tools;

namespace CalviNor.GIS.UI
{
    public interface IDockableMapWindow
    {
        #region Events

        event EventHandler<EventArgs> LayerEditRequested;

        #endregion

        #region Properties

        void FinishLoading();
        void InitializeLoading();
        LayerManager.LayerManager LayerManager { get; set; }
        StyleManager StyleManager { get; set; }
        void SetAvtiveTool(global::SharpMap.Forms.MapBox.Tools tool);
        void SetDescription(string desc);
        bool ShowLegendWindow { get; set; }

        #endregion

        #region Methods

        void Show(WeifenLuo.WinFormsUI.Docking.DockPanel dockPanel);
        void Hide();
        void Close();
        MapControl MapControl { get; }

        #endregion
    }
}
