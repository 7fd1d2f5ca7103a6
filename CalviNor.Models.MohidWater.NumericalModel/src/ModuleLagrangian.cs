/*
 * Holds the settings of a Lagrangian module and moves them to and from a keyword file through
 * EnterData. The constructor gives every scalar a default and every list an empty instance.
 * ReadFromFile then overwrites only the settings whose keywords it finds. WriteToFile emits the
 * scalars first, then blocks for model priority, meteo-ocean properties, each origin with its
 * nested properties and optional oil or HNS sections, and finally booms. AddNewMeteoOceanProperty
 * and AddNewBoom build entries in memory for a later write, and both file methods return an empty
 * string on success or an exception message on failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using CalviNor.Utils;

namespace CalviNor.Models.MohidWater.NumericalModel.Modules
{
  public class ModuleLagrangian
  {
    /// <summary>
    /// Emission origins, rebuilt from each &lt;BeginOrigin&gt; block by ReadFromFile and written as
    /// one block per entry; each one needs a position in coordinates or cells, or the write throws.
    /// </summary>
    public IList<LagrangianOrigin> Origins { get; set; }
    /// <summary>
    /// Meteo-ocean forcing properties; all of them are written inside a single
    /// &lt;BeginMeteoOcean&gt; block, which is left out when the list is empty.
    /// </summary>
    public IList<LagrangianMeteoOceanProperty> MeteoOceanProperties { get; set; }
    /// <summary>
    /// Filled by AddNewBoom or ReadFromFile, and written inside &lt;BeginBooms&gt; only when at
    /// least one boom exists.
    /// </summary>
    public IList<LagrangianBoom> Booms { get; set; }
    /// <summary>
    /// Lines copied verbatim between &lt;BeginModelPriority&gt; and &lt;EndModelPriority&gt;; an
    /// empty list writes no block.
    /// </summary>
    public IList<string> ModelPriorityList { get; set; }
    /// <summary>
    /// Stored in the file under the DT_PARTIC keyword, not under a keyword matching the property
    /// name.
    /// </summary>
    public double DtParticle { get; set; }    
    public bool TimeSerie { get; set; }    
    /// <summary>
    /// Written only when non-empty, so the empty default keeps TIME_SERIE_LOCATION out of the file.
    /// </summary>
    public string TimeSeriesLocation { get; set; }    
    public IList<double> OutputTime { get; set; }    
    public bool AssociateBeachProb { get; set; }    
    public double DefaultBeachingProb { get; set; }    
    public double BeachingLimit { get; set; }   
    public bool OutputTracerInfo { get; set; }   
    /// <summary>
    /// Written as PARTIC_BOX only when non-empty.
    /// </summary>
    public string ParticBox { get; set; }   
    public bool OutputOriginEnvelope { get; set; }
    public bool ComputeAveragePosition { get; set; }
    public bool OutputConc { get; set; }
    public bool OutputMaxTracer { get; set; }
    public bool OutputMassTracer { get; set; }
    /// <summary>
    /// Written as COASTLINE_FILE only when non-empty.
    /// </summary>
    public string CoastlineFile { get; set; }

    /// <summary>
    /// These defaults are what ReadFromFile keeps for any keyword missing from the file. The empty
    /// lists let the write side test Count without null checks.
    /// </summary>
    public ModuleLagrangian()
    {
      this.TimeSerie = false;
      this.TimeSeriesLocation = "";
      this.OutputTime = new List<double>() { 0, 3600 };
      this.AssociateBeachProb = false;
      this.DefaultBeachingProb = 0.7;
      this.BeachingLimit = 5.0;
      this.DtParticle = 120;
      this.OutputTracerInfo = false;
      this.ParticBox = "";
      this.OutputOriginEnvelope = true;
      this.ComputeAveragePosition = true;
      this.OutputConc = false;
      this.OutputMaxTracer = false;
      this.OutputMassTracer = false;
      this.CoastlineFile = "";

      // With these lists empty, WriteToFile emits no model priority, meteo-ocean or boom block and
      // no origins.
      this.Origins = new List<LagrangianOrigin>();
      this.MeteoOceanProperties = new List<LagrangianMeteoOceanProperty>();
      this.ModelPriorityList = new List<string>();
      this.Booms = new List<LagrangianBoom>();
    }
    /// <summary>
    /// Builds one meteo-ocean property from the arguments and appends it, using the property name
    /// as its description too. When meteoOceanFiles is empty nothing is added, so a property
    /// without files can't be created this way.
    /// </summary>
    public void AddNewMeteoOceanProperty(string propertyName, string propertyUnits, int maskDim, IList<string> meteoOceanFiles, string fieldName = "")
    {
      // Count() is the LINQ extension, so a null list throws ArgumentNullException rather than
      // being skipped.
      if (meteoOceanFiles.Count() > 0)
      {
        LagrangianMeteoOceanProperty newObj = new LagrangianMeteoOceanProperty();
        newObj.Name = propertyName;
        newObj.Description = propertyName;
        newObj.Units = propertyUnits;
        newObj.MaskDim = maskDim;
        // An empty fieldName leaves FieldName as the new object sets it; WriteToFile emits
        // FIELD_NAME only when that value is not the empty string.
        if (fieldName != "")
        {
          newObj.FieldName = fieldName;
        }
        // Files are appended one by one to the new object's own list rather than sharing the
        // caller's list, so later changes to meteoOceanFiles don't reach the stored property.
        foreach (string item in meteoOceanFiles)
        {
          newObj.MeteoOceanFiles.Add(item);
        }
        this.MeteoOceanProperties.Add(newObj);
      }
    }

    /// <summary>
    /// Appends a boom built from the arguments without setting Description; bufferDistance reaches
    /// the file only when hasBuffer is true.
    /// </summary>
    public void AddNewBoom(string name, string Filename, double velTreshold, double waveTreshold, bool hasBuffer = false, double bufferDistance = 0)
    {
      LagrangianBoom newObj = new LagrangianBoom();
      newObj.Name = name;
      newObj.Filename = Filename;
      newObj.VelTreshold = velTreshold;
      newObj.WaveTreshold = waveTreshold;
      newObj.BoomHasBuffer = hasBuffer;
      newObj.BoomBufferDistance = bufferDistance;
      this.Booms.Add(newObj);
    }
    /// <summary>
    /// Loads the module from a keyword file and returns an empty string on success or the exception
    /// message on failure. Origins, meteo-ocean properties and model priority are cleared first.
    /// Each scalar is overwritten only when its keyword is found, so absent keywords keep their
    /// current values. If an exception occurs, entries parsed before it stay in the lists.
    /// </summary>
    public string ReadFromFile(string fileName)
    {
      string errorMessage = "";
      this.Origins = new List<LagrangianOrigin>();
      this.MeteoOceanProperties = new List<LagrangianMeteoOceanProperty>();
      this.ModelPriorityList = new List<string>();
      try
      {
        using (EnterData data = new EnterData(fileName, FileAccess.Read, true))
        {
          // Scratch variables shared by every GetData call. A value reaches a property only when
          // that call reports success, so a leftover from an earlier keyword is never assigned on
          // a miss.
          bool b = false;
          string str = "";
          int i = 0;
          double d = 0.0;
          // new DateTime() is DateTime.MinValue, the same value WriteToFile treats as an unset
          // start time.
          DateTime date = new DateTime();
          IList<double> doubleIList = new List<double>();
          IList<int> intIList = new List<int>();


          if (data.GetData("TIME_SERIE", ref b))
          {
            this.TimeSerie = b;
          }
          if (data.GetData("TIME_SERIE_LOCATION", ref str))
          {
            this.TimeSeriesLocation = str;
          }
          // The parsed list replaces the default list that holds 0 and 3600; it is not merged with
          // it.
          if (data.GetData("OUTPUT_TIME", ref doubleIList))
          {
            this.OutputTime = doubleIList;
          }
          if (data.GetData("ASSOCIATE_BEACH_PROB", ref b))
          {
            this.AssociateBeachProb = b;
          }
          if (data.GetData("DEFAULT_BEACHING_PROB", ref d))
          {
            this.DefaultBeachingProb = d;
          }
          if (data.GetData("BEACHING_LIMIT", ref d))
          {
            this.BeachingLimit = d;
          }
          if (data.GetData("DT_PARTIC", ref d))
          {
            this.DtParticle = d;
          }
          if (data.GetData("OUTPUT_TRACER_INFO", ref b))
          {
            this.OutputTracerInfo = b;
          }
          if (data.GetData("COMPUTE_AVERAGE_POSITION", ref b))
          {
            this.ComputeAveragePosition = b;
          }
          if (data.GetData("OUTPUT_CONC", ref b))
          {
            this.OutputConc = b;
          }
          if (data.GetData("OUTPUT_MAX_TRACER", ref b))
          {
            this.OutputMaxTracer = b;
          }
          if (data.GetData("OUTPUT_MASS_TRACER", ref b))
          {
            this.OutputMassTracer = b;
          }
          if (data.GetData("COASTLINE_FILE", ref str))
          {
            this.CoastlineFile = str;
          }
          // The priority block is read at most once, and each line inside the reading limits is
          // taken whole, with no keyword parsing.
          if (data.ExtractBlock("<BeginModelPriority>", "<EndModelPriority>"))
          {
            EnterDataBlock readingLimits = data.GetReadingLimits();
            for (int k = readingLimits.StartLine; k <= readingLimits.EndLine; k++)
              this.ModelPriorityList.Add(data.GetFullLine(k));
          }
          // The outer loop visits every <BeginMeteoOcean> block and the inner loop every property
          // block inside it. Several properties, or several wrapper blocks, all end up in one flat
          // list.
          while (data.ExtractBlock("<BeginMeteoOcean>", "<EndMeteoOcean>"))
          {
            while (data.ExtractBlock("<<BeginProperty>>", "<<EndProperty>>"))
            {
              LagrangianMeteoOceanProperty obj = new LagrangianMeteoOceanProperty();
              if (data.GetData("NAME", ref str))
              {
                obj.Name = str;
              }
              if (data.GetData("FIELD_NAME", ref str))
              {
                obj.FieldName = str;
              }
              if (data.GetData("DESCRIPTION", ref str))
              {
                obj.Description = str;
              }
              if (data.GetData("UNITS", ref str))
              {
                obj.Units = str;
              }
              if (data.GetData("MASK_DIM", ref i))
              {
                obj.MaskDim = i;
              }
              // Several file-list blocks in one property are concatenated into the same
              // MeteoOceanFiles list.
              while (data.ExtractBlock("<<<BeginMeteoOceanFiles>>>", "<<<EndMeteoOceanFiles>>>"))
              {
                EnterDataBlock readingLimits = data.GetReadingLimits();
                for (int k = readingLimits.StartLine; k <= readingLimits.EndLine; k++)
                  obj.MeteoOceanFiles.Add(data.GetFullLine(k));
              }
              this.MeteoOceanProperties.Add(obj);
            }
          }
          // One LagrangianOrigin per <BeginOrigin> block; its keys are looked up after
          // ExtractBlock has selected the block.
          while (data.ExtractBlock("<BeginOrigin>", "<EndOrigin>"))
          {
            LagrangianOrigin origin = new LagrangianOrigin();
            if (data.GetData("ORIGIN_NAME", ref str))
            {
              origin.OriginName = str;
            }
            if (data.GetData("OLD", ref b))
            {
              origin.Old = b;
            }
            if (data.GetData("EMISSION_SPATIAL", ref str))
            {
              origin.EmissionSpatial = str;
            }
            if (data.GetData("EMISSION_TEMPORAL", ref str))
            {
              origin.EmissionTemporal = str;
            }
            if (data.GetData("START_PARTIC_EMIT", ref date))
            {
              origin.StartParticEmit = date;
            }
            if (data.GetData("STOP_PARTIC_EMIT", ref date))
            {
              origin.StopParticEmit = date;
            }
            if (data.GetData("POINT_VOLUME", ref d))
            {
              origin.PointVolume = d;
            }
            // EMISSION_TEMPORAL must be read before NBR_PARTIC. The count goes to NumberParticles
            // only when the mode is exactly "Instantaneous", compared case-sensitively; otherwise
            // it goes to NumberParticlesPerTimeStep. For example, "Continuous" with NBR_PARTIC 10
            // sets NumberParticlesPerTimeStep to 10.
            if (data.GetData("NBR_PARTIC", ref i))
            {
              if (origin.EmissionTemporal == "Instantaneous")
              {
                origin.NumberParticles = i;
              }
              else
              {
                origin.NumberParticlesPerTimeStep = i;
              }
            }
            if (data.GetData("DT_EMIT", ref d))
            {
              origin.DtEmit = d;
            }
            if (data.GetData("FLOW", ref d))
            {
              origin.Flow = d;
            }
            if (data.GetData("FLOAT", ref b))
            {
              origin.Float = b;
            }
            if (data.GetData("MOVEMENT", ref str))
            {
              origin.Movement = str;
            }
            if (data.GetData("VARVELHX", ref d))
            {
              origin.VarVelHX = d;
            }
            if (data.GetData("VARVELH", ref d))
            {
              origin.VarVelH = d;
            }
            // Two spellings are accepted; || short-circuits, so TURBV is looked up only when
            // TURB_V is missing.
            if (data.GetData("TURB_V", ref str) || data.GetData("TURBV", ref str))
            {
              origin.TurbV = str;
            }
            // Coordinates take precedence over cells. An origin with neither throws, and the outer
            // catch turns that into the returned message, which ends the whole read with the
            // earlier origins kept.
            if (data.GetData("POSITION_COORDINATES", ref doubleIList))
            {
              origin.PositionCoordinates = doubleIList;
            }
            else if (data.GetData("POSITION_CELLS", ref intIList))
            {
              origin.PositionCells = intIList;
            }
            else
            {
              throw new InvalidDataException("The lagrangian origin location was not defined in input file.");
            }
            if (data.GetData("DEPTH_CELLS", ref d))
            {
              origin.DepthCells = d;
            }
            if (data.GetData("ACCIDENT_METHOD", ref i))
            {
              origin.AccidentMethod = i;
            }
            if (data.GetData("SURFACE_EMISSION", ref b))
            {
              origin.SurfaceEmission = b;
            }
            if (data.GetData("DEPTH_FROM_FREE_SURFACE", ref d))
            {
              origin.DepthFromFreeSurface = d;
            }
            if (data.GetData("MAINTAIN_DEPTH", ref b))
            {
              origin.MantainDepth = b;
            }
            if (data.GetData("ADVECTION", ref b))
            {
              origin.Advection = b;
            }
            if (data.GetData("WINDCOEF", ref d))
            {
              origin.WindCoef = d;
            }
            if (data.GetData("WINDDRIFTCORRECTION", ref i))
            {
              origin.WindDriftCorrection = i;
            }
            if (data.GetData("WINDDRIFTANGLE", ref d))
            {
              origin.WindDriftAngle = d;
            }
            if (data.GetData("STOKES_DRIFT", ref b))
            {
              origin.StokesDrift = b;
            }
            if (data.GetData("STOKES_DRIFT_METHOD", ref str))
            {
              origin.StokesDriftMethod = str;
            }
            if (data.GetData("BEACHING", ref b))
            {
              origin.Beaching = b;
            }
            if (data.GetData("AREA_METHOD", ref i))
            {
              origin.AreaMethod = i;
            }
            if (data.GetData("BOX_NUMBER", ref i))
            {
              origin.BoxNumber = i;
            }
            if (data.GetData("METHOD_BW_DROPLETS_DIAMETER", ref i))
            {
              origin.MethodBwDropletsDiameter = i;
            }
            if (data.GetData("IMMERSION_RATIO", ref d))
            {
              origin.ImmersionRatio = d;
            }
            if (data.GetData("DROWNED", ref b))
            {
              origin.Drowned = b;
            }
            // Properties are read before the oil and HNS keywords because those sections are
            // parsed only when a property named exactly "oil" or "hns" exists.
            while (data.ExtractBlock("<<BeginProperty>>", "<<EndProperty>>"))
            {
              LagrangianProperty property = new LagrangianProperty();
              if (data.GetData("NAME", ref str))
              {
                property.Name = str;
              }
              if (data.GetData("UNITS", ref str))
              {
                property.Units = str;
              }
              if (data.GetData("CONC_VARIABLE", ref b))
              {
                property.ConcVariable = b;
              }
              if (data.GetData("CONCENTRATION", ref d))
              {
                property.Concentration = d;
              }
              if (data.GetData("AMBIENT_CONC", ref d))
              {
                property.AmbientConc = d;
              }
              if (data.GetData("DISCHARGE_FILE", ref str))
              {
                property.DischargeFile = str;
              }
              if (data.GetData("CONC_COLUMN", ref i))
              {
                property.ConcColumn = i;
              }
              if (data.GetData("EQUAL_TO_AMBIENT", ref b))
              {
                property.EqualToAmbient = b;
              }
              if (data.GetData("T90", ref b))
              {
                property.T90 = b;
              }
              if (data.GetData("T90_VARIABLE", ref b))
              {
                property.T90Variable = b;
              }
              if (data.GetData("T90_VAR_METHOD", ref i))
              {
                property.T90VariableMethod = i;
              }
              origin.LagrangianProperties.Add(property);
            }
            // The name comparison is exact and case-sensitive. Without a property named "oil",
            // LagrangianOil stays as the new origin sets it and none of these keywords are read.
            if (origin.LagrangianProperties.Any(x => x.Name == "oil"))
            {
              origin.LagrangianOil = new LagrangianOil();
              if (data.GetData("DT_OIL_INTPROCESSES", ref d))
              {
                origin.LagrangianOil.DtOilIntProcesses = d;
              }
              if (data.GetData("DT_OUTPUT_TIME", ref d))
              {
                origin.LagrangianOil.DtOutputTime = d;
              }
              if (data.GetData("OIL_SPREADING", ref b))
              {
                origin.LagrangianOil.OilSpreading = b;
              }
              if (data.GetData("SPREADINGMETHOD", ref str))
              {
                origin.LagrangianOil.SpreadingMethod = str;
              }
              if (data.GetData("OIL_EVAPORATION", ref b))
              {
                origin.LagrangianOil.OilEvaporation = b;
              }
              if (data.GetData("EVAPORATIONMETHOD", ref str))
              {
                origin.LagrangianOil.EvaporationMethod = str;
              }
              if (data.GetData("OIL_DISPERSION", ref b))
              {
                origin.LagrangianOil.OilDispersion = b;
              }
              if (data.GetData("DISPERSIONMETHOD", ref str))
              {
                origin.LagrangianOil.DispersionMethod = str;
              }
              if (data.GetData("DROPLETS_D50", ref d))
              {
                origin.LagrangianOil.DropletsD50 = d;
              }
              // METHOD_BW_DROPLETS_DIAMETER was already read for the origin itself, so a found
              // value is stored in both places.
              if (data.GetData("METHOD_BW_DROPLETS_DIAMETER", ref i))
              {
                origin.LagrangianOil.MethodBwDropletsDiameter = i;
              }
              if (data.GetData("METHOD_FLOAT_VEL", ref i))
              {
                origin.LagrangianOil.MethodFloatVel = i;
              }
              if (data.GetData("EMULSIFICATIONMETHOD", ref str))
              {
                origin.LagrangianOil.EmulsificationMethod = str;
              }
              if (data.GetData("OIL_DISSOLUTION", ref b))
              {
                origin.LagrangianOil.OilDissolution = b;
              }
              if (data.GetData("OIL_SEDIMENTATION", ref b))
              {
                origin.LagrangianOil.OilSedimentation = b;
              }
              if (data.GetData("OILTYPE", ref str))
              {
                origin.LagrangianOil.OilType = str;
              }
              if (data.GetData("API", ref d))
              {
                origin.LagrangianOil.API = d;
              }
              if (data.GetData("POURPOINT", ref d))
              {
                origin.LagrangianOil.PourPoint = d;
              }
              if (data.GetData("MAXVWATERCONTENT", ref d))
              {
                origin.LagrangianOil.MaxWaterContent = d;
              }
              if (data.GetData("WAXCONTENT", ref d))
              {
                origin.LagrangianOil.WaxContent = d;
              }
              if (data.GetData("RESINCONTENT", ref d))
              {
                origin.LagrangianOil.ResinContent = d;
              }
              if (data.GetData("SATURATECONTENT", ref d))
              {
                origin.LagrangianOil.SaturateContent = d;
              }
              if (data.GetData("ASPHALTENECONTENT", ref d))
              {
                origin.LagrangianOil.AsphalteneContent = d;
              }
              if (data.GetData("EMULSPARAMETER", ref d))
              {
                origin.LagrangianOil.EmulsParameter = d;
              }
              if (data.GetData("VISCREF", ref d))
              {
                origin.LagrangianOil.ViscRef = d;
              }
              if (data.GetData("VISCCINREF", ref d))
              {
                origin.LagrangianOil.ViscCinRef = d;
              }
              if (data.GetData("TEMPVISCREF", ref d))
              {
                origin.LagrangianOil.TempViscRef = d;
              }
              if (data.GetData("OWINTERFACIALTENSION", ref d))
              {
                origin.LagrangianOil.OWInterfacialTension = d;
              }
              if (data.GetData("OIL_TIMESERIE", ref str))
              {
                origin.LagrangianOil.OilTimeSerie = str;
              }
              
            }
            // An origin can carry both oil and HNS settings if it has properties with both names.
            if (origin.LagrangianProperties.Any(x => x.Name == "hns"))
            {
              origin.LagrangianHNS = new LagrangianHNS();
              if (data.GetData("DT_HNS_INTPROCESSES", ref d))
              {
                origin.LagrangianHNS.DtHNSIntProcesses = d;
              }
              if (data.GetData("HNS_SPREADING", ref b))
              {
                origin.LagrangianHNS.HNSSpreading = b;
              }
              if (data.GetData("HNS_EVAPORATION", ref b))
              {
                origin.LagrangianHNS.HNSEvaporation = b;
              }
              if (data.GetData("HNS_ENTRAINMENT", ref b))
              {
                origin.LagrangianHNS.HNSEntrainment = b;
              }
              if (data.GetData("HNS_DISSOLUTION", ref b))
              {
                origin.LagrangianHNS.HNSDissolution = b;
              }
              if (data.GetData("HNS_SEDIMENTATION", ref b))
              {
                origin.LagrangianHNS.HNSSedimentation = b;
              }
              if (data.GetData("HNS_DEGRADATION", ref b))
              {
                origin.LagrangianHNS.HNSDegradation = b;
              }
              if (data.GetData("ORGANIC_COMPOUND", ref b))
              {
                origin.LagrangianHNS.OrganicCompound = b;
              }
              if (data.GetData("DENSITY", ref d))
              {
                origin.LagrangianHNS.Density = d;
              }
              if (data.GetData("VISCOSITY", ref d))
              {
                origin.LagrangianHNS.Viscosity = d;
              }
              if (data.GetData("MOLECULARWEIGHT", ref d))
              {
                origin.LagrangianHNS.MolecularWeight = d;
              }
              if (data.GetData("VAPORPRESSURE", ref d))
              {
                origin.LagrangianHNS.VaporPressure = d;
              }
              if (data.GetData("HNSWINTERFACIALTENSION", ref d))
              {
                origin.LagrangianHNS.InterfacialTension = d;
              }
              if (data.GetData("WATERSOLUBILITY", ref d))
              {
                origin.LagrangianHNS.WaterSolubility = d;
              }
              if (data.GetData("OWPARTITIONCOEF", ref d))
              {
                origin.LagrangianHNS.OWPartitionCoef = d;
              }
              if (data.GetData("AIR_DEGRADATIONRATE", ref d))
              {
                origin.LagrangianHNS.AirDegradationRate = d;
              }
              if (data.GetData("WATER_DEGRADATIONRATE", ref d))
              {
                origin.LagrangianHNS.WaterDegradationRate = d;
              }
              if (data.GetData("SEDIMENT_DEGRADATIONRATE", ref d))
              {
                origin.LagrangianHNS.SedimentDegradationRate = d;
              }
            }
            
            this.Origins.Add(origin);
          }
          // Unlike the three lists cleared above, Booms is appended to here, so booms from an
          // earlier call or from AddNewBoom remain.
          while (data.ExtractBlock("<BeginBooms>", "<EndBooms>"))
          {
            while (data.ExtractBlock("<<BeginIndividualBoom>>", "<<EndIndividualBoom>>"))
            {
              LagrangianBoom obj = new LagrangianBoom();
              if (data.GetData("NAME", ref str))
              {
                obj.Name = str;
              }
              if (data.GetData("DESCRIPTION", ref str))
              {
                obj.Description = str;
              }
              if (data.GetData("VEL_THRESHOLD", ref d))
              {
                obj.VelTreshold = d;
              }
              if (data.GetData("WAVE_THRESHOLD", ref d))
              {
                obj.WaveTreshold = d;
              }
              if (data.GetData("FILENAME", ref str))
              {
                obj.Filename = str;
              }
              if (data.GetData("BOOM_HAS_BUFFER", ref b))
              {
                obj.BoomHasBuffer = b;
              }
              if (data.GetData("BOOM_BUFFER_DISTANCE", ref d))
              {
                obj.BoomBufferDistance = d;
              }
              this.Booms.Add(obj);
            }
          }
        }
      }
      catch (Exception ex)
      {
        // Any exception, including the missing-location InvalidDataException, ends the read and is
        // reported only through this message.
        errorMessage = ex.Message;
      }
      return errorMessage;
    }

    /// <summary>
    /// Writes the module in a fixed order: scalars, model priority, meteo-ocean block, one block
    /// per origin, then booms. It returns an empty string on success or the exception message on
    /// failure. Optional values are skipped when they are empty strings or hold the sentinel values
    /// checked below. Save is called after each section.
    /// </summary>
    public string WriteToFile(string fileName)
    {
      string errorMessage = "";
      try
      {
        using (EnterData data = new EnterData(fileName, FileAccess.Write, true))
        {
          data.SetData("TIME_SERIE", this.TimeSerie);
          // Null or empty optional strings are omitted rather than written as blank values.
          if (!string.IsNullOrEmpty(this.TimeSeriesLocation))
          {
            data.SetData("TIME_SERIE_LOCATION", this.TimeSeriesLocation);
          }
          data.SetData("OUTPUT_TIME", this.OutputTime);
          data.Save();
          data.SetData("ASSOCIATE_BEACH_PROB", this.AssociateBeachProb);
          data.SetData("DEFAULT_BEACHING_PROB", this.DefaultBeachingProb);
          data.SetData("BEACHING_LIMIT", this.BeachingLimit);
          data.SetData("DT_PARTIC", this.DtParticle);
          data.SetData("OUTPUT_TRACER_INFO", this.OutputTracerInfo);
          if (!string.IsNullOrEmpty(this.ParticBox))
          {
            data.SetData("PARTIC_BOX", this.ParticBox);
          }
          data.SetData("OUTPUT_ORIGIN_ENVELOPE", this.OutputOriginEnvelope);
          data.SetData("COMPUTE_AVERAGE_POSITION", this.ComputeAveragePosition);
          data.SetData("OUTPUT_CONC", this.OutputConc);
          data.SetData("OUTPUT_MAX_TRACER", this.OutputMaxTracer);
          data.SetData("OUTPUT_MASS_TRACER", this.OutputMassTracer);
          if (!string.IsNullOrEmpty(this.CoastlineFile))
          {
            data.SetData("COASTLINE_FILE", this.CoastlineFile);
          }
          // Sections with no entries are left out entirely; ReadFromFile enters a block only when
          // ExtractBlock finds it.
          if (this.ModelPriorityList.Count > 0)
          {
            data.WriteLine("");
            data.WriteLine("<BeginModelPriority>");
            foreach (string model in this.ModelPriorityList)
            {
              data.WriteLine(model);
            }
            data.WriteLine("<EndModelPriority>");
            data.Save();
          }
          // All meteo-ocean properties share one wrapper block, each with its own property and
          // file-list sub-blocks, matching the nested loops in ReadFromFile.
          if (this.MeteoOceanProperties.Count > 0)
          {
            data.WriteLine("");
            data.WriteLine("<BeginMeteoOcean>");
            foreach (LagrangianMeteoOceanProperty meteoObj in this.MeteoOceanProperties)
            {
              data.WriteLine("");
              data.WriteLine("<<BeginProperty>>");
              data.SetData("NAME", meteoObj.Name);
              if (meteoObj.FieldName != "")
              {
                data.SetData("FIELD_NAME", meteoObj.FieldName);
              }
              data.SetData("DESCRIPTION", meteoObj.Description);
              data.SetData("UNITS", meteoObj.Units);
              data.SetData("MASK_DIM", meteoObj.MaskDim);
              data.WriteLine("");
              data.WriteLine("<<<BeginMeteoOceanFiles>>>");
              foreach (string file in meteoObj.MeteoOceanFiles)
              {
                data.WriteLine(file);
              }
              data.WriteLine("<<<EndMeteoOceanFiles>>>");
              data.WriteLine("<<EndProperty>>");
            }
            data.WriteLine("<EndMeteoOcean>");
            data.Save();
          }
          // Every origin is written as its own block; the loop writes nothing when Origins is
          // empty.
          foreach (LagrangianOrigin origin in this.Origins)
          {
            data.WriteLine("");
            data.WriteLine("<BeginOrigin>");
            data.SetData("ORIGIN_NAME", origin.OriginName);
            data.SetData("OLD", origin.Old);
            data.SetData("EMISSION_SPATIAL", origin.EmissionSpatial);
            data.SetData("EMISSION_TEMPORAL", origin.EmissionTemporal);
            // DateTime.MinValue and MaxValue mean "not set". A start equal to default(DateTime) is
            // not written, and neither is a stop equal to MaxValue.
            if (origin.StartParticEmit > DateTime.MinValue)
            {
              data.SetData("START_PARTIC_EMIT", origin.StartParticEmit);
            }
            if (origin.StopParticEmit < DateTime.MaxValue)
            {
              data.SetData("STOP_PARTIC_EMIT", origin.StopParticEmit);
            }
            data.SetData("FLOAT", origin.Float);
            data.SetData("MOVEMENT", origin.Movement);
            data.SetData("VARVELHX", origin.VarVelHX);
            data.SetData("VARVELH", origin.VarVelH);
            data.SetData("TURB_V", origin.TurbV);
            // The first two entries decide the position form, so a list needs at least two
            // elements when it is checked; -999 or below marks an axis as unset. For example,
            // coordinates {-999, 41.2} fail this test and cells {12, 30} are written instead. If
            // both fail, the throw ends the write and its message is returned.
            if ((origin.PositionCoordinates[0] > -999) && (origin.PositionCoordinates[1] > -999))
            {
              data.SetData("POSITION_COORDINATES", origin.PositionCoordinates);
            }
            else if ((origin.PositionCells[0] > -999) && (origin.PositionCells[1] > -999))
            {
              data.SetData("POSITION_CELLS", origin.PositionCells);
            }
            else
            {
              throw new InvalidDataException("The lagrangian origin location was not defined.");
            }
            data.SetData("DEPTH_CELLS", origin.DepthCells);
            // The keys written depend on the emission mode. "Instantaneous" writes POINT_VOLUME
            // and a count of zero or more. "Continuous" writes DT_EMIT, FLOW and a count only
            // above zero. Any other mode string writes none of these keys.
            if (origin.EmissionTemporal == "Instantaneous")
            {
              data.SetData("POINT_VOLUME", origin.PointVolume);
              if (origin.NumberParticles >= 0)
              {
                data.SetData("NBR_PARTIC", origin.NumberParticles);
              }
            }
            if (origin.EmissionTemporal == "Continuous")
            {
              data.SetData("DT_EMIT", origin.DtEmit);
              data.SetData("FLOW", origin.Flow);
              if (origin.NumberParticlesPerTimeStep > 0)
              {
                data.SetData("NBR_PARTIC", origin.NumberParticlesPerTimeStep);
              }
            }
            // TVOL200 and VOLFAC are written only above -99, so -99 or less marks them as unset.
            if (origin.TVol200 > -99)
            {
              data.SetData("TVOL200", origin.TVol200);
            }
            if (!string.IsNullOrEmpty(origin.VolumeIncrease))
            {
              data.SetData("VOLUME_INCREASE", origin.VolumeIncrease);
            }
            if (origin.VolFac > -99)
            {
              data.SetData("VOLFAC", origin.VolFac);
            }
            data.SetData("ACCIDENT_METHOD", origin.AccidentMethod);
            data.SetData("SURFACE_EMISSION", origin.SurfaceEmission);
            data.SetData("DEPTH_FROM_FREE_SURFACE", origin.DepthFromFreeSurface);
            data.SetData("MAINTAIN_DEPTH", origin.MantainDepth);
            data.SetData("ADVECTION", origin.Advection);
            data.SetData("WINDCOEF", origin.WindCoef);
            data.SetData("WINDDRIFTCORRECTION", origin.WindDriftCorrection);
            data.SetData("WINDDRIFTANGLE", origin.WindDriftAngle);
            data.SetData("STOKES_DRIFT", origin.StokesDrift);
            data.SetData("STOKES_DRIFT_METHOD", origin.StokesDriftMethod);
            data.SetData("BEACHING", origin.Beaching);
            data.SetData("AREA_METHOD", origin.AreaMethod);
            data.SetData("BOX_NUMBER", origin.BoxNumber);
            // The origin-level METHOD_BW_DROPLETS_DIAMETER is written only for origins with HNS
            // settings; oil origins carry their own copy inside the oil block.
            if (origin.LagrangianHNS != null)
            {
              data.SetData("METHOD_BW_DROPLETS_DIAMETER", origin.MethodBwDropletsDiameter);
            }
            // These two keys are tied to property names and are omitted unless a property named
            // exactly "floating object" or "human body" exists.
            if (origin.LagrangianProperties.Any(x => x.Name == "floating object"))
            {
              data.SetData("IMMERSION_RATIO", origin.ImmersionRatio);
            }
            if (origin.LagrangianProperties.Any(x => x.Name == "human body"))
            {
              data.SetData("DROWNED", origin.Drowned);
            }
            if (origin.LagrangianProperties.Count > 0)
            {
              foreach (LagrangianProperty property in origin.LagrangianProperties)
              {
                data.WriteLine("");
                data.WriteLine("<<BeginProperty>>");
                data.SetData("NAME", property.Name);
                data.SetData("UNITS", property.Units);
                // A variable concentration is written as a discharge file and column; otherwise
                // only the constant CONCENTRATION is written, and the unused keys stay out.
                if (property.ConcVariable)
                {
                  data.SetData("DISCHARGE_FILE", property.DischargeFile);
                  data.SetData("CONC_COLUMN", property.ConcColumn);
                }
                else
                {
                  data.SetData("CONCENTRATION", property.Concentration);
                }
                data.SetData("EQUAL_TO_AMBIENT", property.EqualToAmbient);
                // A negative ambient concentration means unset and is omitted; zero is still
                // written.
                if(property.AmbientConc >=0)
                {
                  data.SetData("AMBIENT_CONC", property.AmbientConc);
                }
                // The three T90 keys appear only when T90 is true, so a false T90 writes none of
                // them.
                if (property.T90)
                {
                  data.SetData("T90", property.T90);
                  data.SetData("T90_VARIABLE", property.T90Variable);
                  data.SetData("T90_VAR_METHOD", property.T90VariableMethod);
                }
                data.WriteLine("<<EndProperty>>");
              }
            }
            // The oil and HNS sections follow the property blocks inside the origin and have their
            // own tags. Each is written only when its settings object is not null.
            if (origin.LagrangianOil != null)
            {
              data.WriteLine("");
              data.WriteLine("<<BeginOil>>");
              data.SetData("DT_OIL_INTPROCESSES", origin.LagrangianOil.DtOilIntProcesses);
              data.SetData("DT_OUTPUT_TIME", origin.LagrangianOil.DtOutputTime);
              data.SetData("OIL_SPREADING", origin.LagrangianOil.OilSpreading);
              data.SetData("SPREADINGMETHOD", origin.LagrangianOil.SpreadingMethod);
              data.SetData("OIL_EVAPORATION", origin.LagrangianOil.OilEvaporation);
              data.SetData("EVAPORATIONMETHOD", origin.LagrangianOil.EvaporationMethod);
              data.SetData("OIL_DISPERSION", origin.LagrangianOil.OilDispersion);
              data.SetData("DISPERSIONMETHOD", origin.LagrangianOil.DispersionMethod);
              data.SetData("DROPLETS_D50", origin.LagrangianOil.DropletsD50);
              data.SetData("METHOD_BW_DROPLETS_DIAMETER", origin.LagrangianOil.MethodBwDropletsDiameter);
              data.SetData("METHOD_FLOAT_VEL", origin.LagrangianOil.MethodFloatVel);
              data.SetData("OIL_EMULSIFICATION", origin.LagrangianOil.OilEmulsification);
              data.SetData("EMULSIFICATIONMETHOD", origin.LagrangianOil.EmulsificationMethod);
              data.SetData("OIL_DISSOLUTION", origin.LagrangianOil.OilDissolution);
              data.SetData("OIL_SEDIMENTATION", origin.LagrangianOil.OilSedimentation);
              data.SetData("OILTYPE", origin.LagrangianOil.OilType);
              data.SetData("API", origin.LagrangianOil.API);
              data.SetData("POURPOINT", origin.LagrangianOil.PourPoint);
              data.SetData("MAXVWATERCONTENT", origin.LagrangianOil.MaxWaterContent);
              data.SetData("WAXCONTENT", origin.LagrangianOil.WaxContent);
              data.SetData("RESINCONTENT", origin.LagrangianOil.ResinContent);
              data.SetData("SATURATECONTENT", origin.LagrangianOil.SaturateContent);
              data.SetData("ASPHALTENECONTENT", origin.LagrangianOil.AsphalteneContent);
              data.SetData("EMULSPARAMETER", origin.LagrangianOil.EmulsParameter);
              data.SetData("VISCREF", origin.LagrangianOil.ViscRef);
              data.SetData("VISCCINREF", origin.LagrangianOil.ViscCinRef);
              data.SetData("TEMPVISCREF", origin.LagrangianOil.TempViscRef);
              data.SetData("OWINTERFACIALTENSION", origin.LagrangianOil.OWInterfacialTension);
              data.SetData("OIL_TIMESERIE", origin.LagrangianOil.OilTimeSerie);
              data.WriteLine("<<EndOil>>");
              data.WriteLine("");
            }
            if (origin.LagrangianHNS != null)
            {
              data.WriteLine("");
              data.WriteLine("<<BeginHNS>>");
              data.SetData("DT_HNS_INTPROCESSES", origin.LagrangianHNS.DtHNSIntProcesses);
              data.SetData("HNS_SPREADING", origin.LagrangianHNS.HNSSpreading);
              data.SetData("HNS_EVAPORATION", origin.LagrangianHNS.HNSEvaporation);
              data.SetData("HNS_ENTRAINMENT", origin.LagrangianHNS.HNSEntrainment);
              data.SetData("HNS_DISSOLUTION", origin.LagrangianHNS.HNSDissolution);
              data.SetData("HNS_VOLATILIZATION", origin.LagrangianHNS.HNSVolatilization);
              data.SetData("HNS_SEDIMENTATION", origin.LagrangianHNS.HNSSedimentation);
              data.SetData("HNS_DEGRADATION", origin.LagrangianHNS.HNSDegradation);
              data.SetData("ORGANIC_COMPOUND", origin.LagrangianHNS.OrganicCompound);
              data.SetData("DENSITY", origin.LagrangianHNS.Density);
              data.SetData("VISCOSITY", origin.LagrangianHNS.Viscosity);
              data.SetData("MOLECULARWEIGHT", origin.LagrangianHNS.MolecularWeight);
              data.SetData("VAPORPRESSURE", origin.LagrangianHNS.VaporPressure);
              data.SetData("HNSWINTERFACIALTENSION", origin.LagrangianHNS.InterfacialTension);
              data.SetData("WATERSOLUBILITY", origin.LagrangianHNS.WaterSolubility);
              data.SetData("OWPARTITIONCOEF", origin.LagrangianHNS.OWPartitionCoef);
              data.SetData("AIR_DEGRADATIONRATE", origin.LagrangianHNS.AirDegradationRate);
              data.SetData("WATER_DEGRADATIONRATE", origin.LagrangianHNS.WaterDegradationRate);
              data.SetData("SEDIMENT_DEGRADATIONRATE", origin.LagrangianHNS.SedimentDegradationRate);
              data.WriteLine("<<EndHNS>>");
              data.WriteLine("");
            }
            data.WriteLine("<EndOrigin>");
            data.Save();
          }
          // Booms share one wrapper block with one sub-block per boom, matching the nested loops
          // in ReadFromFile.
          if (Booms.Count > 0)
          {
            data.WriteLine("");
            data.WriteLine("<BeginBooms>");
            foreach (LagrangianBoom boom in this.Booms)
            {
              data.WriteLine("");
              data.WriteLine("<<BeginIndividualBoom>>");
              data.SetData("NAME", boom.Name);
              data.SetData("DESCRIPTION", boom.Description);
              data.SetData("VEL_THRESHOLD", boom.VelTreshold);
              data.SetData("WAVE_THRESHOLD", boom.WaveTreshold);
              data.SetData("FILENAME", boom.Filename);
              data.SetData("BOOM_HAS_BUFFER", boom.BoomHasBuffer);
              // BOOM_BUFFER_DISTANCE is written only for booms whose BOOM_HAS_BUFFER is true.
              if (boom.BoomHasBuffer)
              {
                data.SetData("BOOM_BUFFER_DISTANCE", boom.BoomBufferDistance);
              }
              data.WriteLine("<<EndIndividualBoom>>");
            }
            data.WriteLine("<EndBooms>");
            data.Save();
          }
        }
      }
      catch (Exception ex)
      {
        // As in ReadFromFile, the exception stops the write and only its message reaches the
        // caller.
        errorMessage = ex.Message;
      }
      return errorMessage;
    }
  }
}
