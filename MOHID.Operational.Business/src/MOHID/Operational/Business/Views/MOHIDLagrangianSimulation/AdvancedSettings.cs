/*
 * Holds the diffusion coefficients and on/off switches for a Lagrangian run's weathering and
 * transport processes. Unlike its sibling settings classes, it carries no [Serializable] or
 * [DataContract] attribute. Every flag defaults to false and both diffusion values default to 0.
 */
namespace MOHID.Operational.Business.Views.MOHIDLagrangianSimulation
{
    public class AdvancedSettings
    {
        public double HorizontalDiffusion { get; set; }

        public double VerticalDiffusion { get; set; }

        public bool Spreading { get; set; }

        public bool Evaporation { get; set; }

        public bool NaturalDispersion { get; set; }
        
        public bool TriDimProcesses { get; set; }

        public bool Dissolution { get; set; }

        public bool Emulsification { get; set; }

        public bool Sedimentation { get; set; }

        public bool Sinking { get; set; }

        public bool Ressuspension { get; set; }

        public bool Degradation { get; set; }

        public bool Entrainment { get; set; }

        public bool Volatilization { get; set; }
    }
}
