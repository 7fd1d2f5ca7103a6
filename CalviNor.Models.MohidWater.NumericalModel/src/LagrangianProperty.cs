namespace CalviNor.Models.MohidWater.NumericalModel.Modules
{
    /// <summary>
    /// This class contains the Lagrangian Property properties
    /// </summary>
    public class LagrangianProperty : BaseProperty
    {
        /// <summary>
        /// True if concentration is variable
        /// </summary>
        public bool ConcVariable { get; set; }

        /// <summary>
        /// Concentration of the substance in the particle. Defaults to 0.0.
        /// </summary>
        public double Concentration { get; set; }

        /// <summary>
        /// Amibent concentration. Depreciated - will be deleted in next versions
        /// </summary>
        public double AmbientConc { get; set; }


        /// <summary>
        /// Name of time serie using for the time dependent values
        /// </summary>
        public string DischargeFile { get; set; }
        
        /// <summary>
        /// Colunm of the time serie to be read.
        /// </summary>
        public int ConcColumn { get; set; }

        /// <summary>
        /// Use a concentration equal to the ambient concentration (computed concentration will be zero). Defaults to False.
        /// </summary>
        public bool EqualToAmbient { get; set; }


        /// <summary>
        /// T90: Decay rate type, if true, there is a T90 value, if false, Radioactive decay
        /// </summary>
        public bool T90 { get; set; }

        /// <summary>
        /// If T90 is false and this value is true, than T90 follows a Arrenius law 
        /// </summary>
        public bool T90Variable { get; set; }

        /// <summary>
        /// T90 variable method: Only used with T90 = false
        /// 1 - Equation by Chapra 
        /// 2 - Equation by Canteras
        /// 3- user with t90 coeficient and temperature array: latest
        /// </summary>
        public int T90VariableMethod { get; set; }

        /// <summary>
        /// LagrangianProperty constructor (defaults are defined here)
        /// </summary>
        public LagrangianProperty()
        {
            this.Name = "Default Property Name";
            this.Units = "Default units";
            this.ConcVariable = false;
            this.Concentration = 0.0;
            // AmbientConc -99 marks that no ambient concentration has been given.
            this.AmbientConc = -99;
            this.EqualToAmbient = false;
            // T90 false selects radioactive decay by default; T90Variable and T90VariableMethod
            // are left at false and zero.
            this.T90 = false;
            this.TimeSerie = false;
            this.OutputHdf = false;
        }
    }
}
