using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.IO;
using System.Windows.Forms.Design;
using System.Xml;
using System.Xml.Serialization;
using CalviNor.Utils;
using CalviNor.Generic.Interfaces;

namespace CalviNor.CoastalRisk.Business
{
    /// <summary>
    /// Settings for the coastal risk assessment. A new instance holds only .NET defaults (null
    /// lists, zero numbers, false flags) until ConfigurationInitialize runs. XmlSerializer needs
    /// the public parameterless constructor and the public read/write properties, so renaming a
    /// property changes its XML element name, and values in older files under the old name are no
    /// longer read.
    /// </summary>
    [Serializable]
    public class Configuration : ICloneable
    {

        #region public variables

        /// <summary> File which contains the configuration for the Coastal Risk system. </summary>
        [XmlElement(IsNullable = true)]
        public static string DefaultConfigFile
        {
            // The path is recomputed on every get from ConfigurationBase, so it follows any change
            // in that folder.
            get { return Path.Combine(ConfigurationBase.ApplicationConfigurationFolder, "CoastalRisk.config"); }
        }

        /// <summary> Syntax Units for the Cron Expression: "sec min hrs d/m m d/w (opt) y(opt)". Examples: "0,10,50 0-11,15 */4 1,3,5 * ?" "0 0 16 ? * THU" </summary>
        [Browsable(false)]
        public string RiskCalculationCronExpression { get; set; }

        /// <summary> Defining the period of the vessel window [minutes]. Vessels position search: [instant-minutes, instant+minutes]. Default value = 30.0  </summary>
        [Category("Risk Calculation")]
        [DisplayName("Vessel Window")]
        [Description("Defining the period of the vessel window [minutes]. Vessels position search: [instant-minutes, instant+minutes].\nDefault value = 30.")]
        public double VesselBackWindowMinutes { get; set; }

        /// <summary> Path to the shape file which contains the Shallow Water Section</summary>
        [Category("Geo Locations")]
        [DisplayName(@"Path to file: Shallow Water")]
        [Description(@"Path to Shapefile with shallow water section (Example: 3 miles zone)")]
        [Editor(typeof(PathEditor), typeof(UITypeEditor)), PathEditor.OfdParamsAttribute("SHP File (*.shp)|*.shp", "Select the shape file")]
        public string PathToShapeFileShallowWaterFile { get; set; }

        /// <summary> Determine Risk Using Lagrangian Model? True/False</summary>
        [Category("Model")]
        [DisplayName("Use Lagrangian:")]
        [Description("Determine the Risk using the Lagrangian model?\nTRUE = Yes.\nFALSE = No.")]
        public bool DetermineRiskUsingLagrangian { get; set; }

        /// <summary> Model name for Mateorological: MM5 </summary>
        [Category("Model")]
        [DisplayName("Model Name: Meteorological")]
        [Description("Name for the model domain Meteorological name.\n(Default: MM5)")]
        public string ModelDomainNameForMeteorological { get; set; }

        /// <summary> Model name for Hydrodynamic: MoHid </summary>
        [Category("Model")]
        [DisplayName("Model Name: Hydrodynamic")]
        [Description("Name for the model domain Hydrodynamic name.\n(Default: MOHID)")]
        public string ModelDomainNameForHydrodynamic { get; set; }

        /// <summary> Model name for Waves: WW3 </summary>
        [Category("Model")]
        [DisplayName("Model Name: Waves")]
        [Description("Name for the model domain Waves name.\n(Default: WW3)")]
        public string ModelDomainNameForWaves { get; set; }

        /// <summary> Working Model Root Directory. This is the root directory for the model </summary>
        [Browsable(false)]
        public string WorkingModelRootDirectory { get; set; }

        /// <summary> Model Root Directory. This is the root directory for the model </summary>
        [Category("Model")]
        [DisplayName("Model Root Directory")]
        [Description("Directory where the lagrangian model is located.")]
        [Editor(typeof(FolderNameEditor), typeof(UITypeEditor))]
        public string ModelRootDirectory { get; set; }

        /// <summary> Mohid Model Executable File</summary>
        [Category("Model")]
        [DisplayName("Model Executable File")]
        [Description("Executable file for MOHID model.")]
        [Editor(typeof(PathEditor), typeof(UITypeEditor)), PathEditor.OfdParamsAttribute("Executable File (*.exe)|*.exe", "Select the executable file for mohid.")]
        public string MohidExecutableFileName { get; set; }

        /// <summary> Mohid Model Grid Configuration</summary>
        [Category("Model")]
        [DisplayName("Model Grid File")]
        [Description("Path to the file whiach contains the bathymetry.")]
        [Editor(typeof(PathEditor), typeof(UITypeEditor)), PathEditor.OfdParamsAttribute("Data file (*.dat)|*.dat|XYZ file (*.xyz)|*.xyz|All Files|*.*", "Select the bathymetry file")]
        public string ModelGridDataFileName { get; set; }

        /// <summary> Path to the HDF file for Meteorological </summary>
        [Category("Model")]
        [DisplayName(@"Path to file: Meteorological")]
        [Description("Path to HDF5 file for meteorological model.\n(Default: MM5)")]
        [Editor(typeof(PathEditor), typeof(UITypeEditor)), PathEditor.OfdParamsAttribute("HDF File (*.hdf5)|*.hdf5", "Select the HDF file for Meteorological")]
        public string PathToFileMM5 { get; set; }

