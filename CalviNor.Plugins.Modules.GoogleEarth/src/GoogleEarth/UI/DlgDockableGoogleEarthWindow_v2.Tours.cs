/*
 * Drives Google Earth tour recording, tour preview and the KML tree's context menu. A background
 * worker saves a screenshot every screenShotPeriod while the tour player has not reached its
 * duration, and stopRecordingScreenShots ends that loop, tidies the tour player and raises
 * RecordingFinished. PreviewTour serves a tour file through the local web server, and the tree's
 * selection handler sets which menu items appear for the selected node's API type.
 */
using System;
using FC.GEPluginCtrls;
using System.Windows.Forms;
using System.ComponentModel;
using WeifenLuo.WinFormsUI.Docking;
using System.IO;
using System.Threading;
using CalviNor.Plugins.Modules.GoogleEarth;
using CalviNor.Plugins.Modules.GoogleEarth.Properties;
using SharpMap.Data.Providers;
using SharpMap.Data;
using SharpMap.Layers;
using SharpMap.Styles;
using Qios.DevSuite.Components;
using System.Drawing;
using System.Runtime.InteropServices;

namespace CalviNor.GoogleEarth.UI
{
    public partial class DlgDockableGoogleEarthWindow_v2 : DockContent
    {
        #region Private methods

        #region Screen saver

        public void stopRecordingScreenShots()
        {
            // backgroundWorker_DoWork only loops while screenShotSaver is non-null, so clearing it
            // ends the worker at its next condition check.
            this.screenShotSaver = null;
            // Stop code run on separate thread
            if (this.screenShotSaver != null)
            {
                this.screenShotSaver.CancelAsync();
            }

            // Clean up GE
            if (this.playingTour)
            {
                this.playingTour = false;

                // A tour whose current time equals its duration has finished and is left as is;
                // any other time is paused so playback stops with the recording.
                if (ge.getTourPlayer().getCurrentTime() != ge.getTourPlayer().getDuration())
                {
                    // Pause the player if the tour has not yet finished
                    ge.getTourPlayer().pause();
                }

                // Shows the tour player's on-screen control again once recording ends.
                ge.getTourPlayer().getControl().setVisibility(ge.VISIBILITY_SHOW);
            }

            // Raise event to notify any registered functions that recording has stopped
            if (null != RecordingFinished) RecordingFinished(this, new EventArgs());
        }

        /// <summary>
        /// Runs on the worker thread and calls saveScreenShot once per period until the saver is
        /// cancelled or cleared, or the tour player reports its current time equal to its duration.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            while (this.screenShotSaver != null && !this.screenShotSaver.CancellationPending)
            {
                // The sleep comes before each shot, so the first screenshot is taken one full
                // period after the worker starts.
                Thread.Sleep(this.screenShotPeriod);

                // Stop code when tour has completed
                if (ge.getTourPlayer().getDuration() != ge.getTourPlayer().getCurrentTime())
                {
                    this.saveScreenShot();
                }
                else
                {
                    return;
                }
            }
        }

        #endregion Screen saver

        public void PreviewTour(string tourFile)
        {
            // Spaces in the file name become underscores, so "My Tour.kml" is copied as
            // "My_Tour.kml" into the server root, overwriting any earlier copy.
            string targetKmlPath = Path.Combine(ModuleForm.ServerRootFolder, Path.GetFileName(tourFile).Replace(" ", "_"));

            File.Copy(tourFile, targetKmlPath, true);

            // Loads the copy from the local web server on port 8080 rather than from its original
            // path.
            LoadKmlFromWww("http://localhost:8080/" + Path.GetFileName(targetKmlPath));
        }

        #endregion Private methods
        private void kmlTreeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            KmlTreeViewNode node = e.Node as KmlTreeViewNode;

            kmlTreeView1.SelectedNode = e.Node as KmlTreeViewNode;

            // Placemarks and photo overlays offer "Go to...", tours offer "Play" plus
            // play-and-record, and any other type shows only Remove.
            switch (node.ApiType)
            {
                case ApiType.KmlPlacemark:
                case ApiType.KmlPhotoOverlay:
                    toolStripMenuItemGoToPlay.Visible = true;
                    toolStripSeparator1.Visible = true;
                    toolStripMenuItemRemove.Visible = true;
                    toolStripMenuItemGoToPlay.Text = "Go to...";
                    toolStripMenuItemGoToPlay.Image = Resources.btn_view;
                    toolStripMenuItemPlayAndRecord.Visible = false;
                    break;
                case ApiType.KmlTour:
                    toolStripMenuItemGoToPlay.Visible = true;
                    toolStripSeparator1.Visible = true;
                    toolStripMenuItemRemove.Visible = true;
                    toolStripMenuItemGoToPlay.Text = "Play";
                    toolStripMenuItemGoToPlay.Image = Resources.btn_play;
                    toolStripMenuItemPlayAndRecord.Visible = true;
                    break;

                case ApiType.None:
                default:
                    toolStripMenuItemRemove.Visible = true;
                    toolStripMenuItemGoToPlay.Visible = false;
                    toolStripSeparator1.Visible = false;
                    toolStripMenuItemPlayAndRecord.Visible = false;
                    break;
            }
        }
    }
}
