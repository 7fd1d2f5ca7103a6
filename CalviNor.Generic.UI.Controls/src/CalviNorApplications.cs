namespace CalviNor.Generic.UI.Controls
{
    /// <summary>
    /// Members take implicit values from zero in declaration order; reordering renumbers them.
    /// </summary>
    public enum CalviNorApplications
    {
        ActionFlood,
        ActionBeach,
        ActionEnvironment,
        MohidStudio,
        ActionServer,
        MOHID, Action4MOHID, EnvironmentalMonitoring, Environmental, AMA, AB, ActionLand,
        /// Hosts of the operational models module (064 OperationalModule)
        HydroDynamic, HydroLogic, MeteoDynamic, MeteoStatistical,
        /// The Garsaza desktop (045 MainForm)
        Garsaza
    };
}