        /// <summary> Path to the HDF file for Hydrodynamic </summary>
        [Category("Model")]
        [DisplayName(@"Path to file: Hydrodynamic")]
        [Description("Path to HDF5 file for hydrodynamic model.\n(Default: Mohid - PCOMS [file: Hydrodynamic_Surface.hdf5])")]
        [Editor(typeof(PathEditor), typeof(UITypeEditor)), PathEditor.OfdParamsAttribute("HDF File (*.hdf5)|*.hdf5", "Select the HDF file for Hydrodynamic")]
        public string PathToFileMohid { get; set; }

        /// <summary> Path to the HDF file for Waves </summary>
        [Category("Model")]
        [DisplayName(@"Path to file: Waves")]
        [Description("Path to HDF5 file for waves model.\n(Default: WW3)")]
        [Editor(typeof(PathEditor), typeof(UITypeEditor)), PathEditor.OfdParamsAttribute("HDF File (*.hdf5)|*.hdf5", "Select the HDF file for Waves")]
        public string PathToFileWW3 { get; set; }

        /// <summary> Path to the kml file which contains the various geolocation areas with their vulnerability index (ex: Environmental, Ecological) </summary>
        [Category("Geo Locations")]
        [DisplayName(@"Path to file: KML")]
        [Description("Path to KML file with geolocation areas and vulnerability indexes (ex: Environmental, Ecological,...)")]
        [Editor(typeof(PathEditor), typeof(UITypeEditor)), PathEditor.OfdParamsAttribute("KML File (*.kml)|*.kml", "Select the Geolocation file")]
        public string PathToFileKml { get; set; }

        /// <summary> Hours which the Lagrangian Model will simulate forward in time in hours. Default value = 24.0 </summary>
        [Category("Model")]
        [DisplayName("Run Time")]
        [Description("Hours which the lagrangian model will simulate forward in time [hours]. Default value = 24.")]
        public double LagrangianRunTimeInHours { get; set; }

        /// <summary> Minimum Water Depth where vessel can be located [m].</summary>
        [Category("Model")]
        [DisplayName("Water Depth (Minimum)")]
        [Description("Minimum Water Depth where vessel can be located [m].")]
        public double MinWaterDepth { get; set; }

        /// <summary> Lenght unit for the Q* [Default value = 1000] </summary>
        [Category("Model")]
        [DisplayName("L unit:")]
        [Description("Lenght unit for the Q* [Default value = 1000]")]
        public double LUnitValue { get; set; }

        /// <summary> If the user wants to choose a different storage directory for the model run outputs. </summary>
        [Browsable(false)]
        public bool UseCustomStorageDirectory { get; set; }

        /// <summary> Custom storage directory (if the UseCustomStorage.. is set to true.) </summary>
        [Category("Model")]
        [DisplayName("Storage Directory")]
        [Description("Path to custom directory.")]
        [Editor(typeof(FolderNameEditor), typeof(UITypeEditor))]
        public string CustomStorageDirectory { get; set; }

        /// <summary> Creates a compess file with all the results files from the model. </summary>
        [Category("Model")]
        [DisplayName("Backup Result Files")]
        [Description("Create a compess file with all the results files from the model.")]
        [Editor(typeof(FolderNameEditor), typeof(UITypeEditor))]
        public bool SaveBackupResultFiles { get; set; }

        /// <summary> Creates a compess file with all the input files from the model. </summary>
        [Category("Model")]
        [DisplayName("Backup Input Files")]
        [Description("Create a compess file with all the input files from the model.")]
        [Editor(typeof(FolderNameEditor), typeof(UITypeEditor))]
        public bool SaveBackupInputFiles { get; set; }

        /// <summary> Relationship Table for the Correction Factor according Current Velocity  -> Key:m/s </summary>
        [Category("Correction Factor")]
        [DisplayName("Currents")]
        [Description("Correction factor associated to currents velocity. [m/s]")]
        public List<RelationKeyFromTo> CorrectionFactorCurrentVelocityFactorTableRelation { get; set; }

        /// <summary> Relationship Table for the Correction Factor according Wind Velocity  -> Key:m/s </summary>
        [Category("Correction Factor")]
        [DisplayName("Wind")]
        [Description("Correction factor associated to wind velocity. [m/s]")]
        public List<RelationKeyFromTo> CorrectionFactorWindVelocityTableRelation { get; set; }

        /// <summary> Relationship Table for the Correction Factor according Visibility for the accident CollisionShipToShip -> Key:meter </summary>
        [Category("Correction Factor")]
        [DisplayName("Visibility (Collision Ship To Ship)")]
        [Description("Correction factor associated to visibility (for accident: Collision Ship To Ship). [m]")]
        public List<RelationKeyFromTo> CorrectionFactorVisibilityForCollisionShipToShipTableRelation { get; set; }

        /// <summary> Relationship Table for the Correction Factor according Visibility for the accident Foundering -> Key:meter </summary>
        [Category("Correction Factor")]
        [DisplayName("Visibility (Foundering)")]
        [Description("Correction factor associated to visibility (for accident: Foundering). [m]")]
        public List<RelationKeyFromTo> CorrectionFactorVisibilityForFounderingTableRelation { get; set; }

        /// <summary> Relationship Table for the Correction Factor according WaveHeight for the accident Foundering -> Key:meter </summary>
        [Category("Correction Factor")]
        [DisplayName("Waves (Foundering)")]
        [Description("Correction factor associated to wave height (for accident: Foundering). [m]")]
        public List<RelationKeyFromTo> CorrectionFactorWavesHeightForFounderingTableRelation { get; set; }

