namespace CalviNor.Models.MohidWater.NumericalModel.Modules
{
    /// <summary>
    /// This class contains the Lagrangian HNS properties
    /// </summary>
    public class LagrangianHNS
    {
        /// <summary>
        /// Time step for processes computation. 
        /// </summary>
        public double DtHNSIntProcesses { get; set; }

        /// <summary>
        /// Include horizontal and vertical spreading - False by default
        /// </summary>
        public bool HNSSpreading { get; set; }

        /// <summary>
        /// Include evaporation - False by default
        /// </summary>
        public bool HNSEvaporation { get; set; }

        /// <summary>
        /// Include entrainment - False by default
        /// </summary>
        public bool HNSEntrainment { get; set; }

        /// <summary>
        /// Include dissolution - False by default
        /// </summary>
        public bool HNSDissolution { get; set; }

        /// <summary>
        /// Include volatilisation if it is an organic compound is on the subset of properties - False by default
        /// </summary>
        public bool HNSVolatilization { get; set; }

        /// <summary>
        /// It is an organic compound is on the subset of properties
        /// </summary>
        public bool OrganicCompound { get; set; }

        /// <summary>
        /// Include sedimentation - False by default
        /// </summary>
        public bool HNSSedimentation { get; set; }

        /// <summary>
        /// Include degradation - False by default
        /// </summary>
        public bool HNSDegradation { get; set; }

        /// <summary>
        /// Set the density of the substance to be simulated. DEFAULT = 920.0 kg/m3 (oil)
        /// </summary>
        public double Density { get; set; }

        /// <summary>
        /// Set the viscosity of the substance to be simulated. DEFAULT = 20 cSt
        /// </summary>
        public double Viscosity { get; set; }

        /// <summary>
        /// Set the molecular weight of the substance to be simulated. DEFAULT = 0.270 kg/mol
        /// </summary>
        public double MolecularWeight { get; set; }

        /// <summary>
        /// Set the vapour pressure of the substance to be simulated. DEFAULT = 300 Pa (oil)
        /// </summary>
        public double VaporPressure { get; set; }

        /// <summary>
        /// Set the water solubility (W/W) of the substance to be simulated. DEFAULT = 0.00004 (oil)
        /// </summary>
        public double WaterSolubility { get; set; }

        /// <summary>
        /// Set the oil-water partition coefficient of the substance to be simulated. DEFAULT = 2.0E-10 (oil)
        /// </summary>
        public double OWPartitionCoef { get; set; }

        /// <summary>
        /// Defaults to 0.025 N m-1
        /// </summary>
        public double InterfacialTension { get; set; }

        /// <summary>
        /// Set the degradation of the substance to be simulated in air. DEFAULT = 0.0 s-1 (oil)
        /// </summary>
        public double AirDegradationRate { get; set; }

        /// <summary>
        /// Set the degradation of the substance to be simulated in the water. DEFAULT = -9.25926E-7 s-1 (oil)
        /// </summary>
        public double WaterDegradationRate { get; set; }

        /// <summary>
        /// Set the degradation of the substance to be simulated in the sediment. DEFAULT = 0.0 s-1 (oil)
        /// </summary>
        public double SedimentDegradationRate { get; set; }


        /// <summary>
        /// LagrangianHNS constructor (defaults are defined here).
        /// </summary>
        public LagrangianHNS()
        {
            // Processes are computed every 60 s.
            this.DtHNSIntProcesses = 60;
            // Only spreading is switched on; every other process starts off, and the substance
            // parameters such as density and the degradation rates are left at zero, not the
            // defaults their comments list.
            HNSSpreading = true;
            HNSEvaporation = false;
            HNSEntrainment = false;
            HNSDissolution = false;
            HNSVolatilization = false;
            OrganicCompound = false;
            HNSSedimentation = false;
            HNSDegradation = false;
        }
    }
}
