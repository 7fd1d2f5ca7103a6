namespace CalviNor.Models.Base
{
    /// <summary>A module as used by one simulation: the module and the simulation's file names for it.</summary>
    public interface IModuleInSimulation
    {
        INumericalModule NumericalModule { get; set; }

        string DataFileName { get; set; }

        string HDFFileName { get; set; }

        string FinalFileName { get; set; }
    }
}