        /// <summary> Relationship Table for the Correction Factor according WaveHeight for the accident AccidentTypeEnum.GroundingDuringNavigation -> Key:meter</summary>
        [Category("Correction Factor")]
        [DisplayName("Waves (Grounding During Navigation)")]
        [Description("Correction factor associated to wave height (for accident: Grounding During Navigation). [m]")]
        public List<RelationKeyFromTo> CorrectionFactorWavesHeightForGroundingDuringNavigationTableRelation { get; set; }

        /// <summary> Relationship Table for the Correction Factor according WaveHeight for the accident AccidentTypeEnum.DriftGrounding -> Key:meter</summary>
        [Category("Correction Factor")]
        [DisplayName("Waves (Drift Grounding)")]
        [Description("Correction factor associated to wave height (for accident: Drift Grounding). [m]")]
        public List<RelationKeyFromTo> CorrectionFactorWavesHeightForDriftGroundingTableRelation { get; set; }

        /// <summary> Relationship Table for the Correction Factor according CoastProximity -> Key:meter. Key = maximum_value </summary>
        [Category("Correction Factor")]
        [DisplayName("Coast Proximity")]
        [Description("Correction factor associated to coas proximity. [m]")]
        public List<RelationKeyFromTo> CorrectionFactorCoastProximityTableRelation { get; set; }

        /// <summary> Corrector factor for a Tanker in a shallow water at a section of accident ShallowWaterCorrectionFactor. Accident type: AccidentType.CollisionShipToShip </summary>
        [Category("Vessel Correction Factor")]
        [DisplayName(@"Tanker: Collision Ship To Ship (Shallow Water)")]
        [Description("Correction factor for Tanker. Accident type: Collision Ship to Ship (at Shallow Waters).")]
        public double ShallowWaterCorrectionFactorForTankerCollisionShipToShip { get; set; }

        /// <summary> Corrector factor for a Tanker in a shallow water at a section of accident ShallowWaterCorrectionFactor. Accident type: AccidentType.PortCollision </summary>
        [Category("Vessel Correction Factor")]
        [DisplayName("Tanker: Port Collision (Shallow Water)")]
        [Description("Correction factor for Tanker. Accident type: Port Collision (at Shallow Waters).")]
        public double ShallowWaterCorrectionFactorForTankerPortCollision { get; set; }

        /// <summary> Corrector factor for a Tanker in a shallow water at a section of accident ShallowWaterCorrectionFactor. Accident type: AccidentType.Grounding </summary>
        [Category("Vessel Correction Factor")]
        [DisplayName(@"Tanker: Grounding (Shallow Water)")]
        [Description("Correction factor for Tanker. Accident type: Grounding (at Shallow Waters).")]
        public double ShallowWaterCorrectionFactorForTankerGrounding { get; set; }

        /// <summary> Corrector factor for a Cargo Ship in a shallow water at a section of accident ShallowWaterCorrectionFactor. Accident type: AccidentType.CollisionShipToShip </summary>
        [Category("Vessel Correction Factor")]
        [DisplayName(@"Cargo: Collision Ship To Ship (Shallow Water)")]
        [Description("Correction factor for Cargo. Accident type: Collision Ship To Ship (at Shallow Waters).")]
        public double ShallowWaterCorrectionFactorForCargoCollisionShipToShip { get; set; }

        /// <summary> Corrector factor for a Cargo Ship in a shallow water at a section of accident ShallowWaterCorrectionFactor. Accident type: AccidentType.PortCollision </summary>
        [Category("Vessel Correction Factor")]
        [DisplayName("Cargo: Port Collision (Shallow Water)")]
        [Description("Correction factor for Cargo. Accident type: Port Collision (at Shallow Waters).")]
        public double ShallowWaterCorrectionFactorForCargoPortCollision { get; set; }

        /// <summary> Corrector factor for a Cargo Ship in a shallow water at a section of accident ShallowWaterCorrectionFactor. Accident type: AccidentType.Grounding </summary>
        [Category("Vessel Correction Factor")]
        [DisplayName(@"Cargo: Grounding (Shallow Water)")]
        [Description("Correction factor for Cargo. Accident type: Grounding (at Shallow Waters).")]
        public double ShallowWaterCorrectionFactorForCargoGrounding { get; set; }

        /// <summary> Corrector factor for a Fishing Vessel in a shallow water at a section of accident ShallowWaterCorrectionFactor. Accident type: AccidentType.CollisionShipToShip </summary>
        [Category("Vessel Correction Factor")]
        [DisplayName(@"Fishing: Collision Ship To Ship (Shallow Water)")]
        [Description("Correction factor for Fishing. Accident type: Collision Ship To Ship (at Shallow Waters).")]
        public double ShallowWaterCorrectionFactorForFishingCollisionShipToShip { get; set; }

        /// <summary> Corrector factor for a Fishing Vessel in a shallow water at a section of accident ShallowWaterCorrectionFactor. Accident type: AccidentType.PortCollision </summary>
        [Category("Vessel Correction Factor")]
        [DisplayName("Fishing: Port Collision (Shallow Water)")]
        [Description("Correction factor for Fishing. Accident type: Port Collision (at Shallow Waters).")]
        public double ShallowWaterCorrectionFactorForFishingPortCollision { get; set; }

