using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml.Serialization;

using PT.FrameworkIntegration.Utils;

namespace Garsaza.Business
{
    /// <summary>
    /// Settings for the spill-risk model, read and written with XmlSerializer. Only public
    /// read/write properties become XML elements, and the private fields are not written. Renaming
    /// a property renames its element, so an existing file then loads that member at its
    /// constructor value.
    /// </summary>
    [Serializable()]
    public class Configuration
    {
        #region Properties

        private string _ConfigurationFolder;
        private string _TemporaryDirectory;
        private string _ShapesDirectory;
        private string _KMLfilename;

        private Double _VesselBackWindowMinutes;
        private string _RiskCalculationCronExpression;

        private List<RelationKeyFromTo> _CurrentVelocityFactorTableRelation;
        private List<RelationKeyFromTo> _WindFactorTableRelation;
        private List<RelationKeyFromTo> _VisibilityFactorForCollisionShipToShipTableRelation;
        private List<RelationKeyFromTo> _VisibilityFactorForFounderingTableRelation;
        private List<RelationKeyFromTo> _WavesFactorForFounderingTableRelation;
        private List<RelationKeyFromTo> _WavesFactorForGroundingDuringNavigationTableRelation;
        private List<RelationKeyFromTo> _WavesFactorForDriftGroundingTableRelation;
        private List<RelationKeyFromTo> _CoastProximityFactorTableRelation;        

        private Double _DeepWaterFactorForCollisionShipToShip;
        private Double _DeepWaterFactorForGroundingDuringNavigation;
        private Double _DeepWaterFactorForDriftGrounding;
        private Double _DeepWaterFactorForFoundering;

        private Double _ShallowWaterFactorForCollisionShipToShip;
        private Double _ShallowWaterFactorForGrounding;
        private Double _ShallowWaterFactorForPortCollision;


        private Double _ShallowWaterFactorForTankerCollisionShipToShip;
        private Double _ShallowWaterFactorForTankerRiskOfGrounding;
        private Double _ShallowWaterFactorForTankerPortCollision;


        private Double _DeepWaterFactorForTankerCollisionShipToShip;
        private Double _DeepWaterFactorForTankerFoundering;
        private Double _DeepWaterFactorForTankerGroundingDuringNavigation;
        private Double _DeepWaterFactorForTankerDriftGrounding;

        private Double _ShallowWaterFactorForCargoCollisionShipToShip;
        private Double _ShallowWaterFactorForCargoGrounding;
        private Double _ShallowWaterFactorForCargoPortCollision;


        private Double _DeepWaterFactorForCargoCollisionShipToShip;
        private Double _DeepWaterFactorForCargoFoundering;
        private Double _DeepWaterFactorForCargoGroundingDuringNavigation;
        private Double _DeepWaterFactorForCargoDriftGrounding;

        private Double _ShallowWaterFactorForFishingCollision;
        private Double _ShallowWaterFactorForFishingPortCollision;
        private Double _ShallowWaterFactorForFishingGrounding;
        private Double _ShallowWaterFactorForFishingFoundering;

        private Double _SpillGenericRiskForFishingCollisionShipToShip;
        private Double _SpillGenericRiskForFishingPortCollision;
        private Double _SpillGenericRiskForFishingGrounding;
        private Double _SpillGenericRiskForFishingFoundering;

        private Double _SpillGenericRiskForCargoCollisionShipToShip;
        private Double _SpillGenericRiskForCargoPortCollision;
        private Double _SpillGenericRiskForCargoGrounding;
        private Double _SpillGenericRiskForCargoPortFoundering;

        private Double _GenericSpillRiskFactor;

        private Double _Percentile;

        private Double _fcd_coef_Fishing;
        private Double _fcd_coef_Tanker;
        private Double _fcd_coef_Cargo;
        private Double _Min_VesselGeoLocationRisk;
        private Double _TimeStep;

        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public static string DefaultConfigFile
        {
            get
            {
                // The file name is fixed. Save, the fallback in CurrentConfiguration, and the
                // first load all use this one path.
                return Path.Combine(ApplicationFolders.ApplicationConfigurationFolder, "GARSAZA.config");
            }
        }

        public string ConfigurationFolder { get { return _ConfigurationFolder; } set { _ConfigurationFolder = value; } }
        public string TemporaryDirectory { get { return _TemporaryDirectory; } set { _TemporaryDirectory = value; } }
        public string ShapesDirectory { get { return _ShapesDirectory; } set { _ShapesDirectory = value; } }
        public string KMLfilename { get { return _KMLfilename; } set { _KMLfilename = value; } }

