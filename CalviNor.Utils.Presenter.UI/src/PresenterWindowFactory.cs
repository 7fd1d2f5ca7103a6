/*
 * Finds presenter layout windows among the documents of a DockPanel, either counting them or
 * returning one. If no usable window is found, a new PresenterLayoutWindow is returned instead.
 * Neither lookup adds that new window to the panel.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CalviNor.Utils.Presenter.UI;
using WeifenLuo.WinFormsUI.Docking;

namespace CalviNor.Utils.Presenter.UI
{
    public static class PresenterWindowFactory
    {
        /// <summary>
        /// Counts every PresenterLayoutWindow document, including any that are already disposed.
        /// </summary>
        public static int PresenterWindowsCount(DockPanel dockPanelMain)
        {
            return dockPanelMain.Documents.Count(x => x is PresenterLayoutWindow);
        }

        public static PresenterLayoutWindow GetDefaultPresenterWindow(DockPanel dockPanelMain)
        {
            // Skips disposed windows and returns the first live one. For documents [disposed A,
            // live B], this returns B.
            var presenterLayoutWindow = dockPanelMain.Documents.Where(wnd => wnd is PresenterLayoutWindow && !((PresenterLayoutWindow)wnd).IsDisposed).FirstOrDefault() as PresenterLayoutWindow;

            if (presenterLayoutWindow == null)
            {
                presenterLayoutWindow = new PresenterLayoutWindow();
            }

            return presenterLayoutWindow;
        }

        public static PresenterLayoutWindow CreatePresenterWindow(DockPanel dockPanelMain)
        {
            // Takes the first PresenterLayoutWindow whether or not it is disposed. For documents
            // [disposed A, live B], the check below therefore returns a new window rather than B.
            var presenterLayoutWindow = (from wnd in dockPanelMain.Documents.Where(wnd => wnd is PresenterLayoutWindow) select wnd as PresenterLayoutWindow).FirstOrDefault();

            if (presenterLayoutWindow == null || presenterLayoutWindow.IsDisposed)
            {
                presenterLayoutWindow = new PresenterLayoutWindow();
            }

            return presenterLayoutWindow;
        }
    }
}