        /// <summary> Corrector factor for a Fishing Vessel in a shallow water at a section of accident ShallowWaterCorrectionFactor. Accident type: AccidentType.Grounding </summary>
        [Category("Vessel Correction Factor")]
        [DisplayName(@"Fishing: Grounding (Shallow Water)")]
        [Description("Correction factor for Fishing. Accident type: Grounding (at Shallow Waters).")]
        public double ShallowWaterFactorForFishingGrounding { get; set; }

        /// <summary> Corrector factor for a Tanker in a deep water at a section of accident DeepWaterCorrectionFactor. Accident type: AccidentType.CollisionShipToShip</summary>
        [Category("Vessel Correction Factor")]
        [DisplayName(@"Tanker: Collision Ship To Ship (Deep Waters)")]
        [Description("Correction factor for Tanker. Accident type: Collision Ship to Ship (at Deep Waters).")]
        public double DeepWaterCorrectionFactorForTankerCollisionShipToShip { get; set; }

        /// <summary> Corrector factor for a Tanker in a deep water at a section of accident DeepWaterCorrectionFactor. Accident type: AccidentType.Foundering </summary>
        [Category("Vessel Correction Factor")]
        [DisplayName(@"Tanker: Foundering (Deep Waters)")]
        [Description("Correction factor for Tanker. Accident type: Foundering (at Deep Waters).")]
        public double DeepWaterCorrectionFactorForTankerFoundering { get; set; }

        /// <summary> Corrector factor for a Tanker in a deep water at a section of accident DeepWaterCorrectionFactor. Accident type: AccidentType.GroundingDuringNavigation </summary>
        [Category("Vessel Correction Factor")]
        [DisplayName(@"Tanker: Grounding During Navigation (Deep Waters)")]
        [Description("Correction factor for Tanker. Accident type: Grounding During Navigation (at Deep Waters).")]
        public double DeepWaterCorrectionFactorForTankerGroundingDuringNavigation { get; set; }

        /// <summary> Corrector factor for a Tanker in a deep water at a section of accident DeepWaterCorrectionFactor. Accident type: AccidentType.DriftGrounding </summary>
        [Category("Vessel Correction Factor")]
        [DisplayName(@"Tanker: Drift Grounding (Deep Waters)")]
        [Description("Correction factor for Tanker. Accident type: Drift Grounding (at Deep Waters).")]
        public double DeepWaterCorrectionFactorForTankerDriftGrounding { get; set; }

        /// <summary> Corrector factor for a Cargo Ship in a deep water at a section of accident DeepWaterCorrectionFactor. Accident type: AccidentType.CollisionShipToShip</summary>
        [Category("Vessel Correction Factor")]
        [DisplayName(@"Cargo: Collision Ship To Ship (Deep Waters)")]
        [Description("Correction factor for Cargo. Accident type: Collision Ship To Ship (at Deep Waters).")]
        public double DeepWaterCorrectionFactorForCargoCollisionShipToShip { get; set; }

        /// <summary> Corrector factor for a Cargo Ship in a deep water at a section of accident DeepWaterCorrectionFactor. Accident type: AccidentType.Foundering </summary>
        [Category("Vessel Correction Factor")]
        [DisplayName(@"Cargo: Foundering (Deep Waters)")]
        [Description("Correction factor for Cargo. Accident type: Foundering (at Deep Waters).")]
        public double DeepWaterCorrectionFactorForCargoFoundering { get; set; }

        /// <summary> Corrector factor for a Cargo Ship in a deep water at a section of accident DeepWaterCorrectionFactor. Accident type: AccidentType.GroundingDuringNavigation </summary>
        [Category("Vessel Correction Factor")]
        [DisplayName(@"Cargo: Grounding During Navigation (Deep Waters)")]
        [Description("Correction factor for Cargo. Accident type: Grounding During Navigation (at Deep Waters).")]
        public double DeepWaterCorrectionFactorForCargoGroundingDuringNavigation { get; set; }

        /// <summary> Corrector factor for a Cargo Ship in a deep water at a section of accident DeepWaterCorrectionFactor. Accident type: AccidentType.DriftGrounding</summary>
        [Category("Vessel Correction Factor")]
        [DisplayName(@"Cargo: Drift Grounding (Deep Waters)")]
        [Description("Correction factor for Cargo. Accident type: Drift Grounding (at Deep Waters).")]
        public double DeepWaterCorrectionFactorForCargoDriftGrounding { get; set; }

        /// <summary> Frequency constant of accident AccidentType.CollisionShipToShip per nautic mile at Shallow Water section </summary>
        [Category("Accident Frequency Constant")]
        [DisplayName(@"Collision Ship To Ship (Shallow Water)")]
        [Description("Frequency constant of accident for Collision Ship To Ship per nautic mile at Shallow Water")]
        public double ShallowWaterAccidentFrequencyConstantFactorForCollisionShipToShip { get; set; }

        /// <summary> Frequency constant of accident AccidentType.PortCollision per nautical mile at Shallow Water section </summary>
        [Category("Accident Frequency Constant")]
        [DisplayName(@"Port Collision (Shallow Water)")]
        [Description("Frequency constant of accident for Port Collision per nautic mile at Shallow Water")]
        public double ShallowWaterAccidentFrequencyConstantFactorForPortCollision { get; set; }

        /// <summary> Frequency constant of accident AccidentType.Grounding per nautical mile at Shallow Water section </summary>
        [Category("Accident Frequency Constant")]
        [DisplayName(@"Grounding (Shallow Water)")]
        [Description("Frequency constant of accident for Grounding per nautic mile at Shallow Water")]
        public double ShallowWaterAccidentFrequencyConstantFactorForGrounding { get; set; }