        /// <summary>
        /// Number of minutes to recover the vessel position back witch is not actualized (without AIS message).
        /// This is used to do a Linear interpolation of the cells for each vessel.
        /// </summary>
        public Double VesselBackWindowMinutes { get { return _VesselBackWindowMinutes; } set { _VesselBackWindowMinutes = value; } }
        public string RiskCalculationCronExpression { get { return _RiskCalculationCronExpression; } set { _RiskCalculationCronExpression = value; } }

        /// <summary>
        /// Relation between the weight and the current velocity
        /// </summary>
        public List<RelationKeyFromTo> CurrentVelocityFactorTableRelation { get { return _CurrentVelocityFactorTableRelation; } set { _CurrentVelocityFactorTableRelation = value; } }

        /// <summary>
        /// Relation between the weight and the wind speed. Source is IMPLEMENTATION Guidelines: Support for Coastal State (including Outermost Regions) Contingency Planning.  Chapter 5
        /// </summary>
        public List<RelationKeyFromTo> WindFactorTableRelation { get { return _WindFactorTableRelation; } set { _WindFactorTableRelation = value; } }

        /// <summary>
        /// Relation between the weight and Visibility Factor used for Ship to ship collision.
        /// </summary>
        public List<RelationKeyFromTo> VisibilityFactorForCollisionShipToShipTableRelation { get { return _VisibilityFactorForCollisionShipToShipTableRelation; } set { _VisibilityFactorForCollisionShipToShipTableRelation = value; } }

        /// <summary>
        /// Relation between the weight and Visibility Factor used for foundering
        /// </summary>
        public List<RelationKeyFromTo> VisibilityFactorForFounderingTableRelation { get { return _VisibilityFactorForFounderingTableRelation; } set { _VisibilityFactorForFounderingTableRelation = value; } }

        /// <summary>
        /// Waves Factor for foundering. Implemented to configure the formula with the input of specialists.
        /// </summary>
        public List<RelationKeyFromTo> WavesFactorForFounderingTableRelation { get { return _WavesFactorForFounderingTableRelation; } set { _WavesFactorForFounderingTableRelation = value; } }

        /// <summary>
        /// Waves Factor for grounding during navigation. Implemented to configure the formula with the input of specialists.
        /// </summary>
        public List<RelationKeyFromTo> WavesFactorForGroundingDuringNavigationTableRelation { get { return _WavesFactorForGroundingDuringNavigationTableRelation; } set { _WavesFactorForGroundingDuringNavigationTableRelation = value; } }

        /// <summary>
        /// Waves Factor for drifteing grounding. Implemented to configure the formula with the input of specialists.
        /// </summary>        
        public List<RelationKeyFromTo> WavesFactorForDriftGroundingTableRelation { get { return _WavesFactorForDriftGroundingTableRelation; } set { _WavesFactorForDriftGroundingTableRelation = value; } }


        /// <summary>
        /// Coast Proximity Factor table batch relation.
        /// Source: IMPLEMENTATION Guidelines: Support for Coastal State (including Outermost Regions) Contingency Planning.  Chapter 5
        /// </summary>
        public List<RelationKeyFromTo> CoastProximityFactorTableRelation { get { return _CoastProximityFactorTableRelation; } set { _CoastProximityFactorTableRelation = value; } }
        
        /// <summary>
        /// Depth Factor for Collision ship to ship is: Used a Oil spill per collision amount previous report from ITOPF (<700): 70,3% 
        /// divided by the number of collisions from previous report (<400): 67 (18 Ship to land plus 49 ship to ship),
        /// gives a relation that can be used as a factor to balance the probability of accident 
        /// with the probability of being a spill in function of the location where this accident can occur.
        /// </summary>
        public Double DeepWaterFactorForCollisionShipToShip { get { return _DeepWaterFactorForCollisionShipToShip; } set { _DeepWaterFactorForCollisionShipToShip = value; } }

        /// <summary>
        /// Waves Factor  for Grounding is: Used a Oil spill per Grounding amount previous report from ITOPF (<700): 44,9% 
        /// divided by the number of collisions from previous report (<500): 127. gives a relation that can be used as a factor to 
        /// balance the probability of accident with the probability of being a spill.
        /// </summary>
        public Double DeepWaterFactorForGroundingDuringNavigation { get { return _DeepWaterFactorForGroundingDuringNavigation; } set { _DeepWaterFactorForGroundingDuringNavigation = value; } }

