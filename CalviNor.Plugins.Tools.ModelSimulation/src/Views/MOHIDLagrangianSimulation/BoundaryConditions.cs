/*
 * Groups the boundary inputs for currents, water properties, atmosphere and waves, each with a
 * constant-or-model choice, constant values and a list of model domains. Each FromLocalModelDomain
 * or Computed property stores nothing itself and only reads or writes the negation of its matching
 * Constant flag, so each pair always holds opposite values and setting either one is enough. No
 * constructor assigns the domain lists, so they start as null.
 */
using MOHID.Operational.Domain;
using System.Collections.Generic;

namespace CalviNor.Plugins.Tools.ModelSimulation.Views.MOHIDLagrangianSimulation
{
    public class BoundaryConditions
    {
        // Currents inputs
        public bool CurrentsConstant { get; set; }
        /// <summary>
        /// Inverse view of CurrentsConstant: assigning true here stores CurrentsConstant = false,
        /// and reading it returns true whenever CurrentsConstant is false.
        /// </summary>
        public bool CurrentsFromLocalModelDomain { 
            get
            {
                return !CurrentsConstant;
            }
            set
            {
                CurrentsConstant = !value;
            }
        }

        // Currents inputs
        public double CurrentsDirection { get; set; }

        // Currents inputs
        public double CurrentsVelocity { get; set; }

        // Currents inputs
        public IList<ModelDomain> CurrentsModelDomains { get; set; }


        // Water Properties inputs
        public bool WaterPropertiesConstant { get; set; }
        /// <summary>
        /// Same inverse pairing as for currents: false here means WaterPropertiesConstant is true.
        /// </summary>
        public bool WaterPropertiesFromLocalModelDomain { 
            get
            {
                return !WaterPropertiesConstant;
            }
            set
            {
                WaterPropertiesConstant = !value;
            }
        }
        
        // Water Properties inputs
        public double WaterPropertiesTemperature { get; set; }
        // Water Properties inputs
        public double WaterPropertiesSalinity { get; set; }
        // Water Properties inputs
        public double WaterPropertiesSPM { get; set; }

        // Water Properties inputs
        public IList<ModelDomain> WaterPropertiesModelDomains { get; set; }


        // Atmosphere Properties inputs
        public bool AtmospherePropertiesConstant { get; set; }
        public bool AtmospherePropertiesFromLocalModelDomain { 
            get
            {
                return !AtmospherePropertiesConstant;
            }
            set
            {
                AtmospherePropertiesConstant = !value;
            }
        }

        // Atmosphere Properties inputs
        public double AtmosphereWindDirection { get; set; }

        // Atmosphere Properties inputs
        public double AtmosphereWindVelocity { get; set; }

        // Atmosphere Properties inputs
        public double AtmosphereTemperature { get; set; }
        
        // Atmosphere Properties inputs
        public double AtmospherePressure { get; set; }
        
        // Atmosphere Properties inputs
        public IList<ModelDomain> AtmospherePropertiesModelDomains { get; set; }


        /// <summary>
        /// Stands alone with no constant-or-computed pair, unlike the drift angle settings that
        /// follow.
        /// </summary>
        public double AtmosphereWindDragCoefficient { get; set; }

        public bool AtmosphereWindDriftAngleConstant { get; set; }
        public double AtmosphereWindDriftAngleValue { get; set; }
        /// <summary>
        /// Assigning true here stores AtmosphereWindDriftAngleConstant = false;
        /// AtmosphereWindDriftAngleValue is kept as it is, since this class neither clears nor
        /// checks it when the flag changes.
        /// </summary>
        public bool AtmosphereWindDriftAngleComputed { 
            get
            {
                return !AtmosphereWindDriftAngleConstant;
            }
            set
            {
                AtmosphereWindDriftAngleConstant = !value;
            }
        }

        // Waves Properties inputs
        public bool WavePropertiesConstant { get; set; }
        /// <summary>
        /// Inverts WavePropertiesConstant; WavesUseStokesDrift in this group is a separate flag
        /// that this pair does not touch.
        /// </summary>
        public bool WavePropertiesFromLocalModelDomain { 
            get
            {
                return !WavePropertiesConstant;
            }
            set
            {
                WavePropertiesConstant = !value;
            }
        }

        // Waves Properties inputs
        public double WavesDirection { get; set; }

        // Waves Properties inputs
        public double WavesHeight { get; set; }

        // Waves Properties inputs
        public double WavesPeriod { get; set; }

        // Waves Properties inputs
        public double WavesLength { get; set; }

        // Waves Properties inputs
        public IList<ModelDomain> WavesPropertiesModelDomains { get; set; }

        // Waves Properties inputs
        public bool WavesUseStokesDrift { get; set; }


    }
}