        /// <summary> Frequency constant of accident AccidentType.CollisionShipToShip per nautic mile at Deep Water section </summary>
        [Category("Accident Frequency Constant")]
        [DisplayName(@"Collision Ship To Ship (Deep Water)")]
        [Description("Frequency constant of accident for Collision Ship To Ship per nautic mile at Deep Water")]
        public double DeepWaterAccidentFrequencyConstantFactorForCollisionShipToShip { get; set; }

        /// <summary> Frequency constant of accident AccidentType.GroundingDuringNavigation per nautical mile at Deep Water section </summary>
        [Category("Accident Frequency Constant")]
        [DisplayName(@"Grounding During Navigation (Deep Water)")]
        [Description("Frequency constant of accident for Grounding During Navigation per nautic mile at Deep Water")]
        public double DeepWaterAccidentFrequencyConstantFactorForGroundingDuringNavigation { get; set; }

        /// <summary> Frequency constant of accident AccidentType.DriftGrounding per nautical mile at Deep Water section </summary>
        [Category("Accident Frequency Constant")]
        [DisplayName(@"Drift Grounding (Deep Water)")]
        [Description("Frequency constant of accident for Drift Grounding per nautic mile at Deep Water")]
        public double DeepWaterAccidentFrequencyConstantFactorForDriftGrounding { get; set; }

        /// <summary> Frequency constant of accident AccidentType.Foundering per nautical mile at Deep Water section </summary>
        [Category("Accident Frequency Constant")]
        [DisplayName(@"Foundering (Deep Water)")]
        [Description("Frequency constant of accident for Foundering per nautic mile at Deep Water")]
        public double DeepWaterAccidentFrequencyConstantFactorForFoundering { get; set; }

        /// <summary> Percentile for discretise the spill zones. [%] </summary>
        [Category("Spill Generic Risk")]
        [DisplayName("Percentile")]
        [Description("Percentile to be determined for Coastal Pollution Risk levels [%].")]
        public double Percentile { get; set; }

        /// <summary> Factor Spill Site For Fishing type vessel  </summary>
        [Category("Spill Generic Risk")]
        [DisplayName("Fishing")]
        [Description("Factor Spill Site For Fishing type vessel.")]
        public double CorrectionFactorSpillSiteForFishing { get; set; }

        /// <summary> Factor Spill Site For Tanker type vessel  </summary>
        [Category("Spill Generic Risk")]
        [DisplayName("Tanker")]
        [Description("Factor Spill Site For Tanker type vessel.")]
        public double CorrectionFactorSpillSiteForTanker { get; set; }

        /// <summary> Factor Spill Site For Cargo type vessel  </summary>
        [Category("Spill Generic Risk")]
        [DisplayName("Cargo")]
        [Description("Factor Spill Site For Cargo type vessel.")]
        public double CorrectionFactorSpillSiteForCargo { get; set; }

        /// <summary> MinVesselGeoLocationRisk. Minimum value for a vessel-GeoLoaction risk  </summary>
        [Category("Spill Generic Risk")]
        [DisplayName("Min Value for GeoLocation Risk")]
        [Description("Minimum value for use the vessel-geolocation risk.")]
        public double MinVesselGeoLocationRisk { get; set; }

        /// <summary> Brush Size (normal) for the Risk </summary>
        [Browsable(false)]
        public float BrushSizeNormal { get; set; }

        /// <summary> Brush Size (highlighted) for the Risk </summary>
        [Browsable(false)]
        public float BrushSizeHighlighted { get; set; }

        /// <summary> Relationship Table for the Risk Spill Accidents -> Key:Value. Key = maximum_value </summary>
        [Browsable(false)]
        public List<RelationKeyFromTo> RiskSpillAccidentsShipRepresentationScaleTableRelation { get; set; }

        /// <summary> Dynamic Style minimum value for the non-modelled Risk gradient </summary>
        [Browsable(false)]
        public int ScaleForNonModelledRiskGradientLayerStyleMinValue { get; set; }

        /// <summary> Dynamic Style maximum value for the non-modelled Risk gradient </summary>
        [Browsable(false)]
        public int ScaleForNonModelledRiskGradientLayerStyleMaxValue { get; set; }

        /// <summary> Show all values bellow the minimum (non-modelled Risk layer) </summary>
        [Browsable(false)]
        public bool ScaleForNonModelledRiskGradientLayerStyleShowBellowMinValue { get; set; }

        /// <summary> Show all values above the maximum (non-modelled Risk layer) </summary>
        [Browsable(false)]
        public bool ScaleForNonModelledRiskGradientLayerStyleShowAboveMaxValue { get; set; }

        /// <summary> Dynamic Style minimum value for the modelled Risk gradient </summary>
        [Browsable(false)]
        public int ScaleForModelledRiskGradientLayerStyleMinValue { get; set; }

        /// <summary> Dynamic Style maximum value for the modelled Risk gradient </summary>
        [Browsable(false)]
        public int ScaleForModelledRiskGradientLayerStyleMaxValue { get; set; }

        /// <summary> Show all values bellow the minimum (modelled Risk layer) </summary>
        [Browsable(false)]
        public bool ScaleForModelledRiskGradientLayerStyleShowBellowMinValue { get; set; }

        /// <summary> Show all values above the maximum (modelled Risk layer) </summary>
        [Browsable(false)]
        public bool ScaleForModelledRiskGradientLayerStyleShowAboveMaxValue { get; set; }