        /// <summary>
        /// Depth Factor  for Drift Grounding is: Used a Oil spill per Grounding amount previous report from ITOPF (<700): 47,1% 
        /// divided by the number of collisions from previous report (<2700): 483. gives a relation that can be used as a factor to 
        /// balance the probability of accident with the probability of being a spill.
        /// </summary>
        public Double DeepWaterFactorForDriftGrounding { get { return _DeepWaterFactorForDriftGrounding; } set { _DeepWaterFactorForDriftGrounding = value; } }

        /// <summary>
        /// The foundering Factor is: 1,6% divided by the number of collisions from previous report (<400): 67 
        /// (18 Ship to land plus 49 ship to ship), gives a relation that can be used as a factor to 
        /// balance the probability of accident with the probability of being a spill. 
        /// </summary>
        public Double DeepWaterFactorForFoundering { get { return _DeepWaterFactorForFoundering; } set { _DeepWaterFactorForFoundering = value; } }

        /// <summary>
        /// The proximity Factor  for collision is: Used a Oil spill per collision amount previous report from ITOPF (<700): 70,3% 
        /// divided by the number of collisions from previous report (<400): 67 (18 Ship to land plus 49 ship to ship), 
        /// gives a relation that can be used as a factor to balance the probability of accident 
        /// with the probability of being a spill in function of the location where this accident can occur.
        /// </summary>
        public Double ShallowWaterFactorForCollisionShipToShip { get { return _ShallowWaterFactorForCollisionShipToShip; } set { _ShallowWaterFactorForCollisionShipToShip = value; } }

        /// <summary>
        /// The proximity Factor  for grounding is: Used a Oil spill per Grounding amount previous report from ITOPF (<700): 44,9% 
        /// divided by the number of collisions from previous report (<500): 127. gives a relation that can be used as a factor to 
        /// balance the probability of accident with the probability of being a spill in function of the location where 
        /// this accident can occur.
        /// </summary>
        public Double ShallowWaterFactorForGrounding { get { return _ShallowWaterFactorForGrounding; } set { _ShallowWaterFactorForGrounding = value; } }

        /// <summary>
        /// The proximity Factor  for port collision is: use a Oil spill per Port collision amount previous report from ITOPF (<700): 99,7% 
        /// divided by the number of port collisions from previous report (<100) gives a relation 
        /// that can be used as a factor to balance the probability of accident with the probability of being a 
        /// spill in function of  the location where this accident can occur.
        /// </summary>
        public Double ShallowWaterFactorForPortCollision { get { return _ShallowWaterFactorForPortCollision; } set { _ShallowWaterFactorForPortCollision = value; } }


        /// <summary>
        /// We used the sum of frequencies in meter scale for collisio as 46 plus 169 (in National Reports) divided by the 
        /// number of reports (18). Gives an average of the sum of the sum of spills distribution by each 
        /// frequencie scale multiplyied by the number of spills depending on the scale of the accident and balanced by the accident 
        /// occurence ratio (Spill/Accident=70,3/29,7). This can be used as a factor to balance the probability of accident with the probability 
        /// of being a spill in function of  the location where this accident can occur.
        /// </summary>
        public Double ShallowWaterFactorForTankerCollisionShipToShip { get { return _ShallowWaterFactorForTankerCollisionShipToShip; } set { _ShallowWaterFactorForTankerCollisionShipToShip = value; } }


        /// <summary>
        /// We used the sum of frequencies in meter scale for grounding as 21 plus 105 (in National Reports) divided by the 
        /// number of reports (11). Gives an average of the sum of the sum of spills distribution by each 
        /// frequencie scale multiplyied by the number of spills depending on the scale of the accident and balanced by the accident 
        /// occurence ratio (Spill/Accident = 44,9/55,1). This can be used as a factor to balance the probability of accident with the probability 
        /// of being a spill depending on the ship type. Indicator Score for Tanker decreased from 5(max) to 50% in order to be more 
        /// consistent with accidents occurence 
        /// </summary>
        public Double ShallowWaterFactorForTankerRiskOfGrounding { get { return _ShallowWaterFactorForTankerRiskOfGrounding; } set { _ShallowWaterFactorForTankerRiskOfGrounding = value; } }

