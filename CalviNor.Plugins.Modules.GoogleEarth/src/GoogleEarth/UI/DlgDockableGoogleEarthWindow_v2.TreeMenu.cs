/*
 * Handles the KML tree's context-menu commands: removing a selected item after a Yes/No/Cancel
 * prompt, and playing a tour or flying to a non-tour item. The two play commands first set the
 * tour player's control visibility, then either call playTour or StartRecording. playTour acts on
 * whatever node is selected and sets the class's playingTour flag when a tour starts.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using Qios.DevSuite.Components;
using ComponentFactory.Krypton.Toolkit;







using FC.GEPluginCtrls;
using CalviNor.Plugins.Modules.GoogleEarth.Properties;

namespace CalviNor.GoogleEarth.UI
{
    public partial class DlgDockableGoogleEarthWindow_v2 : DockContent
    {
        private void removeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var selected = kmlTreeView1.SelectedNode as FC.GEPluginCtrls.KmlTreeViewNode;
            if (selected != null)
            {
                // Only a Yes answer removes the node; No and Cancel both leave the tree unchanged.
                if (MessageBox.Show(Resources.DlgDockableGoogleEarthWindow_v2_removeToolStripMenuItem_Click_Do_you_want_to_remove,Resources.DlgDockableGoogleEarthWindow_v2_removeToolStripMenuItem_Click_Question,
                    MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question) == 
                    DialogResult.Yes)
                {
                    // Tour nodes have their media player toggled off through GEHelpers before the
                    // node is unchecked and removed.
                    if(selected.ApiType == FC.GEPluginCtrls.KmlType.TOUR)
                    {
                        GEHelpers.ToggleMediaPlayer(ge,selected.ApiObject,false);
                    }
                    selected.Checked = false;
                    kmlTreeView1.Nodes.Remove(selected);
                    
                }
            }
        }

        private void playToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Auto visibility is used for normal playback, while the record path hides the
            // controls instead.
            ge.getTourPlayer().getControl().setVisibility(ge.VISIBILITY_AUTO);

            playTour();
        }

        private void playAndRecordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ge.getTourPlayer().getControl().setVisibility(ge.VISIBILITY_HIDE);
            StartRecording();

        }

        private void playTour()
        {
            if (kmlTreeView1.SelectedNode != null)
            {
                // If the selection is not a KmlTreeViewNode, node is null and the resulting
                // exception is caught here like any other, so the command does nothing.
                try
                {
                    var node = kmlTreeView1.SelectedNode as FC.GEPluginCtrls.KmlTreeViewNode;
                    if (node.ApiType == KmlType.TOUR)
                    {
                        // The media player state follows the node's checkbox.
                        GEHelpers.ToggleMediaPlayer(ge, node.ApiObject, node.Checked);
                        playingTour = true;

                        ge.getTourPlayer().play();
                    }
                    else
                    {
                        // Items carrying a time primitive set the camera's date and time before
                        // the fly-to.
                        if (node.ApiObject.getTimePrimitive() != null)
                        {
                            GEHelpers.SetDateTimeOnCameraViewPosition(ge, node.ApiObject.getTimePrimitive());

                        }
                        GEHelpers.FlyToObject(ge, node.ApiObject);
                    }
                }
                catch (Exception)
                {
                }
            }

        }


      
    
        
    }
}