        #endregion

        #region public methods

        /// <summary> Constructor </summary>
        public Configuration()
        {
            // Only Enabled is set here. All other settings stay at their type defaults until
            // ConfigurationInitialize runs or a file is deserialized.
            Enabled = false;
        }

        /// <summary> Clear and set the initial configurations. </summary>
        public void ConfigurationInitialize()
        {
            // Six fields: second 1, minute 5, every 6 hours starting at hour 0, any day of month,
            // any month, no specific day of week. It fires at 00:05:01, 06:05:01, 12:05:01 and
            // 18:05:01. The comment's 00:00 is the start of the hour stepping, not the firing
            // time.
            RiskCalculationCronExpression = "01 05 0/6 * * ?"; //Every 6 hours. Start from the day at 00:00 (ex: 00:00, 06:00, ...)
            // Vessel positions are searched from 30 minutes before the instant to 30 minutes after
            // it, so the window spans 60 minutes in total.
            VesselBackWindowMinutes = 30.0;


            // The file must exist under the application data Storage folder. Only the path string
            // is stored here; no check is made that the file is present.
            PathToShapeFileShallowWaterFile = Path.Combine(ConfigurationBase.ApplicationDataFolder, "Storage", "Portugal3MilesZone.shp");
            
            // Off: the Lagrangian run needs the MOHID Water engine, an outside program not here (no stand-in).
            DetermineRiskUsingLagrangian = false;
            ModelDomainNameForMeteorological = "MM5";
            ModelDomainNameForHydrodynamic = "MOHID";
            ModelDomainNameForWaves = "WW3";
            
            ModelRootDirectory = Path.Combine(ConfigurationBase.ApplicationDataFolder, "Storage", "Model");
            // The assignment copies the string value held now. Changing ModelRootDirectory later
            // does not update WorkingModelRootDirectory, so this line must stay after
            // ModelRootDirectory is set.
            WorkingModelRootDirectory = ModelRootDirectory;
            // These two are relative paths with backslash separators, not rooted paths like the
            // directories above.
            MohidExecutableFileName = "exe\\MOHIDWater_release_single.exe";
            ModelGridDataFileName = "GeneralData\\Batim\\Portugal_20080707Final.dat";
            
            // The three HDF5 paths start empty, so each run must fill them before a model reads
            // them.
            PathToFileMM5 = string.Empty;
            PathToFileMohid = string.Empty;
            PathToFileWW3 = string.Empty;
            // Only the path string is stored here; the KML file itself is not checked.
            PathToFileKml = Path.Combine(ConfigurationBase.ApplicationDataFolder, "Storage", "atlascosteiro.kml");
            // The Lagrangian model simulates forward in time over this many hours.
            LagrangianRunTimeInHours = 24.0; // 1 day.
            // A minimum depth of 0 m means no vessel position is excluded for being too shallow.
            MinWaterDepth = 0.000; //0 meters.
            LUnitValue = 1000; //For the Q*
            // Set to true, so CustomStorageDirectory below is the storage location used for model
            // run outputs.
            UseCustomStorageDirectory = true;
            CustomStorageDirectory = Path.Combine(ConfigurationBase.ApplicationDataFolder, "Storage", "ModelRuns");
            SaveBackupResultFiles = true;
            SaveBackupInputFiles = true;
            
            //"CorrectionFactorTableRelation" is the configuration file that holds the Margin of Error values. It is configurable.
            CorrectionFactorCurrentVelocityFactorTableRelation = new List<RelationKeyFromTo>
            {
                new RelationKeyFromTo(0.0000, 0.3601, 0.4),
                new RelationKeyFromTo(0.3601, 0.5144, 0.8),
                new RelationKeyFromTo(0.5144, 1.0289, 1.2),
                new RelationKeyFromTo(1.0289, 1.5433, 1.6),
                new RelationKeyFromTo(1.5433, 1000, 2.0)
            };

            //"CorrectionFactorWindVelocityTableRelation" is the configuration file that holds the correction factor according wind velocity. It is configurable.
            CorrectionFactorWindVelocityTableRelation = new List<RelationKeyFromTo>
            {
                new RelationKeyFromTo(0, 8.3333, 0.8),
                new RelationKeyFromTo(8.3333, 13.8889, 1.2),
                new RelationKeyFromTo(13.8889, 25.0, 1.6),
                new RelationKeyFromTo(25.0, 1000, 2.0)
            };

            // Band edges are in meters. Each From equals the previous To, so the ranges touch with
            // no gap, and 1852 m (1 nm) is the shared edge.
            CorrectionFactorVisibilityForCollisionShipToShipTableRelation = new List<RelationKeyFromTo>
            {
                new RelationKeyFromTo(0, 1852, 1.76), //Less than 1 nm
                new RelationKeyFromTo(1852, 1000000, 0.24) //More than 1 nm
            };

            // The same 1852 m edge as the collision table, with factors 1.4 and 0.6.
            CorrectionFactorVisibilityForFounderingTableRelation = new List<RelationKeyFromTo>
            {
                new RelationKeyFromTo(0, 1852, 1.4), //Less than 1 nm
                new RelationKeyFromTo(1852, 1000000, 0.6) //More than 1 nm
            };

            // The three wave tables share the 2.5 m edge. Their factors differ per accident type:
            // 0.1/1, 0.6/1.4 and 0.22/1.78.
            CorrectionFactorWavesHeightForFounderingTableRelation = new List<RelationKeyFromTo>
            {
                new RelationKeyFromTo(0, 2.5, 0.1), //Wave vales are in meters.
                new RelationKeyFromTo(2.5, 1000, 1)             
            };

            // Wave height bands in meters with the same 2.5 m edge as the other wave tables.
            CorrectionFactorWavesHeightForGroundingDuringNavigationTableRelation = new List<RelationKeyFromTo>
            {
                new RelationKeyFromTo(0, 2.5, 0.6), //Wave vales are in meters.
                new RelationKeyFromTo(2.5, 1000, 1.4)             
            };

            // Wave height bands in meters with the same 2.5 m edge as the other wave tables.
            CorrectionFactorWavesHeightForDriftGroundingTableRelation = new List<RelationKeyFromTo>
            {
                new RelationKeyFromTo(0, 2.5, 0.22), //Wave vales are in meters.
                new RelationKeyFromTo(2.5, 1000, 1.78)             
            };

            // Bounds are in meters, with 1852 m per nautical mile. 11112 = 6 × 1852 and 14816 = 8
            // × 1852, so the bands are under 6 nm (factor 2.0), 6 to 8 nm (1.0) and over 8 nm
            // (0.8). The last upper bound is 1000 × 1852.
            CorrectionFactorCoastProximityTableRelation = new List<RelationKeyFromTo>
            {
                new RelationKeyFromTo(0, 11112, 2.0), //Want to avoid 11112  6 miles.
                new RelationKeyFromTo(11112, 14816, 1.00), //Compromise section
                new RelationKeyFromTo(14816, 1852000, 0.8) //Want 8 miles.
            };

            //Deep Water
            DeepWaterAccidentFrequencyConstantFactorForCollisionShipToShip = 6.8e-9;
            // Frequency constants are per nautical mile, in the same units as the collision
            // constant above.
            DeepWaterAccidentFrequencyConstantFactorForFoundering = 4.95e-8;
            DeepWaterAccidentFrequencyConstantFactorForGroundingDuringNavigation = 6.65e-8;
            DeepWaterAccidentFrequencyConstantFactorForDriftGrounding = 1.02e-8;
            
            //Shallow Water
            ShallowWaterAccidentFrequencyConstantFactorForCollisionShipToShip = 1.9e-7;
            // Frequency constants are per nautical mile for the shallow water section.
            ShallowWaterAccidentFrequencyConstantFactorForPortCollision = 2.28e-7;
            ShallowWaterAccidentFrequencyConstantFactorForGrounding = 1.53e-7;

            //Correction factor Tanker
            ShallowWaterCorrectionFactorForTankerCollisionShipToShip = 1.7;
            // Shallow water factors per vessel type. Port collision is 1.0 for tanker and cargo,
            // which leaves the constant unchanged.
            ShallowWaterCorrectionFactorForTankerGrounding = 1.6;
            ShallowWaterCorrectionFactorForTankerPortCollision = 1.0;
           
            //Correction factor Cargo
            ShallowWaterCorrectionFactorForCargoCollisionShipToShip = 2.0;
            // Cargo factors for shallow water, set in the same pattern as the tanker ones.
            ShallowWaterCorrectionFactorForCargoGrounding = 1.6;
            ShallowWaterCorrectionFactorForCargoPortCollision = 1.0;
            
            //Correction factor Fishing
            ShallowWaterCorrectionFactorForFishingCollisionShipToShip = 0.3;
            // This property name lacks "Correction", unlike its siblings, and the XML element uses
            // the name as written.
            ShallowWaterFactorForFishingGrounding = 0.2;
            ShallowWaterCorrectionFactorForFishingPortCollision = 0.7;

            //Correction factor for Tanker
            DeepWaterCorrectionFactorForTankerCollisionShipToShip = 1.629;
            // Deep water factors for tanker, one per deep water accident type.
            DeepWaterCorrectionFactorForTankerFoundering = 0.113;
            DeepWaterCorrectionFactorForTankerGroundingDuringNavigation = 0.612;
            DeepWaterCorrectionFactorForTankerDriftGrounding = 1.6;

            //Correction factor for Cargo
            DeepWaterCorrectionFactorForCargoCollisionShipToShip = 3.343;
            // Deep water factors for cargo, one per deep water accident type.
            DeepWaterCorrectionFactorForCargoFoundering = 3.606;
            DeepWaterCorrectionFactorForCargoGroundingDuringNavigation = 4.286;
            DeepWaterCorrectionFactorForCargoDriftGrounding = 2.133;

            //Percentile 98%
            Percentile = 98.0;

            //Correction factor for spill calculation
            CorrectionFactorSpillSiteForFishing = 0.300;
            // Spill site factors per vessel type.
            CorrectionFactorSpillSiteForTanker = 0.200;
            CorrectionFactorSpillSiteForCargo = 0.100;

            // This value also seeds both map gradient minimums below, so it must be set before
            // them.
            MinVesselGeoLocationRisk = 6.0;

            //Vessel Representation - Symbol
            RiskSpillAccidentsShipRepresentationScaleTableRelation = new List<RelationKeyFromTo>
            {
                new RelationKeyFromTo(0.0,6,1), //Less than 6,0           
                new RelationKeyFromTo(6.0,7.5,2), // >= to 6.0 and < 7.5           
                new RelationKeyFromTo(7.5,9.0,3), // >= to 7.5 and < 9.0
                new RelationKeyFromTo(9.0,10.5,4), // >= to 9.0 and < 10.5
                new RelationKeyFromTo(10.5,50,5) // >= to 10.5
            };

            // This must come after MinVesselGeoLocationRisk is set. Convert.ToInt32 rounds to the
            // nearest integer, with halves going to the even neighbour: 6.0 gives 6, 6.5 gives 6,
            // and 7.5 gives 8. The layer minimum can therefore differ from a fractional risk
            // minimum.
            ScaleForNonModelledRiskGradientLayerStyleMinValue = Convert.ToInt32(MinVesselGeoLocationRisk);
            // The non-modelled layer gradient spans 6 to 12 by default, and values outside that
            // range are still shown.
            ScaleForNonModelledRiskGradientLayerStyleMaxValue = 12;
            ScaleForNonModelledRiskGradientLayerStyleShowBellowMinValue = true;
            ScaleForNonModelledRiskGradientLayerStyleShowAboveMaxValue = true;

            // Same rule as the non-modelled layer: the minimum follows MinVesselGeoLocationRisk as
            // rounded by Convert.ToInt32, so the default gives 6 to 12.
            ScaleForModelledRiskGradientLayerStyleMinValue = Convert.ToInt32(MinVesselGeoLocationRisk);
            // The modelled layer uses the same 6 to 12 span as the non-modelled layer.
            ScaleForModelledRiskGradientLayerStyleMaxValue = 12;
            ScaleForModelledRiskGradientLayerStyleShowBellowMinValue = true;
            ScaleForModelledRiskGradientLayerStyleShowAboveMaxValue = true;
        }