        /// <summary>
        /// We used the sum of frequencies in meter scale for port collision as 21 plus 105 (in National Reports) divided by the 
        /// number of reports (11). Gives an average of the sum of the sum of spills distribution by each 
        /// frequencie scale multiplyied by the number of spills depending on the scale of the accident and balanced by the accident 
        /// occurence ratio (Spill/Accident = 99,7/0,3). This can be used as a factor to balance the probability of accident with the probability 
        /// of being a spill depending on the ship type.
        /// Indicator Score for Tanker decreased from 5(max) to 50% in order to be more consistent with accidents occurence
        /// </summary>
        public Double ShallowWaterFactorForTankerPortCollision { get { return _ShallowWaterFactorForTankerPortCollision; } set { _ShallowWaterFactorForTankerPortCollision = value; } }


        /// <summary>
        /// We used the sum of frequencies in meter scale for collision as 46 plus 169 (in National Reports) divided by the 
        /// number of reports (18). Gives an average of the sum of the sum of spills distribution by each 
        /// frequencie scale multiplied by the number of spills depending on the scale of the accident and balanced by the accident 
        /// occurrence ratio (Spill/Accident = 70,3/29,7). This can be used as a factor to balance the probability of accident with the probability 
        /// of being a spill depending on the ship type.
        /// Indicator Score for Tanker decreased from 5(max) to 50% in order to be more consistent with accidents occurence
        /// </summary>
        public Double DeepWaterFactorForTankerCollisionShipToShip { get { return _DeepWaterFactorForTankerCollisionShipToShip; } set { _DeepWaterFactorForTankerCollisionShipToShip = value; } }

        /// <summary>
        /// We used the sum of frequencies in meter scale for foundering as 5 plus 25 (in National Reports) divided by the 
        /// number of reports (11). Gives an average of the sum of the sum of spills distribution by each 
        /// frequencie scale multiplied by the number of spills depending on the scale of the accident and balanced by the accident 
        /// occurrence ratio (Spill/Accident = 1,6/98,4). This can be used as a factor to balance the probability of accident with the probability 
        /// of being a spill depending on the ship type.
        /// Indicator Score for Tanker decreased from 5(max) to 50% in order to be more consistent with accidents occurrence
        /// </summary>
        public Double DeepWaterFactorForTankerFoundering { get { return _DeepWaterFactorForTankerFoundering; } set { _DeepWaterFactorForTankerFoundering = value; } }

        public Double DeepWaterFactorForTankerGroundingDuringNavigation { get { return _DeepWaterFactorForTankerGroundingDuringNavigation; } set { _DeepWaterFactorForTankerGroundingDuringNavigation = value; } }

        public Double DeepWaterFactorForTankerDriftGrounding { get { return _DeepWaterFactorForTankerDriftGrounding; } set { _DeepWaterFactorForTankerDriftGrounding = value; } }



        public Double ShallowWaterFactorForCargoCollisionShipToShip { get { return _ShallowWaterFactorForCargoCollisionShipToShip; } set { _ShallowWaterFactorForCargoCollisionShipToShip = value; } }
        
        public Double ShallowWaterFactorForCargoGrounding { get { return _ShallowWaterFactorForCargoGrounding; } set { _ShallowWaterFactorForCargoGrounding = value; } }
        
        public Double ShallowWaterFactorForCargoPortCollision { get { return _ShallowWaterFactorForCargoPortCollision; } set { _ShallowWaterFactorForCargoPortCollision = value; } }
        

        public Double DeepWaterFactorForCargoCollisionShipToShip { get { return _DeepWaterFactorForCargoCollisionShipToShip; } set { _DeepWaterFactorForCargoCollisionShipToShip = value; } }       

        public Double DeepWaterFactorForCargoFoundering { get { return _DeepWaterFactorForCargoFoundering; } set { _DeepWaterFactorForCargoFoundering = value; } }       

        public Double DeepWaterFactorForCargoGroundingDuringNavigation { get { return _DeepWaterFactorForCargoGroundingDuringNavigation; } set { _DeepWaterFactorForCargoGroundingDuringNavigation = value; } }        

        public Double DeepWaterFactorForCargoDriftGrounding { get { return _DeepWaterFactorForCargoDriftGrounding; } set { _DeepWaterFactorForCargoDriftGrounding = value; } }




        /// <summary>
        /// Radar can't be used with fishing boats. Baseline was defined using the national report on spills
        /// Used a spill per collision amount: 2,7 with relation to a ship to stop in one day 
        /// (a bigger boat e.g. Tankers has a speed 7 meters per sec; and tuna boat or sardine boat as 2/3/4 meters /sec). 
        /// </summary>
        public Double ShallowWaterFactorForFishingCollision { get { return _ShallowWaterFactorForFishingCollision; } set { _ShallowWaterFactorForFishingCollision = value; } }

