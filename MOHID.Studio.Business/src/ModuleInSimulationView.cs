/*
 * Pairs a numerical module with its data, HDF and final file names: one constructor resolves the
 * module by name in the given model through SolutionHandler and copies the three names from a
 * stored record, the other leaves all four properties unset.
 */
using System;
using CalviNor.Models.Base;
using MOHID.Studio.Domain;

namespace MOHID.Studio.Business
{
    public class ModuleInSimulationView : IModuleInSimulation
    {
        public INumericalModule NumericalModule { get; set; }
        public String DataFileName { get; set; }
        public String HDFFileName { get; set; }
        public String FinalFileName { get; set; }

        public ModuleInSimulationView() { }

        public ModuleInSimulationView(INumericalModel model, ModuleInSimulation moduleInSimulation)
        {
            NumericalModule = SolutionHandler.GetModuleByName(model, moduleInSimulation.ModuleName);
            DataFileName = moduleInSimulation.DataFileName;
            FinalFileName = moduleInSimulation.FinalFileName;
            HDFFileName = moduleInSimulation.HDFFileName;
        }
    }
}