        /// <summary>
        /// Writes the given configuration to the given path, replacing any existing file.
        /// </summary>
        public static void Serialize(string file, Configuration configuration)
        {
            // The serializer is built from the runtime type, so a derived instance writes its
            // extra properties too. Deserialize always reads as Configuration, so those extra
            // values are not read back by it.
            var xmlSerializer = new XmlSerializer(configuration.GetType());
            // CreateText creates the file or truncates an existing one before anything is written.
            // If serialization throws after this point, the file is left empty or partly written.
            var streamWriter = File.CreateText(file);
            xmlSerializer.Serialize(streamWriter, configuration);
            streamWriter.Flush();
            streamWriter.Close();
        }

        /// <summary>
        /// Reads a configuration from the given path. A missing or malformed file throws to the
        /// caller.
        /// </summary>
        public static Configuration Deserialize(string file)
        {
            var xmlSerializer = new XmlSerializer(typeof(Configuration));
            var streamReader = File.OpenText(file);
            Configuration temp;
            try
            {
                // DTDs are ignored and no XmlResolver is set, so a document type declaration or
                // external entity in the file is not fetched or expanded while reading.
                var xmlReader = XmlReader.Create(streamReader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null });
                // XmlSerializer builds the object through the parameterless constructor and then sets
                // only the elements present in the file. Enabled is therefore false unless the file
                // says otherwise.
                temp = (Configuration)xmlSerializer.Deserialize(xmlReader);
            }
            finally
            {
                streamReader.Close();
            }
            return temp;  
        }