        /// <summary>
        /// The spill per grounding rate is: 0,3.
        /// </summary>       
        public Double ShallowWaterFactorForFishingGrounding { get { return _ShallowWaterFactorForFishingGrounding; } set { _ShallowWaterFactorForFishingGrounding = value; } }


        /// <summary>
        /// The spill on port collision rate is: 0,7.
        /// </summary>        
        public Double ShallowWaterFactorForFishingPortCollision { get { return _ShallowWaterFactorForFishingPortCollision; } set { _ShallowWaterFactorForFishingPortCollision = value; } }



        /// <summary>
        /// The spill on Foundering rate is:0,2.
        /// </summary>        
        public Double ShallowWaterFactorForFishingFoundering { get { return _ShallowWaterFactorForFishingFoundering; } set { _ShallowWaterFactorForFishingFoundering = value; } }


        /// <summary>
        /// Generic risk due to the possibility of a spill for fishing vessel is calculated depending on the type of accident. This generic factor is used as minimum probability of a ship to spill depending on the 
        /// type of event which can occur:
        /// 1. CollisionShipToShip: 6 sqm
        /// </summary>
        public Double SpillGenericRiskForFishingCollisionShipToShip { get { return _SpillGenericRiskForFishingCollisionShipToShip; } set { _SpillGenericRiskForFishingCollisionShipToShip = value; } }

        /// <summary>
        /// Generic risk due to the possibility of a spill for fishing vessel is calculated depending on the type of accident. This generic factor is used as minimum probability of a ship to spill depending on the 
        /// type of event which can occur:
        /// 2. CollisionShipToLand: 3 sqm
        /// </summary>       
        public Double SpillGenericRiskForFishingPortCollision { get { return _SpillGenericRiskForFishingPortCollision; } set { _SpillGenericRiskForFishingPortCollision = value; } }

        /// <summary>
        /// Generic risk due to the possibility of a spill for fishing vessel is calculated depending on the type of accident. This generic factor is used as minimum probability of a ship to spill depending on the 
        /// type of event which can occur:
        /// 3.Grounding: 2 sqm
        /// </summary>        
        public Double SpillGenericRiskForFishingGrounding { get { return _SpillGenericRiskForFishingGrounding; } set { _SpillGenericRiskForFishingGrounding = value; } }

        /// <summary>
        /// Generic risk due to the possibility of a spill for fishing vessel is calculated depending on the type of accident. This generic factor is used as minimum probability of a ship to spill depending on the 
        /// type of event which can occur:
        /// 4.Foundering: 12 sqm
        /// </summary>        
        public Double SpillGenericRiskForFishingFoundering { get { return _SpillGenericRiskForFishingFoundering; } set { _SpillGenericRiskForFishingFoundering = value; } }


        /// <summary>
        /// Generic risk due to the possibility of a spill for cargo vessels is calculated depending on the type of accident. This generic factor is used as minimum probability of a ship to spill depending on the 
        /// type of event which can occur:
        /// 1. CollisionShipToShip: 6,8 sqm
        /// </summary>
        public Double SpillGenericRiskForCargoCollisionShipToShip { get { return _SpillGenericRiskForCargoCollisionShipToShip; } set { _SpillGenericRiskForCargoCollisionShipToShip = value; } }

        /// <summary>
        /// Generic risk due to the possibility of a spill for cargo vessels is calculated depending on the type of accident. This generic factor is used as minimum probability of a ship to spill depending on the 
        /// type of event which can occur:
        /// 2. CollisionShipToLand: 7,1 sqm
        /// </summary>        
        public Double SpillGenericRiskForCargoPortCollision { get { return _SpillGenericRiskForCargoPortCollision; } set { _SpillGenericRiskForCargoPortCollision = value; } }

        /// <summary>
        /// Generic risk due to the possibility of a spill for cargo vessels is calculated depending on the type of accident. This generic factor is used as minimum probability of a ship to spill depending on the 
        /// type of event which can occur:
        /// 3.Grounding: 7,6 sqm
        /// </summary>        
        public Double SpillGenericRiskForCargoGrounding { get { return _SpillGenericRiskForCargoGrounding; } set { _SpillGenericRiskForCargoGrounding = value; } }

