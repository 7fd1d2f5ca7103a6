using System.Linq;

namespace CalviNor.Models.MohidWater.NumericalModel.Modules
{
    /// <summary>
    /// This class contains the Lagrangian oil properties
    /// </summary>
    public class LagrangianOil
    {
        
        /// <summary>
        /// Time step for processes computation
        /// </summary>
        public double DtOilIntProcesses { get; set; }

        /// <summary>
        /// Output time step - defines the time step beyond which particles in the pool are 
        /// written into the file serie1.met.dat. It is limited to the minimum of the 
        /// computation time step and 5 minutes.
        /// </summary>
        public double DtOutputTime { get; set; }

        /// <summary>
        /// Importance Include horizontal and vertical spreading - False by default: latest
        /// </summary>
        public bool OilSpreading { get; set; }

        /// <summary>
        /// (Fay or Lehr) hydro Oil spreading method for the oil type
        /// </summary>
        public string SpreadingMethod { get; set; }

        /// <summary>
        /// Include evaporation - False by default
        /// </summary>
        public bool OilEvaporation { get; set; }

        /// <summary>
        /// Oil evaporation method used. Instantly 1-n (maximum loss), Fingas or EvaporativeExposure are the possible options
        /// </summary>
        public string EvaporationMethod { get; set; }

        /// <summary>
        /// True to include oil dispersion
        /// </summary>
        public bool OilDispersion { get; set; }

        /// <summary>
        /// (Mackay or CHRIS) Oil dispersion method used. MOHID’s implementation of the Mackay et al equations.  The default is the CHRIS method
        /// </summary>

        public string DispersionMethod { get; set; }

        /// <summary>
        /// Droplets’ median volume diameter defaults to 5.0E-6m
        /// </summary>
        public double DropletsD50 { get; set; }

        /// <summary>
        /// Method codes stored as plain integers; the constructor defaults this one to 1.
        /// </summary>
        public int MethodBwDropletsDiameter { get; set; }

        public int MethodFloatVel { get; set; }

        /// <summary>
        /// Include emulsification - False by default
        /// </summary>
        public bool OilEmulsification { get; set; }

        /// <summary>
        /// Emulsification method being simulated and Mackay or CHRIS (KOR) algorithm to use
        /// </summary>
        public string EmulsificationMethod { get; set; }

        /// <summary>
        /// CRUDE = oil parameters mainly based on Daling et al., 2007. 
        /// REFINED = oil parameters derived from hydrodynamic processes mainly (e.g. spreading) and 
        /// not mainly chemical (e.g. evaporation or photo-oxidation). 
        /// OTHER = any other type of oil to be characterised by API, viscosity and pour point parameters.
        /// </summary>
        public string OilType { get; set; }

        /// <summary>
        /// Defaults to 30 deg
        /// </summary>
        public double API { get; set; }

        /// <summary>
        /// Pour point, defaults to 5 deg C
        /// </summary>
        public double PourPoint { get; set; }

        /// <summary>
        /// Maximum percentage content at which the emulsion will be stable. 
        /// If zero, the emulsification is set off Defaults to 70%
        /// </summary>
        public double MaxWaterContent { get; set; }

        /// <summary>
        /// Percentage content of waxes in the oil. Defaults to 1%.
        /// </summary>
        public double WaxContent { get; set; }

        /// <summary>
        /// Defaults to 0.8
        /// </summary>
        public double EmulsParameter { get; set; }

        /// <summary>
        /// Percentage content of resins in the oil. Defaults to 13.5.
        /// </summary>
        public double ResinContent { get; set; }

        /// <summary>
        /// Percentage content of saturates in the oil.  Defaults to 26.7.
        /// </summary>
        public double SaturateContent { get; set; }

        /// <summary>
        /// Percentage content of asphaltenes in the oil. Defaults to 2.2.
        /// </summary>
        public double AsphalteneContent { get; set; }

        /// <summary>
        /// Reference viscosity for the oil. Defaults to 12 Cst.
        /// </summary>
        public double ViscRef { get; set; }

        /// <summary>
        /// Temperature associated to the reference viscosity. Defaults to 30 deg C.
        /// </summary>
        public double TempViscRef { get; set; }

        /// <summary>
        /// Default oil viscosity (cst)
        /// </summary>
        public double ViscCinRef { get; set; }


        /// <summary>
        /// Oil-water interfacial tension equals pure water/air value (72.8 dyn cm-1).  
        /// It is currently used for the oil type ‘oil’ only.
        /// </summary>
        public double OWInterfacialTension { get; set; }


        /// <summary>
        /// Oil amount as a time serie
        /// </summary>
        public string OilTimeSerie { get; set; }


        /// <summary>
        /// Include sedimentation - False by default
        /// </summary>
        public bool OilSedimentation { get; set; }

        /// <summary>
        /// Include dissolution - False by default
        /// </summary>
        public bool OilDissolution { get; set; }


        /// <summary>
        /// LagrangianOil constructor (defaults are defined here).
        /// </summary>
        public LagrangianOil()
        {
            // Both the process step and the output step start at 60 s.
            this.DtOilIntProcesses = 60;
            this.DtOutputTime = 60;
            // Spreading and dispersion start on; evaporation, emulsification and sedimentation
            // start off, even though their method strings are filled in for when they are switched
            // on.
            OilSpreading = true;
            SpreadingMethod = "Fay";
            OilEvaporation = false;
            EvaporationMethod = "EvaporativeExposure";
            // The dispersion default is Mackay, although the member comment names CHRIS as the
            // default.
            OilDispersion = true;
            DispersionMethod = "Mackay";
            DropletsD50 = 5E-6;
            MethodBwDropletsDiameter = 1;
            MethodFloatVel = 3;
            OilEmulsification = false;
            EmulsificationMethod = "Mackay";
            OilType = "Crude";
            OilSedimentation = false;
            
            // The API, pour point, maximum water content and reference viscosity defaults match
            // their member comments.
            API = 30;
            PourPoint = 5.0;
            MaxWaterContent = 70.0;
            
            ViscRef = 12.0;
            TempViscRef = 30.0;
            // OWInterfacialTension starts at 2.0, not the 72.8 quoted in its member comment.
            OWInterfacialTension = 2.0;
            // OilTimeSerie starts as a placeholder name, not a path.
            OilTimeSerie = "Default TS";
    
        }
    }
}