        public void Save()
        {
            // Always writes to DefaultConfigFile, which is the same file that CurrentConfiguration
            // reads.
            Serialize(DefaultConfigFile, this);
        }

        public void SaveAs(string fileName)
        {
            // Writes to the given path only. The file CurrentConfiguration reads is left
            // untouched.
            Serialize(fileName, this);
        }

        #endregion

        #region public static properties

        /// <summary> Current Configuration </summary>
        public static Configuration CurrentConfiguration
        {
            // The first successful read is cached in _config and returned on every later call, so
            // edits to the file on disk are not seen until the process restarts. Changes made to
            // the returned object are shared by every caller.
            get
            {
                try
                {
                    // A missing file, an unreadable file and malformed XML all throw here and land
                    // in the catch below. A file that parses but lacks some elements does not
                    // throw: those properties keep the constructor defaults (null lists, zeros),
                    // not the values from ConfigurationInitialize.
                    if (_config == null) _config = Deserialize(Configuration.DefaultConfigFile);
                    return _config;
                }
                catch (Exception)
                {
                    // Any failure to read gives a full set of defaults. They are written only when
                    // no file exists, so a file that cannot be read is left as it is.
                    _config = new Configuration();

                    // This must run before Save, or the written file would hold null lists and
                    // zero factors, and that would be read back on the next start.
                    _config.ConfigurationInitialize();

                    // If saving also fails, for example because the folder cannot be written, that
                    // exception escapes the property getter. Nothing is cached in that case,
                    // because _config is assigned before Save but the exception leaves the getter.
                    // The next call therefore tries the read again.
                    if (!File.Exists(DefaultConfigFile)) _config.Save();

                    return _config;
                }
            }
        }
        #endregion

        //Enabled (not been used)
        public bool Enabled { get; set; }

        #region public: Clone()

        /// <summary> Method for cloning </summary>
        public object Clone()
        {
            // An XML round trip of the runtime type copies every value Serialize writes, the tables
            // included, so a derived configuration type clones as that derived type and editing the
            // clone leaves this instance as it is.
            var xmlSerializer = new XmlSerializer(GetType());
            var writer = new StringWriter();
            xmlSerializer.Serialize(writer, this);
            return xmlSerializer.Deserialize(new StringReader(writer.ToString()));
        }
        #endregion

        #region privatevariables

        /// <summary>
        /// The backing field for CurrentConfiguration. It is set once per process, either from the
        /// file or from defaults.
        /// </summary>
        private static Configuration _config;

        #endregion
    }
}
