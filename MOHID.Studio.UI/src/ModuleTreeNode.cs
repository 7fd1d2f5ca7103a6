/*
 * A tree node that ties a numerical module to its simulation and project, labelled with the module
 * name and using image index 12 for both its normal and selected states.
 */
using System.Windows.Forms;
using MOHID.Studio.Domain;
using CalviNor.Models.Base;

namespace MOHID.Studio.UI
{
    public class ModuleTreeNode : TreeNode
    {
        private Project _p;
        private Simulation _s;
        private INumericalModule _m;

        public Project Project
        {
            get { return _p; }
            set { _p = value; }
        }

        public Simulation Simulation
        {
            get { return _s; }
            set { _s = value; }
        }

        public INumericalModule Module
        {
            get { return _m; }
            set { _m = value; }
        }

        /// <summary>
        /// m must not be null, since its Name is read for the base constructor.
        /// </summary>
        public ModuleTreeNode(Project p, Simulation s, INumericalModule m)
            : base(m.Name, 12, 12)
        {
            Project = p;
            Simulation = s;
            Module = m;
            ToolTipText = Module.Name;
        }

        /// <summary>
        /// Gives text such as "Simulation 3 - Hydrodynamic"; needs Simulation to be set.
        /// </summary>
        public override string ToString()
        {
            return "Simulation " + Simulation.SimulationID + " - " + Module.Name;
        }
    }
}
