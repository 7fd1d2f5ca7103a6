using System.Collections.Generic;
using System.Drawing;

namespace CalviNor.Models.Base
{
    /// <summary>
    /// A numerical model that MOHID Studio can run: its name and icon (shown in the explorer), the
    /// modules a simulation of it is made of, and the engine that runs it.
    /// </summary>
    public interface INumericalModel
    {
        string Name { get; }

        Image Icon { get; }

        /// <summary>The modules (data files) of a simulation of this model.</summary>
        IList<INumericalModule> Modules { get; }

        /// <summary>The engine that runs a simulation; its Executable is set before a run.</summary>
        IModelEngine ModelEngine { get; }

        /// <summary>The engine executable used when a project names none of its own.</summary>
        string DefaultExecutable { get; }

        /// <summary>Reads the model's configuration file (engine paths and defaults).</summary>
        void LoadConfiguration(string configurationFile);
    }
}