        /// <summary>
        /// Generic risk due to the possibility of a spill for cargo vessels is calculated depending on the type of accident. This generic factor is used as minimum probability of a ship to spill depending on the 
        /// type of event which can occur:
        /// 4.Foundering: 4,5 sqm
        /// </summary>       
        public Double SpillGenericRiskForCargoPortFoundering { get { return _SpillGenericRiskForCargoPortFoundering; } set { _SpillGenericRiskForCargoPortFoundering = value; } }



        public Double GenericSpillRiskFactor { get { return _GenericSpillRiskFactor; } set { _GenericSpillRiskFactor = value; } }

        public Double Percentile { get { return _Percentile; } set { _Percentile = value; } }

        public Double fcd_coef_Fishing { get { return _fcd_coef_Fishing; } set { _fcd_coef_Fishing = value; } }
        
        public Double fcd_coef_Tanker { get { return _fcd_coef_Tanker; } set { _fcd_coef_Tanker = value; } }
        
        public Double fcd_coef_Cargo { get { return _fcd_coef_Cargo; } set { _fcd_coef_Cargo = value; } }


        public Double Min_VesselGeoLocationRisk { get { return _Min_VesselGeoLocationRisk; } set { _Min_VesselGeoLocationRisk = value; } }

        public Double TimeStep { get { return _TimeStep; } set { _TimeStep = value; } }

        #endregion

        private static Configuration config = null;

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor. It sets nothing, so any element
        /// missing from a file that does load leaves its member at 0 or null. Defaults are applied
        /// only when loading fails outright.
        /// </summary>
        public Configuration()
        {
        }

