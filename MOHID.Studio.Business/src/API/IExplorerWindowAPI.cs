using System;
using MOHID.Studio.Domain;

namespace CalviNor.Studio.API
{
    /// <summary>
    /// What the plugin tools see of the solution explorer (MOHID Studio's ExplorerWindow): the project or
    /// simulation selected in it, and the calls that add a simulation to it and run one.
    /// </summary>
    public interface IExplorerWindowAPI
    {
        /// <summary>Raised when another node of the explorer tree is selected.</summary>
        event EventHandler<EventArgs> CurrentNodeChanged;

        /// <summary>The selected simulation, or null.</summary>
        Simulation CurrentSimulation { get; }

        /// <summary>The selected project (or the project of the selected simulation), or null.</summary>
        Project CurrentProject { get; }

        /// <summary>Selects the node of a project.</summary>
        void SelectNodeByProject(Project project);

        /// <summary>Adds a simulation node under the selected project node.</summary>
        void AddSimulationToExplorer(Simulation simulation);

        /// <summary>Runs a simulation's model engine, showing its progress (and its output when asked).</summary>
        void ExecuteSimulation(Simulation simulation, bool showModelFeedBack);
    }
}
