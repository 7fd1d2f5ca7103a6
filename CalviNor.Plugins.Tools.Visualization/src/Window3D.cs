using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CalviNor.VTK.Business;
using Kitware.VTK;

namespace CalviNor.Plugins.Tools.Visualization
{
    /// <summary>
    /// The docked 3D window DlgVisualization3D fills: the actors of its VtkObjectManager shown in a VTK control
    /// at DisplayTime (time-based actors pick their instant there).
    /// </summary>
    public class Window3D : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        public VtkObjectManager VtkObjectManager { get; private set; }

        public VtkRenderControl VtkControl { get; private set; }

        public DateTime DisplayTime { get; set; }

        public Window3D()
        {
            this.VtkObjectManager = new VtkObjectManager();
            this.VtkControl = new VtkRenderControl { Dock = DockStyle.Fill };
            this.DisplayTime = DateTime.Now;
            this.Text = this.TabText = "3D View";
            this.Controls.Add(this.VtkControl);
        }

        /// <summary>Puts in the control the actors to display at DisplayTime (no camera to reset without a renderer).</summary>
        public void RefreshActores(bool resetCamera)
        {
            this.VtkControl.RemoveAllActor();
            foreach (vtkActor actor in this.VtkObjectManager.GetActorsToDisplay(this.DisplayTime))
            {
                this.VtkControl.AddActor(actor);
            }
            this.VtkControl.Invalidate();
        }
    }

    /// <summary>
    /// The render surface of Window3D: holds the actors it shows. Drawing is left to the VTK renderer, which
    /// the Kitware.VTK stand-in does not have, so the surface stays blank.
    /// </summary>
    public class VtkRenderControl : UserControl
    {
        private readonly List<vtkActor> actors = new List<vtkActor>();

        public IList<vtkActor> Actors
        {
            get { return this.actors.AsReadOnly(); }
        }

        public void AddActor(vtkActor actor)
        {
            this.actors.Add(actor);
        }

        public void RemoveAllActor()
        {
            this.actors.Clear();
        }
    }
}