        /// <summary>
        /// Fills every setting with the model's baseline, used when no readable file exists. Each
        /// factor table below is a list of ranges in which every row begins at the number where the
        /// previous row ends, leaving no gaps between 0 and the last bound. Keep that chaining when
        /// editing rows.
        /// </summary>
        private void setDefaultValues()
        {
            
            // These are stored as plain strings. A saved file keeps the folder paths that
            // ApplicationFolders gave when the defaults were built.
            this.ConfigurationFolder = ApplicationFolders.ApplicationConfigurationFolder;
            this.TemporaryDirectory = ApplicationFolders.ApplicationTempFolder;
            this.ShapesDirectory = ApplicationFolders.ApplicationStorageFolder;
            this.KMLfilename = "atlascosteiro.kml";
            // The 30 minutes match the half-hour period of the cron schedule set next.
            this.VesselBackWindowMinutes = 30;
            // Cron format with a leading seconds field and '?' for the day of week. It fires at
            // second 30 of minutes 0 and 30 of every hour, for example 10:00:30 and 10:30:30.
            this.RiskCalculationCronExpression = @"30 0/30 * * * ?"; // every 30 minutes

            // Factors defining
            this.CurrentVelocityFactorTableRelation = new List<RelationKeyFromTo>();
            // Five chained ranges with breaks at 0.3601, 0.5144, 1.0289 and 1.5433, the last
            // ending at 1000. The third number rises by 0.4 per row, from 0.4 to 2.
            this.CurrentVelocityFactorTableRelation.Add(new RelationKeyFromTo(0, 0.3601, 0.4));
            this.CurrentVelocityFactorTableRelation.Add(new RelationKeyFromTo(0.3601, 0.5144, 0.8));
            this.CurrentVelocityFactorTableRelation.Add(new RelationKeyFromTo(0.5144, 1.0289, 1.2));
            this.CurrentVelocityFactorTableRelation.Add(new RelationKeyFromTo(1.0289, 1.5433, 1.6));
            this.CurrentVelocityFactorTableRelation.Add(new RelationKeyFromTo(1.5433, 1000, 2));


            this.WindFactorTableRelation = new List<RelationKeyFromTo>();
            // Four chained ranges with breaks at 8.3333, 13.8889 and 25. The third number steps
            // 0.8, 1.2, 1.6, 2.
            this.WindFactorTableRelation.Add(new RelationKeyFromTo(0, 8.3333, 0.8));
            this.WindFactorTableRelation.Add(new RelationKeyFromTo(8.3333, 13.8889, 1.2));
            this.WindFactorTableRelation.Add(new RelationKeyFromTo(13.8889, 25, 1.6));
            this.WindFactorTableRelation.Add(new RelationKeyFromTo(25, 1000, 2));


            this.VisibilityFactorForCollisionShipToShipTableRelation = new List<RelationKeyFromTo>();
            // 1852 is the same per-nautical-mile constant the coast proximity table uses, so the
            // break here is at one nautical mile. The two weights, 1.76 and 0.24, sum to 2.
            this.VisibilityFactorForCollisionShipToShipTableRelation.Add(new RelationKeyFromTo(0, 1852, 1.76));
            this.VisibilityFactorForCollisionShipToShipTableRelation.Add(new RelationKeyFromTo(1852, 1000000, 0.24));


            this.VisibilityFactorForFounderingTableRelation = new List<RelationKeyFromTo>();
            // Same one-mile break as the collision table, with weights 1.4 and 0.6.
            this.VisibilityFactorForFounderingTableRelation.Add(new RelationKeyFromTo(0, 1852, 1.4));
            this.VisibilityFactorForFounderingTableRelation.Add(new RelationKeyFromTo(1852, 1000000, 0.6));

            this.WavesFactorForFounderingTableRelation = new List<RelationKeyFromTo>();
            // All three wave tables split at 2.5, with a single open row above it that ends at
            // 1000.
            this.WavesFactorForFounderingTableRelation.Add(new RelationKeyFromTo(0, 2.5, 0.1));
            this.WavesFactorForFounderingTableRelation.Add(new RelationKeyFromTo(2.5, 1000, 1));


            this.WavesFactorForGroundingDuringNavigationTableRelation = new List<RelationKeyFromTo>();
            // 0.6 + 1.4 = 2, the same total as the visibility tables.
            this.WavesFactorForGroundingDuringNavigationTableRelation.Add(new RelationKeyFromTo(0, 2.5, 0.6));
            this.WavesFactorForGroundingDuringNavigationTableRelation.Add(new RelationKeyFromTo(2.5, 1000, 1.4));

            this.WavesFactorForDriftGroundingTableRelation = new List<RelationKeyFromTo>();
              // 0.22 + 1.78 = 2.
              this.WavesFactorForDriftGroundingTableRelation.Add(new RelationKeyFromTo(0, 2.5, 0.22));
              this.WavesFactorForDriftGroundingTableRelation.Add(new RelationKeyFromTo(2.5, 1000, 1.78));

            this.CoastProximityFactorTableRelation = new List<RelationKeyFromTo>();
            // Bounds are in meters: 6 × 1852 = 11112, 8 × 1852 = 14816, and the last row ends at
            // 1000 × 1852 = 1852000. Inside 6 nautical miles the weight is 2, twice the 1 of the
            // 6–8 mile band.
            this.CoastProximityFactorTableRelation.Add(new RelationKeyFromTo(0, 6 * 1852, 2)); // NM - nautic miles
            this.CoastProximityFactorTableRelation.Add(new RelationKeyFromTo(6 * 1852, 8 * 1852, 1)); // NM - nautic miles
            this.CoastProximityFactorTableRelation.Add(new RelationKeyFromTo(8 * 1852, 1000 * 1852, 0.8)); // NM - nautic miles



            // These deep- and shallow-water values lie between 1e-9 and 1e-7, while the tanker and
            // cargo values below lie between 0.113 and 4.286. Keep each group at its own scale
            // when editing the file.
            this.DeepWaterFactorForCollisionShipToShip = 6.8e-9;
            this.DeepWaterFactorForFoundering = 4.95e-8;
            this.DeepWaterFactorForGroundingDuringNavigation = 6.65e-8;
            this.DeepWaterFactorForDriftGrounding = 1.02e-8;



            this.ShallowWaterFactorForCollisionShipToShip = 1.9e-7;
            this.ShallowWaterFactorForGrounding = 1.53e-7;
            this.ShallowWaterFactorForPortCollision = 2.28e-7;

            #region Tanker

            // Tanker shallow-water values are 1.7, 1.6 and 1, in the same order as the Cargo block
            // (collision, grounding, port collision).
            this.ShallowWaterFactorForTankerCollisionShipToShip = 1.7;                          
            this.ShallowWaterFactorForTankerRiskOfGrounding = 1.6;
            this.ShallowWaterFactorForTankerPortCollision = 1;

            // The four tanker deep-water values match the four general deep-water factors above by
            // accident type.
            this.DeepWaterFactorForTankerCollisionShipToShip = 1.629;
            this.DeepWaterFactorForTankerFoundering = 0.113;
            this.DeepWaterFactorForTankerGroundingDuringNavigation = 0.612;
            this.DeepWaterFactorForTankerDriftGrounding = 1.6;

            #endregion

            #region Cargo

            this.ShallowWaterFactorForCargoCollisionShipToShip = 2;
            this.ShallowWaterFactorForCargoGrounding = 1.6;
            this.ShallowWaterFactorForCargoPortCollision = 1;
            

            this.DeepWaterFactorForCargoCollisionShipToShip = 3.343;
            this.DeepWaterFactorForCargoFoundering = 3.606;
            this.DeepWaterFactorForCargoGroundingDuringNavigation = 4.286;
            this.DeepWaterFactorForCargoDriftGrounding = 2.133;

            #endregion

            this.ShallowWaterFactorForFishingCollision = 0.3;
            this.ShallowWaterFactorForFishingGrounding = 0.3;
            this.ShallowWaterFactorForFishingPortCollision = 0.7;

            // TimeStep is in seconds: 3 × 60 × 60 = 10800.
            this.TimeStep = 3 * 60 * 60; // 3 hours
            
            #region Generic spills for vessel types

            // These match the figures in the property summaries: 6, 3, 2 and 12 for collision,
            // port collision, grounding and foundering.
            this.SpillGenericRiskForFishingCollisionShipToShip = 6;
            this.SpillGenericRiskForFishingPortCollision = 3;
            this.SpillGenericRiskForFishingGrounding = 2;
            this.SpillGenericRiskForFishingFoundering = 12;

            this.GenericSpillRiskFactor = 1.0;

            #endregion

            this.Percentile = 98;

            this.fcd_coef_Fishing = 0.3;   // Fishing
            this.fcd_coef_Tanker = 0.2;    // Tanker
            this.fcd_coef_Cargo = 0.1;    // Cargo  

            this.Min_VesselGeoLocationRisk = 6;
        }

