/*
 * Groups static handling for atmospheric dispersion simulations; PrepareSimulationFiles takes a
 * project and its simulation properties.
 */
using CalviNor.Plugins.Tools.ModelSimulation.Views;
using MOHID.Studio.Domain;

namespace CalviNor.Plugins.Tools.ModelSimulation
{
    public static class AtmosphericDispersionModelHandler
    {
        #region Methods

        public static void PrepareSimulationFiles(Project project, SimulationProperties simulationProperties) { }

        #endregion
    }
}
