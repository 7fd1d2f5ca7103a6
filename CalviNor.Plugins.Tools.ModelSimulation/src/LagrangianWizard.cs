/*
 * Exports, through MEF, a plug-in tool that opens the MOHID Lagrangian spill simulation wizard. On
 * initialization it collects the MOHID Water projects of the current solution. It then checks that
 * at least one such project exists and that the map holds a layer, and warns and stops if either
 * check fails. Otherwise it hands the projects to the wizard dialog and shows it modally.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PT.FrameworkIntegration.UI.Interfaces;
using PT.FrameworkIntegration.UI.Forms;
using PT.FrameworkIntegration.DAL;
using System.ComponentModel.Composition;
using CalviNor.Plugins.Tools.ModelSimulation.MOHIDLagrangianSimulationWizard;
using CalviNor.GIS.LayerManager;
using MOHID.Studio.Domain;
using MOHID.Studio.UI;
using CalviNor.Studio.API;
using System.Windows.Forms;

namespace CalviNor.Plugins.Tools.ModelSimulation
{
    [Export(typeof(IPlugInTool))]
    public class LagrangianWizard : BasePluginTool
    {
        public LagrangianWizard() : base(Properties.Resources.Particle2,
                                          "MOHID Files",
                                          "MOHID Water",
                                          "Lagrangian Spill Wizard",
                                          "Tool to create MOHID Water lagrangian spill simulation.")
        {

        }

        public override void InitializeTool(GenericMainForm mainWindow, object layerManager, object mapControl, object explorerWindow)
        {
            // The using block disposes the dialog on every path, including the early returns after
            // a warning.
            using (DlgMOHIDLagrangianSimulationWizard dlg = new DlgMOHIDLagrangianSimulationWizard())
            {
                dlg.LayerManager = (LayerManager)layerManager;
                dlg.ExplorerWindow = (IExplorerWindowAPI)explorerWindow;
                // Starts empty so that, with no open solution, the count check below fails and
                // shows the warning.
                IList<Project> mohidWaterProjectsOpen = new List<Project>();
                if (WorkSpaceManager.Instance.CurrentSolution != null)
                {
                    // The solution is loaded into a session scope, and ToList builds the project
                    // list before that scope is disposed.
                    using (ISessionScope scope = BDManagerBaseClass.GetInstance().NewISessionScope(false))
                    {
                        WorkSpaceManager.Instance.LoadSolutionIntoScope(scope);

                        mohidWaterProjectsOpen = WorkSpaceManager.Instance.CurrentSolution.Projects.Where(p => p.Model.ModelName == "Mohid Water").ToList();
                    }
                }
                if(mohidWaterProjectsOpen.Count < 1)
                {
                    MessageBox.Show("Can't use the lagrangian Wizard without solution open with MOHID Water project. \n" + "Please open a solution with MOHID Water project(s) first." ,"Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                if (((LayerManager)layerManager).Layers.Count < 1)
                {
                    MessageBox.Show("Can't use the lagrangian Wizard without any layer in map for guidance. \n" + "Please add a layer to map first.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // The project list is handed over only after both checks pass, just before the
                // dialog is shown modally.
                dlg.mohidWaterProjectsOpen = mohidWaterProjectsOpen;
                dlg.ShowDialog();
            }
        }
    }
}