        /// <summary>
        /// File.CreateText creates the file or truncates an existing one and writes UTF-8. The
        /// element layout follows the runtime type of configuration.
        /// </summary>
        private static void Serialize(string file, Configuration configuration)
        {
            XmlSerializer serial = new XmlSerializer(configuration.GetType());
            StreamWriter outfile = File.CreateText(file);
            serial.Serialize(outfile, configuration);
            // Flush and Close push the buffered XML to disk and release the file, so a following
            // Deserialize of the same path can open it.
            outfile.Flush();
            outfile.Close();
        }

        /// <summary>
        /// Reads with typeof(Configuration). It throws when the file is missing or the XML does not
        /// match, and CurrentConfiguration relies on that to fall back to defaults.
        /// </summary>
        private static Configuration Deserialize(string file)
        {
            XmlSerializer serial = new XmlSerializer(typeof(Configuration));
            StreamReader outfile = File.OpenText(file);
            Configuration configuration;
            try
            {
                configuration = (Configuration)serial.Deserialize(outfile);
            }
            finally
            {
                // Closing in finally releases the file even when parsing throws. The catch in
                // CurrentConfiguration can then overwrite the same path right away.
                outfile.Close();
            }

            return configuration;
        }

        public void Save()
        {
            // Writes to the same path CurrentConfiguration reads, but does not replace the cached
            // instance. A process that has already loaded keeps its own copy until restart.
            Serialize(DefaultConfigFile, this);
        }

        public void SaveAs(string fileName)
        {
            // The file at fileName is created or overwritten. CurrentConfiguration reads it only
            // when fileName equals DefaultConfigFile.
            Serialize(fileName, this);
        }


        /// <summary>
        /// Sigleton configuration
        /// </summary>
        public static Configuration CurrentConfiguration
        {
            get 
            {
                try
                {
                    // A successful load is kept in config. Defaults built in the catch below are
                    // kept only when no file exists; for an unreadable file every later read tries
                    // the file again until one load succeeds.
                    if (config == null)
                        config = Deserialize(DefaultConfigFile);
                    return config;
                }
                catch (Exception )
                {
                    // Every failure lands here: a missing file from File.OpenText, XML that does
                    // not parse, or a root element that is not a Configuration. The defaults are
                    // written only when no file exists, so an unreadable file is left as it is.
                    Configuration newConfig = new Configuration();
                    newConfig.setDefaultValues();
                    // If writing the default file fails, that exception leaves this catch block
                    // and reaches the caller, and no configuration is returned.
                    if (!File.Exists(DefaultConfigFile))
                    {
                        newConfig.Save();
                        config = newConfig;
                    }
                    return newConfig;
                }
            }
        }
    }
}
