using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace CalviNor.Models.MohidWater.NumericalModel.Modules
{
    /// <summary>
    /// This class contains the Lagrangian origin properties
    /// </summary>
    public class LagrangianOrigin : ICloneable
    {
        /// <summary>
        /// Properties of the origin
        /// </summary>
        public IList<LagrangianProperty> LagrangianProperties { get; set; }

        /// <summary>
        /// These sub-objects are not created by the constructor, so they stay null until a caller
        /// assigns them.
        /// </summary>
        public LagrangianOil LagrangianOil { get; set; }

        public LagrangianHNS LagrangianHNS { get; set; }

        /// <summary>
        /// Origin name
        /// </summary>
        public string OriginName { get; set; }

        /// <summary>
        /// Moving with code for initialization - not applicable anymore
        /// </summary>
        public bool Old { get; set; }

        /// <summary>
        /// Static emision for initialization - NOT applicable anymore
        /// </summary>
        public bool Float { get; set; }

        /// <summary>
        /// From source point but with an area around it. Now only oil. Thi is where Open Emission is: latest
        /// </summary>
         public string EmissionSpatial { get; set; }

         /// <summary>
         /// Discharge type
         /// </summary>
        public string EmissionTemporal { get; set; }


        /// <summary>
        /// Set to the earliest and latest possible DateTime in the constructor, so an origin with
        /// no dates set emits over the whole run.
        /// </summary>
        public DateTime StartParticEmit { get; set; }

        /// <summary>
        /// Stop emission of particles time: latest
        /// </summary>
        public DateTime StopParticEmit { get; set; }

        /// <summary>
        /// Instant emition time step
        /// </summary>
        public double DtEmit { get; set; }

        /// <summary>
        /// Emission flow.
        /// </summary>
        public double Flow { get; set; }

        /// <summary>
        /// Point volume
        /// </summary>
        public double PointVolume { get; set; }


        /// <summary>
        /// Equations used to calculate the advection
        /// </summary>
        public string Movement { get; set; }



        /// <summary>
        /// Method used to calculate the horizontal turbulent velocity of the trajectory particles: latest
        /// Turbulence model for lagrangian transport
        /// </summary>
        public string TurbV { get; set; }

        /// <summary>
        /// If the turbulence is set to constant, this value is used instead of the Smagorinsky based calculations
        /// </summary>
        public double VarVelHX { get; set; }

        /// <summary>
        /// If the turbulence is set to constant, this value is used instead of the Smagorinsky based calculations
        /// </summary>
        public double VarVelH { get; set; }

        /// <summary>
        /// Number of particles to emit
        /// </summary>
        public int NumberParticles { get; set; }

        /// <summary>
        /// Number of particles to emit in each timestep
        /// </summary>
        public int NumberParticlesPerTimeStep { get; set; }

        /// <summary>
        /// I and J cell number of the emission source.
        /// </summary>
        public IList<int> PositionCells { get; set; }



        /// <summary>
        /// X and Y position in space coordinates.
        /// </summary>
        public IList<double> PositionCoordinates { get; set; }

        /// <summary>
        /// Depth of emission position. Residual field
        /// </summary>
        public double DepthCells { get; set; }

        /// <summary>
        /// Total oil volume simulated in the oil spill situation.  DEFAULT = 200 m3
        /// </summary>
        public double TVol200 { get; set; }

        /// <summary>
        /// Method as to how the volume increases
        /// </summary>
        public string VolumeIncrease { get; set; }

        /// <summary>
        /// Define the increase (added to ONE) of volume with time (yearly base)
        /// </summary>
        public double VolFac { get; set; }

        /// <summary>
        /// Method code with no named values; the constructor default is 1.
        /// </summary>
        public int AccidentMethod { get; set; }

        /// <summary>
        /// Defines the real time of the accident, it should be in between the emission start and stop dates
        /// </summary>
        public DateTime AccidentTime { get; set; }

        /// <summary>
        /// Emit at surface - parameter Z is not used: latest
        /// </summary>
        public bool SurfaceEmission { get; set; }
       
        /// <summary>
        /// Emit at a specified depth in between (min local depth (less 0.2m, near bottom) and volume that is below open boundary
        /// </summary>
        public double DepthFromFreeSurface { get; set; }

        /// <summary>
        /// If true, the emission depth is fixed (it wont change according to the local water depth).
        /// Keep this as true as long as SurfaceEmission is set to false
        /// </summary>
        public bool MantainDepth { get; set; }

        /// <summary>
        /// Every time a particle is added  to the pool and it has adquired an horizontal velocity
        /// (even if it has not moved horizontally) the model will update the area and see if
        /// the particle is in one of the new polygons or is outside the old ones. This refers
        /// to the internal area method
        /// </summary>
        public bool Advection { get; set; }

        /// <summary>
        /// Wind factor 3%(0.025)
        /// </summary>
        public double WindCoef { get; set; }

        /// <summary>
        /// define the cross wind drift correction
        /// </summary>
        public int WindDriftCorrection { get; set; }

        /// <summary>
        /// Rotation of an elements position due to the Coriolis force
        /// </summary>
        public double WindDriftAngle { get; set; }

        /// <summary>
        /// Include Stokes drift effect in the Lagrangian module.  Default= 0
        /// </summary>
        public bool StokesDrift { get; set; }

        /// <summary>
        /// Stokes drift formulation to be used by the program.  Default = 1
        /// </summary>
        public string StokesDriftMethod { get; set; }

        /// <summary>
        /// Beaching NOT ABLE to be initialized in file: latest
        /// If true, beaching is active. (software setting only - not used for any calculations)
        /// </summary>
        public bool Beaching { get; set; }

        /// <summary>
        /// Area method (INSIDE = INTERNAL? OUTSIDE or BOTH must be set by the user in the origin section of Lagrangian file)
        /// </summary>
        public int AreaMethod { get; set; }

        /// <summary>
        /// Number of boxes in the user defined polygon
        /// </summary>
        public int BoxNumber { get; set; }

        /// <summary>
        /// OTHER (Xs) = User defined diameters, being minimum and maximum defined by DropletSizeMin and DropletSizeMax.
        /// VANROSSMORSEL = Van Rossmorsel et al., 1997 Syncrude equation (added in version 5.1)
        /// SINTEF (default) = SINTEF formulation as presented by Johansen, 2000 for North and Barents Sea water. 
        /// MACKAY = Mackay et al., 1980
        /// </summary>
        public int MethodBwDropletsDiameter { get; set; }


        /// <summary>
        /// Immersion ratio for creating droplets in breaking waves. Defaults to 50% when breaking waves are activated and droplet diameters are calculated according to Li et al., 2016 
        /// </summary>
        public double ImmersionRatio { get; set; }


        /// <summary>
        /// A particle will remain stuck on a solid, non slippery boundary but will be considered drowned below a predefined 
        /// number of metres depending of its current vertical velocity. Typically, the number, defaulting at 5 m, 
        /// should represent the thickness of the transition layer, in which case a sign change of the vertical velocity would 
        /// decently resolve the particles returning to the wetted surface. Limits the maximu depth of a particle in the column
        /// </summary>
        public bool Drowned { get; set; }


        /// <summary>
        /// LagrangianOrigin constructor (defaults are defined here).
        /// </summary>
       
        public LagrangianOrigin()
        {

            //Defaults initialization only
            this.OriginName = "Deafult Discharge Name";

            // Both initialization flags start false.
            this.Old = false;
            this.Float = false;

            // The default is a continuous release from a point every 5 s at a flow of 0.1.
            this.EmissionSpatial = "Point";
            this.EmissionTemporal = "Continuous";

            this.DtEmit = 5;
            this.Flow = 0.1;

            // Constant turbulence uses these two fixed variances in place of the Smagorinsky based
            // calculation.
            this.Movement = "SullivanAllen";
            this.TurbV = "Constant";
            this.VarVelHX = 0.0015; 
            this.VarVelH = 0.003;    

            // Cell and coordinate positions of -999 mean no position has been given; the arrays
            // are fixed size, so adding to them throws.
            this.PositionCells = new[] { -999, -999 };
            this.PositionCoordinates = new[] { -999.0, -999.0 };
            this.DepthCells = 0.0;

            // Volume settings of -99 and particle counts of -1 stand for values not given.
            TVol200 = -99;
            VolumeIncrease = "";
            VolFac = -99;

            NumberParticles = -1;
            NumberParticlesPerTimeStep = -1;

            this.PointVolume = 1;
            
            // The default is a surface release; the 0.5 m depth and fixed depth flag only matter
            // once SurfaceEmission is false.
            AccidentMethod = 1;
            this.SurfaceEmission = true;
            this.DepthFromFreeSurface = 0.5;
            this.MantainDepth = true;

            this.Advection = true;
            // A wind coefficient of 0.025 gives 2.5 % of the wind speed, which is not the 3 % the
            // member comment states.
            this.WindCoef = 0.025;
            this.WindDriftCorrection = 0;
            this.WindDriftAngle = 0;

            //Default to false
            this.StokesDrift = false;
            //When Stokes drift activated, set default to LonguetHigginsDeep
            this.StokesDriftMethod = "LonguetHigginsDeep";

            this.Beaching = false; 

            this.AreaMethod = 3;
            this.BoxNumber = 1;
            this.MethodBwDropletsDiameter = 1;
            this.ImmersionRatio = 50;

            this.Drowned = false;
            // The emission window spans the whole DateTime range by default, and AccidentTime is
            // left at DateTime.MinValue.
            this.StartParticEmit = DateTime.MinValue;
            this.StopParticEmit = DateTime.MaxValue;

            // The property list starts empty, so the AddNewProperty methods can append without a
            // null check.
            LagrangianProperties = new List<LagrangianProperty>();
        }

        /// <summary>
        /// Adds a new property for the given origin. 
        /// In this case the concentration is constant along the simualtion
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="propertyUnits"></param>
        /// <param name="concentration"></param>
        /// <param name="ambientConc"></param>
        /// <param name="equalToAmb"></param>
        public void AddNewPropertyConstant(string propertyName, string propertyUnits, double concentration, double ambientConc, bool equalToAmb)
        {
            // The description copies the name, and the concentration stays fixed because
            // ConcVariable keeps its false default.
            LagrangianProperty newProp = new LagrangianProperty();
            newProp.Name = propertyName;
            newProp.Description = newProp.Name;
            newProp.Units = propertyUnits;
            newProp.Concentration = concentration;
            newProp.AmbientConc = ambientConc;
            newProp.EqualToAmbient = equalToAmb;
            this.LagrangianProperties.Add(newProp);
        }


        /// <summary>
        /// Adds a new property for the given origin. 
        /// In this case the concentration is variable in time
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="propertyUnits"></param>
        /// <param name="timeSeriesPath"></param>
        /// <param name="timeSeriesColumn"></param>
        /// <param name="ambientConc"></param>
        /// <param name="equalToAmb"></param>
        public void AddNewPropertyTimeSeries(string propertyName, string propertyUnits, string timeSeriesPath, int timeSeriesColumn, double ambientConc, bool equalToAmb)
        {
            // ConcVariable true tells the reader to take concentrations from the given file column
            // instead of Concentration, which stays at 0.0.
            LagrangianProperty newProp = new LagrangianProperty();
            newProp.Name = propertyName;
            newProp.Description = newProp.Name;
            newProp.Units = propertyUnits;
            newProp.ConcVariable = true;
            newProp.DischargeFile = timeSeriesPath;
            newProp.ConcColumn = timeSeriesColumn;
            newProp.AmbientConc = ambientConc;
            newProp.EqualToAmbient = equalToAmb;
            this.LagrangianProperties.Add(newProp);
        }

        /// <summary>
        /// Clone method to copy the parameters of a specific origin into a new instance of the class
        /// </summary>
        /// <returns></returns>
        public virtual object Clone()
        {
            // Uses the same positional copy as the boom clone, so the two property listings must
            // stay in the same order.
            var obj = Activator.CreateInstance(this.GetType());
            var propsInfoObj = obj.GetType().GetProperties(System.Reflection.BindingFlags.Public |
                                                           System.Reflection.BindingFlags.Instance);

            int count = 0;
            foreach (var prop in this.GetType().GetProperties())
            {
                if (prop.CanWrite)
                {
                    // The copy is shallow: the oil and HNS objects and the property items are
                    // shared with the original, so changing one changes both. The property list
                    // and the position arrays are given their own copies below.
                    propsInfoObj[count].SetValue(obj, prop.GetValue(this, null), null);
                }
                count++;
            }

            var clone = (LagrangianOrigin)obj;
            if (this.LagrangianProperties != null)
                clone.LagrangianProperties = new List<LagrangianProperty>(this.LagrangianProperties);
            if (this.PositionCells != null)
                clone.PositionCells = new List<int>(this.PositionCells).ToArray();
            if (this.PositionCoordinates != null)
                clone.PositionCoordinates = new List<double>(this.PositionCoordinates).ToArray();

            return obj;
        }
    }
}
